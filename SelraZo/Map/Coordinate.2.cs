using System;
using System.ComponentModel;

namespace SelraZo.Map
{
    /// <summary>
    /// Represents a coordinate.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public struct Coordinate
    {
        private float x;
        private float y;
        private float z;

        /// <summary>
        /// Gets or sets the X portion of the coordinate.
        /// </summary>
        public float X
        {
            get { return x; }
            set { x = value; }
        }

        /// <summary>
        /// Gets or sets the Y portion of the coordinate.
        /// </summary>
        public float Y
        {
            get { return y; }
            set { y = value; }
        }

        /// <summary>
        /// Gets or sets the Z portion of the coordinate.
        /// </summary>
        public float Z
        {
            get { return z; }
            set { z = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Coordinate"/> class.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="z">The z.</param>
        public Coordinate(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Determines greater than.
        /// </summary>
        /// <param name="coordinate1">First coordinate.</param>
        /// <param name="coordinate2">Second coordinate.</param>
        /// <returns><c>true</c> if every portion of <paramref name="coordinate1"/> is greater than that of <paramref name="coordinate2"/>.</returns>
        public static bool operator >(Coordinate coordinate1, Coordinate coordinate2)
        {
            // All three axes must be strictly greater. This is not a total order, so !(a > b) does
            // not mean a <= b.
            if (coordinate1.X <= coordinate2.X || coordinate1.Y <= coordinate2.Y)
                return false;
            return coordinate1.Z > coordinate2.Z;
        }

        /// <summary>
        /// Determines less than.
        /// </summary>
        /// <param name="coordinate1">First coordinate.</param>
        /// <param name="coordinate2">Second coordinate.</param>
        /// <returns><c>true</c> if every portion of <paramref name="coordinate1"/> is less than that of <paramref name="coordinate2"/>; <c>false</c> otherwise.</returns>
        public static bool operator <(Coordinate coordinate1, Coordinate coordinate2)
        {
            // e.g. (1,1,1) < (2,2,2) is true, but (1,2,1) < (2,2,2) is false because Y is equal.
            if (coordinate1.X >= coordinate2.X || coordinate1.Y >= coordinate2.Y)
                return false;
            // Any NaN component makes both < and > return false.
            return coordinate1.Z < coordinate2.Z;
        }

        /// <summary>
        /// Returns a string representation of the current coordinate.
        /// </summary>
        /// <returns>A string that represents the coordinate.</returns>
        public override string ToString()
        {
            // Uses the current culture's number format, so the text may not parse back the same
            // way on another machine.
            return X + ";" + Y + ";" + Z;
        }
    }
}
