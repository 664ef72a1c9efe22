using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.Map
{
    /// <summary>
    /// Represents a solar system.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SolarSystem : CelestialArea
    {
        /// <summary>
        /// Gets or sets the constellation.
        /// </summary>
        public Constellation Constellation
        {

            get { return constellation; }

            set { constellation = value; }

        }

        private Constellation constellation;
        /// <summary>
        /// Gets the jumps.
        /// </summary>
        public List<SolarSystem> Jumps
        {

            // Null until a reader assigns it; only code in this assembly can replace the list, but
            // any caller holding it can change its contents.
            get { return jumps; }

            internal set { jumps = value; }

        }

        private List<SolarSystem> jumps;
        /// <summary>
        /// Gets the region.
        /// </summary>
        public Region Region
        {
            // Throws NullReferenceException while Constellation is still null, so set the
            // constellation before reading this.
            get { return constellation.Region; }
        }

        /// <summary>
        /// Gets or sets the security.
        /// </summary>
        public float Security
        {

            // Defaults to 0 when no value has been read.
            get { return security; }

            set { security = value; }

        }

        private float security;
        #region Object

        /// <summary>
        /// Returns the name of the solar system.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Name;
        }

        #endregion
    }
}
