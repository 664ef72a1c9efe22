using System.Collections.Generic;
using System.Xml;

namespace SelraZo.Live
{
	/// <summary>
	/// Represents the API for alliance data.
	/// </summary>
    public class AllianceDataApi : SelraZo.Live.Utility.StatisticsApi
	{
		/// <summary>
		/// Both containers hold the same objects: the list keeps the order they arrived in, and the
		/// dictionary is for lookup by ID.
		/// </summary>
		private List<Alliance> data = new List<Alliance>();
		/// <summary>
		/// Keyed by AllianceID. That key must be unique, because Add below throws on duplicates.
		/// </summary>
		private Dictionary<long, Alliance> dataDictionary = new Dictionary<long, Alliance>();

		/// <summary>
		/// Gets teh alliance with the specified ID.
		/// </summary>
		/// <param name="id">The ID of the requested alliance.</param>
		/// <returns>The alliance if found, otherwise <see langword="null"/>.</returns>
		public Alliance FindEntry(long id)
		{
			// Returns null for an unknown ID instead of throwing.
			if (dataDictionary.ContainsKey(id))
				return dataDictionary[id];
			return null;
		}

		/// <summary>
		/// Processes the XML data.
		/// </summary>
		/// <param name="resultNode">The result node to process.</param>
		/// <param name="clearExistingData">if set to <see langword="true"/> the existing data is cleared.</param>
        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
		{
			// Clear data lists
			if (clearExistingData)
			{
                // New instances are created rather than cleared, so lists previously returned to
                // callers keep their old contents.
                data = new List<Alliance>();
                dataDictionary = new Dictionary<long, Alliance>();
			}
			// Only the first "rowset" child is read; if it is missing, the loop below throws a
			// null reference.
			XmlNode node = resultNode["rowset"];

			foreach (XmlNode x in node.ChildNodes)
			{
				Alliance dataEntry = new Alliance();
                
				// Attributes are read through the shared helpers, whose handling of missing
				// attributes decides the defaults.
				dataEntry.Name = EveApiBase.ReadXmlString(x, "name");
				dataEntry.AllianceID = EveApiBase.ReadXmlInt64(x, "allianceID");
				dataEntry.ExecutorCorpID = EveApiBase.ReadXmlInt64(x, "executorCorpID");
				dataEntry.MemberCount = EveApiBase.ReadXmlInt64(x, "memberCount");
				dataEntry.ShortName = EveApiBase.ReadXmlString(x, "shortName");
				dataEntry.StartDate = EveApiBase.ReadXmlDateTime(x, "startDate");
                
				// The list is already empty on a new Alliance, so this clear has no effect.
				dataEntry.MemberCorporations.Clear();
                
				// Each alliance element must contain its own nested rowset, or this foreach fails
				// on null.
				foreach (XmlNode x2 in x["rowset"])
				{
                    Alliance.MemberCorporation memberCorp = new Alliance.MemberCorporation();
                    memberCorp.CorporationID = EveApiBase.ReadXmlInt64(x2, "corporationID");
                    // The member's join date comes from that row's "startDate" attribute.
                    memberCorp.MemberSince = EveApiBase.ReadXmlDateTime(x2, "startDate");
                    dataEntry.MemberCorporations.Add(memberCorp);
				}
				
				data.Add(dataEntry);
				// When existing data is not cleared, an alliance ID seen in an earlier load makes
				// Add throw.
				dataDictionary.Add(dataEntry.AllianceID, dataEntry);
			}
		}

		/// <summary>
		/// Gets the alliance data.
		/// </summary>
		/// <value>The list of available alliances.</value>
		public List<Alliance> Data
		{
			// Returns the live list, so later loads that clear data swap in new instances and do
			// not change this one.
			get { return data; }
		}

		/// <summary>
		/// Gets the alliance data in dictionary.
		/// </summary>
		/// <value>The alliance dictionary.</value>
		public Dictionary<long, Alliance> DataDictionary
		{
			get { return dataDictionary; }
		}

		/// <summary>
		/// Gets the relative URI path of the API.
		/// </summary>
		/// <value>The relative URI path.</value>
		protected override string RelativePath
		{
			// Path of the alliance list endpoint, relative to the API base address.
			get { return "/eve/AllianceList.xml.aspx"; }
		}
	}
}
