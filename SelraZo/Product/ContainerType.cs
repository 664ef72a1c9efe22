/*
 * Byte enum naming where an item is held: wallet, hangars, cargo, fitting slots, holds and other
 * locations. Related slots take consecutive values, so a slot's position follows by subtraction.
 * Values 3, 36 to 39, 65 to 69 and 101 to 115 are not named.
 */
using System;

namespace SelraZo.Product
{
    [Serializable]
    public enum ContainerType : byte
    {
        None = 0,
        Wallet = 1,
        Factory = 2,
        Hangar = 4,
        Cargo = 5,
        Briefcase = 6,
        Skill = 7,
        Reward = 8,
        CharacterInStationConnected = 9,
        CharacterInStationOffline = 10,
        /// <summary>
        /// Low slots 1 to 8 occupy 11 to 18, so slot n is 10 + n; for example, SlotLow3 is 13.
        /// </summary>
        SlotLow1 = 11,
        SlotLow2 = 12,
        SlotLow3 = 13,
        SlotLow4 = 14,
        SlotLow5 = 15,
        SlotLow6 = 16,
        SlotLow7 = 17,
        SlotLow8 = 18,
        /// <summary>
        /// Medium slots run 19 to 26, so slot n is 18 + n.
        /// </summary>
        SlotMedium1 = 19,
        SlotMedium2 = 20,
        SlotMedium3 = 21,
        SlotMedium4 = 22,
        SlotMedium5 = 23,
        SlotMedium6 = 24,
        SlotMedium7 = 25,
        SlotMedium8 = 26,
        /// <summary>
        /// High slots run 27 to 34, so slot n is 26 + n.
        /// </summary>
        SlotHigh1 = 27,
        SlotHigh2 = 28,
        SlotHigh3 = 29,
        SlotHigh4 = 30,
        SlotHigh5 = 31,
        SlotHigh6 = 32,
        SlotHigh7 = 33,
        SlotHigh8 = 34,
        SlotFixed = 35,
        /// <summary>
        /// Promenade slots 1 to 16 use 40 to 55, so slot n is 39 + n.
        /// </summary>
        PromenadeSlot1 = 40,
        PromenadeSlot2 = 41,
        PromenadeSlot3 = 42,
        PromenadeSlot4 = 43,
        PromenadeSlot5 = 44,
        PromenadeSlot6 = 45,
        PromenadeSlot7 = 46,
        PromenadeSlot8 = 47,
        PromenadeSlot9 = 48,
        PromenadeSlot10 = 49,
        PromenadeSlot11 = 50,
        PromenadeSlot12 = 51,
        PromenadeSlot13 = 52,
        PromenadeSlot14 = 53,
        PromenadeSlot15 = 54,
        PromenadeSlot16 = 55,
        Capsule = 56,
        Pilot = 57,
        Passenger = 58,
        BoardingGate = 59,
        Crew = 60,
        SkillInTraining = 61,
        CorporationMarket = 62,
        LockedItem = 63,
        UnlockedItem = 64,
        /// <summary>
        /// Office slots 1 to 16 use 70 to 85, so slot n is 69 + n.
        /// </summary>
        OfficeSlot1 = 70,
        OfficeSlot2 = 71,
        OfficeSlot3 = 72,
        OfficeSlot4 = 73,
        OfficeSlot5 = 74,
        OfficeSlot6 = 75,
        OfficeSlot7 = 76,
        OfficeSlot8 = 77,
        OfficeSlot9 = 78,
        OfficeSlot10 = 79,
        OfficeSlot11 = 80,
        OfficeSlot12 = 81,
        OfficeSlot13 = 82,
        OfficeSlot14 = 83,
        OfficeSlot15 = 84,
        OfficeSlot16 = 85,
        Bonus = 86,
        DroneBay = 87,
        Booster = 88,
        Implant = 89,
        ShipHangar = 90,
        ShipOffline = 91,
        /// <summary>
        /// Rig slots 1 to 8 use 92 to 99, so slot n is 91 + n.
        /// </summary>
        RigSlot1 = 92,
        RigSlot2 = 93,
        RigSlot3 = 94,
        RigSlot4 = 95,
        RigSlot5 = 96,
        RigSlot6 = 97,
        RigSlot7 = 98,
        RigSlot8 = 99,
        FactoryOperation = 100,
        /// <summary>
        /// Access groups start at 2 with value 116, so group n is 114 + n; no group 1 is named.
        /// </summary>
        CorpSecurityAccessGroup2 = 116,
        CorpSecurityAccessGroup3 = 117,
        CorpSecurityAccessGroup4 = 118,
        CorpSecurityAccessGroup5 = 119,
        CorpSecurityAccessGroup6 = 120,
        CorpSecurityAccessGroup7 = 121,
        StorageSecondary = 122,
        CaptainsQuarters = 123,
        WisPromenade = 124,
        /// <summary>
        /// Subsystems are numbered from zero: SubSystem0 is 125, so subsystem n is 125 + n.
        /// </summary>
        SubSystem0 = 125,
        SubSystem1 = 126,
        SubSystem2 = 127,
        SubSystem3 = 128,
        SubSystem4 = 129,
        SubSystem5 = 130,
        SubSystem6 = 131,
        SubSystem7 = 132,
        SpecializedFuelBay = 133,
        SpecializedOreHold = 134,
        SpecializedGasHold = 135,
        SpecializedMineralHold = 136,
        SpecializedSalvageHold = 137,
        SpecializedShipHold = 138,
        SpecializedSmallShipHold = 139,
        SpecializedMediumShipHold = 140,
        SpecializedLargeShipHold = 141,
        SpecializedIndustrialShipHold = 142,
        SpecializedAmmoHold = 143,
        StructureActive= 144,
        StructureInactive = 145,
        JunkyardReprocessed = 146,
        JunkyardTrashed = 147,
        SpecializedCommandCenterHold = 148,
        /// <summary>
        /// The highest value, 149, fits the byte base type, which caps members at 255.
        /// </summary>
        SpecializedPlanetaryCommoditiesHold = 149,
    }
}
