namespace SelraZo.Live
{
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

	public class WalletTransferType
	{
		/// <summary>
		/// The description of the transaction type
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// The ID of the transaction type
		/// </summary>
		public int TransferTypeID { get; set; }

		public override string ToString()
		{
			// Returns null when Description is unset.
			return Description;
		}
	}
}
