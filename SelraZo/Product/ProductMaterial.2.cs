/*
 * Value type pairing a ProductType with a 64-bit quantity; a default instance has quantity 0 and
 * no Type.
 */
using System;
using SelraZo;

namespace SelraZo.Product
{
    /// <summary>
    /// Structure containing information about Materials on products.
    /// </summary>
    [Serializable]
    public struct ProductMaterial
    {
        private ProductType type;
        private Int64 quantity;

        public Int64 Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public ProductType Type
        {
            get { return type; }
            set { type = value; }
        }

        public override String ToString()
        {
            // Quantity 250 with a type named "Ore" gives "250 Ore"; without a Type,
            // ValueType.ToString returns the full type name.
            if( Type != null )
                return Quantity.ToString() + " " + Type.Name;
            else
                return base.ToString();
        }
    }
}
