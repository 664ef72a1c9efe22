/*
 * Names the container or slot flags an asset can carry, each mapped to a fixed integer code.
 */
namespace SelraZo.Live {
    /// <summary>
    /// Values are explicit and leave gaps, so casting an arbitrary int can produce an unnamed
    /// value, and the members must not be treated as one contiguous range.
    /// </summary>
    public enum AssetContainerType {
        None = 0,

        Wallet = 1,
        Hangar = 4,
        Cargo = 5,
        Briefcase = 6,
        Skill = 7,
        Reward = 8,
        /// <summary>
        /// Each slot group runs over eight consecutive codes, so a slot's position is its value
        /// minus the group's first code; for example SlotMedium3 is 21, which is 19 plus 2.
        /// </summary>
        SlotLow1 = 11,
        SlotLow2 = 12,
        SlotLow3 = 13,
        SlotLow4 = 14,
        SlotLow5 = 15,
        SlotLow6 = 16,
        SlotLow7 = 17,
        SlotLow8 = 18,
        SlotMedium1 = 19,
        SlotMedium2 = 20,
        SlotMedium3 = 21,
        SlotMedium4 = 22,
        SlotMedium5 = 23,
        SlotMedium6 = 24,
        SlotMedium7 = 25,
        SlotMedium8 = 26,
        SlotHigh1 = 27,
        SlotHigh2 = 28,
        SlotHigh3 = 29,
        SlotHigh4 = 30,
        SlotHigh5 = 31,
        SlotHigh6 = 32,
        SlotHigh7 = 33,
        SlotHigh8 = 34,
        SlotFixed = 35,
        Capsule = 56,
        Pilot = 57,
        SkillInTraining = 61,
        CorporationMarket = 62,
        Locked = 63,
        Unlocked = 64,
        Bonus = 86,
        DroneBay = 87,
        Booster = 88,
        Implant = 89,
        ShipHangar = 90,
        ShipOffline = 91,
        RigSlot1 = 92,
        RigSlot2 = 93,
        RigSlot3 = 94,
        RigSlot4 = 95,
        RigSlot5 = 96,
        RigSlot6 = 97,
        RigSlot7 = 98,
        RigSlot8 = 99,
        FactoryOperation = 100,
        CorpSAG1 = 114,
        CorpSAG2 = 115,
        CorpSAG3 = 116,
        CorpSAG4 = 117,
        CorpSAG5 = 118,
        CorpSAG6 = 119,
        CorpSAG7 = 120,
        CorpSAG8 = 121
    }
}
