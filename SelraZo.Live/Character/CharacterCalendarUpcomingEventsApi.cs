/*
 * Fills Data and DataDictionary from the rows of the result's rowset, one CharacterCalendarEvent
 * per row, and later links each event's owner type from the static data. ProcessXmlData must run
 * before ResolveCoreReferences, which only touches events already in Data. FindEntry looks events
 * up in the index that ProcessXmlData fills alongside the list.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SelraZo.Live.Character
{
    /// <summary>
    /// Reads the character's upcoming calendar events into a list and an index keyed by event ID.
    /// </summary>
    public class CharacterCalendarUpcomingEventsApi : AuthenticatedEveApi
    {
        private List<CharacterCalendarEvent> data = new List<CharacterCalendarEvent>();
        private Dictionary<long, CharacterCalendarEvent> dataDictionary = new Dictionary<long, CharacterCalendarEvent>();

        public List<CharacterCalendarEvent> Data
        {
            get { return data; }
        }

        public Dictionary<long, CharacterCalendarEvent> DataDictionary
        {
            get { return dataDictionary; }
        }

        /// <summary>
        /// Returns null for an event ID not in the index, so callers need not check first.
        /// </summary>
        public CharacterCalendarEvent FindEntry(long eventID)
        {
            if (dataDictionary.ContainsKey(eventID))
            {
                return dataDictionary[eventID];
            }
            return null;
        }

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            // New collections are made rather than cleared, so a list or dictionary a caller got
            // earlier from Data keeps the old events. Without clearing, rows are appended, and a
            // repeated event ID makes Add throw.
            if (clearExistingData)
            {
                data = new List<CharacterCalendarEvent>();
                dataDictionary = new Dictionary<long, CharacterCalendarEvent>();
            }

            // Only the first rowset element of the result is read. Each of its child nodes becomes
            // one event; for example, a duration of 90 gives a Duration of 1 hour 30 minutes.
            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                CharacterCalendarEvent entry = new CharacterCalendarEvent
                {
                    EventID = ReadXmlInt64(node, "eventID"),
                    OwnerID = ReadXmlInt64(node, "ownerID"),
                    OwnerName = ReadXmlString(node, "ownerName"),
                    OwnerTypeID = ReadXmlInt32(node, "ownerTypeID"),
                    Date = ReadXmlDateTime(node, "eventDate"),
                    Title = ReadXmlString(node, "eventTitle"),
                    // The duration is given in minutes.
                    Duration = TimeSpan.FromMinutes(ReadXmlInt32(node, "duration")),
                    IsImportant = ReadXmlBool(node, "importance"),
                    Response = ReadXmlString(node, "response"),
                    Text = ReadXmlString(node, "eventText")
                };
                data.Add(entry);
                dataDictionary.Add(entry.EventID, entry);
            }
        }

        public override void ResolveCoreReferences(DataCore dataCore)
        {
            foreach (CharacterCalendarEvent entry in Data)
            {
                entry.OwnerType = dataCore.FindProductType(entry.OwnerTypeID);
            }
        }

        protected override string RelativePath
        {
            get { return "/char/UpcomingCalendarEvents.xml.aspx"; }
        }
    }
}
