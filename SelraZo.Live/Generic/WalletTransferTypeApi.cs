using System;
using System.Collections.Generic;
using System.Xml;
using SelraZo.Live.Utility;

namespace SelraZo.Live.Generic
{
    /// <summary>
    /// Returns a list of RefTypes along with their ID.
    /// </summary>
    public class WalletTransferTypeApi : EveApiBase
    {
        private List<WalletTransferType> data = new List<WalletTransferType>();
        private Dictionary<int, WalletTransferType> dataDictionary = new Dictionary<int, WalletTransferType>();

        /// <summary>
        /// Retrieves an entry to a given Reference ID.
        /// </summary>
        /// <param name="id">The Reference ID of the wallet transfer type.</param>
        /// <returns>Returns an <see cref="WalletTransferType"/> object containing wallet transfer type data.</returns>
        public WalletTransferType FindEntry(int id)
        {
            // Returns null for an unknown ID instead of throwing.
            if (this.dataDictionary.ContainsKey(id))
                return this.dataDictionary[id];

            return null;
        }

        /// <summary>
        /// Loads the data from a successful API call into a list of <see cref="WalletTransferType"/>s.
        /// </summary>
        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            if (clearExistingData)
            {
                // Both collections are replaced together so the list and the dictionary stay in
                // step.
                this.data = new List<WalletTransferType>();
                this.dataDictionary = new Dictionary<int, WalletTransferType>();
            }

            // Expects a "rowset" child. Each child row becomes one entry.
            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                WalletTransferType entry = new WalletTransferType();
                entry.TransferTypeID = ReadXmlInt32(node, "refTypeID");
                entry.Description = ReadXmlString(node, "refTypeName");

                // add it to the list
                this.data.Add(entry);
                // Dictionary.Add throws on a repeated ID. When existing data is kept and the same
                // IDs are read again, this raises an ArgumentException.
                this.dataDictionary.Add(entry.TransferTypeID, entry);
            }
        }

        /// <summary>
        /// Gets the data as a list of <see cref="WalletTransferType"/>s.
        /// </summary>
        public List<WalletTransferType> Data
        {
            get
            {
                return this.data;
            }
        }


        /// <summary>
        /// Gets the data as a <see cref="Dictionary&lt;Int32, WalletTransferType>"/>.
        /// </summary>
        public Dictionary<int, WalletTransferType> DataDictionary
        {
            get
            {
                return this.dataDictionary;
            }
        }

        /// <summary>
        /// Retrieves the relative path at which the API is located.
        /// </summary>
        protected override string RelativePath
        {
            get { return "/eve/RefTypes.xml.aspx"; }
        }
    }
}
