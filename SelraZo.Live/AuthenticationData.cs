namespace SelraZo.Live
{
    /// <summary>
    /// The key and the IDs an authenticated API call is made with.
    /// </summary>
    public class AuthenticationData
    {
        /// <summary>
        /// Gets or sets the ID of the API key.
        /// </summary>
        public long KeyID { get; set; }

        /// <summary>
        /// Gets or sets the verification code of the API key.
        /// </summary>
        public string VCode { get; set; }

        /// <summary>
        /// Gets or sets the character the call is made for; 0 for calls on the key itself.
        /// </summary>
        public long CharacterID { get; set; }

        /// <summary>
        /// Gets or sets the contract that contract calls ask for.
        /// </summary>
        public long ContractID { get; set; }

        /// <summary>
        /// Gets or sets the starbase that starbase calls ask for.
        /// </summary>
        public long StarbaseID { get; set; }
    }
}
