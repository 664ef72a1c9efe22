using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.Live.Account
{
    /// <summary>
    /// Represents your API key info.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class APIKeyInfo
    {
        #region Private fields
        private List<AccountCharacter> characters;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets or sets your API Access Mask.
        /// </summary>
        public long AccessMask { get; set; }
        /// <summary>
        /// Gets or sets the kind of API key.
        /// </summary>
        public APIKeyType KeyType { get; set; }
        /// <summary>
        /// Gets or sets when your API key will expire.
        /// </summary>
        public DateTime Expires { get; set; }
        /// <summary>
        /// Returns a string representation of the API key info in the format "APIKeyType-ExpiresTimeLocal".
        /// </summary>
        /// <returns>A string representation of the API key info in the format "APIKeyType-ExpiresTimeLocal".</returns>
        public override string ToString()
        {
            // Uses the local-time form of Expires, so the same key info prints differently on
            // machines in different time zones.
            return KeyType.ToString() + "-" + ExpiresLocalTime.ToString();
        }
        /// <summary>
        /// Gets when your API key will expire in local time.
        /// </summary>
        public DateTime ExpiresLocalTime
        {
            // Adds the whole-hour offset captured once when EveApiBase was first used; a
            // daylight-saving change after start-up is not reflected here.
            get { return Expires + EveApiBase.UtcTimeDifference; }
        }
        /// <summary>
        /// Gets the characters you have control over when using this API key.
        /// </summary>
        public List<AccountCharacter> Characters
        {
            get
            {
                // Created lazily so callers can add characters without a null check; assigning
                // null makes the next read return a new empty list.
                if (this.characters == null)
                    this.characters = new List<AccountCharacter>();
                return this.characters;
            }
            set { this.characters = value; }
        }
        #endregion

        #region Types
        /// <summary>
        /// Represents the kind of an API key.
        /// </summary>
        public enum APIKeyType
        {
            /// <summary>
            /// A corporation API key (access to corporation characters).
            /// </summary>
            Corporation,
            /// <summary>
            /// A character only API key.
            /// </summary>
            Character,
            /// <summary>
            /// A full account API key (access to all account characters).
            /// </summary>
            Account
        }
        #endregion
    }
}
