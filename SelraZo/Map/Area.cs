/*
 * Axis-aligned box in space bounded by a min and a max Coordinate, with sizes along each axis and
 * containment tests. Each size is a plain max minus min difference, so it turns negative if the
 * corners are swapped. Both containment tests rely on the > and < operators of Coordinate.
 */
using System;
using System.ComponentModel;

namespace SelraZo.Map
{
    [Serializable]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public struct Area
    {
        /// <summary>
        /// Gets or sets the min location.
        /// </summary>
        /// <value>The min location.</value>
        public Coordinate MinLocation { get; set; }

        /// <summary>
        /// Gets or sets the max location.
        /// </summary>
        /// <value>The max location.</value>
        public Coordinate MaxLocation { get; set; }

        /// <summary>
        /// The : this() call zero-initialises the struct so its auto-property setters may be used
        /// inside the constructor.
        /// </summary>
        public Area(float minX, float minY, float minZ, float maxX, float maxY, float maxZ) : this()
        {
            MinLocation = new Coordinate(minX, minY, minZ);
            MaxLocation = new Coordinate(maxX, maxY, maxZ);
        }

        public Area(Coordinate minLocation, Coordinate maxLocation) : this()
        {
            MinLocation = minLocation;
            MaxLocation = maxLocation;
        }

        public float SizeX
        {
            get
            {
                // Example: min X 2 and max X 10 give 8; no absolute value is taken.
                return MaxLocation.X - MinLocation.X;
            }
        }

        public float SizeY
        {
            get
            {
                return MaxLocation.Y - MinLocation.Y;
            }
        }

        public float SizeZ
        {
            get
            {
                return MaxLocation.Z - MinLocation.Z;
            }
        }

        /// <summary>
        /// The other area's min must compare greater than this min, and its max less than this max.
        /// </summary>
        public bool Contains(Area area)
        {
            return area.MinLocation > MinLocation && area.MaxLocation < MaxLocation;
        }

        public bool Contains(Coordinate coordinate)
        {
            return coordinate > MinLocation && coordinate < MaxLocation;
        }

        public override string ToString()
        {
            return "Size: " + SizeX + ";" + SizeY + ";" + SizeZ;
        }
    }
}
