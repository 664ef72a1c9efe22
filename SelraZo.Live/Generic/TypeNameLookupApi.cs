/*
 * Resolves type IDs to names by sending the ID list as one comma-separated "ids" value and reading
 * the returned rows into a dictionary. GetTypeList builds that text and is used for both the
 * request and the cache file name, so each distinct ID list, in its order, gets its own cache
 * file. FindEntry then reads from the dictionary that ProcessXmlData filled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace SelraZo.Live.Generic
{
    public class TypeNameLookupApi : EveApiBase
    {
        private List<int> typeIDsToLookup = new List<int>();
        private Dictionary<int, string> dataDictionary = new Dictionary<int, string>();

        /// <summary>
        /// Unknown IDs give an empty string rather than an exception, so callers cannot tell a
        /// missing ID from an empty name.
        /// </summary>
        public string FindEntry(int id)
        {
            if (this.dataDictionary.ContainsKey(id))
                return this.dataDictionary[id];
            else
                return string.Empty;
        }

        /// <summary>
        /// Example: IDs 34, 35 and 36 give "34,35,36"; a comma follows every element but the last,
        /// and an empty list gives an empty string.
        /// </summary>
        private string GetTypeList()
        {
            StringBuilder builder = new StringBuilder();
            for (int index = 0; index < this.typeIDsToLookup.Count; index++)
            {
                // The property returns the same list as the field used for the loop bound, so both
                // refer to one list.
                builder.Append(this.TypeIDsToLookup[index].ToString());
                if (index < (this.typeIDsToLookup.Count - 1))
                {
                    builder.Append(',');
                }
            }
            return builder.ToString();
        }

        #region Public Properties
        /// <summary>
        /// List containing type ids to query
        /// </summary>
        public List<int> TypeIDsToLookup
        {
            get { return this.typeIDsToLookup; }
            // Replacing the list changes both the upload value and the cache file name the next
            // time they are read.
            set { this.typeIDsToLookup = value; }
        }

        /// <summary>
        /// Dictionary containing ID -> Name pairs
        /// </summary>
        public Dictionary<int, String> DataDictionary
        {
            get { return this.dataDictionary; }
        }
        #endregion

        #region Protected Properties
        /// <summary>
        /// Returns the default file name used to persist data on the disk
        /// </summary>
        protected override string DefaultPersistFileName
        {
            get
            {
                // The whole ID list becomes part of the file name, so a long list gives an equally
                // long name.
                return this.GetType().Name + "." + this.GetTypeList() + this.Configuration.CacheFileExtension;
            }
        }

        /// <summary>
        /// Relative path
        /// </summary>
        protected override string RelativePath
        {
            get
            {
                return "/eve/TypeName.xml.aspx";
            }
        }

        /// <summary>
        /// Upload data
        /// </summary>
        protected override string UploadData
        {
            get
            {
                return base.UploadData + "&ids=" + Uri.EscapeDataString(this.GetTypeList());
            }
        }
        #endregion

        #region Protected Methods
        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            // Without clearing, rows go into the existing dictionary, and Dictionary.Add throws
            // ArgumentException for a typeID already present, including a repeated row in one
            // response.
            if (clearExistingData)
                this.dataDictionary = new Dictionary<int, String>();

            // Only the first rowset child of the result is read.
            XmlNode rowSet = resultNode["rowset"];
            foreach (XmlNode node in rowSet.ChildNodes)
            {
                string typeName = EveApiBase.ReadXmlString(node, "typeName");
                int typeID = EveApiBase.ReadXmlInt32(node, "typeID");
                this.dataDictionary.Add(typeID, typeName);
            }
        }
        #endregion Protected Methods
    }
}
