/*
 * A named, described product category with an icon, used as the Category of a Group. All three
 * properties are plain settable fields with no checks.
 */
namespace SelraZo.Product {
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Category {
        private string description;
        private Icon icon;
        private string name;

        public string Description {
            get => 
                this.description;
            set => 
                this.description = value;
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

        /// <summary>
        /// Shows the name alone, so lists and property grids display categories by name; the result
        /// is null if Name was never set.
        /// </summary>
        public override string ToString() => 
            this.Name;
    }
}
