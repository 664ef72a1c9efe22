/*
 * Holds one calendar event as plain settable fields, with a stored UTC date and a derived
 * local-time view. DateLocalTime adds the shared EveApiBase.UtcTimeDifference offset to the stored
 * date on every read. ToString uses that local value followed by the title, so the displayed time
 * depends on the offset being set before formatting.
 */
using System;
using System.ComponentModel;

namespace SelraZo.Live.Character
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand the item to show its individual
    /// properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CalendarEventItem
    {
        private DateTime date;
        private TimeSpan duration;
        private long eventID;
        private bool isImportant;
        private long ownerID;
        private string ownerName;
        private string response;
        private string text;
        private string title;

        /// <summary>
        /// Formats as local date and time, a colon, then the title; a null Title gives just the
        /// date and ": ", because string concatenation treats null as empty.
        /// </summary>
        public override string ToString()
        {
            return this.DateLocalTime.ToString() + ": " + this.Title;
        }

        #region Public Properties
        /// <summary>
        /// Date/Time in UTC
        /// </summary>
        public DateTime Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        /// <summary>
        /// Date/Time in the user's local timezone
        /// </summary>
        public DateTime DateLocalTime
        {
            // Computed on each read, never stored; for example a Date of 12:00 with an offset of
            // two hours gives 14:00, and changing Date changes this value too.
            get { return this.Date + EveApiBase.UtcTimeDifference; }
        }

        /// <summary>
        /// Duration
        /// </summary>
        public TimeSpan Duration
        {
            get { return this.duration; }
            set { this.duration = value; }
        }

        /// <summary>
        /// Event ID
        /// </summary>
        public long EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }

        /// <summary>
        /// Is important
        /// </summary>
        public bool IsImportant
        {
            get { return this.isImportant; }
            set { this.isImportant = value; }
        }

        /// <summary>
        /// Owner ID
        /// </summary>
        public long OwnerID
        {
            get { return this.ownerID; }
            set { this.ownerID = value; }
        }

        /// <summary>
        /// Owner name
        /// </summary>
        public string OwnerName
        {
            get { return this.ownerName; }
            set { this.ownerName = value; }
        }

        /// <summary>
        /// Response
        /// </summary>
        public string Response
        {
            get { return this.response; }
            set { this.response = value; }
        }

        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        /// <summary>
        /// Title
        /// </summary>
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }
        #endregion

    }
}
