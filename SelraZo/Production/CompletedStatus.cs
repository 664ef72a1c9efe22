using System;

namespace SelraZo.Production
{
    /// <summary>
    /// Status of a delivered order
    /// </summary>
    [Serializable]
    public enum CompletedStatus : byte
    {
        /// <summary>
        /// Failed is 0, so an unset status reads as Failed.
        /// </summary>
        Failed = 0,

        /// <summary>
        /// Job was delivered back to the client
        /// </summary>
        Delivered = 1,

        /// <summary>
        /// Job is corrupt due to error. Money and materials used is refunded
        /// </summary>
        Aborted = 2,

        /// <summary>
        /// Job was aborted by a GM. Money and materials used is refunded
        /// </summary>
        AbortedByGameMaster = 3,

        /// <summary>
        /// Job lost portion because mobile manufacturer was unanchored and obstructed. Portion of money and materials used is refunded
        /// </summary>
        Unanchored = 4,

        /// <summary>
        /// Job lost all progress because mobile manufacturer was destroyed
        /// </summary>
        Destroyed = 5
    }
}
