/*
 * Tree node for a required skill, where Quantity holds the skill level rather than an amount of
 * items.
 */
using SelraZo.Product;
using SelraZo.Live.Market;

namespace Wellalin.PICalc.Data
{
	class Skill : PIObject
	{
		#region ctor
		public Skill(ProductType product, int quantity)
			: base(quantity, 0)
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

		public string SkillLevel
		{
			get
			{
				string level = "-";
				// A level of 3 gives "Level III", and any value outside 1 to 5 gives "Level -".
				switch (Quantity)
				{
					case 1: level = "I"; break;
					case 2: level = "II"; break;
					case 3: level = "III"; break;
					case 4: level = "IV"; break;
					case 5: level = "V"; break;
				}

				return string.Format("Level {0}", level);
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Because this is empty, a skill's Value and Cost stay 0 and the update callback is never
		/// called for it.
		/// </summary>
		public override void GetValueFromMarket(PriceLookup priceLookup, PIObject.UpdateDelegate update)
		{
			//no pricing data for skills.
		}
		#endregion

		#region Members
		private ProductType product;
		#endregion
	}
}
