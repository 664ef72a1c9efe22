using System;
using System.ComponentModel;
using SelraZo.SpaceStation;

namespace SelraZo.Production
{
    /// <summary>
    /// Group of manufacturing assembly lines.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class AssemblyLineGroup
    {
        /// <summary>
        /// One time install cost for an assembly line
        /// </summary>
        public virtual float CostInstall { get; set; }

        /// <summary>
        /// Cost to keep the assembly line running
        /// </summary>
        public virtual float CostPerHour { get; set; }

        /// <summary>
        /// Discount for good standing
        /// </summary>
        public virtual float DiscountPerGoodStandingPoint
        {
            // The base class fixes these values. The getter always returns the constant, and the
            // empty setter discards whatever is assigned. Only AssemblyLineGroupFullEditable
            // stores assigned values.
            get
            {
                return(1.5f);
            }
            set{}
        }
        /// <summary>
        /// Number of lines of this type present at that station
        /// </summary>
        public int LineCount { get; set; }

        /// <summary>
        /// Type of line (activity, base_price, minimum_cost)
        /// </summary>
        public AssemblyLineType LineType { get; set; }

        /// <summary>
        /// Best security status of owner for maximum install fee
        /// </summary>
        public virtual float MaximumCharacterSecurity
        {
            get
            {
                // The character and corporation security bounds in this class span -10 to 10,
                // which is the widest range they allow.
                return(10f);
            }
            set{}
        }

        /// <summary>
        /// Maximum security status of character for this line type
        /// </summary>
        public virtual float MaximumCorporationSecurity
        {
            get
            {
                return(10f);
            }
            set{}
        }

        /// <summary>
        /// Lowest security status of owner for maximum install fee
        /// </summary>
        public virtual float MinimumCharacterSecurity
        {
            get
            {
                return(-10f);
            }
            set{}
        }

        /// <summary>
        /// Minimum security status of character for this line type
        /// </summary>
        public virtual float MinimumCorporationSecurity
        {
            get
            {
                return(-10f);
            }
            set{}
        }

        /// <summary>
        /// Minimum faction standing required to use this line type. 
        /// </summary>
        public virtual float MinimumStanding
        {
            get
            {
                // The minimum standing is fixed at -10, the bottom of the same -10 to 10 scale.
                return -10f;
            }
            set{}
        }

        /// <summary>
        /// Actual station of assembly line(s)
        /// </summary>
        public Station Station { get; set; }

        /// <summary>
        /// Convenience formatting method
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Throws NullReferenceException when LineType is null. Groups with the same line count
            // and activity give the same text.
            return(LineCount+ " " + LineType.Activity);
        }

        /// <summary>
        /// Surcharge for bad standing
        /// </summary>
        public virtual float SurchargePerBadStandingPoint
        {
            get
            {
                // Fixed at 0.5, a third of the 1.5 good-standing discount.
                return(0.5f);
            }
            set{}
        }
    }
}
