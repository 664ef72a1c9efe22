/*
 * Fetches attendee rows for a list of calendar event IDs and groups the attendees by event ID. The
 * ID list is joined with commas and used twice: as the eventIDs request parameter and inside the
 * cache file name. After parsing, ResolveLiveReferences attaches each attendee to its event, taken
 * from the upcoming-events API passed as the first element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace SelraZo.Live.Character
{
    public class CharacterCalendarEventAttendeesApi : AuthenticatedEveApi
    {
        #region Fields (1)

        /// <summary>
        /// Maps an event ID to every attendee parsed for it. ProcessXmlData replaces the whole
        /// dictionary when it is asked to clear.
        /// </summary>
        private Dictionary<long, List<CharacterCalendarEventAttendee>>
            dataDictionary = new Dictionary<long, List<CharacterCalendarEventAttendee>>();

        #endregion Fields

        #region Constructors (2)

        public CharacterCalendarEventAttendeesApi()
        {
            EventIDs = new List<long>();
        }

        /// <summary>
        /// The list reference is stored without copying, so later edits to it change the request
        /// and the file name. A null list makes GetEventsIDsList throw.
        /// </summary>
        public CharacterCalendarEventAttendeesApi(List<long> _eventIDs)
        {
            this.EventIDs = _eventIDs;
        }

        #endregion Constructors

        #region Properties (2)

        public Dictionary<long, List<CharacterCalendarEventAttendee>> Data
        {
            get { return dataDictionary; }
        }

        public List<long> EventIDs { get; set; }

        #endregion Properties

        #region Methods (4)

        // Public Methods (1) 

        public List<CharacterCalendarEventAttendee> FindEntry(long _eventID)
        {
            // Returns null, not an empty list, when no rows were parsed for the event.
            if (dataDictionary.ContainsKey(_eventID))
                return dataDictionary[_eventID];
            else
                return null;
        }

        // Protected Methods (3) 

        /// <summary>
        /// Default persist file name.
        /// </summary>
        /// <value>Returns the class name, KeyID, CharacterID and event IDs.</value>
		protected override string DefaultPersistFileName
		{
			// Including the event IDs keeps a separate cache file for each ID set; for example,
			// IDs 5 and 7 add "5,7" before the extension.
			get { return GetType().Name + "." + this.AuthenticationData.KeyID + "." + this.AuthenticationData.CharacterID + "." + GetEventsIDsList() + Configuration.CacheFileExtension; }
        }

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            // Without clearing, rows from another fetch are appended to the existing lists, so an
            // attendee can appear twice.
            if (clearExistingData)
                dataDictionary = new Dictionary<long, List<CharacterCalendarEventAttendee>>();

            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                long evtID = ReadXmlInt64(node, "eventID");

                CharacterCalendarEventAttendee entry = new CharacterCalendarEventAttendee
                {
                    EventID = evtID,
                    CharacterID = ReadXmlInt64(node,"characterID"),
                    CharacterName = ReadXmlString(node,"characterName"),
                    Response = ReadXmlString(node,"response")
                };

                // The first row for an event creates its list, and later rows for that event are
                // appended in document order.
                if (dataDictionary.ContainsKey(evtID))
                    dataDictionary[evtID].Add(entry);
                else
                    dataDictionary.Add(evtID, new List<CharacterCalendarEventAttendee> { entry });
            }
        }

        public override void ResolveLiveReferences(EveApiBase[] resolveApis)
        {
            base.ResolveLiveReferences(resolveApis);

            // Only index 0 is read and any further APIs are ignored. An empty array fails at this
            // index before the type check.
            CharacterCalendarUpcomingEventsApi eventsUpcomingApi = resolveApis[0] as CharacterCalendarUpcomingEventsApi;

            if (eventsUpcomingApi == null)
                throw new System.ArgumentException("First parameter needs to be a CharacterCalendarUpcomingEventsApi.");

            foreach (var attendeeslist in Data.Values)
            {
                foreach (var attendee in attendeeslist)
                {
                    // Each attendee is linked to the event found under its own EventID, and the
                    // lists themselves are left in place.
                    attendee.Event = eventsUpcomingApi.FindEntry(attendee.EventID);
                }
            }
        }

        protected override string RelativePath
        {
            get { return "/char/CalendarEventAttendees.xml.aspx"; }
        }

        /// <summary>
        /// Gets upload data.
        /// </summary>
        /// <value>Returns the base upload data followed by "&amp;eventIDs=xxx".</value>
        protected override string UploadData
        {
            // The comma list is percent-escaped, so IDs 5 and 7 are sent as eventIDs=5%2C7.
            get { return base.UploadData + "&eventIDs=" + Uri.EscapeDataString(GetEventsIDsList()); }
        }

        // Private Methods (1) 

        private string GetEventsIDsList()
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < EventIDs.Count; i++)
            {
                string value = EventIDs[i].ToString();
                builder.Append(value);

                // A comma is written only between items, so 5, 7, 9 gives "5,7,9" and an empty
                // list gives an empty string.
                if (i < EventIDs.Count - 1)
                {
                    builder.Append(',');
                }
            }
            return builder.ToString();

        }

        #endregion Methods
    }
}
