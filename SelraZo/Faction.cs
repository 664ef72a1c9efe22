using System;
using System.ComponentModel;

namespace SelraZo
{
    /// <summary>
    /// Faction record that links to its corporations, race and a solar system.
    /// ExpandableObjectConverter lets a property grid expand these nested references.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class Faction
    {
        /// <summary>
        /// Gets or sets the corporation.
        /// </summary>
        /// <value>The corporation.</value>
        public Npc.NpcCorporation Corporation { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        /// <value>The icon.</value>
        public Icon Icon { get; set; }

        /// <summary>
        /// Gets or sets the militia corporation.
        /// </summary>
        /// <value>The militia corporation.</value>
        public Npc.NpcCorporation MilitiaCorporation { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the race.
        /// </summary>
        /// <value>The race.</value>
        public Race Race { get; set; }

        /// <summary>
        /// Gets or sets the size factor.
        /// </summary>
        /// <value>The size factor.</value>
        public int SizeFactor { get; set; }

        /// <summary>
        /// Gets or sets the solar system.
        /// </summary>
        /// <value>The solar system.</value>
        public Map.SolarSystem SolarSystem { get; set; }

        /// <summary>
        /// Gets or sets the station count.
        /// </summary>
        /// <value>The station count.</value>
        public int StationCount { get; set; }

        /// <summary>
        /// Gets or sets the station system count.
        /// </summary>
        /// <value>The station system count.</value>
        public int StationSystemCount { get; set; }

        /// <summary>
        /// Lists and property grids show the faction by Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
