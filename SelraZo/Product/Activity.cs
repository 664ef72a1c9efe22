/*
 * BlueprintType filters its Activities list on Manufacturing to collect the usages that take part
 * in manufacturing.
 */
using System;

namespace SelraZo.Product
{
    /// <summary>
    /// Blueprint activities
    /// </summary>
    [Serializable]
    public enum Activity : byte
    {
        None = 0,
        Manufacturing = 1,
        ResearchTechnology = 2,
        ResearchTimeProductivity = 3,
        ResearchMaterialProductivity = 4,
        Copying = 5,
        Duplicating = 6,
        ReverseEngineering = 7,
        Invention = 8
    }
}
