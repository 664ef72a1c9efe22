using System;
using System.ComponentModel;
using SelraZo.Product;

namespace SelraZo.Live
{
    /// <summary>
    /// Represents an item in an EVE contract.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ContractItem
    {
        /// <summary>
        /// Global item ID as read from the reply. It is kept apart from TypeID, which names the
        /// kind of item rather than the item itself.
        /// </summary>
        private long recordID;
        private int typeID;
        private ProductType type;
        private long quantity;
        /// <summary>
        /// Nullable so that a missing value stays distinct from a value of zero. Quantity is held
        /// separately as a long.
        /// </summary>
        private int? rawQuantity;
        private bool singleton;
        private bool included;
        private Contract contract;

        /// <summary>
        /// The global item ID of the item.
        /// </summary>
        public long RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        /// <summary>
        /// The type of this item. For use with the static data.
        /// </summary>
        public int TypeID
        {
            get { return typeID; }
            set { typeID = value; }
        }

        /// <summary>
        /// The quantity of this item.
        /// </summary>
        public long Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }


        /// <summary>
        /// If the item is a BPC, this contains the number of uses the BPC has left.
        /// </summary>
        public int? RawQuantity
        {
            get { return rawQuantity; }
            set { rawQuantity = value; }
        }

        /// <summary>
        /// Indicates whether the item is a singleton item (single of this type).
        /// </summary>
        public bool Singleton
        {
            get { return singleton; }
            set { singleton = value; }
        }

        /// <summary>
        /// Indicates whether the item is included in the trade.
        /// </summary>
        public bool Included
        {
            get { return included; }
            set { included = value; }
        }

        /// <summary>
        /// The product type of this item.
        /// </summary>
        public ProductType Type
        {
            // Stays null until something assigns it. TypeID alone carries no resolved product
            // data.
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// The contract this item belongs to, set by ResolveLiveReferences; null until then.
        /// </summary>
        public Contract Contract
        {
            get { return contract; }
            set { contract = value; }
        }
    }
}
