using System;
using System.ComponentModel;

namespace SelraZo.Live.Account
{
    /// <summary>
    /// Shows the training end as an expandable nested object in property grids.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AccountMultiCharTraining
    {
        #region Public properties
        /// <summary>
        /// Gets or sets when your training session in the Eve API will end.
        /// </summary>
        public DateTime TrainingEnd { get; set; }
        /// <summary>
        /// Gets when your training session in the Eve API will end in local time.
        /// </summary>
        public DateTime TrainingEndLocalTime
        {
            // Uses the process-wide whole-hour offset, not any per-call server offset.
            get { return TrainingEnd + EveApiBase.UtcTimeDifference; }
        }
        #endregion
    }
}
