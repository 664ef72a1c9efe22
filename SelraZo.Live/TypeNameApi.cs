/*
 * Maps type IDs to type names. The IDs are joined with commas, sent escaped as the ids field, and
 * used in the cache file name. Each result row adds one typeID to typeName pair.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using SelraZo.Map;
using SelraZo.Product;
using SelraZo.SpaceStation;

namespace SelraZo.Live
{
    public class TypeNameApi : EveApiBase
    {
		public List<int> TypeIDs { get; set; }

		private Dictionary<int, string> dataDictionary = new Dictionary<int, string>();

		public TypeNameApi()
		{
			TypeIDs = new List<int>();
		}

        public TypeNameApi(List<int> _typeIDs)
		{
			TypeIDs = _typeIDs;
		}

        /// <summary>
        /// Returns an empty string for an unknown ID instead of null. Callers therefore cannot tell
        /// a missing ID from a name stored as empty.
        /// </summary>
        public string FindEntry(int id)
	    {
	        if (dataDictionary.ContainsKey(id))
	        {
	            return dataDictionary[id];
	        }
	        return string.Empty;
	    }

		private string GetTypeList()
		{
			StringBuilder lookUpList = new StringBuilder();

			for (int i = 0; i < TypeIDs.Count; i++)
			{
				// IDs [34, 35] give "34,35", which UploadData sends as "34%2C35".
				string typeID = TypeIDs[i].ToString();
				lookUpList.Append(typeID);
				if (i < TypeIDs.Count - 1)
				{
					lookUpList.Append(',');
				}
			}

			return lookUpList.ToString();
		}

		/// <summary>
		/// Add is used here, so a typeID that is already present throws ArgumentException. That ID
		/// can be repeated within one result or kept from an earlier load when clearExistingData is
		/// false.
		/// </summary>
		protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
		{
			if (clearExistingData)
			{
			    dataDictionary = new Dictionary<int, string>();
			}
			XmlNode rowsetNode = resultNode["rowset"];

			foreach (XmlNode typenameNode in rowsetNode.ChildNodes)
			{
				string typeName = ReadXmlString(typenameNode, "typeName");
				int typeID = ReadXmlInt32(typenameNode, "typeID");
				dataDictionary.Add(typeID, typeName);
			}
		}

		public Dictionary<int, string> DataDictionary
		{
			get { return dataDictionary; }
		}

		protected override string DefaultPersistFileName
		{
			get { return GetType().Name + "." + GetTypeList() + Configuration.CacheFileExtension; }
		}

		protected override string RelativePath
		{
			get { return "/eve/TypeName.xml.aspx"; }
		}

		protected override string UploadData
		{
			get { return base.UploadData + "&ids=" + Uri.EscapeDataString(GetTypeList()); }
		}
	}
}
