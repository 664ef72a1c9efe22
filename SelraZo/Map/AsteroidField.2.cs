/*
 * A natural celestial object that keeps a settable reference to the Planet it is linked to.
 */
namespace SelraZo.Map {
    public class AsteroidField : NaturalObjectCelestial {
        private Planet planet;

        public Planet Planet {
            get => 
                this.planet;
            set => 
                this.planet = value;
        }
    }
}
