/*
 * A mutable value pair of a product type and an integer quantity, used as one input or output line
 * of a planetary schematic. Being a struct, a copy taken from a list must be stored back for
 * changes to stick.
 */
namespace SelraZo.Planetary {
    using SelraZo.Product;
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public struct ResourceSet {
        private ProductType type;
        private int quantity;

        public ResourceSet(ProductType type, int quantity) {
            this.type = type;
            this.quantity = quantity;
        }

        public int Quantity {
            get => 
                this.quantity;
            set => 
                this.quantity = value;
        }

        public ProductType Type {
            get => 
                this.type;
            set => 
                this.type = value;
        }

        /// <summary>
        /// Prints quantity before type; for example, 40 and a type that prints as W give "40 W".
        /// </summary>
        public override string ToString() => 
            (this.quantity + " " + this.type);
    }
}
