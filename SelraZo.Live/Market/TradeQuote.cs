using System;
using System.ComponentModel;

namespace SelraZo.Live.Market
{
	/// <summary>
	/// Prices of the buy or sell orders of a product. A price the source does not give stays NaN,
	/// as ReadXmlDouble gives for a missing value.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TradeQuote
	{
		public double PriceMinimum { get; set; } = double.NaN;
		public double PriceMaximum { get; set; } = double.NaN;
		public double PriceAverage { get; set; } = double.NaN;
		public double Median { get; set; } = double.NaN;
	}
}
