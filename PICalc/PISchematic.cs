/*
 * Result-tree and picker node backed by a planetary schematic, with its name and icon taken from
 * the schematic and its first output.
 */
using System;

using SelraZo.Planetary;
using SelraZo.Live.Market;
using SelraZo.Live;

namespace PICalc
{
	class PISchematic : PIObject
	{
		private Schematic schematic;

		public Schematic Schematic
		{
			get { return schematic; }
		}

		public override String Name
		{
			get { return schematic.Name; }
		}

		public override String Icon
		{
			get
			{
				if (schematic.Output.Count > 0 && schematic.Output[0].Type.Icon != null)
				{
					return MainWindow.IconPath + schematic.Output[0].Type.Icon.IconFile + MainWindow.IconExt;
				}

				// Failed - return a standard icon
				return MainWindow.IconPath + "97_13" + MainWindow.IconExt;
			}
		}

		/// <summary>
		/// Only sets the schematic, so Components stays null; suits picker entries, not priced or
		/// timed results.
		/// </summary>
		public PISchematic(Schematic schematic)
		{
			this.schematic = schematic;
		}

		public PISchematic(Schematic schematic, int quantity, double timePerUnit) : base(quantity, timePerUnit)
		{
			this.schematic = schematic;
		}

		/// <summary>
		/// Prices the first output, then has each component price itself from the same market, so
		/// the whole subtree gets values.
		/// </summary>
		public void GetValueFromMarket(MarketApi market)
		{
			ProductStatistics stat = market.GetProductStatistics(Schematic.Output[0].Type);
			base.GetValueFromMarket(stat);

			foreach (PIProduct component in Components)
			{
				component.GetValueFromMarket(market);
			}
		}
	}
}
