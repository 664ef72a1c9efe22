/*
 * Turns a nested asset list into a tree. ReadAssets walks each rowset recursively, builds the
 * Contents of any row that has its own rowset, and registers every asset at any depth in
 * DataDictionary, while only top-level assets go into Data. ResolveCoreReferences walks the index
 * rather than the list, so contained assets also get their type and location filled.
 */
using System.Collections.Generic;
using System.Xml;
using SelraZo.Product;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// Reads an asset list: the top-level assets in Data, each container holding its contents, and
    /// every asset, contents included, keyed by item ID.
    /// </summary>
    public abstract class AssetApi : AuthenticatedEveApi
    {
        private List<Asset> data = new List<Asset>();
        private Dictionary<long, Asset> dataDictionary = new Dictionary<long, Asset>();

        public List<Asset> Data
        {
            get { return data; }
        }

        public Dictionary<long, Asset> DataDictionary
        {
            get { return dataDictionary; }
        }

        /// <summary>
        /// Finds an asset at any depth; null for an unknown ID.
        /// </summary>
        public Asset FindEntry(long itemID)
        {
            if (dataDictionary.ContainsKey(itemID))
            {
                return dataDictionary[itemID];
            }
            return null;
        }

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            if (clearExistingData)
            {
                data = new List<Asset>();
                dataDictionary = new Dictionary<long, Asset>();
            }
            // Top-level rows start with location 0, which a row without a locationID attribute
            // keeps.
            data.AddRange(ReadAssets(resultNode["rowset"], 0));
        }

        /// <summary>
        /// Contents rows carry no location, so they take their container's.
        /// </summary>
        private List<Asset> ReadAssets(XmlNode rowsetNode, int locationID)
        {
            List<Asset> assets = new List<Asset>();
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                Asset asset = new Asset
                {
                    ItemID = ReadXmlInt64(node, "itemID"),
                    LocationID = node.Attributes["locationID"] != null ? ReadXmlInt32(node, "locationID") : locationID,
                    TypeID = ReadXmlInt32(node, "typeID"),
                    Quantity = ReadXmlInt64(node, "quantity"),
                    Container = (ContainerType)ReadXmlInt32(node, "flag"),
                    IsSingleton = ReadXmlBool(node, "singleton"),
                    RawQuantity = ReadXmlInt32(node, "rawQuantity")
                };
                if (node["rowset"] != null)
                {
                    asset.Contents = ReadAssets(node["rowset"], asset.LocationID);
                }
                assets.Add(asset);
                // Contents are indexed during the recursive call, before their container. A
                // repeated ItemID, for example when not clearing, makes Add throw.
                dataDictionary.Add(asset.ItemID, asset);
            }
            return assets;
        }

        public override void ResolveCoreReferences(DataCore dataCore)
        {
            foreach (Asset asset in DataDictionary.Values)
            {
                asset.Type = dataCore.FindProductType(asset.TypeID);
                // The same LocationID is looked up both as a station and as a solar system; the
                // code does not pick one.
                asset.LocationStation = dataCore.FindStation(asset.LocationID);
                asset.LocationSolarsystem = dataCore.FindSolarSystem(asset.LocationID);
            }
        }
    }
}
