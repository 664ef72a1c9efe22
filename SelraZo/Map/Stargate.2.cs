/*
 * A celestial object type that adds nothing to Celestial.
 */
namespace SelraZo.Map {
    public class Stargate : Celestial {
    }
}
