using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.Live
{
	/// <summary>
	/// Represents an alliance including its member corporations.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class Alliance
	{
		/// <summary>
		/// Gets or sets the ID of the alliance.
		/// </summary>
		/// <value>The ID of the alliance.</value>
		public long AllianceID { get; set; }

		/// <summary>
		/// Gets or sets the ID of the executor corporation.
		/// </summary>
		/// <value>The ID of the executor corporation.</value>
		public long ExecutorCorpID { get; set; }

		/// <summary>
		/// Gets or sets the member corporations of this alliance.
		/// </summary>
		/// <value>The member corporations.</value>
		public List<MemberCorporation> MemberCorporations { get; set; }

		/// <summary>
		/// Gets or sets the total number of pilots in this alliance.
		/// </summary>
		/// <value>The total number of pilots.</value>
		public long MemberCount { get; set; }

		/// <summary>
		/// Gets or sets the name of the alliance.
		/// </summary>
		/// <value>The name of the alliance.</value>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the short name (ticker) of the alliance.
		/// </summary>
		/// <value>The short name of the alliance.</value>
		public string ShortName { get; set; }

		/// <summary>
		/// Gets or sets the date when this alliance became active (the date and time in UTC).
		/// </summary>
		/// <value>The date when the alliance became active.</value>
		public DateTime StartDate { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Alliance"/> class.
        /// </summary>
        public Alliance()
        {
            // Starts empty; the parser fills it with member corporations.
            this.MemberCorporations = new List<MemberCorporation>();
        }

		#region Local Time Properties

		/// <summary>
		/// Calculates and returns the <see cref="StartDate"/> variable in the current system's local time.
		/// </summary>
		/// <value>The local start date and time.</value>
		public DateTime StartDateLocalTime
		{
			// Adds the stored offset to the UTC start date.
			get { return StartDate + EveApiBase.UtcTimeDifference; }
		}

		#endregion

		/// <summary>
		/// Returns the name of the alliance.
		/// </summary>
		/// <returns>A <see cref="string"></see> that represents the name of the alliance.</returns>
		public override string ToString()
		{
			return this.Name;
        }

        /// <summary>
        /// A corporation's membership in an alliance, with the date it joined.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class MemberCorporation
		{
			/// <summary>
			/// Gets or sets the ID of the corporation.
			/// </summary>
			/// <value>The ID of the corporation.</value>
			public long CorporationID { get; set; }

			/// <summary>
			/// Gets or sets the date when this corporation joined this alliance (the date and time in UTC).
			/// </summary>
			/// <value>The date when the join operation was processed.</value>
            public DateTime MemberSince { get; set; }

			#region Local Time Properties

			/// <summary>
			/// Calculates and returns the <see cref="MemberSince"/> variable in the current system's local time.
			/// </summary>
			/// <value>The local time of join operation.</value>
			public DateTime MemberSinceLocalTime
			{
				// Adds the stored offset to the UTC join date.
				get { return MemberSince + EveApiBase.UtcTimeDifference; }
			}

			#endregion
		}
	}
}
