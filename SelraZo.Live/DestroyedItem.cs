/*
 * Describes an item lost in a kill, with its type, flag and dropped versus destroyed counts, and
 * may nest the items it contained.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.Live {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DestroyedItem {
        private int typeID;
        private int flag;
        private int quantityDropped;
        private int quantityDestroyed;
        /// <summary>
        /// Starts as an empty list so Content can be walked without a null check, forming a tree of
        /// contained items; the setter can still replace it, even with null.
        /// </summary>
        private List<DestroyedItem> content = new List<DestroyedItem>();

        public int TypeID {
            get { return typeID; }
            set { typeID = value; }
        }

        public int Flag {
            get { return flag; }
            set { flag = value; }
        }

        public int QuantityDropped {
            get { return quantityDropped; }
            set { quantityDropped = value; }
        }

        public int QuantityDestroyed {
            get { return quantityDestroyed; }
            set { quantityDestroyed = value; }
        }

        public List<DestroyedItem> Content {
            get { return content; }
            set { content = value; }
        }
    }
}
