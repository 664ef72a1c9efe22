namespace SelraZo.Live.Character
{
    /// <summary>
    /// A representation of a mailing list
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CharacterMailingList
    {
        /// <summary>
        /// Gets or sets the display name of the list
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName { get; set; }
        /// <summary>
        /// Gets or sets the ID used with the API
        /// </summary>
        /// <value>The mailing list ID.</value>
        public long MailingListID { get; set; }

        /// <summary>
        /// The ID is shown beside the display name because two lists can share a display name.
        /// </summary>
        public override string ToString()
        {
            return DisplayName + " (" + MailingListID + ")";
        }
    }
}
