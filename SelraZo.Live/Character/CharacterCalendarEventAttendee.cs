/*
 * Holds one attendee's reply to a calendar event as a plain property bag: the character's ID and
 * name, the response text, and the event both as a raw EventID and as an object reference. No
 * property checks or derives anything, and ToString pairs the name with the response for display.
 */
namespace SelraZo.Live.Character
{
    using System.ComponentModel;

    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand an attendee into its individual
    /// properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CharacterCalendarEventAttendee
    {
        private long characterID;
        private string characterName;
        private CharacterCalendarEvent calendarEvent;
        /// <summary>
        /// Kept next to the Event reference so the event can still be identified while Event is
        /// null.
        /// </summary>
        private long eventID;
        private string response;

        /// <summary>
        /// String concatenation treats null as empty, so a missing name or response prints as, for
        /// example, ": Accepted" rather than throwing.
        /// </summary>
        public override string ToString()
        {
            return this.CharacterName + ": " + this.Response;
        }

        public long CharacterID
        {
            get
            {
                return this.characterID;
            }
            set
            {
                this.characterID = value;
            }
        }

        public string CharacterName
        {
            get
            {
                return this.characterName;
            }
            set
            {
                this.characterName = value;
            }
        }

        /// <summary>
        /// The event, set by ResolveLiveReferences from EventID; null until then.
        /// </summary>
        public CharacterCalendarEvent Event
        {
            get
            {
                return this.calendarEvent;
            }
            set
            {
                this.calendarEvent = value;
            }
        }

        public long EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }

        public string Response
        {
            get
            {
                return this.response;
            }
            set
            {
                this.response = value;
            }
        }
    }
}
