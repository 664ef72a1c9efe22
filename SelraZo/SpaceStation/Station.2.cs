/*
 * Plain data record for a station: its location, name, owning NPC corporation, reprocessing
 * figures, services, solar system and station type, each a settable property with no validation.
 * DataCore stores stations in its stations table and returns them by key through FindStation.
 * DataCore.GetIdForObject maps a station back to its key only by comparing ToString text, which is
 * the station's Name, so the name decides which key is found.
 */
using System;
using System.ComponentModel;

namespace SelraZo.SpaceStation
{
    [ System.ComponentModel.TypeConverter( typeof( ExpandableObjectConverter ) ) ]
    [Serializable]
    public class Station
    {
        private Map.Coordinate location;
        private String name;
        private Npc.NpcCorporation npcCorporation;
        /// <summary>
        /// Both reprocessing figures are stored exactly as set; no setter limits them to a range.
        /// </summary>
        private Single reprocessingEfficiency;
        private Single reprocessingStationsTake;
        private StationServices services;
        private Map.SolarSystem solarSystem;
        private Product.ProductType stationType;

        public Map.Coordinate Location
        {
            get { return location; }
            set { location = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public Npc.NpcCorporation NpcCorporation
        {
            get { return npcCorporation; }
            set { npcCorporation = value; }
        }

        public Single ReprocessingEfficiency
        {
            get { return reprocessingEfficiency; }
            set { reprocessingEfficiency = value; }
        }

        public Single ReprocessingStationsTake
        {
            get { return reprocessingStationsTake; }
            set { reprocessingStationsTake = value; }
        }

        public StationServices Services
        {
            get { return services; }
            set { services = value; }
        }

        public Map.SolarSystem SolarSystem
        {
            get { return solarSystem; }
            set { solarSystem = value; }
        }

        public Product.ProductType StationType
        {
            get { return stationType; }
            set { stationType = value; }
        }

        /// <summary>
        /// ToString returns Name, which several stations may share.
        /// </summary>
        public override string ToString()
        {
            // Stations with equal names resolve to the first matching key in the table's
            // enumeration, and a null Name matches only another null name.
            return Name;
        }
    }
}
