/*
 * Byte-backed order direction; an unset value reads as Sell, which is zero.
 */
using System.Runtime.ConstrainedExecution;

namespace SelraZo.Live {
    public enum MarketOrderType : byte {
        Sell = 0,
        Buy = 1
    }
}
