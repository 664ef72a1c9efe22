/*
 * A serializable celestial area that adds no members to CelestialArea.
 */
namespace SelraZo.Map {
    using System;
    using System.ComponentModel;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Region : CelestialArea {
    }
}
