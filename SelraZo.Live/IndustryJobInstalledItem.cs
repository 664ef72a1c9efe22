/*
 * Records an item installed into an industry job: its ID, quantity, productivity and material
 * levels, remaining licensed runs and flag. Two pairs hold both a raw ID and a resolved object,
 * LocationID with Location and TypeID with ItemType, and the class does not keep either pair in
 * step, so whoever sets an ID must also set or clear the matching object.
 */
using System.ComponentModel;
using SelraZo.SpaceStation;

namespace SelraZo.Live {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class IndustryJobInstalledItem {
        private int itemID;
        private int locationID;
        /// <summary>
        /// Stays null until a caller resolves LocationID; nothing here looks it up.
        /// </summary>
        private Station location;
        private int quantity;
        private int productivityLevel;
        private int materialLevel;
        private int licensedProductionRunsRemaining;
        private int typeID;
        private SelraZo.Product.ProductType itemType;
        private int itemFlag;

        public int ItemID {
            get { return itemID; }
            set { itemID = value; }
        }

        public int LocationID {
            get { return locationID; }
            set { locationID = value; }
        }

        public Station Location {
            get { return location; }
            set { location = value; }
        }

        public int Quantity {
            get { return quantity; }
            set { quantity = value; }
        }

        public int ProductivityLevel {
            get { return productivityLevel; }
            set { productivityLevel = value; }
        }

        public int MaterialLevel {
            get { return materialLevel; }
            set { materialLevel = value; }
        }

        public int LicensedProductionRunsRemaining {
            get { return licensedProductionRunsRemaining; }
            set { licensedProductionRunsRemaining = value; }
        }

        public int TypeID {
            get { return typeID; }
            set { typeID = value; }
        }

        public SelraZo.Product.ProductType ItemType {
            get { return itemType; }
            set { itemType = value; }
        }

        public int ItemFlag {
            get { return itemFlag; }
            set { itemFlag = value; }
        }

        /// <summary>
        /// Shows the resolved type's name when ItemType is set, otherwise the TypeID digits, so an
        /// unresolved item of type 587 shows "587".
        /// </summary>
        public override string ToString() {
            string str = TypeID.ToString();
            if (ItemType != null) {
                str = ItemType.Name;
            }
            return str;
        }
    }
}
