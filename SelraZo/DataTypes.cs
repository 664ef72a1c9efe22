/*
 * Flags enum of data sets, each a single bit so sets can be combined with bitwise OR and tested
 * with masks.
 */
using System;

namespace SelraZo
{
    [Flags]
    public enum DataTypes
    {
        None = 0,
        Names = 1,
        Products = 2,
        BasicMapData = 4,
        Celestials = 8,
        Graphics = 16,
        Agents = 32,
        Production = 64,
        NpcData = 128,
        Stations = 256,
        CelestialStatistics = 512,
        Planetary = 1024,
        ProductAttributes = 2048,
        /// <summary>
        /// All sets all twelve bits from 1 through 2048, which totals 4095.
        /// </summary>
        All = Names | Products | BasicMapData | Celestials | CelestialStatistics | Graphics | Agents | Production | NpcData | Stations | Planetary | ProductAttributes | CelestialStatistics,
        /// <summary>
        /// All without Celestials (8) and CelestialStatistics (512): 4095 minus 520 gives 3575.
        /// </summary>
        AllNoCelestials = Names | Products | BasicMapData | Graphics | Agents | Production | NpcData | Stations | Planetary | ProductAttributes
    }
}
