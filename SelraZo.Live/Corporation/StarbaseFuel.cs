/*
 * Holds one entry in a starbase's fuel bay: a quantity and the fuel's type, kept both as a numeric
 * TypeID and as an optional ProductType. Starbase.PossibleTime matches entries to requirements
 * through the Type object, not through TypeID.
 */
namespace SelraZo.Live.Corporation
{
    using System;
    using System.ComponentModel;
    using SelraZo.Product;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StarbaseFuel
    {
        /// <summary>
        /// A long, so Starbase divides this stock by the hourly need to get whole hours.
        /// </summary>
        private long quantity;
        private ProductType type;
        private int typeID;

        /// <summary>
        /// Falls back to the numeric ID while Type is null. For example, TypeID 12 with 300 units
        /// prints "12: 300".
        /// </summary>
        public override string ToString()
        {
            if (this.Type != null)
            {
                return this.Type.Name + ": " + this.Quantity;
            }
            return this.TypeID + ": " + this.Quantity;
        }

        public long Quantity
        {
            get
            {
                return this.quantity;
            }
            set
            {
                this.quantity = value;
            }
        }

        public ProductType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public int TypeID
        {
            get
            {
                return this.typeID;
            }
            set
            {
                this.typeID = value;
            }
        }
    }
}
