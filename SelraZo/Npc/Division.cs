/*
 * Byte enum of NPC corporation divisions, numbered 1 to 21 in alphabetical order, with Unknown as
 * 0 so an unset or default value maps to Unknown.
 */
using System;

namespace SelraZo.Npc
{
    [Serializable]
    public enum Division : byte
    {
        Unknown = 0,
        Accounting = 1,
        Administration = 2,
        Advisory = 3,
        Archives = 4,
        Astrosurveying = 5,
        Command = 6,
        Distribution = 7,
        Financial = 8,
        Intelligence = 9,
        InternalSecurity = 10,
        Legal = 11,
        Manufacturing = 12,
        Marketing = 13,
        Mining = 14,
        Personnel = 15,
        Production = 16,
        PublicRelations = 17,
        ResearchAndDevelopment = 18,
        Security = 19,
        Storage = 20,
        Surveillance = 21
    }
}
