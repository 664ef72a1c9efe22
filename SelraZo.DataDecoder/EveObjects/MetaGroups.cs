/*
 * Maps five positional slots onto a MetaGroupsRow holding the id, name, description, graphic and
 * data id. MetaGroups overrides only ResolveElement of DataTableObject.
 */
using System;
using SelraZo.DataDecoder.InternalObjects;

namespace SelraZo.DataDecoder.EveObjects
{
	public struct MetaGroupsRow
	{
		private int metaGroupID;
		private string metaGroupName;
		private string description;
		private int graphicID;
		private int dataID;

		public int MetaGroupID { get => metaGroupID; set => metaGroupID = value; }

		public string MetaGroupName { get => metaGroupName; set => metaGroupName = value; }

		public string Description { get => description; set => description = value; }

		public int GraphicID { get => graphicID; set => graphicID = value; }

		public int DataID { get => dataID; set => dataID = value; }
	}

	public class MetaGroups : DataTableObject<MetaGroupsRow>
	{
		internal MetaGroups( object dataObject )
			: base( dataObject )
		{
		}

		protected override MetaGroupsRow ResolveElement( System.Collections.Generic.List<object> element )
		{
			// Name and description use Convert.ToString, which returns an empty string for null,
			// and the integer slots give 0 for null.
			return new MetaGroupsRow() {
				MetaGroupID = Convert.ToInt32( element[ 0 ] ),
				MetaGroupName = Convert.ToString( element[ 1 ] ),
				Description = Convert.ToString( element[ 2 ] ),
				GraphicID = Convert.ToInt32( element[ 3 ] ),
				DataID = Convert.ToInt32( element[ 4 ] )
			};
		}
	}
}
