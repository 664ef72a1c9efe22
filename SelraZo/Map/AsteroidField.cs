using System.Diagnostics.CodeAnalysis;

namespace SelraZo.Map
{
	/// <summary>
	/// Derives from NaturalObjectCelestial, so it carries Statistics like planets and moons.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1062")]
	public class AsteroidField : NaturalObjectCelestial
	{
		#region Properties

		/// <summary>Gets the planet this asteroid field is orbiting</summary>
		public Planet Planet
		{
			get;
			set;
		}

		#endregion
	}
}
