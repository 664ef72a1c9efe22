using System.Diagnostics.CodeAnalysis;

namespace SelraZo.Map
{
	/// <summary>Represents a moon</summary>
	[SuppressMessage("Microsoft.Design", "CA1062")]
	public class Moon : NaturalObjectCelestial
	{
		#region Properties

		/// <summary>Gets the planet this moon is orbiting</summary>
		public Planet Planet
		{
			// Moons link to their planet, and only through that planet to a star.
			get;
			set;
		}

		#endregion
	}
}
