using System;
using System.Collections.Generic;
using System.Xml;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// Reads the market transactions of a wallet into a list and an index keyed by transaction
    /// ID, optionally RowCount rows walking back from the transaction FromID.
    /// </summary>
    public abstract class WalletTransactionApi : AuthenticatedEveApi
    {
        private List<WalletTransaction> data = new List<WalletTransaction>();
        private Dictionary<long, WalletTransaction> dataDictionary = new Dictionary<long, WalletTransaction>();

        protected WalletTransactionApi() { }

        protected WalletTransactionApi(int rowCount, long? fromID)
        {
            RowCount = rowCount;
            FromID = fromID;
        }

        /// <summary>
        /// How many rows to ask for; 0 leaves it to the server.
        /// </summary>
        public int RowCount { get; set; }

        /// <summary>
        /// The transaction to walk back from; null starts at the newest.
        /// </summary>
        public long? FromID { get; set; }

        public List<WalletTransaction> Data
        {
            get { return data; }
        }

        public Dictionary<long, WalletTransaction> DataDictionary
        {
            get { return dataDictionary; }
        }

        /// <summary>
        /// Returns null for an unknown ID rather than throwing.
        /// </summary>
        public WalletTransaction FindEntry(long transactionID)
        {
            if (dataDictionary.ContainsKey(transactionID))
            {
                return dataDictionary[transactionID];
            }
            return null;
        }

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            if (clearExistingData)
            {
                data = new List<WalletTransaction>();
                dataDictionary = new Dictionary<long, WalletTransaction>();
            }

            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                WalletTransaction entry = new WalletTransaction
                {
                    TransactionID = ReadXmlInt64(node, "transactionID"),
                    TransactionDateTime = ReadXmlDateTime(node, "transactionDateTime"),
                    Quantity = ReadXmlInt64(node, "quantity"),
                    TypeID = ReadXmlInt32(node, "typeID"),
                    TypeName = ReadXmlString(node, "typeName"),
                    Price = ReadXmlDecimal(node, "price"),
                    ClientID = ReadXmlInt64(node, "clientID"),
                    ClientName = ReadXmlString(node, "clientName"),
                    StationID = ReadXmlInt32(node, "stationID"),
                    StationName = ReadXmlString(node, "stationName"),
                    TransactionType = ReadXmlString(node, "transactionType") == "buy" ? MarketOrderType.Buy : MarketOrderType.Sell,
                    TransactionFor = ReadXmlString(node, "transactionFor") == "corporation" ? TransactionFor.Corporation : TransactionFor.Personal,
                    JournalTransactionID = ReadXmlInt64(node, "journalTransactionID")
                };
                data.Add(entry);
                dataDictionary.Add(entry.TransactionID, entry);
            }
        }

        public override void ResolveCoreReferences(DataCore dataCore)
        {
            foreach (WalletTransaction entry in Data)
            {
                entry.Type = dataCore.FindProductType(entry.TypeID);
                entry.Station = dataCore.FindStation(entry.StationID);
            }
        }

        /// <summary>
        /// The cache file name without its extension: the subclasses add what tells their files
        /// apart, then the extension.
        /// </summary>
        protected override string DefaultPersistFileName
        {
            get { return GetType().Name + "." + AuthenticationData.KeyID + "." + AuthenticationData.CharacterID + (FromID.HasValue ? "." + FromID : ""); }
        }

        protected override string UploadData
        {
            get
            {
                string uploadData = base.UploadData;
                if (RowCount > 0)
                    uploadData += "&rowCount=" + Uri.EscapeDataString(RowCount.ToString());
                if (FromID.HasValue)
                    uploadData += "&fromID=" + Uri.EscapeDataString(FromID.Value.ToString());
                return uploadData;
            }
        }
    }
}
