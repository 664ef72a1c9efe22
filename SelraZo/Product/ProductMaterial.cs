/*
 * Value type pairing a product type with a 64-bit quantity; ToString falls back to the struct's
 * type name when Type is unset.
 */
using System;

namespace SelraZo.Product
{
	[Serializable]
	public struct ProductMaterial
	{
	    public ProductType Type { get; set; }
	    public Int64 Quantity { get; set; }
	    
	    public override String ToString( )
	    {
	    	if( Type == null )
	    		return base.ToString();
	    	else
	    		return Quantity.ToString( ) + " " + Type.Name;
	    }
	}
}
