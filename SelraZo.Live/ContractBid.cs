using System;
using System.ComponentModel;

namespace SelraZo.Live
{
    /// <summary>
    /// One bid on a contract; DateBid is UTC and Amount is a whole number of ISK.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ContractBid
    {
        private long bidID;
        private long contractID;
        private long bidderID;
        private DateTime dateBid;
        private long amount;

        #region Public Properties
        /// <summary>
        /// The ID of this specific bid
        /// </summary>
        public long BidID
        {
            get { return this.bidID; }
            set { this.bidID = value; }
        }

        /// <summary>
        /// The ID of the contract this bid refers to
        /// </summary>
        public long ContractID
        {
            get { return this.contractID; }
            set { this.contractID = value; }
        }

        /// <summary>
        /// The character ID of the bidder
        /// </summary>
        public long BidderID
        {
            get { return this.bidderID; }
            set { this.bidderID = value; }
        }

        /// <summary>
        /// The date in UTC this bid was placed
        /// </summary>
        public DateTime DateBid
        {
            get { return this.dateBid; }
            set { this.dateBid = value; }
        }

        /// <summary>
        /// The date in user's local timezone this bid was placed
        /// </summary>
        public DateTime DateBidLocalTime
        {
            get { return this.DateBid + EveApiBase.UtcTimeDifference; }
        }

        /// <summary>
        /// Amount of ISK bid
        /// </summary>
        public long Amount
        {
            get { return this.amount; }
            set { this.amount = value; }
        }
        #endregion
    }
}
