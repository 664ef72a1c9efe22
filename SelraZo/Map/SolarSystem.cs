/*
 * A map area inside a constellation, with a security value and the systems it connects to by jump.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.Map
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class SolarSystem : CelestialArea
	{
	    public Constellation Constellation { get; set; }
	    public List< SolarSystem > Jumps { get; set; }
	    public Single Security { get; set; }
	
		public override String ToString( )
		{
			return Name;
		}
		
	    /// <summary>
	    /// Derived from the constellation's region, so Constellation must be set before this is
	    /// read.
	    /// </summary>
	    public Region Region
	    {
	    	get
	    	{
	    		return Constellation.Region;
	    	}
	    }
	}
}
