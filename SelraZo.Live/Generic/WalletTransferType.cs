/*
 * Pairs a wallet transfer type ID with its description in two plain settable fields. ToString
 * returns the description alone, so it returns null when the description is unset.
 */
using System.ComponentModel;

namespace SelraZo.Live.Generic
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand the entry to show both values.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class WalletTransferType
    {
        private string description;
        private int transferTypeID;

        public override string ToString()
        {
            return this.Description;
        }

        #region Public Properties
        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        /// <summary>
        /// ID of transfertype
        /// </summary>
        public int TransferTypeID
        {
            get { return this.transferTypeID; }
            set { this.transferTypeID = value; }
        }
        #endregion

    }
}
