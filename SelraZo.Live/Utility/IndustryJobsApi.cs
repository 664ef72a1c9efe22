using System.Collections.Generic;
using System.Xml;
using SelraZo.Product;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// Reads the industry jobs into a list and an index keyed by job ID.
    /// </summary>
    public abstract class IndustryJobsApi : AuthenticatedEveApi
    {
        /// <summary>
        /// Data and DataDictionary hold the same entries, because ProcessXmlData adds each row to
        /// the list first and then to the dictionary.
        /// </summary>
        private List<IndustryJob> data = new List<IndustryJob>();
        private Dictionary<long, IndustryJob> dataDictionary = new Dictionary<long, IndustryJob>();

        /// <summary>
        /// A clearing load replaces the list. A list fetched from here earlier keeps the old rows
        /// and receives no new ones.
        /// </summary>
        public List<IndustryJob> Data
        {
            get { return data; }
        }

        public Dictionary<long, IndustryJob> DataDictionary
        {
            get { return dataDictionary; }
        }

        /// <summary>
        /// Returns null for an unknown ID rather than throwing.
        /// </summary>
        public IndustryJob FindEntry(long jobID)
        {
            if (dataDictionary.ContainsKey(jobID))
            {
                return dataDictionary[jobID];
            }
            return null;
        }

        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            // When clearExistingData is false, rows are appended to what is already held. A job ID
            // that is already present then reaches the dictionary Add below a second time.
            if (clearExistingData)
            {
                // New instances are created rather than calling Clear, so collections handed out
                // earlier keep their rows.
                data = new List<IndustryJob>();
                dataDictionary = new Dictionary<long, IndustryJob>();
            }

            // The indexer returns the first child element named "rowset", or null when there is
            // none. Reading ChildNodes on null throws NullReferenceException.
            XmlNode rowsetNode = resultNode["rowset"];
            foreach (XmlNode node in rowsetNode.ChildNodes)
            {
                // Activity and CompletedStatus are cast from raw integers without a range check,
                // so a number with no named member still converts.
                IndustryJob entry = new IndustryJob
                {
                    JobID = ReadXmlInt64(node, "jobID"),
                    InstallerID = ReadXmlInt64(node, "installerID"),
                    Activity = (Activity)ReadXmlInt32(node, "activityID"),
                    CharacterMaterialMultiplier = ReadXmlDouble(node, "charMaterialMultiplier"),
                    CharacterTimeMultiplier = ReadXmlDouble(node, "charTimeMultiplier"),
                    IsCompleted = ReadXmlBool(node, "completed"),
                    IsCompletedSuccessfully = ReadXmlBool(node, "completedSuccessfully"),
                    CompletedStatus = (IndustryJob.CompletedStatusType)ReadXmlInt32(node, "completedStatus"),
                    InstallTime = ReadXmlDateTime(node, "installTime"),
                    ProductionBegin = ReadXmlDateTime(node, "beginProductionTime"),
                    ProductionEnd = ReadXmlDateTime(node, "endProductionTime"),
                    ProductionPause = ReadXmlDateTime(node, "pauseProductionTime")
                };

                IndustryJob.InstalledItemData item = entry.InstalledItem;
                item.ItemID = ReadXmlInt64(node, "installedItemID");
                item.TypeID = ReadXmlInt32(node, "installedItemTypeID");
                item.LocationID = ReadXmlInt64(node, "installedItemLocationID");
                item.Quantity = ReadXmlInt64(node, "installedItemQuantity");
                item.ProductivityLevel = ReadXmlInt32(node, "installedItemProductivityLevel");
                item.MaterialLevel = ReadXmlInt32(node, "installedItemMaterialLevel");
                item.LicensedProductionRunsRemaining = ReadXmlInt32(node, "installedItemLicensedProductionRunsRemaining");
                item.IsItemCopyInstalled = ReadXmlBool(node, "installedItemCopy");
                item.Flag = ReadXmlInt32(node, "installedItemFlag");

                IndustryJob.InstalledContainerData container = entry.InstallLocation;
                container.AssemblyLineID = ReadXmlInt32(node, "assemblyLineID");
                container.ContainerID = ReadXmlInt64(node, "containerID");
                container.ContainerTypeID = ReadXmlInt32(node, "containerTypeID");
                container.ContainerLocationID = ReadXmlInt64(node, "containerLocationID");
                container.InstalledInSolarSystemID = ReadXmlInt32(node, "installedInSolarSystemID");
                container.MaterialMultiplier = ReadXmlDouble(node, "materialMultiplier");
                container.TimeMultiplier = ReadXmlDouble(node, "timeMultiplier");

                IndustryJob.OutputData output = entry.Output;
                output.ItemTypeID = ReadXmlInt32(node, "outputTypeID");
                output.LocationID = ReadXmlInt64(node, "outputLocationID");
                output.Flag = ReadXmlInt32(node, "outputFlag");
                output.Runs = ReadXmlInt32(node, "runs");
                output.LicensedProductionRuns = ReadXmlInt32(node, "licensedProductionRuns");

                data.Add(entry);
                // Dictionary.Add throws ArgumentException for a job ID already present. By then
                // the entry is already in the list, so the list has one more entry than the index.
                dataDictionary.Add(entry.JobID, entry);
            }
        }

        /// <summary>
        /// Every Find returns null for an ID its table lacks, so an unknown ID leaves that
        /// reference null instead of throwing. Calling this again overwrites the earlier results.
        /// </summary>
        public override void ResolveCoreReferences(DataCore dataCore)
        {
            foreach (IndustryJob entry in Data)
            {
                entry.InstalledItem.ItemType = dataCore.FindProductType(entry.InstalledItem.TypeID);
                entry.InstalledItem.Location = dataCore.FindStation(entry.InstalledItem.LocationID);
                entry.InstallLocation.AssemblyLine = dataCore.FindAssemblyLineGroup(entry.InstallLocation.AssemblyLineID);
                // The container is looked up in the stations table by ContainerID. An ID missing
                // from that table leaves Container null.
                entry.InstallLocation.Container = dataCore.FindStation(entry.InstallLocation.ContainerID);
                entry.InstallLocation.ContainerType = dataCore.FindProductType(entry.InstallLocation.ContainerTypeID);
                // The cast narrows the Int64 ID to the Int32 key of the solar system table.
                // Outside a checked context, a value beyond Int32 range wraps instead of throwing.
                entry.InstallLocation.ContainerLocation = dataCore.FindSolarSystem((int)entry.InstallLocation.ContainerLocationID);
                entry.InstallLocation.InstalledInSolarSystem = dataCore.FindSolarSystem(entry.InstallLocation.InstalledInSolarSystemID);
                entry.Output.ItemType = dataCore.FindProductType(entry.Output.ItemTypeID);
                entry.Output.Location = dataCore.FindStation(entry.Output.LocationID);
            }
        }
    }
}
