/*
 * One owner from the owner ID lookup: name, ID and group ID, plus the Group object that OwnerIDApi
 * sets later. It displays as its name.
 */
using System.ComponentModel;
using SelraZo.Map;
using SelraZo.Product;
using SelraZo.SpaceStation;

namespace SelraZo.Live
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Owner
	{
		public string OwnerName { get; set; }

		public long OwnerID { get; set; }

		public int OwnerGroupID { get; set; }
		public Group OwnerGroup { get; set; }

		public override string ToString()
		{
			return OwnerName;
		}
	}
}
