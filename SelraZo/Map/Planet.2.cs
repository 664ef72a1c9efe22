namespace SelraZo.Map
{
    /// <summary>
    /// Represents a planetary celestial object.
    /// </summary>
    public class Planet : NaturalObjectCelestial
    {
        /// <summary>
        /// Stored by reference with no check that it belongs to the same solar system as the
        /// planet.
        /// </summary>
        private Star star;

        /// <summary>
        /// Gets or sets the star.
        /// </summary>
        public Star Star
        {
            get { return star; }
            set { star = value; }
        }
    }
}
