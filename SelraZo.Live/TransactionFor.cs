/*
 * Personal and Corporation take implicit values 1 and 2; zero means Unknown.
 */
using System.Runtime.ConstrainedExecution;

namespace SelraZo.Live {
    public enum TransactionFor : int {
        Unknown = 0, 
        Personal,
        Corporation
    }
}
