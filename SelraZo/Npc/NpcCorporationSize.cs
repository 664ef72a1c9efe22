/*
 * Byte enum of NPC corporation sizes, ordered smallest to largest, with Unknown as 0.
 */
using System;

namespace SelraZo.Npc
{
    [Serializable]
    public enum NpcCorporationSize : byte
    {
        Unknown = 0,
        Tiny = 1,
        Small = 2,
        Medium = 3,
        Large = 4,
        Huge = 5,
    }
}
