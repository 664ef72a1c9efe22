/*
 * Converts one positional list of thirteen values into a GroupsRow, and Groups supplies only this
 * per-row mapping to DataTableObject. Here the first slot is CategoryID and the second is GroupID,
 * the reverse of the id order Bulktypes reads.
 */
using System;
using SelraZo.DataDecoder.InternalObjects;

namespace SelraZo.DataDecoder.EveObjects
{
	/// <summary>
	/// This is a mutable value type, so edits made to a copy leave the original unchanged.
	/// </summary>
	public struct GroupsRow
	{
		private int categoryID;
		private int groupID;
		private string groupName;
		private string description;
		private int graphicID;
		private bool useBasePrice;
		private bool allowManufacture;
		private bool allowRecycler;
		private bool anchored;
		private bool anchorable;
		private bool fittableNonSingleton;
		private bool published;
		private int dataID;

		public int CategoryID { get => categoryID; set => categoryID = value; }

		public int GroupID { get => groupID; set => groupID = value; }

		public string GroupName { get => groupName; set => groupName = value; }

		public string Description { get => description; set => description = value; }

		public int GraphicID { get => graphicID; set => graphicID = value; }

		public bool UseBasePrice { get => useBasePrice; set => useBasePrice = value; }

		public bool AllowManufacture { get => allowManufacture; set => allowManufacture = value; }

		public bool AllowRecycler { get => allowRecycler; set => allowRecycler = value; }

		public bool Anchored { get => anchored; set => anchored = value; }

		public bool Anchorable { get => anchorable; set => anchorable = value; }

		public bool FittableNonSingleton { get => fittableNonSingleton; set => fittableNonSingleton = value; }

		public bool Published { get => published; set => published = value; }

		public int DataID { get => dataID; set => dataID = value; }
	}

	public class Groups : DataTableObject<GroupsRow>
	{
		internal Groups( object dataObject )
			: base( dataObject )
		{
		}

		/// <summary>
		/// The list needs at least thirteen items, and slot 12 is DataID.
		/// </summary>
		protected override GroupsRow ResolveElement( System.Collections.Generic.List<object> element )
		{
			// The seven flags in slots 5 to 11 go through Convert.ToBoolean, which gives false for
			// null and for 0 and true for any nonzero number such as 1 or 2. A string value must
			// read "True" or "False", or a FormatException is thrown.
			return new GroupsRow() {
				CategoryID = Convert.ToInt32( element[ 0 ] ),
				GroupID = Convert.ToInt32( element[ 1 ] ),
				GroupName = Convert.ToString( element[ 2 ] ),
				Description = Convert.ToString( element[ 3 ] ),
				GraphicID = Convert.ToInt32( element[ 4 ] ),
				UseBasePrice = Convert.ToBoolean( element[ 5 ] ),
				AllowManufacture = Convert.ToBoolean( element[ 6 ] ),
				AllowRecycler = Convert.ToBoolean( element[ 7 ] ),
				Anchored = Convert.ToBoolean( element[ 8 ] ),
				Anchorable = Convert.ToBoolean( element[ 9 ] ),
				FittableNonSingleton = Convert.ToBoolean( element[ 10 ] ),
				Published = Convert.ToBoolean( element[ 11 ] ),
				DataID = Convert.ToInt32( element[ 12 ] )
			};
		}
	}
}
