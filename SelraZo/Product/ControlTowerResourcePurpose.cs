/*
 * Byte enum of why a control tower consumes a resource, with Unspecified as 0.
 */
using System;

namespace SelraZo.Product
{
    [Serializable]
    public enum ControlTowerResourcePurpose : byte
    {
        Unspecified = 0,
        Online = 1,
        Power =  2,
        CPU = 3,
        Reinforce =  4
    }
}
