/*
 * Records how much of a product type an activity needs.
 */
using System;

namespace SelraZo.Product
{
	[Serializable]
	public struct ActivityUsage
	{
	    public Activity Activity { get; set; }
	    public ProductType RequiredType { get; set; }
	    public long Quantity { get; set; }
	    public Double Damage { get; set; }
	    public Boolean DoDecompose { get; set; }
	    
	    public override String ToString( )
	    {
	    	// A default instance has no RequiredType, so this falls back to the struct's type name
	    	// instead of reading Name from null.
	    	if( RequiredType == null )
	    		return base.ToString();
	    	else
	    		return Quantity.ToString( ) + " " + RequiredType.Name + " (" + Activity + ")";
	    }
	}
}
