/*
 * Result-tree node for one intermediate product, taking its name and icon from its product type.
 */
using System;

using SelraZo.Product;
using SelraZo.Live.Market;

namespace Wellalin.PICalc.Data
{
	class PIProduct : PIObject
	{
		SelraZo.Product.ProductType product;

		public override String Name
		{
			get { return product.Name; }
		}

		public override String Icon
		{
			get { return IconHelper.GetIcon(product.Icon); }
		}

		public PIProduct(SelraZo.Product.ProductType product, int quantity, double timePerUnit) : base(quantity, timePerUnit)
		{
			this.product = product;
		}

		/// <summary>
		/// Prices this node and calls update, then recurses depth-first into its components, so
		/// update runs once for each node in the subtree.
		/// </summary>
		public override void GetValueFromMarket(PriceLookup priceLookup, PIObject.UpdateDelegate update)
		{
			ProductStatistics stat = priceLookup.GetProductStatistics(product);
			base.GetValueFromMarket(stat);
			update();

			foreach (PIProduct component in Components)
			{
				component.GetValueFromMarket(priceLookup, update);
			}
		}
	}
}
