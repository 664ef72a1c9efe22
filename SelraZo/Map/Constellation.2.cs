/*
 * A serializable celestial area whose only added state is a settable reference to its parent
 * Region, shown expandable in property grids.
 */
namespace SelraZo.Map {
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Constellation : CelestialArea {
        private Region region;

        public Region Region {
            get => 
                this.region;
            set => 
                this.region = value;
        }
    }
}
