/*
 * Leaf material in the production tree, built with no production time, so its Time is zero. It
 * takes name and icon from its product type. It prices itself by asking the shared PriceLookup for
 * the product's statistics, storing the per-unit value and then calling the update callback once.
 */
using SelraZo.Live.Market;
using Wellalin.PICalc.Data;
using SelraZo.Product;

namespace Wellalin.PICalc.Data
{
	class NormalMaterial : PIObject
	{
		#region Constructor

		public NormalMaterial(ProductType product, int quantity) : base(quantity, 0)
		{
			this.product = product;
		}
		#endregion

		#region Properties

		public override string Name
		{
			get { return product.Name; }
		}

		public override string Icon
		{
			get { return IconHelper.GetIcon(product.Icon); }
		}
		#endregion

		#region Methods

		public override void GetValueFromMarket(PriceLookup priceLookup, PIObject.UpdateDelegate update)
		{
			ProductStatistics stat = priceLookup.GetProductStatistics(product);
			base.GetValueFromMarket(stat);
			update();
		}	
		#endregion

		#region Members

		private ProductType product;
		#endregion
	}
}
