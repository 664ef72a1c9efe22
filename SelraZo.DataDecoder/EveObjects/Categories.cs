/*
 * Maps a six-item positional list onto a CategoriesRow, with Categories overriding only
 * ResolveElement of DataTableObject.
 */
using System;
using SelraZo.DataDecoder.InternalObjects;

namespace SelraZo.DataDecoder.EveObjects
{
	public struct CategoriesRow
	{
		private int categoryID;
		private string categoryName;
		private string description;
		private int graphicID;
		private bool published;
		private int dataID;

		public int CategoryID { get => categoryID; set => categoryID = value; }

		public string CategoryName { get => categoryName; set => categoryName = value; }

		public string Description { get => description; set => description = value; }

		public int GraphicID { get => graphicID; set => graphicID = value; }

		public bool Published { get => published; set => published = value; }

		public int DataID { get => dataID; set => dataID = value; }
	}

	public class Categories : DataTableObject<CategoriesRow>
	{
		internal Categories( object dataObject )
			: base( dataObject )
		{
		}

		protected override CategoriesRow ResolveElement( System.Collections.Generic.List<object> element )
		{
			// Name and description use Convert.ToString, which gives an empty string for null and
			// the object's ToString text otherwise. Slot 5 is DataID, so fewer than six items
			// throws ArgumentOutOfRangeException.
			return new CategoriesRow() {
				CategoryID = Convert.ToInt32( element[ 0 ] ),
				CategoryName = Convert.ToString( element[ 1 ] ),
				Description = Convert.ToString( element[ 2 ] ),
				GraphicID = Convert.ToInt32( element[ 3 ] ),
				Published = Convert.ToBoolean( element[ 4 ] ),
				DataID = Convert.ToInt32( element[ 5 ] )
			};
		}
	}
}
