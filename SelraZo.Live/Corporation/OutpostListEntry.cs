/*
 * Describes one corporation outpost station: owner IDs, costs and reprocessing figures, plus the
 * solar system and station type. Each of those two is kept both as a numeric ID and as an optional
 * object (SolarSystem, ProductType). The object fields start null and are never filled from the
 * IDs here, and nothing checks that an ID and its object agree. ToString falls back to the numeric
 * SolarSystemID while SolarSystem is still null.
 */
namespace SelraZo.Live.Corporation
{
    using System.ComponentModel;
    using SelraZo.Map;
    using SelraZo.Product;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OutpostListEntry
    {
        /// <summary>
        /// Plain double stored as given; no unit or range is enforced in this class.
        /// </summary>
        private double dockingCostPerShipVolume;
        private double officeRentalCost;
        /// <summary>
        /// OwnerID and StandingOwnerID are separate values; nothing here ties one to the other.
        /// </summary>
        private long ownerID;
        /// <summary>
        /// No range is enforced on either reprocessing figure, so callers decide whether they hold
        /// fractions or percentages.
        /// </summary>
        private double reprocessingEfficiency;
        private double reprocessingStationTake;
        private SolarSystem solarSystem;
        /// <summary>
        /// Station and solar system IDs are int, while the owner IDs are long.
        /// </summary>
        private int solarSystemID;
        private long standingOwnerID;
        private int stationID;
        private string stationName;
        private ProductType stationType;
        private int stationTypeID;

        /// <summary>
        /// With SolarSystem null and SolarSystemID 42, this prints "42: " followed by StationName.
        /// Once SolarSystem is set, its own ToString replaces the number.
        /// </summary>
        public override string ToString()
        {
            if (this.SolarSystem == null)
            {
                return this.SolarSystemID + ": " + this.StationName;
            }
            return this.SolarSystem + ": " + this.StationName;
        }

        public double DockingCostPerShipVolume
        {
            get
            {
                return this.dockingCostPerShipVolume;
            }
            set
            {
                this.dockingCostPerShipVolume = value;
            }
        }

        public double OfficeRentalCost
        {
            get
            {
                return this.officeRentalCost;
            }
            set
            {
                this.officeRentalCost = value;
            }
        }

        public long OwnerID
        {
            get
            {
                return this.ownerID;
            }
            set
            {
                this.ownerID = value;
            }
        }

        public double ReprocessingEfficiency
        {
            get
            {
                return this.reprocessingEfficiency;
            }
            set
            {
                this.reprocessingEfficiency = value;
            }
        }

        public double ReprocessingStationTake
        {
            get
            {
                return this.reprocessingStationTake;
            }
            set
            {
                this.reprocessingStationTake = value;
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

        public long StandingOwnerID
        {
            get
            {
                return this.standingOwnerID;
            }
            set
            {
                this.standingOwnerID = value;
            }
        }

        public int StationID
        {
            get
            {
                return this.stationID;
            }
            set
            {
                this.stationID = value;
            }
        }

        public string StationName
        {
            get
            {
                return this.stationName;
            }
            set
            {
                this.stationName = value;
            }
        }

        public ProductType StationType
        {
            get
            {
                return this.stationType;
            }
            set
            {
                this.stationType = value;
            }
        }

        public int StationTypeID
        {
            get
            {
                return this.stationTypeID;
            }
            set
            {
                this.stationTypeID = value;
            }
        }
    }
}
