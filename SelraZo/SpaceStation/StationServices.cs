/*
 * Flags enum of station services; each member is a single bit, so a station's services combine
 * with bitwise OR and are tested with masks.
 */
using System;

namespace SelraZo.SpaceStation
{
    [Serializable]
    [Flags]
    public enum StationServices
    {
        BountyMissions = 0x1,
        AssassinationMissions = 0x2,
        CourierMissions = 0x4,
        Interbus = 0x8,
        Refinery = 32,
        Market = 64,
        BlackMarket = 128,
        StockExchange = 256,
        Cloning = 512,
        Surgery = 1024,
        DNATherapy = 2048,
        RepairFacilities = 4096,
        Factory = 8192,
        Laboratory = 16384,
        Gambling = 32768,
        Fitting = 65536,
        Paintshop = 131072,
        News = 262144,
        Storage = 524288,
        Insurance = 1048576,
        Docking = 2097152,
        OfficeRental = 4194304,
        JumpCloneFacility = 8388608,
        LoyaltyPointStore = 16777216,
        NavyOffices = 33554432,
        /// <summary>
        /// ReprocessingPlant takes 16, the bit between Interbus (8) and Refinery (32), although it
        /// is listed last.
        /// </summary>
        ReprocessingPlant = 16,
    }
}
