/*
 * One resource entry for a control tower type: quantity, purpose and required product, along with
 * a faction and a minimum security level.
 */
using System;
using System.ComponentModel;
using SelraZo.Map;

namespace SelraZo.Product
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class ControlTowerResource
	{
	    public ProductType ControlTower { get; set; }
	    public Faction Faction { get; set; }
	    public Double MinSecurityLevel { get; set; }
	    public ControlTowerResourcePurpose Purpose { get; set; }
	    public Int32 Quantity { get; set; }
	    public ProductType RequiredResource { get; set; }
	
	    public override String ToString( )
	    {
	        // RequiredResource must be set, as its Name is read here.
	        return Quantity + " " + RequiredResource.Name + " (" + Purpose + ")";
	    }
	}
}
