using System;
using System.Collections.Generic;
using System.ComponentModel;
using SelraZo.Map;
using SelraZo.SpaceStation;

namespace SelraZo.Live.Corporation
{
	/// <summary>
	/// Class containing data from a character's corporation sheet.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class CorporationSheet
    {
#pragma warning disable 1591
		/// <summary>
		/// Unlike Station and Faction, the alliance has no ID-based lookup in this class; it stays
		/// null unless set from outside.
		/// </summary>
		public Alliance Alliance { get; set; }
#pragma warning restore 1591

        /// <summary>
		/// Gets or sets the alliance ID of the corporation.
		/// </summary>
		/// <value>The alliance ID of the corporation.</value>
		public  long AllianceID { get; set; }
		/// <summary>
		/// Gets or sets the Id of the corporation's CEO.
		/// </summary>
		/// <value>The Id of the corporation's CEO.</value>
		public long CeoID { get; set; }
		/// <summary>
		/// Gets or sets the name of the corporation's CEO.
		/// </summary>
		/// <value>The name of the corporation's CEO.</value>
		public string CeoName { get; set; }
		/// <summary>
		/// Gets or sets the Id of the corporation.
		/// </summary>
		/// <value>The Id of the corporation.</value>
		public long CorporationID { get; set; }
		/// <summary>
		/// Gets or sets the name of the corporation.
		/// </summary>
		/// <value>The name of the corporation.</value>
		public string CorporationName { get; set; }
		/// <summary>
		/// Gets or sets The description of the corporation, may be null or empty.
		/// </summary>
		/// <value>The description of the corporation, may be null or empty.</value>
		public string Description { get; set; }
		/// <summary>
        /// Gets or sets the corporation divisions. Used with account-keys.
		/// </summary>
        /// <value>The corporation divisions. Used with account-keys.</value>
		public List<CorporationAccount> Divisions { get; set; }
		/// <summary>
		/// Gets or sets the corporation's logo's data.
		/// </summary>
		/// <value>The corporation's logo's data.</value>
		public CorporationLogoGraphic LogoGraphic { get; set; }
		/// <summary>
		/// Gets or sets the number of members in the corporation.
		/// </summary>
		/// <value>The number of members in the corporation.</value>
		public int MemberCount { get; set; }
		/// <summary>
		/// Gets or sets the corporation's member limit.
		/// </summary>
		/// <value>The corporation's member limit.</value>
		public int MemberLimit { get; set; }
		/// <summary>
		/// Gets or sets the corporation's shares. This is 0 for non-pc corporations.
		/// </summary>
		/// <value>The corporation's shares. This is 0 for non-pc corporations.</value>
		public long Shares { get; set; }
		/// <summary>
        /// Gets or sets the <see cref="Station"/> object.
		/// </summary>
        /// <value>The <see cref="Station"/> object.</value>
	    public Station Station { get; set; }
	    /// <summary>
		/// Gets or sets the ID of the corporation's HQ station.
		/// </summary>
		/// <value>The ID of the corporation's HQ station.</value>
		public long StationID { get; set; }
		/// <summary>
		/// Gets or sets the name of the corporation's HQ station.
		/// </summary>
		/// <value>The name of the corporation's HQ station.</value>
		public string StationName { get; set; }
		/// <summary>
		/// Gets or sets the corporation's tax rate.
		/// </summary>
		/// <value>The corporation's tax rate.</value>
		public double TaxRate { get; set; }
		/// <summary>
		/// Gets or sets the corporation's ticker.
		/// </summary>
		/// <value>The corporation's ticker.</value>
		public string Ticker { get; set; }
		/// <summary>
		/// Gets or sets the corporation's website URL, may be null or empty.
		/// </summary>
		/// <value>The corporation's website URL, may be null or empty.</value>
		public string Url { get; set; }
        /// <summary>
        /// Gets or sets the ID of the faction the corporation is associated with, or 0 if none.
        /// </summary>
        /// <value>The ID of the faction the corporation is associated with, or 0 if none.</value>
        public int FactionID { get; set; }
        /// <summary>
        /// Gets or sets the name of the faction the corporation is associated with, or an empty string if none.
        /// </summary>
        /// <value>The name of the faction the corporation is associated with, or an empty string if none.</value>
        public string FactionName { get; set; }
        /// <summary>
        /// Gets or sets the <see cref="Faction"/> object for this corporation.
        /// </summary>
        /// <value>The <see cref="Faction"/> object for this corporation.</value>
        public Faction Faction { get; set; }
        /// <summary>
        /// Gets or sets the corporation accounts. Used with wallet-keys.
        /// </summary>
        /// <value>The corporation accounts. Used with wallet-keys.</value>
        public List<CorporationAccount> Wallets { get; set; }

        /// <summary>
		/// Class constructor.
		/// </summary>
        public CorporationSheet()
        {
            // Lists and logo are created up front so readers never meet null collections on a new
            // sheet.
            Divisions = new List<CorporationAccount>();
            LogoGraphic = new CorporationLogoGraphic();
            Wallets = new List<CorporationAccount>();
        }

        /// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
		/// </returns>
		/// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            // Example: "Name (25 members)".
            return CorporationName + " (" + MemberCount + " members)";
        }

        /// <summary>
        /// Class containing information concerning the corporation's logo.
        /// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
        public class CorporationLogoGraphic
        {
            /// <summary>
            /// Gets or sets color number 1.
            /// </summary>
            /// <value>Color number 1.</value>
            public int Color1 { get; set; }
            /// <summary>
            /// Gets or sets color number 2.
            /// </summary>
            /// <value>Color number 2.</value>
            public int Color2 { get; set; }
            /// <summary>
            /// Gets or sets color number 3.
            /// </summary>
            /// <value>Color number 3.</value>
            public int Color3 { get; set; }
            /// <summary>
            /// Gets or sets the graphic ID.
            /// </summary>
            /// <value>The graphic ID.</value>
            public int GraphicID { get; set; }
            /// <summary>
            /// Gets or sets shape number 1.
            /// </summary>
            /// <value>Shape number 1.</value>
            public int Shape1 { get; set; }
            /// <summary>
            /// Gets or sets shape number 2, if any.
            /// </summary>
            /// <value>Shape number 2, if any.</value>
            public int Shape2 { get; set; }
            /// <summary>
            /// Gets or sets shape number 3, if any.
            /// </summary>
            /// <value>Shape number 3, if any.</value>
            public int Shape3 { get; set; }
        }
    }
}
