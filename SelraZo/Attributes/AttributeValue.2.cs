/*
 * A mutable value type that pairs an AttributeType with a double. The ExpandableObjectConverter
 * shows both fields as sub-properties in a property grid. Being a struct, a copy read from a list
 * must be written back for any change to stick.
 */
namespace SelraZo.Attributes {
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public struct AttributeValue {
        private AttributeType attribute;
        private double value;

        public AttributeValue(AttributeType attribute, double value) {
            this.attribute = attribute;
            this.value = value;
        }

        public AttributeType Attribute {
            get => 
                this.attribute;
            set => 
                this.attribute = value;
        }

        public double Value {
            get => 
                this.value;
            set => 
                this.value = value;
        }

        /// <summary>
        /// Formats as attribute, colon, value; for example, attribute X with value 2.5 gives "X:
        /// 2.5".
        /// </summary>
        public override string ToString() => 
            (this.Attribute + ": " + this.Value);
    }
}
