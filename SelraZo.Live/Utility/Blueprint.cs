/*
 * Describes one blueprint item: its location, type, container flag, quantity, run count and
 * efficiency levels. Its display text labels it BPO or BPC.
 */
using System;
using System.ComponentModel;
using SelraZo.Map;
using SelraZo.Product;
using SelraZo.SpaceStation;

namespace SelraZo.Live.Utility
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Blueprint
	{
		public long itemID { get; set; }
		public long LocationID { get; set; }
		public ProductType Type { get; set; }

		public int TypeID { get; set; }
		public string TypeName { get; set; }
		public ContainerType ContainerFlag { get; set; }
		public int FlagID { get; set; }
		public int Quantity { get; set; }
		public int TimeEfficiency { get; set; }
		public int MaterialEfficiency { get; set; }
		public int Runs { get; set; }

		public bool IsBPO
		{
			// A Quantity of -1 or any positive value counts as BPO. A Quantity of 0, or any
			// negative value other than -1 such as -2, counts as BPC.
			get { return Quantity == -1 || Quantity > 0; }
		}

		public override string ToString()
		{
			string type = "";
			if (IsBPO)
			{
				type = "BPO";
			}
			else
			{
				type = "BPC";
			}

			// For example, a BPO named X with ME 10 and TE 20 shows as "X (BPO): ME: 10, TE: 20".
			return TypeName + " (" + type + "): " + "ME: " + MaterialEfficiency + ", TE: " + TimeEfficiency;
		}
	}
}
