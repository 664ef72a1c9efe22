/*
 * Byte enum of meta groups; after Frigates (7), members without values count up by one, making
 * FrigatesElite 8 and Tech3 14.
 */
namespace SelraZo.Product
{
    public enum MetaGroup : byte
    {
        None = 0,
        Tech1 = 1,
        Tech2 = 2,
        Storyline = 3,
        Faction = 4,
        Officer = 5,
        Deadspace = 6,
        Frigates = 7,
        FrigatesElite,
        FrigatesCommander,
        Destroyer,
        Cruiser,
        CruiserElite,
        CruiserCommander,
        Tech3
    }
}
