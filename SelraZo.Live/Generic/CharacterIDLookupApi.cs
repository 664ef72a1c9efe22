/*
 * Looks up character IDs by name. The names in CharacterNamesToLookup are joined with commas,
 * escaped into the request's names parameter, and also placed in the cache file name.
 * ProcessXmlData then fills a name-to-ID dictionary from the reply's rowset, and FindEntry reads
 * that dictionary.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text;

namespace SelraZo.Live.Generic
{
  public class CharacterIDLookupApi : EveApiBase
  {
    private List<string> characterNamesToLookup = new List<string>();
    public List<string> CharacterNamesToLookup
    {
      get { return characterNamesToLookup; }
      set { characterNamesToLookup = value; }
    }

    private Dictionary<string, long> dataDictionary = new Dictionary<string, long>();
    public Dictionary<string, long> DataDictionary
    {
      get { return dataDictionary; }
    }

    /// <summary>
    /// Returns -1 when the name was not in the reply. Matching is exact and case-sensitive, because
    /// the dictionary uses the default string comparer.
    /// </summary>
    public long FindEntry(string id)
    {
      if (dataDictionary.ContainsKey(id))
      {
        return dataDictionary[id];
      }
      else
      {
        return -1;
      }
    }

    /// <summary>
    /// Joins the names with commas and no spaces; for example, ["A", "B"] gives "A,B", and an empty
    /// list gives an empty string.
    /// </summary>
    private string GetUserList()
    {
      StringBuilder sb = new StringBuilder();

      for (int i = 0; i < characterNamesToLookup.Count; i++)
      {
        sb.Append(characterNamesToLookup[i]);
        if (i < characterNamesToLookup.Count - 1)
        {
          sb.Append(',');
        }
      }

      return sb.ToString();
    }

    protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
    {
      if (clearExistingData)
      {
        dataDictionary = new Dictionary<string, long>();
      }

      XmlNode rowset = resultNode["rowset"];

      foreach (XmlNode row in rowset.ChildNodes)
      {
        string name = ReadXmlString(row, "name");
        long charID = ReadXmlInt64(row, "characterID");

        // Add throws on a name that is already present, for example when data is merged without
        // clearing or a name comes back twice.
        dataDictionary.Add(name, charID);
      }
    }

    protected override string RelativePath
    {
      get { return "/eve/CharacterID.xml.aspx"; }
    }

    protected override string DefaultPersistFileName
    {
      get
      {
        return GetType().Name + "."
          + GetUserList()
          + Configuration.CacheFileExtension;
      }
    }

    protected override string UploadData
    {
      get
      {
        return base.UploadData
          + "&names=" + Uri.EscapeDataString(GetUserList());
      }
    }
  }
}
