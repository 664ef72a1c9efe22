/*
 * Lists market order states, stored in a byte; Active is the default zero.
 */
using System.Runtime.ConstrainedExecution;

namespace SelraZo.Live {
    public enum MarketOrderState : byte {
        Active = 0,
        Closed = 1,
        Expired = 2,
        Cancelled = 3,
        Pending = 4,
        CharacterDeleted = 5
    }
}
