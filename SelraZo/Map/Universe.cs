using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace SelraZo.Map
{
	using SelraZo.Product;

	/// <summary>Represents the entire universe containing all regions, constellations, systems, ...</summary>
	[SuppressMessage("Microsoft.Design", "CA1002")]
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Universe : CelestialArea
	{
		#region Properties

		/// <summary>Gets a list of all regions in the universe</summary>
		[SuppressMessage("Microsoft.Design", "CA1011")]
		[SuppressMessage("Microsoft.Design", "CA1819")]
		[TypeConverter(typeof(CollectionConverter))]
		[Editor("SelraZo.Design.RegionCollectionEditor, SelraZo.Design", typeof(System.Drawing.Design.UITypeEditor))]
		public ICollection<Region> Regions
		{
			// There is no setter, so the collection cannot be replaced. Regions are added to it in
			// place.
			get { return this.regions; }
		}
		/// <summary>
		/// Created empty with each instance, so Regions is never null.
		/// </summary>
		private ICollection<Region> regions = new List<Region>();

		#endregion
	}
}
