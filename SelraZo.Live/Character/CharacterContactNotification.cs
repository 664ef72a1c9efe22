/*
 * Holds one contact notification (sender, message, and a sent time as received), and formats it as
 * its sent time shifted into local time followed by the message.
 */
using System;

namespace SelraZo.Live.Character
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CharacterContactNotification
    {
        public string Message { get; set; }

        public long NotificationID { get; set; }

        public long SenderID { get; set; }

        public string SenderName { get; set; }

        public DateTime SentDate { get; set; }

        public override string ToString()
        {
            return this.SentDateLocalTime + ": " + this.Message;
        }

        /// <summary>
        /// Computed on every read by adding EveApiBase.UtcTimeDifference to SentDate, so SentDate
        /// itself is never changed; ToString uses this value rather than the raw SentDate.
        /// </summary>
        public DateTime SentDateLocalTime
        {
            get { return this.SentDate + EveApiBase.UtcTimeDifference; }
        }
    }
}
