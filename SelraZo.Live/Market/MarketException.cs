using System;

namespace SelraZo.Live.Market
{
	/// <summary>
	/// A market price source was used wrongly or answered in a way it cannot read.
	/// </summary>
	[Serializable]
	public class MarketException : Exception
	{
		public MarketException(string message) : base(message) { }

		public MarketException(string message, Exception innerException) : base(message, innerException) { }
	}
}
