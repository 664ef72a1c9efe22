using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace SelraZo.Map
{
	using SelraZo.Attributes;
	using SelraZo.Product;

	/// <summary>Represents a celestial object in space (which objects doesn't really matter for us)</summary>
	[SuppressMessage("Microsoft.Design", "CA1002")]
	[SuppressMessage("Microsoft.Design", "CA1062")]
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Celestial
	{
		#region Properties

		/// <summary>Gets the absolute position in space</summary>
		public Coordinate Location
		{
			// Base for stargates, stars, planets, moons and asteroid fields. Only
			// NaturalObjectCelestial and its subclasses carry physical statistics.
			get;
			set;
		}

		/// <summary>Gets the name of the celestial object</summary>
		public string Name
		{
			get;
			set;
		}

		/// <summary>Gets radius</summary>
		public double Radius
		{
			get;
			set;
		}

		/// <summary>Gets the solar system this celestial belongs to</summary>
		public SolarSystem SolarSystem
		{
			get;
			set;
		}

		/// <summary>Gets the type of this object</summary>
		public ProductType Type
		{
			// Links the celestial to its entry in the product type model.
			get;
			set;
		}

		#endregion

		#region Methods

		public override string ToString()
		{
			return this.Name;
		}

		#endregion
	}
}
