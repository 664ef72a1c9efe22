using System.Collections.Generic;
using System.Xml;
using SelraZo.Live.Utility;

namespace SelraZo.Live.Corporation
{
	/// <summary>
	/// Corporate variant of the locations lookup; it reads no extra nodes.
	/// </summary>
	public class CorporationLocationsApi : LocationsApi
	{
		protected override void ProcessAdditionalNodes(ContractItem entry, XmlNode node)
		{

		}

        public CorporationLocationsApi() { }

	    public CorporationLocationsApi(List<long> _itemsIDs) : base(_itemsIDs) { }

        protected override string RelativePath
        {
            get { return "/corp/Locations.xml.aspx"; }
        }

        protected override string DefaultPersistFileName
	    {
            get
            {
                // The joined ID list is cut to 200 characters to keep the file name short; the hash
                // of the whole list keeps two long lists with the same first 200 characters apart.
                if (getListIDs().Length > 200)
                {
                    return GetType().Name + "." + AuthenticationData.KeyID + "." + getListIDs().Substring(0, 200) + "." + getListIDs().GetHashCode() + Configuration.CacheFileExtension;
                }
                return GetType().Name + "." + AuthenticationData.KeyID + "." + getListIDs() + Configuration.CacheFileExtension;
            }
	    }

		protected override string UploadData
		{
            // Unlike the other lookups, the ID list is appended here without URI escaping.
            get { return base.UploadData + "&ids=" + getListIDs(); }
		}
	}
}
