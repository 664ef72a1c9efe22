/*
 * Adapts WalletTransactionApi to corporation wallets by adding an account key. The key changes
 * three things: the cache file name, so each key gets its own file; the request path, which points
 * to the corporation endpoint; and the form data, which gets an escaped accountKey parameter. Set
 * AccountKey before the request is built, since all three read it on each access.
 */
using System;
using SelraZo.Live.Utility;

namespace SelraZo.Live.Corporation
{
	public class CorporationWalletTransactionApi : WalletTransactionApi
	{
        /// <summary>
        /// The account key 
        /// </summary>
        public int AccountKey { get; set; }

        /// <summary>
        /// Empty constructor
        /// </summary>
		public CorporationWalletTransactionApi() { }

		/// <summary>
		/// Sets only the key and leaves the base defaults for row count and starting ID.
		/// </summary>
		public CorporationWalletTransactionApi(int _accountKey) { AccountKey = _accountKey; }

		/// <summary>
		/// Passes rowCount and fromID straight to the base constructor and then stores the key; a
		/// null fromID is handed on as is.
		/// </summary>
		public CorporationWalletTransactionApi(int rowCount, int _accountKey, long? fromID) : base(rowCount, fromID) { AccountKey = _accountKey; }

        protected override string DefaultPersistFileName
        {
            // Appends the key and the cache extension to the base name, e.g. base name "X" with
            // key 1000 gives "X.1000" followed by Configuration.CacheFileExtension. Without the
            // key, different accounts would share one cache file.
            get { return base.DefaultPersistFileName + "." + AccountKey + Configuration.CacheFileExtension; }
        }

        protected override string RelativePath
        {
            get { return "/corp/WalletTransactions.xml.aspx"; }
        }

        protected override string UploadData
        {
            get
            {
                // Adds the key to the base form data rather than replacing it, escaping it with
                // Uri.EscapeDataString; for an int this only matters for the minus sign of a
                // negative key.
                return base.UploadData + "&accountKey=" + Uri.EscapeDataString(AccountKey.ToString());
            }
        }
	}
}
