using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SelraZo.Product;

namespace Wellalin.PICalc.Data
{
	/// <summary>
	/// A tree node that builds its whole subtree eagerly and recursively in the constructor.
	/// </summary>
	class MarketGroup
	{
		#region Constructor
		/// <summary>
		/// MainWindow.EveData must already be loaded. Child groups are added before products, so
		/// they list first.
		/// </summary>
		public MarketGroup(SelraZo.Product.MarketGroup product)
		{
			this.group = product;
			this.components = new ObservableCollection<object>();

			// child market groups of this market group.
			List<SelraZo.Product.MarketGroup> subGroups = MainWindow.EveData.GetMarketGroupChildren(product);
			foreach (var childGroup in subGroups) { components.Add(new MarketGroup(childGroup)); }

			// these are the actual products corresponding to this market group.
			List<ProductType> products = MainWindow.EveData.GetMarketGroupProductTypes(product);
			foreach (var productType in products) { components.Add(new POSStructure(productType)); }
		}
		#endregion

		#region Properties

		public String Name
		{
			get { return group.Name + " "; } //this is here so we get a label at the top-level when we don't have a single structure.
		}

		public ObservableCollection<object> Components
		{
			get { return components; }
		}

		public String Icon
		{
			get
			{
				// Prefers its own icon, then the parent group's icon, then the fallback.
				if (group.Icon != null)
				{
					return IconHelper.GetIcon(group.Icon);
				}
				else if (group.ParentGroup != null && group.ParentGroup.Icon != null) // a few market groups don't have specific icons, so use their parent group's
				{
					return IconHelper.GetIcon(group.ParentGroup.Icon);
				}
				else
				{
					return IconHelper.FallbackIcon;
				}
			}
		}
		#endregion

		#region Members

		private SelraZo.Product.MarketGroup group;
		private ObservableCollection<object> components;
		#endregion
	}

	/// <summary>
	/// A product leaf shown under a market group.
	/// </summary>
	class POSStructure
	{
		#region Constructor
		public POSStructure(ProductType product)
		{
			this.product = product;
		}
		#endregion
		#region Properties

		public String Name
		{
			get { return product.Name; }
		}

		/// <summary>
		/// Builds a new array on each read. A null anywhere in the blueprint chain shows a message
		/// box on every read and yields an empty array.
		/// </summary>
		public ActivityUsage[] Materials
		{
			get
			{
				try
				{
					return product.CorrespondingBlueprint.Blueprint.ManufacturingAdvancedMaterials.ToArray();
				}
				catch (NullReferenceException)
				{
					System.Windows.Forms.MessageBox.Show("Error finding Blueprint!");
					return new ActivityUsage[0];
				}
			}
		}

		public String Icon
		{
			get
			{
				return IconHelper.GetIcon(product.Icon);
			}
		}
		#endregion
		#region Members

		private ProductType product;
		#endregion
	}
}
