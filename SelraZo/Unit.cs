/*
 * Named unit with a display name and description.
 */
using System;
using System.ComponentModel;

namespace SelraZo
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Unit
	{
	    public String Description { get; set; }
	    public String DisplayName { get; set; }
	    public String Name { get; set; }
	
	    /// <summary>
	    /// Tests only for null, so an empty Name still beats DisplayName; with both null the type
	    /// name is returned.
	    /// </summary>
	    public override String ToString( )
	    {
	    	if( Name != null )
	    		return Name;
	    	else if( DisplayName != null )
	    		return DisplayName;
	    	else
	    		return base.ToString( );
	    }
	}
}
