using System;

using SelraZo.Product;
using SelraZo.Live.Market;
using SelraZo.Live;
using System.Windows.Controls;

namespace PICalc
{
	/// <summary>
	/// Result node for one product type that its parent needs.
	/// </summary>
	class PIProduct : PIObject
	{
		SelraZo.Product.ProductType product;

		public override String Name
		{
			get { return product.Name; }
		}

		public override String Icon
		{
			get
			{
				if (product.Icon != null)
				{
					return MainWindow.IconPath + product.Icon.IconFile + MainWindow.IconExt;
				}

				// Failed - return a standard icon
				return MainWindow.IconPath + "97_13" + MainWindow.IconExt;
			}
		}

		public PIProduct(SelraZo.Product.ProductType product, int quantity, double timePerUnit) : base(quantity, timePerUnit)
		{
			this.product = product;
		}

		/// <summary>
		/// Fetches this product's statistics, then recurses so the whole subtree gets a value.
		/// </summary>
		public void GetValueFromMarket(MarketApi market)
		{
			ProductStatistics stat = market.GetProductStatistics(product);
			base.GetValueFromMarket(stat);

			foreach (PIProduct component in Components)
			{
				component.GetValueFromMarket(market);
			}
		}
	}
}
