using System;
using System.ComponentModel;

namespace SelraZo.Map
{
    /// <summary>
    /// Region information
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Region : CelestialArea
    {
    }
}
