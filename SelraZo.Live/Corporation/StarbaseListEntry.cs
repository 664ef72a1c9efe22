namespace SelraZo.Live.Corporation
{
    using System.ComponentModel;
    using SelraZo.Map;

    /// <summary>
    /// One starbase of the corporation's starbase list.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StarbaseListEntry
    {
        public long ItemID { get; set; }

        public int TypeID { get; set; }

        public int LocationID { get; set; }

        /// <summary>
        /// The solar system, filled by ResolveCoreReferences from LocationID; null until then.
        /// </summary>
        public SolarSystem Location { get; set; }
    }
}
