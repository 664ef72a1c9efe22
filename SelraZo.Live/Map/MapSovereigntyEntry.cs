using System;
using System.ComponentModel;
using SelraZo.Map;

namespace SelraZo.Live.Map
{
    /// <summary>
    /// Represents the sovereignties of a single star system.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MapSovereigntyEntry
    {
        /// <summary>
        /// Retrieves a string describing the <see cref="SovereigntyEntry"/>
        /// </summary>
        /// <returns>
        /// The String will be <c>SolarSystemName: allianceName</c>. If the system has no alliance assigned, like KWY-M5, the string will be just be <c>SolarSystemName</c>.<br />
        /// If the <see cref="SolarSystem"/> or <see cref="Alliance"/> object is not initialized, their respective ids will be returned instead.
        /// </returns>
        public override string ToString()
        {
            // Starts as the numeric ID so that an unresolved SolarSystem still prints something.
            string system = SolarSystemID.ToString();
            if (this.SolarSystem != null)
                system = this.SolarSystem.Name;

            // An AllianceID of 0 means no alliance, and the name or ID alone is returned.
            if (this.AllianceID == 0)
                return system;

            // The alliance ID is shown when the Alliance object has not been resolved.
            if (this.Alliance == null)
                return system + ": " + this.AllianceID;

            return system + ": " + this.Alliance.Name;
        }

		private Alliance alliance;

		/// <summary>
		/// The alliance that has the control over the solar system.
		/// </summary>
		public Alliance Alliance
		{
			get { return alliance; }
			set { alliance = value; }
		}

		/// <summary>
		/// Stored as a long, while FactionID and CorporationID are ints.
		/// </summary>
		private long allianceID;

		/// <summary>
		/// The unique id of the alliance that has the control over the solar system.
		/// </summary>
		public long AllianceID
		{
			get { return allianceID; }
			set { allianceID = value; }
		}

		private int corporationID;

		/// <summary>
		/// The unique id of the citadel owning corporation.
		/// </summary>
		public int CorporationID
		{
			get { return corporationID; }
			set { corporationID = value; }
		}

		private Faction faction;

		/// <summary>
		/// The faction that has the control over the solar system.
		/// </summary>
		public Faction Faction
		{
			get { return faction; }
			set { faction = value; }
		}

		private int factionID;

		/// <summary>
		/// The unique id of the faction that has the control over the solar system.
		/// </summary>
		public int FactionID
		{
			get { return factionID; }
			set { factionID = value; }
		}

		private SolarSystem solarSystem;

        /// <summary>
        /// An object representing the solar system.
        /// </summary>
        public SolarSystem SolarSystem
        {
            get { return solarSystem; }
            set { solarSystem = value; }
        }

		private int solarSystemID;

		/// <summary>
		/// The unique id of the solar system.
		/// </summary>
		/// <remarks>
        /// Use this property to directly resolve the solarsystem with <see cref="Map.MapApi.SolarSystemsById"/>.
		/// </remarks>
		public int SolarSystemID
		{
			get { return solarSystemID; }
			set { solarSystemID = value; }
		}

		private string solarSystemName;

		/// <summary>
		/// The name (as returned by the API) of the solar system.
		/// </summary>
		/// <remarks>
        /// Use this property to directly resolve the solarsystem with <see cref="Map.MapApi.SolarSystemsByName"/>.
		/// </remarks>
		public string SolarSystemName
		{
			get { return solarSystemName; }
			set { solarSystemName = value; }
		}
	}
}
