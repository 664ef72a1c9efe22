/*
 * Describes a kind of assembly line for one activity: base multipliers for materials, time and
 * cost, a minimum hourly cost, a volume and descriptive text; ToString shows the name.
 */
using System;
using System.ComponentModel;
using SelraZo.Product;

namespace SelraZo.Production
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class AssemblyLineType
	{
	    public Activity Activity { get; set; }
	    public Double BaseMaterialMultiplier { get; set; }
	    public Double BaseTimeMultiplier { get; set; }
	    public String Description { get; set; }
	    public Double MinimumCostPerHour { get; set; }
	    public String Name { get; set; }
	    public Double Volume { get; set; }
	    public Double BaseCostMultiplier { get; set; }
	
	    public override String ToString( )
	    {
	    	return Name;
	    }
	}
}
