/*
 * Holds a graphics file's description, file name and obsolete flag as plain settable properties,
 * with no checks on any value; DataCore.GetIdForObject finds a Graphic's key by comparing ToString
 * text.
 */
using System;
using System.ComponentModel;

namespace SelraZo
{
    /// <summary>
    /// Represents a graphics file.
    /// </summary>
    [ System.ComponentModel.TypeConverter( typeof( ExpandableObjectConverter ) ) ]
    [Serializable]
    public class Graphic
    {
        private String description;
        private String fileName;
        private Boolean obsolete;

        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        public String FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public Boolean Obsolete
        {
            get { return obsolete; }
            set { obsolete = value; }
        }

        /// <summary>
        /// For example, Description "" and FileName "a.png" give "a.png", so the lookup matches the
        /// first graphic whose text is "a.png".
        /// </summary>
        public override string ToString()
        {
            // ToString falls back to FileName when Description is empty.
            if( String.IsNullOrEmpty( Description ) )
                return FileName;
            else
                return Description;
        }
    }
}
