/*
 * An internal subclass whose overrides back every cost, standing and security property with its
 * own field, so values assigned through the base class's virtual members are kept instead of
 * dropped. Because the fields start at zero, a new instance reports 0 for discount, surcharge,
 * security bounds and minimum standing, unlike the base class's fixed 1.5, 0.5, -10 and 10.
 * Callers must set each value they rely on.
 */
namespace SelraZo.Production {
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    internal class AssemblyLineGroupFullEditable : AssemblyLineGroup {
        /// <summary>
        /// These fields replace the base class's private costInstall and costPerHour in every read
        /// and write made through the overrides, so the base fields stay at zero.
        /// </summary>
        private float costInstall;
        private float costPerHour;
        private float discountPerGoodStandingPoint;
        private float maximumCharacterSecurity;
        private float maximumCorporationSecurity;
        private float minimumCharacterSecurity;
        private float minimumCorporationSecurity;
        private float minimumStanding;
        private float surchargePerBadStandingPoint;

        public override float CostInstall {
            get => 
                this.costInstall;
            set => 
                this.costInstall = value;
        }

        public override float CostPerHour {
            get => 
                this.costPerHour;
            set => 
                this.costPerHour = value;
        }

        public override float DiscountPerGoodStandingPoint {
            get => 
                this.discountPerGoodStandingPoint;
            set => 
                this.discountPerGoodStandingPoint = value;
        }

        public override float MaximumCharacterSecurity {
            get => 
                this.maximumCharacterSecurity;
            set => 
                this.maximumCharacterSecurity = value;
        }

        public override float MaximumCorporationSecurity {
            get => 
                this.maximumCorporationSecurity;
            set => 
                this.maximumCorporationSecurity = value;
        }

        public override float MinimumCharacterSecurity {
            get => 
                this.minimumCharacterSecurity;
            set => 
                this.minimumCharacterSecurity = value;
        }

        public override float MinimumCorporationSecurity {
            get => 
                this.minimumCorporationSecurity;
            set => 
                this.minimumCorporationSecurity = value;
        }

        public override float MinimumStanding {
            get => 
                this.minimumStanding;
            set => 
                this.minimumStanding = value;
        }

        public override float SurchargePerBadStandingPoint {
            get => 
                this.surchargePerBadStandingPoint;
            set => 
                this.surchargePerBadStandingPoint = value;
        }
    }
}
