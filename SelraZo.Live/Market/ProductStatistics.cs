using System;
using System.ComponentModel;
using SelraZo.Product;

namespace SelraZo.Live.Market
{
	/// <summary>
	/// Class containing the statistical data for a product.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class ProductStatistics
    {
        /// <summary>
        /// Gets or sets the product's <see cref="TradeQuote"/> buy orders.
        /// </summary>
        /// <value>The product's <see cref="TradeQuote"/> buy orders.</value>
		public TradeQuote BuyOrders { get; set; }
        /// <summary>
        /// Gets or sets the <see cref="ProductType"/> object.
        /// </summary>
        /// <value>The <see cref="ProductType"/> object.</value>
        public ProductType Product { get; set; }
        /// <summary>
        /// Gets or sets the product's <see cref="TradeQuote"/> sell orders.
        /// </summary>
        /// <value>The product's <see cref="TradeQuote"/> sell orders.</value>
		public TradeQuote SellOrders { get; set; }
        /// <summary>
        /// Gets or sets the product's total <see cref="TradeQuote"/> orders.
        /// </summary>
        /// <value>The product's total <see cref="TradeQuote"/> orders.</value>
		public TradeQuote Total { get; set; }

        /// <summary>
        /// Gets the current product's value.
        /// </summary>
        /// <value>The current product's value.</value>
		public double ProductValue
		{
			// Needs both SellOrders and BuyOrders set, or it throws NullReferenceException.
			get
			{
				double medianDifference = this.SellOrders.Median - this.BuyOrders.Median;
				double priceDifference = this.SellOrders.PriceAverage - this.BuyOrders.PriceAverage;
				// Takes whichever pair, medians or averages, lies closer together between sell and
				// buy. Example: medians 110 and 90 differ by 20, averages 130 and 80 differ by 50,
				// so the result is (110+90)/2 = 100.
				if (System.Math.Abs(medianDifference) < System.Math.Abs(priceDifference))
				{
					return ((this.SellOrders.Median + this.BuyOrders.Median) / 2);
				}
				return ((this.SellOrders.PriceAverage + this.BuyOrders.PriceAverage) / 2);
			}
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
		public override string ToString()
		{
			// Throws if Product has not been resolved.
			return this.Product.Name + " " + this.ProductValue + " ISK";
		}
	}
}
