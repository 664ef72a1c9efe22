/*
 * Ties a control tower's ProductType to the list of ControlTowerResource entries it needs.
 */
namespace SelraZo.Product {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class ControlTower {
        private List<ControlTowerResource> resourcesNeeded;
        private ProductType type;

        /// <summary>
        /// The resource list starts empty and is ready for adding.
        /// </summary>
        public ControlTower(ProductType type) {
            this.resourcesNeeded = new List<ControlTowerResource>();
            this.type = type;
        }

        public List<ControlTowerResource> ResourcesNeeded {
            get => 
                this.resourcesNeeded;
            set => 
                this.resourcesNeeded = value;
        }

        public ProductType Type {
            get => 
                this.type;
            set => 
                this.type = value;
        }

        /// <summary>
        /// Reads Type.Name, so Type must not be null.
        /// </summary>
        public override string ToString() => 
            this.Type.Name;
    }
}
