/*
 * A group of assembly lines of one AssemblyLineType at a Station, with install and hourly costs.
 * The standing and security properties are virtual and return fixed values here: discount 1.5,
 * surcharge 0.5, security bounds -10 and 10, and minimum standing -10. Their setters discard what
 * they are given. AssemblyLineGroupFullEditable overrides them with stored fields, so code needing
 * per-group values must create that type.
 */
namespace SelraZo.Production {
    using SelraZo.SpaceStation;
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class AssemblyLineGroup {
        private float costInstall;
        private float costPerHour;
        private int lineCount;
        private AssemblyLineType lineType;
        private Station station;

        public virtual float CostInstall {
            get => 
                this.costInstall;
            set => 
                this.costInstall = value;
        }

        public virtual float CostPerHour {
            get => 
                this.costPerHour;
            set => 
                this.costPerHour = value;
        }

        /// <summary>
        /// Assignment is discarded, so reading always gives 1.5 in this class.
        /// </summary>
        public virtual float DiscountPerGoodStandingPoint {
            get => 
                1.5f;
            set {
            }
        }

        public int LineCount {
            get => 
                this.lineCount;
            set => 
                this.lineCount = value;
        }

        public AssemblyLineType LineType {
            get => 
                this.lineType;
            set => 
                this.lineType = value;
        }

        /// <summary>
        /// The four security bounds span -10 to 10, so this class excludes no value within that
        /// range.
        /// </summary>
        public virtual float MaximumCharacterSecurity {
            get => 
                10f;
            set {
            }
        }

        public virtual float MaximumCorporationSecurity {
            get => 
                10f;
            set {
            }
        }

        public virtual float MinimumCharacterSecurity {
            get => 
                -10f;
            set {
            }
        }

        public virtual float MinimumCorporationSecurity {
            get => 
                -10f;
            set {
            }
        }

        public virtual float MinimumStanding {
            get => 
                -10f;
            set {
            }
        }

        public Station Station {
            get => 
                this.station;
            set => 
                this.station = value;
        }

        public virtual float SurchargePerBadStandingPoint {
            get => 
                0.5f;
            set {
            }
        }

        /// <summary>
        /// For example, 3 lines of a type whose Activity is Manufacturing print "3 Manufacturing".
        /// lineType must be set, because its Activity is read.
        /// </summary>
        public override string ToString() => 
            (this.lineCount + " " + this.lineType.Activity);
    }
}
