using System;
using System.Collections.Generic;
using System.Xml;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// Reads the market orders, or the one order of OrderID, into a list and an index keyed by
    /// order ID.
    /// </summary>
    public abstract class MarketOrderApi : AuthenticatedEveApi
    {
        private List<MarketOrder> data = new List<MarketOrder>();
        private Dictionary<long, MarketOrder> dataDictionary = new Dictionary<long, MarketOrder>();

        /// <summary>
        /// OrderID stays 0, which requests every order.
        /// </summary>
        protected MarketOrderApi() { }

        protected MarketOrderApi(long orderID)
        {
            OrderID = orderID;
        }

        /// <summary>
        /// The order asked for; 0 asks for all orders.
        /// </summary>
        public long OrderID { get; set; }

        public List<MarketOrder> Data
        {
            get { return data; }
        }

        public Dictionary<long, MarketOrder> DataDictionary
        {
            get { return dataDictionary; }
        }

        /// <summary>
        /// Returns null for an unknown ID rather than throwing.
        /// </summary>
        public MarketOrder FindEntry(long orderID)
        {
            if (dataDictionary.ContainsKey(orderID))
            {
                return dataDictionary[orderID];
            }
            return null;
        }

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            // Without clearing, new rows are appended, and an order ID already held throws at the
            // dictionary Add.
            if (clearExistingData)
            {
                data = new List<MarketOrder>();
                dataDictionary = new Dictionary<long, MarketOrder>();
            }

            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                // A bid of true makes a buy order and false a sell order. orderState is cast
                // without a range check. Range and AccountKey are kept as raw numbers.
                MarketOrder entry = new MarketOrder
                {
                    OrderID = ReadXmlInt64(node, "orderID"),
                    CharacterID = ReadXmlInt64(node, "charID"),
                    StationID = ReadXmlInt32(node, "stationID"),
                    VolumeEntered = ReadXmlInt64(node, "volEntered"),
                    VolumeRemaining = ReadXmlInt64(node, "volRemaining"),
                    MinimumSellVolume = ReadXmlInt64(node, "minVolume"),
                    OrderState = (MarketOrder.MarketOrderState)ReadXmlInt32(node, "orderState"),
                    TypeID = ReadXmlInt32(node, "typeID"),
                    Range = ReadXmlInt32(node, "range"),
                    AccountKey = ReadXmlInt32(node, "accountKey"),
                    // The duration is given in days.
                    Duration = TimeSpan.FromDays(ReadXmlInt32(node, "duration")),
                    Escrow = ReadXmlDecimal(node, "escrow"),
                    Price = ReadXmlDecimal(node, "price"),
                    OrderType = ReadXmlBool(node, "bid") ? MarketOrderType.Buy : MarketOrderType.Sell,
                    Issued = ReadXmlDateTime(node, "issued")
                };
                data.Add(entry);
                dataDictionary.Add(entry.OrderID, entry);
            }
        }

        public override void ResolveCoreReferences(DataCore dataCore)
        {
            // An unknown type or station ID leaves Type or Station null.
            foreach (MarketOrder entry in Data)
            {
                entry.Type = dataCore.FindProductType(entry.TypeID);
                // The Int32 station ID widens without loss to the Int64 key that FindStation
                // takes.
                entry.Station = dataCore.FindStation(entry.StationID);
            }
        }

        protected override string UploadData
        {
            get
            {
                // Only 0 is left out. For example, OrderID 123 appends "&orderID=123", because
                // digits and a leading minus pass through EscapeDataString unchanged.
                if (OrderID == 0)
                    return base.UploadData;
                return base.UploadData + "&orderID=" + Uri.EscapeDataString(OrderID.ToString());
            }
        }
    }
}
