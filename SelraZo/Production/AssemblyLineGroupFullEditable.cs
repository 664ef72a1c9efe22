using System;
using System.ComponentModel;

namespace SelraZo.Production
{
    /// <summary>
    /// Class which actually blows AssemblyLineGroup values are configurable. Use with caution and consideration 
    /// of eve politics: Manually changing these values basically means doing cheat sheets.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    internal class AssemblyLineGroupFullEditable : AssemblyLineGroup
    {
        /// <summary>
        /// See baseclass
        /// </summary>
        public override float CostInstall
        {
            // The auto-properties replace the fixed base values with stored ones. Each one starts
            // at the float default of 0 until it is assigned.
            get;
            set;
        }

        /// <summary>
        /// See baseclass
        /// </summary>
        public override float CostPerHour
        {
            get;
            set;
        }

        /// <summary>
        /// See baseclass
        /// </summary>
        public override float DiscountPerGoodStandingPoint
        {
            // Starts at 0 here, not at the base value of 1.5, until it is assigned.
            get;
            set;
        }

        /// <summary>
        /// See baseclass
        /// </summary>
        public override float MaximumCharacterSecurity
        {
            // The four security bounds start at 0 instead of the base -10 and 10. A new instance
            // therefore has a range of width zero until the bounds are set.
            get;
            set;
        }

        /// <summary>
        /// See baseclass
        /// </summary>
        public override float MaximumCorporationSecurity
        {
            get;
            set;
        }

        /// <summary>
        /// See baseclass
        /// </summary>
        public override float MinimumCharacterSecurity
        {
            get;
            set;
        }

        /// <summary>
        /// See baseclass
        /// </summary>
        public override float MinimumCorporationSecurity
        {
            get;
            set;
        }

        /// <summary>
        /// See baseclass
        /// </summary>
        public override float MinimumStanding
        {
            get;
            set;
        }

        /// <summary>
        /// See baseclass
        /// </summary>
        public override float SurchargePerBadStandingPoint
        {
            // Starts at 0 here, not at the base value of 0.5, until it is assigned.
            get;
            set;
        }
    }
}
