/*
 * Looks up affiliations for a list of character IDs. The IDs are joined into one comma-separated
 * string, which is sent as the ids field and also becomes part of the cache file name.
 * ProcessXmlData turns each row of the result's rowset into a CharacterAffiliation keyed by
 * character ID. ResolveCoreReferences then sets each entry's Faction from the DataCore, so it only
 * finds entries once data has been processed.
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
	public class CharacterAffiliationApi : EveApiBase
	{
		private List<long> CharacterIDs { get; set; }
		private Dictionary<long, CharacterAffiliation> dataDictionary = new Dictionary<long, CharacterAffiliation>();

		public CharacterAffiliationApi()
		{
			CharacterIDs = new List<long>();
		}

		/// <summary>
		/// The caller's list is stored, not copied, so later changes to it change both the query
		/// and the cache file name.
		/// </summary>
		public CharacterAffiliationApi(List<long> _characterIDsToLookup)
		{
			CharacterIDs = _characterIDsToLookup;
		}

		/// <summary>
		/// Returns null for an ID that has not been loaded; it does not throw.
		/// </summary>
		public CharacterAffiliation FindEntry(long id)
		{
			if (dataDictionary.ContainsKey(id))
			{
				return dataDictionary[id];
			}
			return null;
		}

		/// <summary>
		/// A comma goes after every ID except the last, so [5, 7, 9] gives "5,7,9" and an empty
		/// list gives an empty string.
		/// </summary>
		private string GetCharacterIDsList()
		{
			StringBuilder lookUpList = new StringBuilder();

			for (int i = 0; i < CharacterIDs.Count; i++)
			{
				long id = CharacterIDs[i];
				lookUpList.Append(id);
				if (i < CharacterIDs.Count - 1)
				{
					lookUpList.Append(',');
				}
			}

			return lookUpList.ToString();
		}
		
		protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
		{
			// Without clearing, rows are added to the existing dictionary, and a character ID
			// already present is replaced by the newer row.
			if (clearExistingData)
			{
				// A new dictionary replaces the old one instead of clearing it, so a dictionary
				// obtained earlier from DataDictionary keeps its old rows.
				dataDictionary = new Dictionary<long, CharacterAffiliation>();
			}

			XmlNode rowsetNode = resultNode["rowset"];

			foreach (XmlNode ownerIDNode in rowsetNode.ChildNodes)
			{
				long id = ReadXmlInt64(ownerIDNode, "characterID");
				CharacterAffiliation characterAffiliation = new CharacterAffiliation
				{
					CharacterName = ReadXmlString(ownerIDNode, "characterName"),
					CorporationID = ReadXmlInt64(ownerIDNode, "corporationID"),
					CorporationName = ReadXmlString(ownerIDNode, "corporationName"),
					AllianceID = ReadXmlInt64(ownerIDNode, "allianceID"),
					AllianceName = ReadXmlString(ownerIDNode, "allianceName"),
					FactionID = ReadXmlInt32(ownerIDNode, "factionID"),
					FactionName = ReadXmlString(ownerIDNode, "factionName"),
				};

				// A repeated character ID keeps the last row.
				dataDictionary[id] = characterAffiliation;
			}
		}

		public override void ResolveCoreReferences(DataCore dataCore)
		{
			foreach (CharacterAffiliation owner in DataDictionary.Values)
			{
				owner.Faction = dataCore.FindFaction(owner.FactionID);
			}
		}

		public Dictionary<long, CharacterAffiliation> DataDictionary
		{
			get { return dataDictionary; }
		}

		protected override string DefaultPersistFileName
		{
			// For IDs 5 and 7 this gives "CharacterAffiliationApi.5,7" followed by the cache
			// extension, with the commas left unescaped.
			get { return GetType().Name + "." + GetCharacterIDsList() + Configuration.CacheFileExtension; }
		}

		protected override string RelativePath
		{
			get { return "/eve/CharacterAffiliation.xml.aspx"; }
		}

		protected override string UploadData
		{
			// EscapeDataString turns each comma into %2C, so "5,7" is sent as "5%2C7".
			get { return base.UploadData + "&ids=" + Uri.EscapeDataString(GetCharacterIDsList()); }
		}
	}
}
