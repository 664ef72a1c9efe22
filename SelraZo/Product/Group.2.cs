/*
 * Describes a product group: its Category, name, description and icon, plus flags for manufacture,
 * recycling, anchoring, fittable non-singletons and base-price use. ProductType points to a Group,
 * and the Group points on to its Category, forming a type, group, category chain. The flags are
 * stored as given, default to false, and are not checked against each other.
 */
namespace SelraZo.Product {
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Group {
        private bool allowManufacture;
        private bool allowRecycle;
        private bool anchorable;
        private bool anchored;
        /// <summary>
        /// Parent link in the type, group, category chain; null until assigned.
        /// </summary>
        private Category category;
        private string description;
        private bool fittableNonSingleton;
        private Icon icon;
        private string name;
        private bool useBasePrice;

        public bool AllowManufacture {
            get => 
                this.allowManufacture;
            set => 
                this.allowManufacture = value;
        }

        public bool AllowRecycle {
            get => 
                this.allowRecycle;
            set => 
                this.allowRecycle = value;
        }

        public bool Anchorable {
            get => 
                this.anchorable;
            set => 
                this.anchorable = value;
        }

        public bool Anchored {
            get => 
                this.anchored;
            set => 
                this.anchored = value;
        }

        public Category Category {
            get => 
                this.category;
            set => 
                this.category = value;
        }

        public string Description {
            get => 
                this.description;
            set => 
                this.description = value;
        }

        public bool FittableNonSingleton {
            get => 
                this.fittableNonSingleton;
            set => 
                this.fittableNonSingleton = value;
        }

        public Icon Icon {
            get => 
                this.icon;
            set => 
                this.icon = value;
        }

        public string Name {
            get => 
                this.name;
            set => 
                this.name = value;
        }

        public bool UseBasePrice {
            get => 
                this.useBasePrice;
            set => 
                this.useBasePrice = value;
        }

        /// <summary>
        /// Displays only the name, so two groups with equal names look the same in a list; the
        /// result is null if Name was never set.
        /// </summary>
        public override string ToString() => 
            this.Name;
    }
}
