using System;
using SelraZo.Product;

namespace SelraZo.Map
{
    /// <summary>
    /// Represents a celestial that is located within a solar system
    /// </summary>
    [Serializable()]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class Celestial
    {
        private Coordinate location;
        private String name;
        private double radius;
        private SolarSystem solarSystem;
        private ProductType type;

        /// <summary>
        /// Gets or sets the location of the celestial within its solar system
        /// </summary>
        public Coordinate Location
        {
            // Coordinate is a struct, so the getter hands out a copy and changing its X, Y or Z
            // changes only that copy.
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// Gets or sets the name of the celestial.
        /// </summary>
        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The radius of the celestial.
        /// </summary>
        public double Radius
        {
            // This radius is separate from Statistics.Radius, and nothing here keeps the two
            // equal.
            get { return radius; }
            set { radius = value; }
        }

        /// <summary>
        /// Gets or sets the solar system the celestial belongs to
        /// </summary>
        public SolarSystem SolarSystem
        {
            // A back reference to the owning system; nothing here adds the celestial to that
            // system or keeps the two in sync.
            get { return solarSystem; }
            set { solarSystem = value; }
        }

        /// <summary>
        /// Gets or sets the type of the celestial.
        /// </summary>
        public ProductType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Returns a string that represents the current celestial
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null when no name is set, so lists that display celestials can show blank
            // entries.
            return Name;
        }
    }
}
