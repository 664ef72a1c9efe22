/*
 * Holds one outpost's station details and costs. Each of the solar system and the station type is
 * kept both as a numeric ID and as a resolved object, and ToString prefers the resolved system,
 * falling back to its ID when the system is unset.
 */
using SelraZo.Map;
using SelraZo.Product;

namespace SelraZo.Live.Corporation
{
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class CorporationOutpostListEntry
	{
		public double DockingCostPerShipVolume { get; set; }
		public double OfficeRentalCost { get; set; }
		public long OwnerID { get; set; }

		public double ReprocessingEfficiency { get; set; }

		public double ReprocessingStationTake { get; set; }

		/// <summary>
		/// Can stay null when the system was not resolved; ToString checks it before use, while
		/// SolarSystemID is always available as a number.
		/// </summary>
		public SolarSystem SolarSystem { get; set; }

		public int SolarSystemID { get; set; }

		public long StandingOwnerID { get; set; }

		public int StationID { get; set; }

		public string StationName { get; set; }

        /// <summary>
        /// Stored next to StationTypeID, and nothing in this class keeps the two in step.
        /// </summary>
        public ProductType StationType { get; set; }

		public int StationTypeID { get; set; }

        /// <summary>
        /// ToString override
        /// </summary>
		public override string ToString()
		{
			// Falls back to the numeric ID when SolarSystem is null, e.g. "30000142:
			// <StationName>"; otherwise the system's own ToString text is used.
			if (this.SolarSystem == null)
				return this.SolarSystemID + ": " + this.StationName;
			return this.SolarSystem + ": " + this.StationName;
		}
	}
}
