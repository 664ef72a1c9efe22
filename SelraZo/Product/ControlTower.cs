/*
 * Links a product type to the list of resources it needs; ToString shows the type's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.Product
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class ControlTower
	{
	    /// <summary>
	    /// Starts ResourcesNeeded empty so callers can add entries at once without a null check.
	    /// </summary>
	    public ControlTower( ProductType type )
	    {
	        Type = type;
	        ResourcesNeeded = new List< ControlTowerResource >( );
	    }
	    public List<ControlTowerResource> ResourcesNeeded { get; set; }
	    public ProductType Type { get; set; }
	
	    public override String ToString( )
	    {
	    	return Type.Name;
	    }
	}
}
