/*
 * Describes one conquerable station: its owning corporation, solar system, station and station
 * type. Each of the last three is held both as a raw ID and as an optional resolved object, and
 * the two halves of each pair are set independently, so nothing here keeps them consistent or
 * fills the objects from the IDs. ToString joins the corporation name and the station name with "
 * - ".
 */
using SelraZo.Map;
using SelraZo.Product;
using SelraZo.SpaceStation;
using SelraZo.Live.Corporation;
using System.ComponentModel;

namespace SelraZo.Live.Map
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ConquerableStation
    {
        /// <summary>
        /// Corporation ID is a long, while the station, solar system and station type IDs are ints.
        /// </summary>
        private long corporationID;
        private string corporationName;
        /// <summary>
        /// Null until assigned; SolarSystemID can be set without it.
        /// </summary>
        private SelraZo.Map.SolarSystem solarSystem;
        private int solarSystemID;
        private SelraZo.SpaceStation.Station station;
        private int stationID;
        private string stationName;
        /// <summary>
        /// Resolved object for StationTypeID; null until assigned.
        /// </summary>
        private ProductType stationType;
        private int stationTypeID;

        /// <summary>
        /// Uses names only, never IDs; for example "Alpha" and "Beta" give "Alpha - Beta", and a
        /// null corporation name gives " - Beta".
        /// </summary>
        public override string ToString()
        {
            return this.CorporationName + " - " + this.StationName;
        }

        #region Public Properties
        /// <summary>
        /// Corporation owning this structure
        /// </summary>
        public long CorporationID
        {
            get { return this.corporationID; }
            set { this.corporationID = value; }
        }

        /// <summary>
        /// Corporation name
        /// </summary>
        public string CorporationName
        {
            get { return this.corporationName; }
            set { this.corporationName = value; }
        }

        /// <summary>
        /// Solar system datacore item
        /// </summary>
        public SelraZo.Map.SolarSystem SolarSystem
        {
            get { return this.solarSystem; }
            set { this.solarSystem = value; }
        }

        /// <summary>
        /// Solar system Id where station is located
        /// </summary>
        public int SolarSystemID
        {
            get { return this.solarSystemID; }
            set { this.solarSystemID = value; }
        }

        /// <summary>
        /// Station datacore item
        /// </summary>
        public SelraZo.SpaceStation.Station Station
        {
            get { return this.station; }
            set { this.station = value; }
        }

        /// <summary>
        /// Station ID
        /// </summary>
        public int StationID
        {
            get { return this.stationID; }
            set { this.stationID = value; }
        }

        /// <summary>
        /// Station name
        /// </summary>
        public string StationName
        {
            get { return this.stationName; }
            set { this.stationName = value; }
        }

        /// <summary>
        /// Station type datacore item
        /// </summary>
        public ProductType StationType
        {
            get { return this.stationType; }
            set { this.stationType = value; }
        }

        /// <summary>
        /// Station type ID
        /// </summary>
        public int StationTypeID
        {
            get { return this.stationTypeID; }
            set { this.stationTypeID = value; }
        }
        #endregion
    }
}
