/*
 * Holds an item's ID and name together with its X, Y and Z coordinates stored as whole numbers.
 */
using System.ComponentModel;

namespace SelraZo.Live.Utility
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public class Location
	{
		public long ItemID { get; set; }
		public string ItemName { get; set; }

		public long X { get; set; }
		public long Y { get; set; }
		public long Z { get; set; }
	}
}
