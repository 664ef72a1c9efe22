/*
 * Holds an image's file name, description and obsolete flag; ToString shows the description, or
 * the file name when the description is null or empty.
 */
using System;
using System.ComponentModel;

namespace SelraZo
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Graphic
	{
	    public String Description { get; set; }
	    public String FileName { get; set; }
	    public Boolean Obsolete { get; set; }
	
		public override String ToString( )
		{
	    	if( !String.IsNullOrEmpty( Description ) )
	    		return Description;
	    	else
	    		return FileName;
		}
	}
}
