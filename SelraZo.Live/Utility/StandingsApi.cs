using System.Collections.Generic;
using System.Xml;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// Reads the standings towards agents, NPC corporations and factions, one rowset each.
    /// </summary>
    public abstract class StandingsApi : AuthenticatedEveApi
    {
        /// <summary>
        /// Only a list is kept, with no ID index, so finding an entry means scanning Data.
        /// </summary>
        private List<Standing> data = new List<Standing>();

        public List<Standing> Data
        {
            get { return data; }
        }

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            if (clearExistingData)
            {
                // New rows are appended unless clearExistingData is true.
                data = new List<Standing>();
            }

            // ".//rowset" matches rowset elements at any depth below resultNode, so nested rowsets
            // are read too when their name matches.
            foreach (XmlNode rowsetNode in resultNode.SelectNodes(".//rowset"))
            {
                StandingType type;
                // The match is exact and case-sensitive. Any other name, including one that
                // differs only in case, skips the whole rowset.
                switch (ReadXmlString(rowsetNode, "name"))
                {
                    case "agents":
                        type = StandingType.Agent;
                        break;
                    case "NPCCorporations":
                        type = StandingType.NpcCorporation;
                        break;
                    case "factions":
                        type = StandingType.Faction;
                        break;
                    default:
                        // This continue leaves the switch and moves on to the next rowset.
                        continue;
                }
                foreach (XmlNode node in rowsetNode.ChildNodes)
                {
                    data.Add(new Standing
                    {
                        Type = type,
                        EntityId = ReadXmlInt64(node, "fromID"),
                        EntityName = ReadXmlString(node, "fromName"),
                        Value = ReadXmlDouble(node, "standing")
                    });
                }
            }
        }

        /// <summary>
        /// Entity becomes the agent, NPC corporation or faction; null when the data set lacks it.
        /// </summary>
        public override void ResolveCoreReferences(DataCore dataCore)
        {
            foreach (Standing entry in Data)
            {
                // A Type outside the three members leaves Entity unchanged.
                switch (entry.Type)
                {
                    case StandingType.Agent:
                        // The Int64 ID is narrowed to the Int32 table key. Outside a checked
                        // context, a value beyond that range wraps, and the same holds for the two
                        // cases below.
                        entry.Entity = dataCore.FindAgent((int)entry.EntityId);
                        break;
                    case StandingType.NpcCorporation:
                        entry.Entity = dataCore.FindNpcCorporation((int)entry.EntityId);
                        break;
                    case StandingType.Faction:
                        entry.Entity = dataCore.FindFaction((int)entry.EntityId);
                        break;
                }
            }
        }
    }
}
