/*
 * Display data for a race: name, long and short descriptions, and an icon. ProductType and Faction
 * hold a Race reference.
 */
namespace SelraZo {
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Race {
        private string description;
        private Icon icon;
        private string name;
        private string shortDescription;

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

        public string ShortDescription {
            get => 
                this.shortDescription;
            set => 
                this.shortDescription = value;
        }

        /// <summary>
        /// Shows only the name, which is null if unset; ShortDescription plays no part in the
        /// display text.
        /// </summary>
        public override string ToString() => 
            this.Name;
    }
}
