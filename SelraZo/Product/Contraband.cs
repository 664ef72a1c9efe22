/*
 * Rules for a product as contraband under one faction: minimum security levels for attack and
 * confiscation, a fine factor on value, and a standing loss; ToString joins product and faction
 * names.
 */
using System;
using System.ComponentModel;
using SelraZo.Map;

namespace SelraZo.Product
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Contraband
	{
	    public Double AttackFromMinSecurity { get; set; }
	    public Double ConfiscateFromMinSecurity { get; set; }
	    public Faction Faction { get; set; }
	    public Double FineByValue { get; set; }
	    public ProductType Product { get; set; }
	    public Double StandingLoss { get; set; }
	    
	    public override String ToString( )
	    {
	    	// An unset Product or Faction leaves its part of the text empty.
	    	return Product?.Name + " - " + Faction?.Name;
	    }
	}
}
