/*
 * A faction record that links a Race, a SolarSystem, a main and a militia NpcCorporation, and
 * display data, with size and station counts stored as plain integers. ControlTowerResource refers
 * to a Faction. No member computes anything, and nothing keeps the counts consistent with map
 * data.
 */
namespace SelraZo {
    using SelraZo.Map;
    using SelraZo.Npc;
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Faction {
        private NpcCorporation corporation;
        private string description;
        private Icon icon;
        /// <summary>
        /// A second NpcCorporation reference kept separate from Corporation; both may be null or
        /// point to the same object.
        /// </summary>
        private NpcCorporation militiaCorporation;
        private string name;
        private Race race;
        private int sizeFactor;
        private SolarSystem solarSystem;
        /// <summary>
        /// StationCount and StationSystemCount are independent stored numbers, and no check ties
        /// one to the other.
        /// </summary>
        private int stationCount;
        private int stationSystemCount;

        public NpcCorporation Corporation {
            get => 
                this.corporation;
            set => 
                this.corporation = value;
        }

        public string Description {
            get => 
                this.description;
            set => 
                this.description = value;
        }

        public Icon Icon {
            get => 
                this.icon;
            set => 
                this.icon = value;
        }

        public NpcCorporation MilitiaCorporation {
            get => 
                this.militiaCorporation;
            set => 
                this.militiaCorporation = value;
        }

        public string Name {
            get => 
                this.name;
            set => 
                this.name = value;
        }

        public Race Race {
            get => 
                this.race;
            set => 
                this.race = value;
        }

        public int SizeFactor {
            get => 
                this.sizeFactor;
            set => 
                this.sizeFactor = value;
        }

        public SolarSystem SolarSystem {
            get => 
                this.solarSystem;
            set => 
                this.solarSystem = value;
        }

        public int StationCount {
            get => 
                this.stationCount;
            set => 
                this.stationCount = value;
        }

        public int StationSystemCount {
            get => 
                this.stationSystemCount;
            set => 
                this.stationSystemCount = value;
        }

        /// <summary>
        /// Shows the name only; the result is null if Name was never set.
        /// </summary>
        public override string ToString() => 
            this.Name;
    }
}
