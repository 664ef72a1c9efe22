using System;
using System.ComponentModel;
using SelraZo.Live;
using SelraZo.SpaceStation;

namespace SelraZo.Live.Character
{
    /// <summary>
    /// Represents a character contact message.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CharacterContactNotificationEntry
    {
        /// <summary>
        /// Retrieves a string representation of the <see cref="CharacterContactNotificationEntry"/>.
        /// </summary>
        public override string ToString()
        {
            // Uses the local-time value, so the text shifts with EveApiBase.UtcTimeDifference. A
            // null Message adds nothing after the colon.
            return this.SentDateLocalTime.ToString() + ": " + this.Message;
        }

        private string message;

        /// <summary>
        /// The mail message.
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        private long notificationID;

        /// <summary>
        /// The ID of the notification.
        /// </summary>
        public long NotificationID
        {
            get { return notificationID; }
            set { notificationID = value; }
        }

        private long senderID;

        /// <summary>
        /// The unique ID of the sender of the message.
        /// </summary>
        public long SenderID
        {
            get { return senderID; }
            set { senderID = value; }
        }

        private string senderName;

        /// <summary>
        /// The name of the sender of the message.
        /// </summary>
        public string SenderName
        {
            get { return senderName; }
            set { senderName = value; }
        }

        private DateTime sentDate;

        /// <summary>
        /// The timestamp of the mail message, in UTC.
        /// </summary>
        public DateTime SentDate
        {
            get { return sentDate; }
            set { sentDate = value; }
        }

        /// <summary>
        /// The time stamp of the mail message converted to local time.
        /// </summary>
        public DateTime SentDateLocalTime
        {
            // Adds the shared UTC offset to the stored UTC value. For example, 12:00 UTC with a
            // +2h difference gives 14:00.
            get { return this.SentDate + EveApiBase.UtcTimeDifference; }
        }
    }
}
