/*
 * One requirement line of a control tower: the tower's type, a required resource type and
 * quantity, the purpose it serves, and an attached faction and minimum security level. Values are
 * stored as given, with no range checks.
 */
namespace SelraZo.Product {
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class ControlTowerResource {
        /// <summary>
        /// Refers to the tower by its ProductType rather than by a ControlTower object, so entries
        /// can be matched to a tower by type.
        /// </summary>
        private ProductType controlTower;
        private Faction faction;
        private double minSecurityLevel;
        private ControlTowerResourcePurpose purpose;
        private int quantity;
        private ProductType requiredResource;

        public ProductType ControlTower {
            get => 
                this.controlTower;
            set => 
                this.controlTower = value;
        }

        public Faction Faction {
            get => 
                this.faction;
            set => 
                this.faction = value;
        }

        public double MinSecurityLevel {
            get => 
                this.minSecurityLevel;
            set => 
                this.minSecurityLevel = value;
        }

        public ControlTowerResourcePurpose Purpose {
            get => 
                this.purpose;
            set => 
                this.purpose = value;
        }

        public int Quantity {
            get => 
                this.quantity;
            set => 
                this.quantity = value;
        }

        public ProductType RequiredResource {
            get => 
                this.requiredResource;
            set => 
                this.requiredResource = value;
        }

        /// <summary>
        /// For example, quantity 40, a resource named F and purpose P give "40 F (P)".
        /// RequiredResource must be set, because its Name is read.
        /// </summary>
        public override string ToString() => 
            (this.Quantity + " " + this.RequiredResource.Name + " (" + this.Purpose + ")");
    }
}
