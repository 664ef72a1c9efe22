/*
 * Named race with short and full descriptions and an icon; ToString returns the name.
 */
using System;
using System.ComponentModel;

namespace SelraZo
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Race
	{
	    public String Description { get; set; }
	    public Icon Icon { get; set; }
	    public String Name { get; set; }
	    public String ShortDescription { get; set; }
	
	    public override String ToString( )
	    {
	        return Name;
	    }
	}
}
