using System;
using System.ComponentModel;

namespace SelraZo.Map
{
    /// <summary>
    /// Represents a natural celestial object with statistics.
    /// </summary>
    public class NaturalObjectCelestial : Celestial
    {
        /// <summary>
        /// A struct held by value, so Statistics.Temperature = x does not compile; read the whole
        /// struct, change it, and assign it back.
        /// </summary>
        private CelestialStatistics statistics;

        /// <summary>
        /// Gets or sets the celestial's statistics.
        /// </summary>
        public CelestialStatistics Statistics
        {
            // The getter returns a copy, so changes made to that copy are lost until it is
            // assigned back.
            get { return statistics; }
            set { statistics = value; }
        }

        #region Type definitions

        /// <summary>
        /// Stores celestial statistics.
        /// </summary>
        [Serializable()]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public struct CelestialStatistics
        {
            /// <summary>
            /// Every field defaults to 0 or false, so a celestial whose statistics were never read
            /// looks the same as one with all-zero values.
            /// </summary>
            private double temperature;
            private double luminosity;
            private double age;
            private double life;
            private double orbitRadius;
            private double eccentricity;
            private double massDust;
            private double massGas;
            private bool fragmented;
            private double density;
            private double surfaceGravity;
            private double escapeVelocity;
            private double orbitPeriod;
            private double rotationRate;
            private bool locked;
            private double pressure;
            /// <summary>
            /// Lives apart from the base class Radius; set both when one value is meant to serve
            /// for both.
            /// </summary>
            private double radius;

            /// <summary>
            /// Gets or sets the age.
            /// </summary>
            public double Age
            {
                get { return age; }
                set { age = value; }
            }

            /// <summary>
            /// Gets or sets the density.
            /// </summary>
            public double Density
            {
                get { return density; }
                set { density = value; }
            }

            /// <summary>
            /// Gets or sets the orbit eccentricity.
            /// </summary>
            public double Eccentricity
            {
                get { return eccentricity; }
                set { eccentricity = value; }
            }

            /// <summary>
            /// Gets or sets the escape velocity.
            /// </summary>
            public double EscapeVelocity
            {
                get { return escapeVelocity; }
                set { escapeVelocity = value; }
            }

            /// <summary>
            /// Gets or sets whether the celestial is fragmented.
            /// </summary>
            public bool Fragmented
            {
                // Fragmented and Locked are flags that default to false when the statistics are
                // missing.
                get { return fragmented; }
                set { fragmented = value; }
            }

            /// <summary>
            /// Gets or sets the life.
            /// </summary>
            public double Life
            {
                get { return life; }
                set { life = value; }
            }

            /// <summary>
            /// Gets or sets whether the celestial is locked.
            /// </summary>
            public bool Locked
            {
                get { return locked; }
                set { locked = value; }
            }

            /// <summary>
            /// Gets or sets the luminosity.
            /// </summary>
            public double Luminosity
            {
                get { return luminosity; }
                set { luminosity = value; }
            }

            /// <summary>
            /// Gets or sets the dust mass.
            /// </summary>
            public double MassDust
            {
                get { return massDust; }
                set { massDust = value; }
            }

            /// <summary>
            /// Gets or sets the gas mass.
            /// </summary>
            public double MassGas
            {
                get { return massGas; }
                set { massGas = value; }
            }

            /// <summary>
            /// Gets or sets the orbit period.
            /// </summary>
            public double OrbitPeriod
            {
                get { return orbitPeriod; }
                set { orbitPeriod = value; }
            }

            /// <summary>
            /// Gets or sets the orbit radius.
            /// </summary>
            public double OrbitRadius
            {
                get { return orbitRadius; }
                set { orbitRadius = value; }
            }

            /// <summary>
            /// Gets or sets the pressure.
            /// </summary>
            public double Pressure
            {
                get { return pressure; }
                set { pressure = value; }
            }

            /// <summary>
            /// Gets or sets the radius.
            /// </summary>
            public double Radius
            {
                get { return radius; }
                set { radius = value; }
            }

            /// <summary>
            /// Gets or sets the rotation rate.
            /// </summary>
            public double RotationRate
            {
                get { return rotationRate; }
                set { rotationRate = value; }
            }

            /// <summary>
            /// Gets or sets the surface gravity.
            /// </summary>
            public double SurfaceGravity
            {
                get { return surfaceGravity; }
                set { surfaceGravity = value; }
            }

            /// <summary>
            /// Gets or sets the temperature.
            /// </summary>
            public double Temperature
            {
                get { return temperature; }
                set { temperature = value; }
            }
        }

        #endregion
    }
}
