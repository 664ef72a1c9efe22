/*
 * Plain data record for an NPC corporation, linking it to a Faction, an Icon, a home SolarSystem
 * and a size, with no validation in any setter. DataCore keeps these in its corporation table, and
 * Station and NpcCorporationTrades refer to them. DataCore.GetIdForObject finds a corporation's
 * key by comparing ToString text, and NpcCorporationTrades reuses that text as its own.
 */
using System;
using System.ComponentModel;

namespace SelraZo.Npc
{
    /// <summary>
    /// ToString returns Name, which may be shared by several corporations or be null.
    /// </summary>
    [ System.ComponentModel.TypeConverter( typeof( ExpandableObjectConverter ) ) ]
    [Serializable]
    public class NpcCorporation
    {
        private String description;
        private Faction faction;
        private Icon icon;
        private String name;
        private NpcCorporationSize size;
        private Double sizeFactor;
        private Map.SolarSystem solarSystem;
        /// <summary>
        /// Stored as given; this class does not derive it from the stations that name this
        /// corporation.
        /// </summary>
        private Int32 stationCount;
        private Int32 stationSystemCount;

        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        public Faction Faction
        {
            get { return faction; }
            set { faction = value; }
        }

        public Icon Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public NpcCorporationSize Size
        {
            get { return size; }
            set { size = value; }
        }

        public Double SizeFactor
        {
            get { return sizeFactor; }
            set { sizeFactor = value; }
        }

        public Map.SolarSystem SolarSystem
        {
            get { return solarSystem; }
            set { solarSystem = value; }
        }

        public Int32 StationCount
        {
            get { return stationCount; }
            set { stationCount = value; }
        }

        public Int32 StationSystemCount
        {
            get { return stationSystemCount; }
            set { stationSystemCount = value; }
        }

        /// <summary>
        /// Two corporations with equal names both resolve to the first matching key in the table's
        /// enumeration, and trades for either match the same way.
        /// </summary>
        public override string ToString()
        {
            // Name may be null.
            return Name;
        }
    }
}
