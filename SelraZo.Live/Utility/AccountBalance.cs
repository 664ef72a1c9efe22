/*
 * Holds one wallet account's ID, key and balance, and prints it as the key followed by the
 * balance.
 */
namespace SelraZo.Live.Utility
{
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

	public class AccountBalance
	{
		public long AccountID { get; set; }
		public int AccountKey { get; set; }
		public decimal Balance { get; set; }

		public override string ToString()
		{
			// Balance is formatted with "N2" in the current culture, e.g. key 1 and balance 1234.5
			// give "1 - 1,234.50".
			return AccountKey + " - " + Balance.ToString("N2");
		}
	}
}
