/*
 * Carries one outpost service's settings: its name, owner, minimum standing and the standing-based
 * discount and surcharge values. All members are plain stored fields with no checks. ToString
 * returns ServiceName as it is, so it returns null when the name is unset.
 */
using System.ComponentModel;

namespace SelraZo.Live.Corporation
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OutpostServiceEntry
    {
        private double discountPerGoodStanding;
        private double minStanding;
        private long ownerID;
        private string serviceName;
        private int stationed;
        private double surchargePerBadStanding;

        public override string ToString()
        {
            return this.ServiceName;
        }

        #region Public Properties
        /// <summary>
        /// Stored as given; nothing here applies the discount or surcharge to a price or compares a
        /// standing with MinStanding.
        /// </summary>
        public double DiscountPerGoodStanding
        {
            get { return this.discountPerGoodStanding; }
            set { this.discountPerGoodStanding = value; }
        }

        public double MinStanding
        {
            get { return this.minStanding; }
            set { this.minStanding = value; }
        }

        public long OwnerID
        {
            get { return this.ownerID; }
            set { this.ownerID = value; }
        }

        public string ServiceName
        {
            get { return this.serviceName; }
            set { this.serviceName = value; }
        }

        /// <summary>
        /// Plain integer with no range check here.
        /// </summary>
        public int Stationed
        {
            get { return this.stationed; }
            set { this.stationed = value; }
        }

        public double SurchargePerBadStanding
        {
            get { return this.surchargePerBadStanding; }
            set { this.surchargePerBadStanding = value; }
        }
        #endregion

    }
}
