/*
 * Abstract base for named map areas with a coordinate, a radius, a faction and an area; ToString
 * shows only the name.
 */
using System;
using System.ComponentModel;

namespace SelraZo.Map
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public abstract class CelestialArea
	{
	    public Area Area { get; set; }
	    public Faction Faction { get; set; }
	    public Coordinate Location { get; set; }
	    public String Name { get; set; }
	    public Single Radius { get; set; }
	
	    public override String ToString( )
	    {
	    	return Name;
	    }
	}
}
