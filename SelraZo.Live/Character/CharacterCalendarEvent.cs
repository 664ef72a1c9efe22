using System;

using SelraZo.Product;

namespace SelraZo.Live.Character
{
    /// <summary>
    /// Represents a character calendar event.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CharacterCalendarEvent
    {
        /// <summary>
        /// Gets or sets the date of the event (GMT).
        /// </summary>
        /// <value>The date.</value>
        public DateTime Date { get; set; }
        /// <summary>
        /// Gets or sets the duration of the event.
        /// </summary>
        /// <value>The duration.</value>
        public TimeSpan Duration { get; set; }
        /// <summary>
        /// Gets or sets the event ID.
        /// </summary>
        /// <value>The event ID.</value>
        public long EventID { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this event is important.
        /// </summary>
        /// <value><c>true</c> if this event is important; otherwise, <c>false</c>.</value>
        public bool IsImportant { get; set; }
        /// <summary>
        /// Gets or sets the owner ID.
        /// </summary>
        /// <value>The owner ID.</value>
        public long OwnerID { get; set; }
        /// <summary>
        /// Gets or sets the name of the owner.
        /// </summary>
        /// <value>The name of the owner.</value>
        public string OwnerName { get; set; }

        /// <summary>
        /// Gets or sets the type of the owner.
        /// </summary>
        /// <value>The type of the owner.</value>
        public ProductType OwnerType { get; set; }

        /// <summary>
        /// Gets or sets the ID of the type of the owner.
        /// </summary>
        /// <value>The owner type ID.</value>
        public int OwnerTypeID { get; set; }

        /// <summary>
        /// Gets or sets the response.
        /// </summary>
        /// <value>The response.</value>
        public string Response { get; set; }

        /// <summary>
        /// Gets or sets the message text.
        /// </summary>
        /// <value>The text.</value>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; set; }

        /// <summary>
        /// Gets the date in local time.
        /// </summary>
        /// <value>The date local time.</value>
        public DateTime DateLocalTime
        {
            get
            {
                // This applies the same shared offset used by the other local-time properties, so
                // Date itself stays unchanged.
                return Date + SelraZo.Live.EveApiBase.UtcTimeDifference;
            }
        }

        /// <summary>
        /// This shows local time through the current culture's default format, so the text differs
        /// from machine to machine.
        /// </summary>
        public override string ToString()
        {
            return DateLocalTime.ToString() + ": " + Title;
        }
    }
}
