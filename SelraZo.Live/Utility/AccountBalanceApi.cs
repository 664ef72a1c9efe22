/*
 * Reads one AccountBalance per row of the result's rowset into Data and into DataDictionary, keyed
 * by AccountKey rather than by AccountID. The class is abstract, so only subclasses are used;
 * FindEntry then looks a wallet up by its key.
 */
using System.Collections.Generic;
using System.Xml;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// Reads the balances of the wallets into a list and an index keyed by account key.
    /// </summary>
    public abstract class AccountBalanceApi : AuthenticatedEveApi
    {
        private List<AccountBalance> data = new List<AccountBalance>();
        private Dictionary<int, AccountBalance> dataDictionary = new Dictionary<int, AccountBalance>();

        public List<AccountBalance> Data
        {
            get { return data; }
        }

        public Dictionary<int, AccountBalance> DataDictionary
        {
            get { return dataDictionary; }
        }

        /// <summary>
        /// Returns null for an unknown key rather than throwing.
        /// </summary>
        public AccountBalance FindEntry(int accountKey)
        {
            if (dataDictionary.ContainsKey(accountKey))
            {
                return dataDictionary[accountKey];
            }
            return null;
        }

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            // Without clearing, rows are appended, and a second row with the same AccountKey makes
            // Add throw ArgumentException once that row is already in Data.
            if (clearExistingData)
            {
                data = new List<AccountBalance>();
                dataDictionary = new Dictionary<int, AccountBalance>();
            }

            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                // Balance is read as a decimal, so amounts keep their fractional digits exactly.
                AccountBalance entry = new AccountBalance
                {
                    AccountID = ReadXmlInt64(node, "accountID"),
                    AccountKey = ReadXmlInt32(node, "accountKey"),
                    Balance = ReadXmlDecimal(node, "balance")
                };
                data.Add(entry);
                dataDictionary.Add(entry.AccountKey, entry);
            }
        }
    }
}
