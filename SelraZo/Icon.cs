/*
 * Pairs an icon file with a description for a property grid; ToString shows the description, or
 * the file name when the description is null or empty.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace SelraZo
{
	[Editor( "SelraZo.Design.IconEditor, SelraZo.Design", typeof( UITypeEditor ) )]
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Icon
	{
		public String Description { get; set; }
		public String IconFile { get; set; }
		
		public override String ToString( )
		{
			if( !String.IsNullOrEmpty( Description ) )
				return Description;
			else
				return IconFile;
		}
	}
}
