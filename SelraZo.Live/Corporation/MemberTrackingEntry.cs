using System;
using System.ComponentModel;
using SelraZo.Product;
using SelraZo.SpaceStation;

namespace SelraZo.Live.Corporation
{
    /// <summary>
    /// Represents a corporation member tracking entry.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MemberTrackingEntry
    {
        /// <summary>
        /// Retrieves a string describing the <see cref="MemberTrackingEntry"/>.
        /// </summary>
        public override string ToString()
        {
            // A null Title or Name gives an empty part around the dash rather than an exception.
            return this.Name + " - " + this.Title;
        }

		/// <summary>
		/// The field name differs from the property name Base. Both refer to the same value.
		/// </summary>
		private Station userBase;

		/// <summary>
		/// The corporations base station. Only initialized if BaseID is set and the data is resolved, see <see cref="ResolveLiveReferences"/>.
		/// </summary>
		public Station Base
		{
			get { return userBase; }
			set { userBase = value; }
		}

		/// <summary>
		/// Stored as a long because base and location IDs can exceed the int range, unlike
		/// ShipTypeID.
		/// </summary>
		private long baseID;

		/// <summary>
		/// The corporations base ID, but only if its a POS or outpost.
		/// </summary>
		public long BaseID
		{
			get { return baseID; }
			set { baseID = value; }
		}

		private string baseName;

		/// <summary>
        /// The corporations base name, but only if its a POS or outpost and if its resolved with <see cref="ResolveStaticReferences"/>.
		/// </summary>
		public string BaseName
		{
			get { return baseName; }
			set { baseName = value; }
		}

		private long characterID;

		/// <summary>
		/// The corporations member ID.
		/// </summary>
		public long CharacterID
		{
			get { return characterID; }
			set { characterID = value; }
		}

		/// <summary>
		/// Holds the same role type as UserRoles, so the two can be compared flag by flag.
		/// </summary>
		private CorporationUserRoles grantableRoles;

		/// <summary>
		/// Roles that the player can grant to someone else.
		/// </summary>
		public CorporationUserRoles GrantableRoles
		{
			get { return grantableRoles; }
			set { grantableRoles = value; }
		}

		private DateTime joinDate;

		/// <summary>
		/// Represents the date the employee has joined the corporation.
		/// </summary>
		public DateTime JoinDate
		{
			get { return joinDate; }
			set { joinDate = value; }
		}

		/// <summary>
		/// Represents the date the employee has joined the corporation in local time.
		/// </summary>
		public DateTime JoinDateLocalTime
		{
			// The local-time property for each date adds the same shared offset. For example,
			// JoinDate 08:00 UTC with −5h gives 03:00.
			get { return this.JoinDate + EveApiBase.UtcTimeDifference; }
		}

		private long locationID;

		/// <summary>
		/// The ID of the current location of a users last position being logged in.
		/// </summary>
		public long LocationID
		{
			get { return locationID; }
			set { locationID = value; }
		}

        private string locationName;

        /// <summary>
        /// The name of the current location of a users last position being logged in.
        /// </summary>
        public string LocationName
        {
            get { return locationName; }
            set { locationName = value; }
        }

		private DateTime logoffDate;

		/// <summary>
		/// The DateTime of when the user logged off last time.
		/// </summary>
		public DateTime LogoffDate
		{
			get { return logoffDate; }
			set { logoffDate = value; }
		}

		/// <summary>
        /// The DateTime of when the user logged off last time in local time.
		/// </summary>
		public DateTime LogoffDateLocalTime
		{
			get { return this.LogoffDate + EveApiBase.UtcTimeDifference; }
		}

		private DateTime logonDate;

		/// <summary>
		/// The DateTime of when the user logged on last time.
		/// </summary>
		public DateTime LogonDate
		{
			get { return logonDate; }
			set { logonDate = value; }
		}

		/// <summary>
        /// The DateTime of when the user logged on last time in local time.
		/// </summary>
		public DateTime LogonDateLocalTime
		{
			get { return this.LogonDate + EveApiBase.UtcTimeDifference; }
		}

		private string name;

		/// <summary>
		/// The name of a corporation employee.
		/// </summary>
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		private ProductType shipType;

		/// <summary>
        /// The user's ship type. This is only set if the data is resolved with <see cref="ResolveStaticReferences"/>.
		/// </summary>
		public ProductType ShipType
		{
			get { return shipType; }
			set { shipType = value; }
		}

		/// <summary>
		/// The numeric ID from the reply. ShipType and ShipTypeName are filled separately and may
		/// stay null.
		/// </summary>
		private int shipTypeID;

		/// <summary>
		/// The ID of the ship that the user is currently in.
		/// </summary>
		public int ShipTypeID
		{
			get { return shipTypeID; }
			set { shipTypeID = value; }
		}

		private string shipTypeName;

		/// <summary>
        /// The name of the corporation employee's last ship, only exported if the data is resolved with <see cref="ResolveStaticReferences"/>.
		/// </summary>
		public string ShipTypeName
		{
			get { return shipTypeName; }
			set { shipTypeName = value; }
		}

		private string title;

		/// <summary>
        /// Title(s) of a corporation employee with his respective roles and/or grantable roles (see <see cref="GrantableRoles"/>.
		/// </summary>
		public string Title
		{
			get { return title; }
			set { title = value; }
		}

		private CorporationUserRoles userRoles;

		/// <summary>
		/// The user's roles.
		/// </summary>
		public CorporationUserRoles UserRoles
		{
			get { return userRoles; }
			set { userRoles = value; }
		}
    }
}
