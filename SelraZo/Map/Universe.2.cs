/*
 * A celestial area that owns a collection of regions, created empty in the constructor. Regions
 * has no setter, so callers add and remove through the returned collection itself.
 */
namespace SelraZo.Map {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Universe : CelestialArea {
        private ICollection<Region> regions;

        public Universe() {
            this.regions = new List<Region>();
        }

        /// <summary>
        /// The named designer editor and the CollectionConverter let a property grid edit the list
        /// in place.
        /// </summary>
        [Editor("SelraZo.Design.RegionCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public ICollection<Region> Regions =>
            this.regions;
    }
}
