/*
 * A natural celestial object that adds no members of its own.
 */
namespace SelraZo.Map {
    public class Star : NaturalObjectCelestial {
    }
}
