/*
 * Describes a kind of assembly line: the Activity it performs, base material and time multipliers,
 * a minimum hourly cost, a volume, and a name and description. AssemblyLineGroup refers to one of
 * these and prints its Activity. All values are stored as given, with no range checks, and the
 * numbers start at 0 until set.
 */
namespace SelraZo.Production {
    using SelraZo.Product;
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class AssemblyLineType {
        private Activity activity;
        private double baseMaterialMultiplier;
        private double baseTimeMultiplier;
        private string description;
        private double minimumCostPerHour;
        private string name;
        private double volume;

        /// <summary>
        /// Read by AssemblyLineGroup.ToString, where it labels the group's line count.
        /// </summary>
        public Activity Activity {
            get => 
                this.activity;
            set => 
                this.activity = value;
        }

        public double BaseMaterialMultiplier {
            get => 
                this.baseMaterialMultiplier;
            set => 
                this.baseMaterialMultiplier = value;
        }

        public double BaseTimeMultiplier {
            get => 
                this.baseTimeMultiplier;
            set => 
                this.baseTimeMultiplier = value;
        }

        public string Description {
            get => 
                this.description;
            set => 
                this.description = value;
        }

        public double MinimumCostPerHour {
            get => 
                this.minimumCostPerHour;
            set => 
                this.minimumCostPerHour = value;
        }

        public string Name {
            get => 
                this.name;
            set => 
                this.name = value;
        }

        public double Volume {
            get => 
                this.volume;
            set => 
                this.volume = value;
        }

        /// <summary>
        /// Shows the name only; the result is null if Name was never set.
        /// </summary>
        public override string ToString() => 
            this.name;
    }
}
