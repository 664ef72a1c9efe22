/*
 * Parses an alliance list response into Alliance objects and keeps them twice: in order in Data,
 * and keyed by AllianceID in DataDictionary for FindEntry. ProcessXmlData reads each row of the
 * result's rowset, copies its attributes and nested member-corporation rows, and appends the
 * alliance to both collections. When clearExistingData is false, the new rows are added to
 * whatever is already stored.
 */
namespace SelraZo.Live.Generic
{
    using System.Collections.Generic;
    using System.Xml;
    using Utility;

    public class AllianceDataApi : StatisticsApi
    {
        private List<Alliance> data = new List<Alliance>();
        private Dictionary<long, Alliance> dataDictionary = new Dictionary<long, Alliance>();

        /// <summary>
        /// Returns null rather than throwing when the ID is unknown.
        /// </summary>
        public Alliance FindEntry(long id)
        {
            if (this.dataDictionary.ContainsKey(id))
            {
                return this.dataDictionary[id];
            }
            return null;
        }

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            // Creates new collections instead of calling Clear, so a list or dictionary obtained
            // earlier through Data or DataDictionary keeps its old contents.
            if (clearExistingData)
            {
                this.data = new List<Alliance>();
                this.dataDictionary = new Dictionary<long, Alliance>();
            }
            // Takes the first child element named rowset. If there is none, the variable is null
            // and the foreach below throws NullReferenceException.
            XmlNode rowSetNode = resultNode["rowset"];
            foreach (XmlNode rowNode in rowSetNode.ChildNodes)
            {
                Alliance alliance = new Alliance {
                    Name = EveApiBase.ReadXmlString(rowNode, "name"), AllianceID = EveApiBase.ReadXmlInt64(rowNode, "allianceID"), ExecutorCorpID = EveApiBase.ReadXmlInt64(rowNode, "executorCorpID"), MemberCount = EveApiBase.ReadXmlInt64(rowNode, "memberCount"), ShortName = EveApiBase.ReadXmlString(rowNode, "shortName"), StartDate = EveApiBase.ReadXmlDateTime(rowNode, "startDate")
                };
                // Empties the new alliance's member list so it holds only the rows read below.
                alliance.MemberCorporations.Clear();
                // Each alliance row has its own nested rowset listing the member corporations and
                // the date each joined.
                foreach (XmlNode memberNode in rowNode["rowset"])
                {
                    Alliance.MemberCorporation memberCorp = new Alliance.MemberCorporation {
                        CorporationID = EveApiBase.ReadXmlInt64(memberNode, "corporationID"), MemberSince = EveApiBase.ReadXmlDateTime(memberNode, "startDate")
                    };
                    alliance.MemberCorporations.Add(memberCorp);
                }
                this.data.Add(alliance);
                // Dictionary.Add throws ArgumentException on a repeated AllianceID, so IDs must be
                // unique across everything kept between calls.
                this.dataDictionary.Add(alliance.AllianceID, alliance);
            }
        }

        public List<Alliance> Data
        {
            get
            {
                return this.data;
            }
        }

        public Dictionary<long, Alliance> DataDictionary
        {
            get
            {
                return this.dataDictionary;
            }
        }

        protected override string RelativePath
        {
            get
            {
                return "/eve/AllianceList.xml.aspx";
            }
        }
    }
}
