/*
 * Named category with a description and icon, stored in public fields; ToString shows the name.
 */
using System;
using System.ComponentModel;

namespace SelraZo.Product
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Category
	{
		public String Description;
		public Icon Icon;
		public String Name;

		public override String ToString( )
		{
			return Name;
		}
	}
}
