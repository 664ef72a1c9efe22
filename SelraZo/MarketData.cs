/*
 * Plain serializable data holders for schools, stations, NPC corporations and the goods those
 * corporations trade. Each is a set of get/set properties over private fields, with no validation.
 * The ExpandableObjectConverter attribute lets a property grid show nested objects, such as a
 * station's solar system or a school's agent, as expandable entries.
 */
using System;

namespace SelraZo {
    /// <summary>
    /// Ties a race, a graphic and two agent references, Agent and NewAgent, to a named school;
    /// nothing here relates the two agents to each other.
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class School {
        private Race race;

        public Race Race {
            get { return race; }
            set { race = value; }
        }

        private string name;

        public string Name {
            get { return name; }
            set { name = value; }
        }

        private string description;

        public string Description {
            get { return description; }
            set { description = value; }
        }

        private Graphic graphic;

        public Graphic Graphic {
            get { return graphic; }
            set { graphic = value; }
        }

        private Agent agent;

        public Agent Agent {
            get { return agent; }
            set { agent = value; }
        }

        private Agent newAgent;

        public Agent NewAgent {
            get { return newAgent; }
            set { newAgent = value; }
        }
    }

    /// <summary>
    /// ToString returns Name, so a station whose name was never set returns null as its display
    /// text.
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class Station {
        private int security;
        /// <summary>
        /// Gets or sets the security status on a scale [-10, 11]; subdivisions are granted in .1 blocks.
        /// </summary>
        /// <value>The security status.</value>
        public int Security {
            get { return security; }
            set { security = value; }
        }


        private double dockingCostPerVolume;

        /// <summary>
        /// Docking fee per 1 ï¿½ of ship cargo volume
        /// </summary>
        /// <value>The docking fee.</value>
        public double DockingCostPerVolume {
            get { return dockingCostPerVolume; }
            set { dockingCostPerVolume = value; }
        }


        private double maxShipVolumeDockable;

        /// <summary>
        /// Maximal size of ship that can dock in station
        /// </summary>
        /// <value>The maximal size of ship that can dock.</value>
        public double MaxShipVolumeDockable {
            get { return maxShipVolumeDockable; }
            set { maxShipVolumeDockable = value; }
        }

        private double officeRentalCost;

        /// <summary>
        /// Office rental fee per day
        /// </summary>
        /// <value>The office rental fee per day</value>
        public double OfficeRentalCost {
            get { return officeRentalCost; }
            set { officeRentalCost = value; }
        }

        /// <summary>
        /// Reference to the containing system; Location is kept separately as its own coordinate
        /// value.
        /// </summary>
        private SelraZo.Map.SolarSystem solarSystem;

        public SelraZo.Map.SolarSystem SolarSystem {
            get { return solarSystem; }
            set { solarSystem = value; }
        }


        public override string ToString() {
            return Name;
        }


        private string name;

        public string Name {
            get { return name; }
            set { name = value; }
        }

        private SelraZo.Map.Coordinate location;

        public SelraZo.Map.Coordinate Location {
            get { return location; }
            set { location = value; }
        }
    }

    #region NpcCorporationTrades

    /// <summary>
    /// Records how much of one product type one NPC corporation supplies, so a corporation trading
    /// several types needs one instance per type.
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class NpcCorporationTrades {
        private NpcCorporation corporation;

        public NpcCorporation Corporation {
            get { return corporation; }
            set { corporation = value; }
        }

        private SelraZo.Product.ProductType productType;

        public SelraZo.Product.ProductType ProductType {
            get { return productType; }
            set { productType = value; }
        }

        /// <summary>
        /// Supply is a double, so fractional amounts are kept exactly as assigned.
        /// </summary>
        private double supply;

        public double Supply {
            get { return supply; }
            set { supply = value; }
        }
    }

    #endregion

    #region NpcCorporation

    /// <summary>
    /// Carries only a name, which ToString also uses as its display text.
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class NpcCorporation {
        private string name;

        public string Name {
            get { return name; }
            set { name = value; }
        }

        public override string ToString() {
            return Name;
        }
    }

    #endregion
}
