/*
 * Record of a corporation's faction, icon, size category and size factor, solar system, and two
 * station counts; ToString shows its name.
 */
using System;
using System.ComponentModel;
using SelraZo.Map;

namespace SelraZo.Npc
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class NpcCorporation
	{
	    public String Description { get; set; }
	    public Faction Faction { get; set; }
	    public Icon Icon { get; set; }
	    public String Name { get; set; }
	    public NpcCorporationSize Size { get; set; }
	    public Double SizeFactor { get; set; }
	    public SolarSystem SolarSystem { get; set; }
	    public Int32 StationCount { get; set; }
	    public Int32 StationSystemCount { get; set; }
	    
	    public override string ToString( )
	    {
	    	return Name;
	    }
	}
}
