/*
 * A named unit with a display name and a description, used here only for display text.
 */
namespace SelraZo {
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Unit {
        private string description;
        private string displayName;
        private string name;

        public string Description {
            get => 
                this.description;
            set => 
                this.description = value;
        }

        public string DisplayName {
            get => 
                this.displayName;
            set => 
                this.displayName = value;
        }

        public string Name {
            get => 
                this.name;
            set => 
                this.name = value;
        }

        /// <summary>
        /// Falls back in order from Name to DisplayName to the default type name. For example, a
        /// null Name with DisplayName "m" gives "m", and both null give "SelraZo.Unit".
        /// </summary>
        public override string ToString() => 
            ((this.Name != null) ? this.Name : ((this.DisplayName != null) ? this.DisplayName : base.ToString()));
    }
}
