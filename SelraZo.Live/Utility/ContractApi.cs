/*
 * Reads contract rows into Contract objects, kept in Data and in DataDictionary keyed by contract
 * ID, and hands each row to the subclass's ProcessAdditionalNodes before storing it. ContractID
 * switches the class between the whole list and a single contract: when it is not 0, both the
 * request data and the cache file name carry the ID. ResolveCoreReferences then links the start
 * and end stations by their IDs.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// Reads the contracts, or the one contract of ContractID, into a list and an index keyed by
    /// contract ID.
    /// </summary>
    public abstract class ContractApi : AuthenticatedEveApi
    {
        private List<Contract> data = new List<Contract>();
        private Dictionary<long, Contract> dataDictionary = new Dictionary<long, Contract>();

        protected ContractApi() { }

        /// <summary>
        /// Sets the contract to ask for; passing 0 behaves like the parameterless constructor.
        /// </summary>
        protected ContractApi(long contractID)
        {
            ContractID = contractID;
        }

        /// <summary>
        /// The contract asked for; 0 asks for all contracts.
        /// </summary>
        public long ContractID { get; set; }

        public List<Contract> Data
        {
            get { return data; }
        }

        public Dictionary<long, Contract> DataDictionary
        {
            get { return dataDictionary; }
        }

        public Contract FindEntry(long contractID)
        {
            if (dataDictionary.ContainsKey(contractID))
            {
                return dataDictionary[contractID];
            }
            return null;
        }

        /// <summary>
        /// Reads what a subclass adds to each contract row.
        /// </summary>
        protected abstract void ProcessAdditionalNodes(Contract entry, XmlNode node);

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            // New collections are made rather than cleared, so references taken earlier from Data
            // keep the old contracts.
            if (clearExistingData)
            {
                data = new List<Contract>();
                dataDictionary = new Dictionary<long, Contract>();
            }

            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                Contract entry = new Contract
                {
                    ContractID = ReadXmlInt64(node, "contractID"),
                    IssuerID = ReadXmlInt64(node, "issuerID"),
                    IssuerCorpID = ReadXmlInt64(node, "issuerCorpID"),
                    AssigneeID = ReadXmlInt64(node, "assigneeID"),
                    AcceptorID = ReadXmlInt64(node, "acceptorID"),
                    StartStationID = ReadXmlInt64(node, "startStationID"),
                    EndStationID = ReadXmlInt64(node, "endStationID"),
                    Type = ReadXmlString(node, "type"),
                    Status = ReadXmlString(node, "status"),
                    Title = ReadXmlString(node, "title"),
                    ForCorp = ReadXmlBool(node, "forCorp"),
                    Availability = ReadXmlString(node, "availability"),
                    DateIssued = ReadXmlDateTime(node, "dateIssued"),
                    DateExpired = ReadXmlDateTime(node, "dateExpired"),
                    DateAccepted = ReadXmlDateTime(node, "dateAccepted"),
                    NumDays = ReadXmlInt32(node, "numDays"),
                    DateCompleted = ReadXmlDateTime(node, "dateCompleted"),
                    Price = ReadXmlDecimal(node, "price"),
                    Reward = ReadXmlDecimal(node, "reward"),
                    Collateral = ReadXmlDecimal(node, "collateral"),
                    Buyout = ReadXmlDecimal(node, "buyout"),
                    Volume = ReadXmlDouble(node, "volume")
                };
                // The subclass fills its extra fields before the entry is stored. If it throws,
                // the entry ends up in neither Data nor the index.
                ProcessAdditionalNodes(entry, node);
                data.Add(entry);
                // A repeated contract ID, for example from reading again without clearing, makes
                // Add throw after the entry has already gone into Data.
                dataDictionary.Add(entry.ContractID, entry);
            }
        }

        public override void ResolveCoreReferences(DataCore dataCore)
        {
            foreach (Contract entry in Data)
            {
                // Both stations are looked up on every call, including for entries resolved by an
                // earlier call.
                entry.StartStation = dataCore.FindStation(entry.StartStationID);
                entry.EndStation = dataCore.FindStation(entry.EndStationID);
            }
        }

        /// <summary>
        /// A single contract is cached apart from the whole list.
        /// </summary>
        protected override string DefaultPersistFileName
        {
            get
            {
                // This class's ContractID decides the result, not AuthenticationData.ContractID.
                if (ContractID == 0)
                    return base.DefaultPersistFileName;
                // For example, KeyID 123, CharacterID 456, ContractID 789 and the extension .xml
                // give the type name followed by .123.456.789.xml.
                return GetType().Name + "." + AuthenticationData.KeyID + "." + AuthenticationData.CharacterID + "." + ContractID + Configuration.CacheFileExtension;
            }
        }

        protected override string UploadData
        {
            get
            {
                if (ContractID == 0)
                    return base.UploadData;
                // For example, ContractID 789 adds &contractID=789 to the base data. Escaping
                // leaves the digits and a minus sign unchanged.
                return base.UploadData + "&contractID=" + Uri.EscapeDataString(ContractID.ToString());
            }
        }
    }
}
