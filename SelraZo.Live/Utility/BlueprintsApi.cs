/*
 * Reads one Blueprint per row of the result's rowset into Data and into DataDictionary keyed by
 * item ID. ResolveCoreReferences later attaches each blueprint's product type. ProcessXmlData must
 * run first, because the resolve step only walks Data.
 */
using System.Collections.Generic;
using System.Xml;
using SelraZo.Product;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// Reads the blueprints into a list and an index keyed by item ID.
    /// </summary>
    public abstract class BlueprintsApi : AuthenticatedEveApi
    {
        private List<Blueprint> data = new List<Blueprint>();
        private Dictionary<long, Blueprint> dataDictionary = new Dictionary<long, Blueprint>();

        public List<Blueprint> Data
        {
            get { return data; }
        }

        public Dictionary<long, Blueprint> DataDictionary
        {
            get { return dataDictionary; }
        }

        public Blueprint FindEntry(long itemID)
        {
            if (dataDictionary.ContainsKey(itemID))
            {
                return dataDictionary[itemID];
            }
            return null;
        }

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            // Fresh collections leave lists a caller took earlier from Data unchanged. Without
            // clearing, a repeated item ID makes Add throw after the row has already gone into
            // Data.
            if (clearExistingData)
            {
                data = new List<Blueprint>();
                dataDictionary = new Dictionary<long, Blueprint>();
            }

            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                // The flagID attribute is read twice. FlagID keeps the raw number, and
                // ContainerFlag holds the same number cast to ContainerType without any check
                // against the enum's defined values. The index key is the lowercase itemID
                // property.
                Blueprint entry = new Blueprint
                {
                    itemID = ReadXmlInt64(node, "itemID"),
                    LocationID = ReadXmlInt64(node, "locationID"),
                    TypeID = ReadXmlInt32(node, "typeID"),
                    TypeName = ReadXmlString(node, "typeName"),
                    FlagID = ReadXmlInt32(node, "flagID"),
                    ContainerFlag = (ContainerType)ReadXmlInt32(node, "flagID"),
                    Quantity = ReadXmlInt32(node, "quantity"),
                    TimeEfficiency = ReadXmlInt32(node, "timeEfficiency"),
                    MaterialEfficiency = ReadXmlInt32(node, "materialEfficiency"),
                    Runs = ReadXmlInt32(node, "runs")
                };
                data.Add(entry);
                dataDictionary.Add(entry.itemID, entry);
            }
        }

        public override void ResolveCoreReferences(DataCore dataCore)
        {
            foreach (Blueprint entry in Data)
            {
                // Only the product type is resolved; LocationID stays a bare number.
                entry.Type = dataCore.FindProductType(entry.TypeID);
            }
        }
    }
}
