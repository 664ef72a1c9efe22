/*
 * Records which faction occupies a solar system and whether the system is contested. The faction
 * and the system are each kept as an ID, a name and an optional object. ToString uses only the
 * name fields, so it works before Faction or SolarSystem are set.
 */
namespace SelraZo.Live.Map
{
    using System.ComponentModel;
    using SelraZo.Map;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FactionalOccupancy
    {
        /// <summary>
        /// Starts null; nothing in this class fills it from FactionID, and the same applies to
        /// solarSystem and SolarSystemID.
        /// </summary>
        private Faction faction;
        private int factionID;
        private string factionName;
        private bool isContested;
        private SolarSystem solarSystem;
        private int solarSystemID;
        private string solarSystemName;

        /// <summary>
        /// For example, system "A" held by faction "B" prints "A: B", and "A: B [contested]" once
        /// IsContested is true.
        /// </summary>
        public override string ToString()
        {
            if (this.IsContested)
            {
                return this.SolarSystemName + ": " + this.FactionName + " [contested]";
            }
            return this.SolarSystemName + ": " + this.FactionName;
        }

        public Faction Faction
        {
            get
            {
                return this.faction;
            }
            set
            {
                this.faction = value;
            }
        }

        public int FactionID
        {
            get
            {
                return this.factionID;
            }
            set
            {
                this.factionID = value;
            }
        }

        public string FactionName
        {
            get
            {
                return this.factionName;
            }
            set
            {
                this.factionName = value;
            }
        }

        public bool IsContested
        {
            get
            {
                return this.isContested;
            }
            set
            {
                this.isContested = value;
            }
        }

        public SolarSystem SolarSystem
        {
            get
            {
                return this.solarSystem;
            }
            set
            {
                this.solarSystem = value;
            }
        }

        public int SolarSystemID
        {
            get
            {
                return this.solarSystemID;
            }
            set
            {
                this.solarSystemID = value;
            }
        }

        public string SolarSystemName
        {
            get
            {
                return this.solarSystemName;
            }
            set
            {
                this.solarSystemName = value;
            }
        }
    }
}
