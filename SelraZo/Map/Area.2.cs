using System;
using System.ComponentModel;

namespace SelraZo.Map
{
    /// <summary>
    /// Represents an area.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public struct Area
    {
        private Coordinate minLocation;
        private Coordinate maxLocation;

        /// <summary>
        /// Gets or sets the maximum location of the area.
        /// </summary>
        public Coordinate MaxLocation
        {
            get { return maxLocation; }
            set { maxLocation = value; }
        }

        /// <summary>
        /// Gets or sets the minimum location of the area.
        /// </summary>
        public Coordinate MinLocation
        {
            get { return minLocation; }
            set { minLocation = value; }
        }

        /// <summary>
        /// Gets the size of the area along the X axis.
        /// </summary>
        public float SizeX
        {
            // Can be negative or zero when max is not above min on this axis, since no constructor
            // checks the order; e.g. min 5, max 2 gives -3.
            get { return maxLocation.X - minLocation.X; }
        }

        /// <summary>
        /// Gets the size of the area along the Y axis.
        /// </summary>
        public float SizeY
        {
            get { return maxLocation.Y - minLocation.Y; }
        }

        /// <summary>
        /// Gets the size of the area along the Z axis.
        /// </summary>
        public float SizeZ
        {
            get { return maxLocation.Z - minLocation.Z; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Area"/> class.
        /// </summary>
        /// <param name="minX">The min X.</param>
        /// <param name="minY">The min Y.</param>
        /// <param name="minZ">The min Z.</param>
        /// <param name="maxX">The max X.</param>
        /// <param name="maxY">The max Y.</param>
        /// <param name="maxZ">The max Z.</param>
        public Area(float minX, float minY, float minZ, float maxX, float maxY, float maxZ)
        {
            // The arguments are used as given, with no check that each min is below its max.
            this.minLocation = new Coordinate(minX, minY, minZ);
            this.maxLocation = new Coordinate(maxX, maxY, maxZ);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Area"/> class.
        /// </summary>
        /// <param name="minLocation">The minimum location of the area.</param>
        /// <param name="maxLocation">The maximum location of the area.</param>
        public Area(Coordinate minLocation, Coordinate maxLocation)
        {
            this.minLocation = minLocation;
            this.maxLocation = maxLocation;
        }

        #region Methods

        /// <summary>
        /// Determines whether another area is contained in this area.
        /// </summary>
        /// <param name="area">The area to test.</param>
        /// <returns><c>true</c> if <paramref name="area"/> is contained in the area; <c>false</c> otherwise.</returns>
        public bool Contains(Area area)
        {
            // The strict > and < operators mean an area that shares any face with this one counts
            // as not contained.
            if (!(area.minLocation > MinLocation))
                return false;
            // Also false when the inner max equals the outer max on any axis.
            return area.MaxLocation < MaxLocation;
        }

        /// <summary>
        /// Determines whether a coordinate is contained within the area.
        /// </summary>
        /// <param name="coordinate">The coordinate to test.</param>
        /// <returns><c>true</c> if <paramref name="coordinate"/> is contained within the area; <c>false</c> otherwise.</returns>
        public bool Contains(Coordinate coordinate)
        {
            // Both checks are strict on every axis, so a point on any face, edge or corner of the
            // area counts as outside.
            if (!(coordinate > MinLocation))
                return false;
            // E.g. area 0..10 on each axis: (5,5,5) is inside, (0,5,5) and (10,5,5) are not.
            return coordinate < MaxLocation;
        }

        /// <summary>
        /// Returns a string with the size of the area.
        /// </summary>
        /// <returns>A string that represents the current area.</returns>
        public override string ToString()
        {
            // The floats are formatted with the current culture, so the decimal separator can
            // change with the machine's settings.
            return "Size: " + SizeX + ";" + SizeY + ";" + SizeZ;
        }

        #endregion
    }
}
