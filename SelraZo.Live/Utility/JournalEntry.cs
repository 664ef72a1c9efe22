using System;
using System.ComponentModel;
using SelraZo.Product;

namespace SelraZo.Live.Utility
{
	/// <summary>
	/// Represents a journal entry.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class JournalEntry
	{
		/// <summary>
		/// Gets or sets the ID of additional data (if <see cref="ReasonCode"/> is leared, this property contains the targets's type ID).
		/// </summary>
		/// <value>The ID of the additional data.</value>
		public long AdditionalDataID { get; set; }

		/// <summary>
		/// Gets or sets the name of additional data (if <see cref="ReasonCode"/> is leared, this property contains the targets's name).
		/// </summary>
		/// <value>The name of the additional data.</value>
		public string AdditionalDataName { get; set; }

		/// <summary>
		/// Gets or sets the amount of the transfer (in ISK).
		/// </summary>
		/// <value>The amount in ISK.</value>
		public decimal Amount { get; set; }

		/// <summary>
		/// Gets or sets the balance after the transfer.
		/// </summary>
		/// <value>The balance after the transfer.</value>
		public decimal Balance { get; set; }

		/// <summary>
		/// Gets or sets the date (and often time) in UTC of the transfer.
		/// </summary>
		/// <value>The date of the transfer.</value>
		public DateTime Date { get; set; }

		/// <summary>
		/// Gets or sets the ID of the giving party.
		/// </summary>
		/// <value>The ID of the giving party.</value>
		public long GivingPartyID { get; set; }

		/// <summary>
		/// Gets or sets the name of the giving party.
		/// </summary>
		/// <value>The name of the giving party.</value>
		public string GivingPartyName { get; set; }

        /// <summary>
        /// Gets or sets the ID of the type of the giving party. This value is 0 if the giving party is a player, otherwise it's a type ID.
        /// </summary>
        /// <value>The type ID of the giving party.</value>
        public int GivingPartyTypeID { get; set; }

		/// <summary>
		/// Gets or sets a reference to the type of the giving party. Only available if a type is given.
		/// </summary>
		/// <remarks>References a type object that is available from the main <see cref="CachedApi.ReferenceObject"/>.
		/// If there is no matching type object for this entry, <see langword="null"/> is returned.
		/// You can check if a matching type object is available by using this object's <see cref="GivingPartyTypeID"/> property.</remarks>
		/// <value>The type of the giving party.</value>
		public ProductType GivingPartyType { get; set; }

		/// <summary>
		/// Gets or sets the ID of this journal entry.
		/// </summary>
		/// <value>The ID of the journal entry.</value>
		public long JournalID { get; set; }

		/// <summary>
		/// Gets or sets the reason the transfer was executed. The content of this parameter is seems to be specified by the giving party.
		/// </summary>
		/// <value>The reason of the transfer.</value>
		public string Reason { get; set; }

		/// <summary>
		/// Gets or sets the ID of the receiving party.
		/// </summary>
		/// <value>The ID of the receiving party.</value>
		public long ReceivingPartyID { get; set; }

		/// <summary>
		/// Gets or sets the name of the receiving party.
		/// </summary>
		/// <value>The name of the receiving party.</value>
		public string ReceivingPartyName { get; set; }

        /// <summary>
        /// Gets or sets the ID of the type of the receiving party. This value is 0 if the receiving party is a player, otherwise it's a type ID.
        /// </summary>
        /// <value>The type ID of the receiving party.</value>
        public int ReceivingPartyTypeID { get; set; }

		/// <summary>
		/// Gets or sets a reference to the type of the receiving party. Only available if a type is given.
		/// </summary>
		/// <remarks>References a type object that is available from the main <see cref="CachedApi.ReferenceObject"/>.
		/// If there is no matching type object for this entry, <see langword="null"/> is returned.
		/// You can check if a matching type object is available by using this object's <see cref="ReceivingPartyTypeID"/> property.
		/// </remarks>
		/// <value>The type of the receiving party.</value>
		public ProductType ReceivingPartyType { get; set; }

		/// <summary>
		/// Gets or sets the amount of tax that was paid for this transfer.
		/// </summary>
		/// <value>The tax amount.</value>
		public decimal TaxAmount { get; set; }

		/// <summary>
		/// Gets or sets the ID of the tax receiver.
		/// </summary>
		/// <value>The ID of the tax receiver.</value>
		public long TaxReceiverID { get; set; }

		/// <summary>
		/// Gets or sets the type of wallet transfer.
		/// </summary>
		/// <remarks>The reference object needs to be loaded for this to return a useful value.</remarks>
		/// <value>The type of the transfer.</value>
		public WalletTransferType TransferType { get; set; }

		/// <summary>
		/// Gets or sets the ID of the transfer's type.
		/// </summary>
		/// <value>The transfer type ID.</value>
		public int TransferTypeID { get; set; }

		#region Local Time Properties

		/// <summary>
		/// Calculates and returns the <see cref="Date"/> variable in the current system's local time.
		/// </summary>
		/// <value>The local date and time.</value>
		public DateTime DateLocalTime
		{
			// Adds the same stored UTC offset that the other local-time properties use.
			get { return Date + EveApiBase.UtcTimeDifference; }
		}

		#endregion

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns>A <see cref="string"></see> that represents of this object.</returns>
		public override string ToString()
		{
            // Without a loaded transfer type, only the date and amount are shown. "N2" formats the
            // amount using the current culture.
            if (this.TransferType == null)
                return this.Date + ": " + this.Amount.ToString("N2");
            return this.Date + ": " + this.Amount.ToString("N2") + " (" + this.TransferType.Description + ")";
        }
	}
}
