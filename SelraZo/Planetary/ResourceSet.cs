using System;
using System.ComponentModel;
using SelraZo.Product;

namespace SelraZo.Planetary
{
    /// <summary>
    /// Pairs a product type with an int quantity. As a struct it is copied on assignment, so
    /// editing a copy leaves the original unchanged.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public struct ResourceSet
    {
        /// <summary>
        /// The struct's auto-properties must not be set until this() has run.
        /// </summary>
        public ResourceSet(ProductType type, int quantity) : this()
        {
            Type = type;
            Quantity = quantity;
        }


        /// <summary>
        /// Gets or sets the product type.
        /// </summary>
        /// <value>The product type.</value>
        public ProductType Type { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>The quantity.</value>
        public int Quantity { get; set; }

        public override string ToString()
        {
            return Quantity + " " + Type;
        }
    }
}
