/*
 * Ties a station's name and position to its solar system, corporation, station type and services,
 * along with reprocessing efficiency and the station's take; ToString shows the name.
 */
using System;
using System.ComponentModel;
using SelraZo.Map;
using SelraZo.Npc;
using SelraZo.Product;

namespace SelraZo.SpaceStation
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Station
	{
	    public Coordinate Location { get; set; }
	    public String Name { get; set; }
	    public NpcCorporation NpcCorporation { get; set; }
	    public Single ReprocessingEfficiency { get; set; }
	    public Single ReprocessingStationsTake { get; set; }
	    public StationServices Services { get; set; }
	    public SolarSystem SolarSystem { get; set; }
	    public ProductType StationType { get; set; }
	
	    public override String ToString( )
	    {
	        return Name;
	    }
	}
}
