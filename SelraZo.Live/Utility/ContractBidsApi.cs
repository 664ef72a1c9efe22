/*
 * Reads one ContractBid per row of the result's rowset into Data and into DataDictionary keyed by
 * bid ID, so several bids on the same contract each keep their own entry. Each row is passed to
 * the subclass's ProcessAdditionalNodes before it is stored.
 */
using System.Collections.Generic;
using System.Xml;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// Reads the bids on auction contracts into a list and an index keyed by bid ID.
    /// </summary>
    public abstract class ContractBidsApi : AuthenticatedEveApi
    {
        private List<ContractBid> data = new List<ContractBid>();
        private Dictionary<long, ContractBid> dataDictionary = new Dictionary<long, ContractBid>();

        public List<ContractBid> Data
        {
            get { return data; }
        }

        public Dictionary<long, ContractBid> DataDictionary
        {
            get { return dataDictionary; }
        }

        public ContractBid FindEntry(long bidID)
        {
            if (dataDictionary.ContainsKey(bidID))
            {
                return dataDictionary[bidID];
            }
            return null;
        }

        /// <summary>
        /// Reads what a subclass adds to each bid row.
        /// </summary>
        protected abstract void ProcessAdditionalNodes(ContractBid entry, XmlNode node);

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            if (clearExistingData)
            {
                // Fresh collections leave earlier references taken from Data untouched. Without
                // clearing, a repeated bid ID makes Add throw after the row has already gone into
                // Data.
                data = new List<ContractBid>();
                dataDictionary = new Dictionary<long, ContractBid>();
            }

            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                // Amount is read as a decimal and cast to long, dropping any fraction toward zero;
                // for example, 1500.75 becomes 1500. A value outside the long range throws
                // OverflowException.
                ContractBid entry = new ContractBid
                {
                    BidID = ReadXmlInt64(node, "bidID"),
                    ContractID = ReadXmlInt64(node, "contractID"),
                    BidderID = ReadXmlInt64(node, "bidderID"),
                    DateBid = ReadXmlDateTime(node, "dateBid"),
                    Amount = (long)ReadXmlDecimal(node, "amount")
                };
                ProcessAdditionalNodes(entry, node);
                data.Add(entry);
                dataDictionary.Add(entry.BidID, entry);
            }
        }
    }
}
