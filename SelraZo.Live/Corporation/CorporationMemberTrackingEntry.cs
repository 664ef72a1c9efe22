using System;

using SelraZo.Product;
using SelraZo.SpaceStation;

namespace SelraZo.Live.Corporation
{
    /// <summary>
    /// An entry for the corporation member tracking API
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CorporationMemberTrackingEntry
    {


        /// <summary>
        /// Gets or sets the base ID.
        /// </summary>
        /// <value>The base ID.</value>
        public long BaseID { get; set; }
        /// <summary>
        /// Gets or sets the name of the base.
        /// </summary>
        /// <value>The name of the base.</value>
        public string BaseName { get; set; }
        /// <summary>
        /// Gets or sets the character ID.
        /// </summary>
        /// <value>The character ID.</value>
        public long CharacterID { get; set; }
        /// <summary>
        /// Gets or sets the grantable roles.
        /// </summary>
        /// <value>The grantable roles.</value>
        public CorporationUserRoles GrantableRoles { get; set; }
        /// <summary>
        /// Gets or sets the join date.
        /// </summary>
        /// <value>The join date.</value>
        public DateTime JoinDate { get; set; }
        /// <summary>
        /// Gets or sets the location ID.
        /// </summary>
        /// <value>The location ID.</value>
        public long LocationID { get; set; }
        /// <summary>
        /// Gets or sets the name of the location.
        /// </summary>
        /// <value>The name of the location.</value>
        public string LocationName { get; set; }
        /// <summary>
        /// Gets or sets the logoff date.
        /// </summary>
        /// <value>The logoff date.</value>
        public DateTime LogoffDate { get; set; }
        /// <summary>
        /// Gets or sets the logon date.
        /// </summary>
        /// <value>The logon date.</value>
        public DateTime LogonDate { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the type of the ship.
        /// </summary>
        /// <value>The type of the ship.</value>
        public ProductType ShipType { get; set; }
        /// <summary>
        /// Gets or sets the type of the ship type.
        /// </summary>
        /// <value>The type of the ship type.</value>
        public int ShipTypeID { get; set; }
        /// <summary>
        /// Gets or sets the name of the ship type.
        /// </summary>
        /// <value>The name of the ship type.</value>
        public string ShipTypeName { get; set; }
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the corporate base.
        /// </summary>
        /// <value>The base.</value>
        public Station Base { get; set; }

        /// <summary>
        /// Gets or sets the corporate roles.
        /// </summary>
        /// <value>The user roles.</value>
        public CorporationUserRoles UserRoles { get; set; }

        /// <summary>
        /// Gets the join date in local time.
        /// </summary>
        /// <value>The join date local time.</value>
        public DateTime JoinDateLocalTime
        {
            get
            {
                // All three local-time properties add the same offset when they are read, so the
                // stored dates stay in server time.
                return JoinDate + SelraZo.Live.EveApiBase.UtcTimeDifference;
            }
        }
        /// <summary>
        /// Gets the logoff date in local time.
        /// </summary>
        /// <value>The logoff date local time.</value>
        public DateTime LogoffDateLocalTime
        {
            // An unset logoff date of DateTime.MinValue would throw here if the offset is
            // negative.
            get
            {
                return LogoffDate + SelraZo.Live.EveApiBase.UtcTimeDifference;
            }
        }
        /// <summary>
        /// Gets the logon date in local time.
        /// </summary>
        /// <value>The logon date local time.</value>
        public DateTime LogonDateLocalTime
        {
            get
            {
                // The same MinValue rule applies to an unset logon date.
                return LogonDate + SelraZo.Live.EveApiBase.UtcTimeDifference;
            }
        }

        /// <summary>
        /// A member without a title still prints the separator, for example "Name - ".
        /// </summary>
        public override string ToString()
        {
            return Name + " - " + Title;
        }
    }
}
