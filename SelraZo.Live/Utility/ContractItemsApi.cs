using System.Collections.Generic;
using System.Xml;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// Reads the items of a contract into a list and an index keyed by record ID.
    /// </summary>
    public abstract class ContractItemsApi : AuthenticatedEveApi
    {
        private List<ContractItem> data = new List<ContractItem>();
        private Dictionary<long, ContractItem> dataDictionary = new Dictionary<long, ContractItem>();

        public List<ContractItem> Data
        {
            get { return data; }
        }

        public Dictionary<long, ContractItem> DataDictionary
        {
            get { return dataDictionary; }
        }

        /// <summary>
        /// Returns null for an unknown ID rather than throwing.
        /// </summary>
        public ContractItem FindEntry(long recordID)
        {
            if (dataDictionary.ContainsKey(recordID))
            {
                return dataDictionary[recordID];
            }
            return null;
        }

        /// <summary>
        /// Reads what a subclass adds to each item row.
        /// </summary>
        protected abstract void ProcessAdditionalNodes(ContractItem entry, XmlNode node);

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            if (clearExistingData)
            {
                // Both collections are replaced rather than cleared, so a list or dictionary taken
                // earlier from Data or DataDictionary keeps the old rows.
                data = new List<ContractItem>();
                dataDictionary = new Dictionary<long, ContractItem>();
            }

            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                // RawQuantity is the only field read through ReadXmlInt32Null. Quantity is 64-bit
                // while RawQuantity is 32-bit.
                ContractItem entry = new ContractItem
                {
                    RecordID = ReadXmlInt64(node, "recordID"),
                    TypeID = ReadXmlInt32(node, "typeID"),
                    Quantity = ReadXmlInt64(node, "quantity"),
                    RawQuantity = ReadXmlInt32Null(node, "rawQuantity"),
                    Singleton = ReadXmlBool(node, "singleton"),
                    Included = ReadXmlBool(node, "included")
                };
                ProcessAdditionalNodes(entry, node);
                data.Add(entry);
                // A repeated recordID makes Dictionary.Add throw after the row is already in the
                // list.
                dataDictionary.Add(entry.RecordID, entry);
            }
        }

        public override void ResolveCoreReferences(DataCore dataCore)
        {
            foreach (ContractItem entry in Data)
            {
                // Every row held is resolved again, including rows kept from earlier pages.
                entry.Type = dataCore.FindProductType(entry.TypeID);
            }
        }
    }
}
