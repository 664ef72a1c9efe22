using System.Xml;

namespace SelraZo.Live.Character
{
  /// <summary>
  /// Fetches corporation item locations for the IDs in getListIDs.
  /// </summary>
  public class CorporationLocationsApi : Utility.LocationsApi
  {
    /// <summary>
    /// Left empty on purpose: this endpoint adds nothing beyond the base fields.
    /// </summary>
    protected override void ProcessAdditionalNodes(SelraZo.Live.ContractItem entry, XmlNode node)
    {
    }

    protected override string RelativePath
    {
      get { return "/corp/Locations.xml.aspx"; }
    }

    protected override string DefaultPersistFileName
    {
      get
      {
        // The ID list goes into the file name and is cut to 200 characters to keep the path short;
        // the hash of the whole list keeps two lists that share their first 200 characters apart.
        if(getListIDs().Length > 200)
        {
          return GetType().Name + "."
            + AuthenticationData.KeyID + "."
            + getListIDs().Substring(0, 200) + "." + getListIDs().GetHashCode() + Configuration.CacheFileExtension;
        }
        else
        {
          return GetType().Name + "."
            + AuthenticationData.KeyID + "."
            + getListIDs() + Configuration.CacheFileExtension;
        }
      }
    }

    protected override string UploadData
    {
      get
      {
        // The whole ID list is sent, even when the cache name is shortened.
        return base.UploadData
          + "&ids=" + getListIDs();
      }
    }
  }
}
