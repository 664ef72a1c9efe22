/*
 * Maps the five character attributes to fixed numeric codes, with Unknown as 0.
 */
namespace SelraZo.Live
{
    public enum CharacterAttribute
    {
        Unknown = 0,
        Perception = 4,
        Intelligence = 1,
        Memory = 2,
        Charisma = 3,
        Willpower = 5,
    }
}          
