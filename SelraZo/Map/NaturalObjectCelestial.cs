using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace SelraZo.Map
{
	/// <summary>
	/// Represents a natural object in space, e.g. a planet or a star
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1056")]
	[SuppressMessage("Microsoft.Design", "CA1018")]
	public class NaturalObjectCelestial : Celestial
	{
		#region Properties

		/// <summary>Gets various statistics about the celestial</summary>
		public CelestialStatistics Statistics
		{
			// A struct with all fields zero or false until a reader assigns it.
			// Statistics.Temperature = x will not compile; assign a whole new struct instead.
			get;
			set;
		}

		#endregion
		#region Nested Types

		/// <summary>
		/// A zero field cannot be told apart from a value that was never loaded.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1815")]
		[Serializable]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SuppressMessage("Microsoft.Design", "CA1062")]
		public struct CelestialStatistics
		{
			#region Properties

			/// <summary>Gets the temperature in Kelvins</summary>
			public double Temperature
			{
				get;
				set;
			}

			/// <summary>Gets the luminosity in watts</summary>
			public double Luminosity
			{
				get;
				set;
			}

			/// <summary>Gets the age in years</summary>
			public double Age
			{
				get;
				set;
			}

			/// <summary>Gets the life in years</summary>
			public double Life
			{
				get;
				set;
			}

			/// <summary>Gets the orbit radius in meters</summary>
			public double OrbitRadius
			{
				get;
				set;
			}

			/// <summary>The eccentricity of the orbit</summary>
			public double Eccentricity
			{
				get;
				set;
			}

			/// <summary>The mass of the dust in kg</summary>
			public double MassDust
			{
				get;
				set;
			}

			/// <summary>The mass of the gas in kg</summary>
			public double MassGas
			{
				get;
				set;
			}

			/// <summary>Gets if the celestial is fragmented</summary>
			public bool Fragmented
			{
				get;
				set;
			}

			/// <summary>The density in kg/m^3</summary>
			public double Density
			{
				get;
				set;
			}

			/// <summary>The gravity on the surface, for gas planets this means at its lower hull</summary>
			public double SurfaceGravity
			{
				get;
				set;
			}

			/// <summary>Escape velocity</summary>
			public double EscapeVelocity
			{
				get;
				set;
			}

			/// <summary>Orbit period in seconds</summary>
			public double OrbitPeriod
			{
				get;
				set;
			}

			/// <summary>Rate of rotation in Hertz</summary>
			public double RotationRate
			{
				// The period is 1 / RotationRate; for example, 1e-5 Hz gives 100000 seconds per
				// turn. When Locked is set, this period equals OrbitPeriod.
				get;
				set;
			}

			/// <summary>Gets if the rotation period is the same as its orbit period</summary>
			public bool Locked
			{
				get;
				set;
			}

			/// <summary>Atmosphere pressure in Pascals</summary>
			public double Pressure
			{
				get;
				set;
			}

			/// <summary>Gets the radius in meters</summary>
			public double Radius
			{
				// Stored apart from Celestial.Radius on the owning object. The two are not kept in
				// sync here.
				get;
				set;
			}

			#endregion
		}

		#endregion
	}
}
