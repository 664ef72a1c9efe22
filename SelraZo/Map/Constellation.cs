/*
 * A map area that also records the region holding it.
 */
using System;
using System.ComponentModel;

namespace SelraZo.Map
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Constellation : CelestialArea
	{
	    public Region Region { get; set; }
	}
}
