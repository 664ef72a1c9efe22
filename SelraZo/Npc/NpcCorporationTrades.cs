using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.Npc
{
    /// <summary>
    /// Holds one NPC corporation and the product types it trades.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class NpcCorporationTrades
    {
        /// <summary>
        /// Gets or sets the corporation.
        /// </summary>
        /// <value>The corporation.</value>
        public NpcCorporation Corporation { get; set; }

        /// <summary>
        /// Gets or sets the trade products.
        /// </summary>
        /// <value>The trade products.</value>
        public List<Product.ProductType> ProductType { get; set; }

        /// <summary>
        /// Starts with an empty list, so callers can add products without a null check.
        /// </summary>
        public NpcCorporationTrades()
        {
            ProductType = new List<Product.ProductType>();
        }

        public override string ToString()
        {
            return Convert.ToString(Corporation);
        }
    }
}
