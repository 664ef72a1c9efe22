/*
 * Value type for a 3D point with single-precision components, compared and printed component by
 * component.
 */
using System;
using System.ComponentModel;

namespace SelraZo.Map
{
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public struct Coordinate
	{
	    /// <summary>
	    /// Chaining to this() zeroes every field first, which lets the constructor assign through
	    /// the property setters.
	    /// </summary>
	    public Coordinate( Single x, Single y, Single z )
	    	: this()
	    {
	        X = x;
	        Y = y;
	        Z = z;
	    }
	    public Single X { get; set; }
	    public Single Y { get; set; }
	    public Single Z { get; set; }
	    
	    /// <summary>
	    /// True only when all three components are greater: (2,2,2) &gt; (1,1,1) holds, (2,0,2)
	    /// &gt; (1,1,1) does not, and neither operator holds for such mixed points.
	    /// </summary>
	    public static Boolean operator >( Coordinate coordinate1, Coordinate coordinate2 )
	    {
	    	return coordinate1.X > coordinate2.X && coordinate1.Y > coordinate2.Y && coordinate1.Z > coordinate2.Z;
	    }
	    public static Boolean operator <( Coordinate coordinate1, Coordinate coordinate2 )
	    {
	    	return coordinate1.X < coordinate2.X && coordinate1.Y < coordinate2.Y && coordinate1.Z < coordinate2.Z;
	    }
	
		public override String ToString( )
		{
			return X + ";" + Y + ";" + Z;
		}
	}
}
