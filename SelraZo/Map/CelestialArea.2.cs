using System;
using System.ComponentModel;

namespace SelraZo.Map
{
    /// <summary>
    /// Abstract base class from which classes representing regions, constellations
    /// and solar systems derive from.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public abstract class CelestialArea
    {
        private Area area;
        private Faction faction;
        private Coordinate location;
        private String name;
        private float radius;

        /// <summary>
        /// Gets or sets the area.
        /// </summary>
        public Area Area
        {
            // Area is a struct, so changing Area.MinLocation through this property does not
            // compile; assign a whole new Area instead.
            get { return area; }
            set { area = value; }
        }

        /// <summary>
        /// Gets or sets the faction that owns the celestial area.
        /// </summary>
        public Faction Faction
        {
            // The owning faction can be null when no faction has been assigned.
            get { return faction; }
            set { faction = value; }
        }

        /// <summary>
        /// Gets or sets the location of the celestial area within the map.
        /// </summary>
        public Coordinate Location
        {
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// Gets or sets the name of the celestial area.
        /// </summary>
        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets the radius of the celestial area.
        /// </summary>
        public float Radius
        {
            get { return radius; }
            set { radius = value; }
        }

        #region Object

        /// <summary>
        /// Returns the name of the celestial area.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null when no name has been set.
            return Name;
        }

        #endregion
    }
}
