using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.Live.Character
{
    /// <summary>
    /// Header of one mail message; the body is not held here, and SentDate is UTC.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MailMessage
    {
        private bool isRead;
        private long messageID;
        private long senderID;
        private DateTime sentDate;
        private string title;
        /// <summary>
        /// The recipient lists have no starting value, so they are null until assigned; check for
        /// null before walking them.
        /// </summary>
        private List<long> toCharacterIDs;
        private long toCorpOrAllianceID;
        private List<long> toListIDs;

        /// <summary>
        /// Prints the UTC date, unlike CalendarEventItem, which prints local time.
        /// </summary>
        public override string ToString()
        {
            return this.SentDate.ToString() + ": " + this.Title;
        }

        #region Public Properties
        /// <summary>
        /// Whether the indicated message has been read or not
        /// </summary>
        [Obsolete("Not supported by eve online.")]
        public bool IsRead
        {
            get { return this.isRead; }
            set { this.isRead = value; }
        }

        /// <summary>
        /// Message ID
        /// </summary>
        public long MessageID
        {
            get { return this.messageID; }
            set { this.messageID = value; }
        }

        /// <summary>
        /// Sender ID
        /// </summary>
        public long SenderID
        {
            get { return this.senderID; }
            set { this.senderID = value; }
        }

        /// <summary>
        /// Date when the message was sent in UTC time
        /// </summary>
        public DateTime SentDate
        {
            get { return this.sentDate; }
            set { this.sentDate = value; }
        }

        /// <summary>
        /// Date when the message was sent in the local user timezone
        /// </summary>
        public DateTime SentDateLocalTime
        {
            get { return this.SentDate + SelraZo.Live.EveApiBase.UtcTimeDifference; }
        }

        /// <summary>
        /// Message title
        /// </summary>
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        /// <summary>
        /// To character IDs
        /// </summary>
        public List<long> ToCharacterIDs
        {
            get { return this.toCharacterIDs; }
            set { this.toCharacterIDs = value; }
        }

        /// <summary>
        /// To corp or alliance ID
        /// </summary>
        public long ToCorpOrAllianceID
        {
            get { return this.toCorpOrAllianceID; }
            set { this.toCorpOrAllianceID = value; }
        }

        /// <summary>
        /// To list IDs
        /// </summary>
        public List<long> ToListIDs
        {
            get { return this.toListIDs; }
            set { this.toListIDs = value; }
        }
        #endregion

    }
}
