/*
 * Looks up owners by name. The names are joined with commas, sent escaped as the names field, and
 * used unescaped in the cache file name. ProcessXmlData stores one Owner per row, keyed by
 * ownerName. ResolveCoreReferences then sets each OwnerGroup from the DataCore by group ID.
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
    public class OwnerIDApi : EveApiBase
    {
		public List<string> OwnerNames { get; set; }

		private Dictionary<string, Owner> dataDictionary = new Dictionary<string, Owner>();

		public OwnerIDApi()
		{
			OwnerNames = new List<string>();
		}

        public OwnerIDApi(List<string> _ownerNames)
		{
			OwnerNames = _ownerNames;
		}

        /// <summary>
        /// Matching uses the dictionary's default comparer, so it is exact and case-sensitive. An
        /// unknown name returns null.
        /// </summary>
        public Owner FindEntry(string name)
	    {
	        if (dataDictionary.ContainsKey(name))
	        {
	            return dataDictionary[name];
	        }
	        return null;
	    }

		private string GetOwnerList()
		{
			StringBuilder lookUpList = new StringBuilder();

			for (int i = 0; i < OwnerNames.Count; i++)
			{
				string name = OwnerNames[i];
				lookUpList.Append(name);
				if (i < OwnerNames.Count - 1)
				{
					lookUpList.Append(',');
				}
			}

			return lookUpList.ToString();
		}
		
		/// <summary>
		/// Add is used here, so a name that is already present throws ArgumentException. That name
		/// can come from a repeated row or from an earlier load kept when clearExistingData is
		/// false. A null ownerName throws as well.
		/// </summary>
		protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
		{
			if (clearExistingData)
			{
				dataDictionary = new Dictionary<string, Owner>();
			}

		    XmlNode rowsetNode = resultNode["rowset"];

		    foreach (XmlNode ownerIDNode in rowsetNode.ChildNodes)
		    {
		        // The name is read once for the key and again for the Owner, so both hold the same
		        // text.
		        var ownerName = ReadXmlString(ownerIDNode, "ownerName");
		        Owner owner = new Owner
				{
					OwnerName = ReadXmlString(ownerIDNode, "ownerName"),
					OwnerGroupID = ReadXmlInt32(ownerIDNode, "ownerGroupID"),
					OwnerID = ReadXmlInt64(ownerIDNode, "ownerID"),
				};

		        dataDictionary.Add(ownerName, owner);
		    }
		}

		public override void ResolveCoreReferences(DataCore dataCore)
		{
			foreach (Owner owner in DataDictionary.Values)
			{
				owner.OwnerGroup = dataCore.FindGroup(owner.OwnerGroupID);
			}
		}

		public Dictionary<string, Owner> DataDictionary
		{
			get { return dataDictionary; }
		}

		protected override string DefaultPersistFileName
		{
			// For names A and B this gives "OwnerIDApi.A,B" plus the cache extension. Any
			// characters in the names go into the file name exactly as they are.
			get { return GetType().Name + "." + GetOwnerList() + Configuration.CacheFileExtension; }
		}

		protected override string RelativePath
		{
			get { return "/eve/ownerID.xml.aspx"; }
		}

		protected override string UploadData
		{
			get { return base.UploadData + "&names=" + Uri.EscapeDataString(GetOwnerList()); }
		}
    }
}
