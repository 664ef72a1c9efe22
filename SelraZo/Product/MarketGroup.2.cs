/*
 * A node in a market group hierarchy that is linked upward only through ParentGroup, with a
 * HasTypes flag, a name, a description and an icon.
 */
namespace SelraZo.Product {
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class MarketGroup {
        private string description;
        private bool hasTypes;
        private Icon icon;
        private string name;
        /// <summary>
        /// Null for a top-level group; there is no child list, so children are found only by
        /// searching for groups whose ParentGroup is this one.
        /// </summary>
        private MarketGroup parentGroup;

        public string Description {
            get => 
                this.description;
            set => 
                this.description = value;
        }

        public bool HasTypes {
            get => 
                this.hasTypes;
            set => 
                this.hasTypes = value;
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

        public MarketGroup ParentGroup {
            get => 
                this.parentGroup;
            set => 
                this.parentGroup = value;
        }

        /// <summary>
        /// Shows the name only.
        /// </summary>
        public override string ToString() => 
            this.Name;
    }
}
