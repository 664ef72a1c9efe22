using System;
using System.ComponentModel;

namespace SelraZo
{
    /// <summary>
    /// Provides an icon and information about it.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.ComponentModel.Editor("SelraZo.Design.IconEditor, SelraZo.Design", typeof(System.Drawing.Design.UITypeEditor))]
    public class Icon
    {
        private String description;

        /// <summary>
        /// Gets or sets a description of the icon's appearance.
        /// </summary>
        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        private String iconFile;
        /// <summary>
        /// Gets or sets the path to the icon file.
        /// </summary>
        public String IconFile
        {
            get { return iconFile; }
            set { iconFile = value; }
        }

        #region Object

        /// <summary>
        /// Returns a string representation of the icon.
        /// </summary>
        /// <returns>The description of the icon, or if no description exists, the path to the icon file.</returns>
        public override string ToString()
        {
            // Falls back to the file path when the description is null or empty; the result can
            // still be null when both are unset.
            return String.IsNullOrEmpty(Description) ? iconFile : Description;
        }

        #endregion
    }
}
