/*
 * Decodes three integer slots, holding the type, parent type and meta group, into an
 * InvmetatypesRow for DataTableObject.
 */
using System;
using SelraZo.DataDecoder.InternalObjects;

namespace SelraZo.DataDecoder.EveObjects
{
	public struct InvmetatypesRow
	{
		private int typeID;
		private int parentTypeID;
		private int metaGroupID;

		public int TypeID { get => typeID; set => typeID = value; }

		public int ParentTypeID { get => parentTypeID; set => parentTypeID = value; }

		public int MetaGroupID { get => metaGroupID; set => metaGroupID = value; }
	}

	public class Invmetatypes : DataTableObject<InvmetatypesRow>
	{
		internal Invmetatypes( object dataObject )
			: base( dataObject )
		{
		}

		protected override InvmetatypesRow ResolveElement( System.Collections.Generic.List<object> element )
		{
			// Each slot goes through Convert.ToInt32, so a null value becomes 0 and a list shorter
			// than three items throws.
			return new InvmetatypesRow() {
				TypeID = Convert.ToInt32( element[ 0 ] ),
				ParentTypeID = Convert.ToInt32( element[ 1 ] ),
				MetaGroupID = Convert.ToInt32( element[ 2 ] )
			};
		}
	}
}
