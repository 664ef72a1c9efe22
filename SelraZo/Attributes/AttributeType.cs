using System;
using System.ComponentModel;

namespace SelraZo.Attributes
{
    /// <summary>
    /// Metadata for an item attribute: its category, unit, default value and display flags.
    /// ExpandableObjectConverter lets nested members expand in a property grid.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class AttributeType
    {
        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        /// <value>The category.</value>
        public AttributeCategory Category { get; set; }

        /// <summary>
        /// Gets or sets the default value.
        /// </summary>
        /// <value>The default value.</value>
        public double DefaultValue { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        /// <value>The icon.</value>
        public Icon Icon { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a high value is good.
        /// </summary>
        /// <value><c>true</c> if a high value is good; otherwise, <c>false</c>.</value>
        public bool IsHighGood { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this attribute is stackable.
        /// </summary>
        /// <value><c>true</c> if stackable; otherwise, <c>false</c>.</value>
        public bool IsStackable { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this attribute is published.
        /// </summary>
        /// <value><c>true</c> if published; otherwise, <c>false</c>.</value>
        public bool Published { get; set; }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        /// <value>The unit.</value>
        public Unit Unit { get; set; }

        /// <summary>
        /// Returns Name, not DisplayName.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
