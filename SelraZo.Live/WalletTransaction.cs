using System;
using System.ComponentModel;
using SelraZo.Product;
using SelraZo.SpaceStation;

namespace SelraZo.Live
{
    /// <summary>
    /// One market transaction of a wallet.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class WalletTransaction
    {
        public long TransactionID { get; set; }
        public DateTime TransactionDateTime { get; set; }
        public long Quantity { get; set; }
        public int TypeID { get; set; }
        public string TypeName { get; set; }
        /// <summary>
        /// Filled by ResolveCoreReferences from TypeID; null until then.
        /// </summary>
        public ProductType Type { get; set; }
        public decimal Price { get; set; }
        public long ClientID { get; set; }
        public string ClientName { get; set; }
        public int StationID { get; set; }
        public string StationName { get; set; }
        /// <summary>
        /// Filled by ResolveCoreReferences from StationID; null until then.
        /// </summary>
        public Station Station { get; set; }
        public MarketOrderType TransactionType { get; set; }
        public TransactionFor TransactionFor { get; set; }
        public long JournalTransactionID { get; set; }

        public DateTime TransactionDateTimeLocalTime
        {
            get { return TransactionDateTime + EveApiBase.UtcTimeDifference; }
        }
    }
}
