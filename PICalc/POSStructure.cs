/*
 * Wraps a product type as a selectable structure; MainWindow turns its blueprint's advanced
 * materials into schematic quantities, and its Icon falls back to a default.
 */
using System;
using System.Linq;

using SelraZo.Planetary;
using SelraZo.Product;

namespace PICalc
{
	class POSStructure
	{
		ProductType product;

		public String Name
		{
			get { return product.Name; }
		}

		public SelraZo.Product.ActivityUsage[] Materials
		{
			// Builds a new array on every read.
			get { return product.CorrespondingBlueprint.Blueprint.ManufacturingAdvancedMaterials.ToArray(); }
		}

		public String Icon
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

		public POSStructure(ProductType product)
		{
			this.product = product;
		}
	}
}
