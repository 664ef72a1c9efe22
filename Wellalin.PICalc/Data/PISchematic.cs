/*
 * Tree node for a planetary schematic, named after the schematic. It shows the icon of its first
 * output, or the fallback when the schematic has no output.
 */
using SelraZo.Planetary;
using SelraZo.Live.Market;
using System;

namespace Wellalin.PICalc.Data
{
	class PISchematic : PIObject
	{
		#region Constructor

		public PISchematic(Schematic schematic)
		{
			this.schematic = schematic;
		}

		public PISchematic(Schematic schematic, int quantity, double timePerUnit) : base(quantity, timePerUnit)
		{
			this.schematic = schematic;
		}

		#endregion

		#region Properties

		public Schematic Schematic
		{
			get { return schematic; }
		}

		public override string Name
		{
			get { return schematic.Name; }
		}

		public override string Icon
		{
			get
			{
				if (schematic.Output.Count > 0)
					return IconHelper.GetIcon(schematic.Output[0].Type.Icon);
				else
					return IconHelper.FallbackIcon;
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Prices the node from its first output type and calls update, then recurses into each
		/// child. A schematic with two children therefore triggers at least three updates as values
		/// arrive.
		/// </summary>
		public override void GetValueFromMarket(PriceLookup priceLookup, PIObject.UpdateDelegate update)
		{
			ProductStatistics stat = priceLookup.GetProductStatistics(this.Schematic.Output[0].Type);
			base.GetValueFromMarket(stat);
			update();

			foreach (PIProduct item in Components)
			{
				item.GetValueFromMarket(priceLookup, update);
			}
		}
		#endregion

		#region Members
		private Schematic schematic;
		#endregion
	}
}
