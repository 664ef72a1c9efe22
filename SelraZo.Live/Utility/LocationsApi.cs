using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// Reads the names and positions of the items in ItemIDs into a list and an index keyed by
    /// item ID.
    /// </summary>
    public abstract class LocationsApi : AuthenticatedEveApi
    {
        private List<Location> data = new List<Location>();
        private Dictionary<long, Location> dataDictionary = new Dictionary<long, Location>();

        protected LocationsApi()
        {
            ItemIDs = new List<long>();
        }

        protected LocationsApi(List<long> itemIDs)
        {
            ItemIDs = itemIDs;
        }

        public List<long> ItemIDs { get; set; }

        public List<Location> Data
        {
            get { return data; }
        }

        public Dictionary<long, Location> DataDictionary
        {
            get { return dataDictionary; }
        }

        /// <summary>
        /// Returns null for an unknown ID rather than throwing.
        /// </summary>
        public Location FindEntry(long itemID)
        {
            if (dataDictionary.ContainsKey(itemID))
            {
                return dataDictionary[itemID];
            }
            return null;
        }

        /// <summary>
        /// The hook the subclasses override; a location row holds no contract item, so nothing
        /// here calls it.
        /// </summary>
        protected abstract void ProcessAdditionalNodes(ContractItem entry, XmlNode node);

        /// <summary>
        /// Joins the IDs with commas, e.g. 1, 2 and 3 become "1,2,3".
        /// </summary>
        protected string getListIDs()
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < ItemIDs.Count; i++)
            {
                builder.Append(ItemIDs[i]);
                if (i < ItemIDs.Count - 1)
                {
                    builder.Append(',');
                }
            }
            return builder.ToString();
        }

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            if (clearExistingData)
            {
                data = new List<Location>();
                dataDictionary = new Dictionary<long, Location>();
            }

            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                // Positions come with decimals; the whole metres are kept.
                Location entry = new Location
                {
                    ItemID = ReadXmlInt64(node, "itemID"),
                    ItemName = ReadXmlString(node, "itemName"),
                    X = (long)ReadXmlDouble(node, "x"),
                    Y = (long)ReadXmlDouble(node, "y"),
                    Z = (long)ReadXmlDouble(node, "z")
                };
                data.Add(entry);
                dataDictionary.Add(entry.ItemID, entry);
            }
        }
    }
}
