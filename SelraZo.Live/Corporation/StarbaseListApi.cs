/*
 * Builds one StarbaseListEntry per row of the result's rowset and keeps it both in Data and in
 * DataDictionary keyed by ItemID. ResolveCoreReferences then attaches each entry's solar system by
 * its LocationID. Because the list and the index are filled together, FindEntry finds the entries
 * of Data by ItemID.
 */
using System.Collections.Generic;
using System.Xml;

namespace SelraZo.Live.Corporation
{
    /// <summary>
    /// Reads the corporation's starbases into a list and an index keyed by item ID.
    /// </summary>
    public class StarbaseListApi : AuthenticatedEveApi
    {
        private List<StarbaseListEntry> data = new List<StarbaseListEntry>();
        private Dictionary<long, StarbaseListEntry> dataDictionary = new Dictionary<long, StarbaseListEntry>();

        public List<StarbaseListEntry> Data
        {
            get { return data; }
        }

        public Dictionary<long, StarbaseListEntry> DataDictionary
        {
            get { return dataDictionary; }
        }

        public StarbaseListEntry FindEntry(long itemID)
        {
            if (dataDictionary.ContainsKey(itemID))
            {
                return dataDictionary[itemID];
            }
            return null;
        }

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            // Replacing the collections leaves earlier references taken from Data intact. When not
            // clearing, a row whose ItemID is already indexed makes Add throw after the row has
            // already gone into Data.
            if (clearExistingData)
            {
                data = new List<StarbaseListEntry>();
                dataDictionary = new Dictionary<long, StarbaseListEntry>();
            }

            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                StarbaseListEntry entry = new StarbaseListEntry
                {
                    ItemID = ReadXmlInt64(node, "itemID"),
                    TypeID = ReadXmlInt32(node, "typeID"),
                    LocationID = ReadXmlInt32(node, "locationID")
                };
                data.Add(entry);
                dataDictionary.Add(entry.ItemID, entry);
            }
        }

        public override void ResolveCoreReferences(DataCore dataCore)
        {
            foreach (StarbaseListEntry entry in Data)
            {
                // Entries added after this call have no Location until it runs again.
                entry.Location = dataCore.FindSolarSystem(entry.LocationID);
            }
        }

        protected override string RelativePath
        {
            get { return "/corp/StarbaseList.xml.aspx"; }
        }
    }
}
