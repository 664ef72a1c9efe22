/*
 * Parses sovereignty rows into entries held both in a list and in a dictionary keyed by solar
 * system ID; both collections share the same entry objects. ResolveCoreReferences fills in the
 * solar system and faction from static data. ResolveLiveReferences fills in the alliance from an
 * alliance API passed as the first element. Both resolve steps walk the list, so run them after
 * parsing.
 */
using System.Collections.Generic;
using System.Xml;
using SelraZo.Live.Utility;

namespace SelraZo.Live.Map
{
    public class MapSovereigntyApi : StatisticsApi
    {
        private List<MapSovereigntyEntry> data = new List<MapSovereigntyEntry>();
        private Dictionary<int, MapSovereigntyEntry> dataDictionary = new Dictionary<int, MapSovereigntyEntry>();

        public List<MapSovereigntyEntry> Data
        {
            get { return data; }
        }

        public Dictionary<int, MapSovereigntyEntry> DataDictionary
        {
            get { return dataDictionary; }
        }

        #region Overrides

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            if (clearExistingData)
            {
                // Both collections are replaced together so they keep the same entries.
                data = new List<MapSovereigntyEntry>();
                dataDictionary = new Dictionary<int, MapSovereigntyEntry>();
            }

            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                MapSovereigntyEntry entry = new MapSovereigntyEntry
                                                {
                                                    SolarSystemID = ReadXmlInt32(node, "solarSystemID"),
                                                    AllianceID = ReadXmlInt64(node, "allianceID"),
                                                    CorporationID = ReadXmlInt32(node, "corporationID"),
                                                    FactionID = ReadXmlInt32(node, "factionID"),
                                                    SolarSystemName = ReadXmlString(node, "solarSystemName")
                                                };
                data.Add(entry);
                // The entry is already in the list before this Add. A repeated solar system ID,
                // including one repeated while appending without clearing, makes Dictionary.Add
                // throw ArgumentException.
                dataDictionary.Add(entry.SolarSystemID, entry);
            }
        }

        public override void ResolveCoreReferences(DataCore dataCore)
        {
            foreach (MapSovereigntyEntry entry in Data)
            {
                entry.SolarSystem = dataCore.FindSolarSystem(entry.SolarSystemID);
                entry.Faction = dataCore.FindFaction(entry.FactionID);
            }
        }

        public override void ResolveLiveReferences(EveApiBase[] resolveApis)
        {
            base.ResolveLiveReferences(resolveApis);

            // Only the first element is used, and an empty array fails here before the type check.
            AllianceDataApi allianceDataApi = resolveApis[0] as AllianceDataApi;

            if (allianceDataApi == null)
                throw new System.ArgumentException("First parameter needs to be an AllianceDataApi.");

            foreach (MapSovereigntyEntry entry in Data)
            {
				entry.Alliance = allianceDataApi.FindEntry(entry.AllianceID);
			}
        }

        protected override string RelativePath
        {
            get { return "/map/Sovereignty.xml.aspx"; }
        }

        #endregion
    }
}
