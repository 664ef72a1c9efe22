/*
 * Maps a three-slot list onto a StaticOwnersRow holding an owner id, name and type id, which
 * DataTableObject gets through ResolveElement.
 */
using System;
using SelraZo.DataDecoder.InternalObjects;

namespace SelraZo.DataDecoder.EveObjects
{
	public struct StaticOwnersRow
	{
		private int ownerID;
		private string ownerName;
		private int typeID;

		public int OwnerID { get => ownerID; set => ownerID = value; }

		/// <summary>
		/// Get/set owner name
		/// </summary>
		public string OwnerName { get => ownerName; set => ownerName = value; }

		public int TypeID { get => typeID; set => typeID = value; }
	}

	public class StaticOwners : DataTableObject<StaticOwnersRow>
	{
		internal StaticOwners( object dataObject )
			: base( dataObject )
		{
		}

		protected override StaticOwnersRow ResolveElement( System.Collections.Generic.List<object> element )
		{
			// OwnerName goes through Tool.GetString, so a name stored as nested string parts is
			// joined and a null gives an empty string.
			return new StaticOwnersRow() {
				OwnerID = Convert.ToInt32( element[ 0 ] ),
				OwnerName = Tool.GetString( element[ 1 ] ),
				TypeID = Convert.ToInt32( element[ 2 ] )
			};
		}
	}
}
