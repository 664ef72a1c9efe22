using System;
using System.ComponentModel;

namespace SelraZo.Product
{
    /// <summary>
    /// Market groups link upward through ParentGroup. There is no child list, so finding subgroups
    /// means scanning all groups.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class MarketGroup
    {
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this group has types.
        /// </summary>
        /// <value><c>true</c> if this group has types; otherwise, <c>false</c>.</value>
        public bool HasTypes { get; set; }

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        /// <value>The icon.</value>
        public Icon Icon { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the parent group.
        /// </summary>
        /// <value>The parent group.</value>
        public MarketGroup ParentGroup { get; set; }

        /// <summary>
        /// Shows the group by name in lists and property grids. The result is null when Name is
        /// unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
