using System;

namespace SelraZo.Attributes
{
    /// <summary>
    /// Represents a type of attribute.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AttributeType
    {
        private AttributeCategory category;
        private double defaultValue;
        private string description;
        private string displayName;
        private Icon icon;
        private bool isHighGood;
        private bool isStackable;
        private string name;
        private bool published;
        private Unit unit;

        /// <summary>
        /// Gets or sets the category of the attribute.
        /// </summary>
        public AttributeCategory Category
        {
            // The category, icon and unit are held by reference, so attribute types that share one
            // object all see changes made to it.
            get { return category; }
            set { category = value; }
        }

        /// <summary>
        /// Gets or sets the attribute value default.
        /// </summary>
        public double DefaultValue
        {
            // A double that starts at 0 until set; nothing here checks that it fits the unit.
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        /// <summary>
        /// Gets or sets the description of the attribute.
        /// </summary>
        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Gets or sets the display name of the attribute.
        /// </summary>
        public String DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        /// <summary>
        /// Gets or sets the icon of the attribute.
        /// </summary>
        public Icon Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        /// <summary>
        /// Gets or sets whether a high value is good.
        /// </summary>
        public bool IsHighGood
        {
            // Says which direction of the value counts as better; nothing in this class uses it,
            // so consumers decide how to compare values.
            get { return isHighGood; }
            set { isHighGood = value; }
        }

        /// <summary>
        /// Gets or sets whether the attribute is stackable.
        /// </summary>
        public bool IsStackable
        {
            get { return isStackable; }
            set { isStackable = value; }
        }

        /// <summary>
        /// Gets or sets the internal name of the attribute.
        /// </summary>
        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets whether the attribute is published.
        /// </summary>
        public bool Published
        {
            get { return published; }
            set { published = value; }
        }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        public Unit Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        #region Object

        /// <summary>
        /// Returns the name of the attribute type.
        /// </summary>
        /// <returns>The name of the attribute type.</returns>
        public override string ToString()
        {
            // Returns null when no name has been set, so callers that display this must handle a
            // null string.
            return name;
        }

        #endregion
    }
}
