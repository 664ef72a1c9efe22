using System;

using SelraZo.Map;

using SelraZo.Live.Factional;

namespace SelraZo.Live.Corporation
{
    /// <summary>
    /// A container for corporation factional statistics
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CorporationFactionStats
    {
        /// <summary>
        /// Gets or sets the enlisted date (UTC).
        /// </summary>
        /// <value>The enlisted date.</value>
        public DateTime EnlistedDate { get; set; }

        /// <summary>
        /// Gets or sets the faction.
        /// </summary>
        /// <value>The faction.</value>
        public Faction Faction { get; set; }

        /// <summary>
        /// Gets or sets the faction ID.
        /// </summary>
        /// <value>The faction ID.</value>
        public int FactionID { get; set; }

        /// <summary>
        /// Gets or sets the name of the faction.
        /// </summary>
        /// <value>The name of the faction.</value>
        public string FactionName { get; set; }

        /// <summary>
        /// Gets or sets the pilots.
        /// </summary>
        /// <value>The pilots.</value>
        public long Pilots { get; set; }

        /// <summary>
        /// Gets or sets the score.
        /// </summary>
        /// <value>The score.</value>
        public FactionalScore Score { get; set; }


        /// <summary>
        /// Score is created up front so that ToString and callers can read the victory points
        /// before any data has been filled in.
        /// </summary>
        public CorporationFactionStats()
        {
            Score = new FactionalScore();
        }


        public override string ToString()
        {
            // This depends on Score being non-null, which the constructor guarantees unless a
            // caller sets it to null.
            return "Pilots: " + Pilots + "; Score: " + Score.VictoryPointsTotal;
        }

        /// <summary>
        /// Gets the enlisted date in local time.
        /// </summary>
        /// <value>The enlisted local time.</value>
        public DateTime EnlistedLocalTime
        {
            get
            {
                // The enlistment date is kept as UTC and shifted by the shared offset on each
                // read.
                return EnlistedDate + SelraZo.Live.EveApiBase.UtcTimeDifference;
            }
        }
    }
}
