/*
 * Serializable byte enum naming the category an attribute type falls under.
 */
using System;

namespace SelraZo.Attributes
{
    [Serializable]
    public enum AttributeCategory : byte
    {
        None = 0,
        Fitting = 1,
        Shield = 2,
        Armor = 3,
        Structure = 4,
        Capacitor = 5,
        Targeting = 6,
        Miscellaneous = 7,
        RequiredSkills = 8,
        OtherCategory = 9,
        Drones = 10,
        /// <summary>
        /// No member holds 11, so AI is 12.
        /// </summary>
        AI = 12
    }
}
