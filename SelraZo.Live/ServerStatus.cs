namespace SelraZo.Live
{
    /// <summary>
    /// A representation of the server status API.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ServerStatus
    {


        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ServerStatus"/> is online.
        /// </summary>
        /// <value><c>true</c> if online; otherwise, <c>false</c>.</value>
        public bool Online { get; set; }
        /// <summary>
        /// Gets or sets the amount of players online.
        /// </summary>
        /// <value>The players online.</value>
        public int PlayersOnline { get; set; }

        public override string ToString()
        {
            string onlineReport = Online ? "online" : "offline";

            // The "N0" format adds culture-specific group separators, so 12345 shows as "12,345"
            // in English cultures.
            return "Server " + onlineReport + "; Players: " + PlayersOnline.ToString("N0");
        }
    }
}
