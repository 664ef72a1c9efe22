using System.Diagnostics.CodeAnalysis;

namespace SelraZo.Map
{
	/// <summary>Represents a planet</summary>
	[SuppressMessage("Microsoft.Design", "CA1062")]
	public class Planet : NaturalObjectCelestial
	{
		#region Properties

		/// <summary>Gets the star this planet orbits</summary>
		public Star Star
		{
			// Holds the Star object itself rather than an id. It stays null until a reader sets
			// it.
			get;
			set;
		}

		#endregion
	}
}
