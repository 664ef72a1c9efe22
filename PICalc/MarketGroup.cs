/*
 * Wraps a market group as a node in the schematic picker tree. The constructor walks the whole
 * subtree at once through the shared MainWindow.EveData: it adds a nested MarketGroup for each
 * child group, then a POSStructure for each product type in the group. EveData must therefore be
 * loaded before any instance is built. Within Components, subgroups always come before products.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using SelraZo.Planetary;
using SelraZo.Product;

namespace PICalc
{
	class MarketGroup
	{
		SelraZo.Product.MarketGroup group;

		public String Name
		{
			get { return group.Name; }
		}

		ObservableCollection<object> components;

		public ObservableCollection<object> Components
		{
			get { return components; }
		}

		/// <summary>
		/// Looks for an icon on the group first, then on its parent group, then falls back to a
		/// fixed default; each path is IconPath + icon file + ".png".
		/// </summary>
		public String Icon
		{
			get
			{
				if (group.Icon != null)
				{
					return MainWindow.IconPath + group.Icon.IconFile + MainWindow.IconExt;
				}
				if (group.ParentGroup != null && group.ParentGroup.Icon != null)
				{
					return MainWindow.IconPath + group.ParentGroup.Icon.IconFile + MainWindow.IconExt;
				}

				// Failed - return a standard icon
				return MainWindow.IconPath + "97_13" + MainWindow.IconExt;
			}
		}

		public MarketGroup(SelraZo.Product.MarketGroup product)
		{
			this.group = product;
			this.components = new ObservableCollection<object>();
			List<SelraZo.Product.MarketGroup> subGroups;
			subGroups = MainWindow.EveData.GetMarketGroupChildren(product);

			foreach (SelraZo.Product.MarketGroup subGroup in subGroups)
			{
				// Recursion ends at groups with no children.
				components.Add(new MarketGroup(subGroup));
			}

			List<SelraZo.Product.ProductType> subGroupProducts;
			subGroupProducts = MainWindow.EveData.GetMarketGroupProductTypes(product);

			foreach(SelraZo.Product.ProductType subGroupProduct in subGroupProducts)
			{
				components.Add(new POSStructure(subGroupProduct));
			}
		}
	}
}
