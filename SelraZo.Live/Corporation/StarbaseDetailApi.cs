/*
 * Fetches the detail record for one starbase, chosen by the StarbaseID in the authentication data,
 * and turns the XML into a Starbase object. ProcessXmlData fills state, general settings, combat
 * settings and fuel rows. ResolveLiveReferences then links the matching starbase list entry, and
 * ResolveCoreReferences uses that entry to find the control tower and build RequiredFuel, so live
 * references must be resolved first for that list to be filled. The starbase ID goes into both the
 * request body and the cache file name, so each starbase keeps its own cache.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SelraZo.Live.Utility;
using SelraZo.Product;

namespace SelraZo.Live.Corporation
{
    public class StarbaseDetailApi : AuthenticatedEveApi
    {
        private Starbase data;

        /// <summary>
        /// Without clearing, the values below overwrite the held Starbase and fuel rows are
        /// appended to its existing list.
        /// </summary>
        protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
        {
            if (clearExistingData)
                this.data = new Starbase();

            // Server status node
            this.data.State = (CorporationStarbaseOnlineStatus)EveApiBase.ReadXmlInt32(resultNode, "state");
            // Timestamps are stored as read; no local-time conversion happens here.
            this.data.StateTimestamp = EveApiBase.ReadXmlDateTime(resultNode, "stateTimestamp");
            this.data.OnlineTimestamp = EveApiBase.ReadXmlDateTime(resultNode, "onlineTimestamp");

            // General settings node
            XmlNode generalSettingsNode = resultNode["generalSettings"];
            // The flag integers are cast straight to the enums, so a value with no named member
            // passes through unchanged.
            this.data.Usage = (CorporationUsageStatus)EveApiBase.ReadXmlInt32(generalSettingsNode, "usageFlags");
            this.data.Deployment = (CorporationDeploymentStatus)EveApiBase.ReadXmlInt32(generalSettingsNode, "deployFlags");
            this.data.AllowCorporationMembers = EveApiBase.ReadXmlBool(generalSettingsNode, "allowCorporationMembers");
            this.data.AllowAllianceMembers = EveApiBase.ReadXmlBool(generalSettingsNode, "allowAllianceMembers");

            //Combat settings node
            XmlNode combatSettingsNode = resultNode["combatSettings"];
            // Each combat value comes from its own child of combatSettings; onStatusDrop supplies
            // both the enabled flag and its standing threshold.
            this.data.Combat.UseStandingsFrom = EveApiBase.ReadXmlInt64(combatSettingsNode["useStandingsFrom"], "ownerID");
            this.data.Combat.OnStandingDropFrom = EveApiBase.ReadXmlDouble(combatSettingsNode["onStandingDrop"], "standing");
            this.data.Combat.OnStatusDrop = EveApiBase.ReadXmlBool(combatSettingsNode["onStatusDrop"], "enabled");
            this.data.Combat.OnStatusDropFrom = EveApiBase.ReadXmlDouble(combatSettingsNode["onStatusDrop"], "standing");
            this.data.Combat.OnAggression = EveApiBase.ReadXmlBool(combatSettingsNode["onAggression"], "enabled");
            this.data.Combat.OnCorporationWar = EveApiBase.ReadXmlBool(combatSettingsNode["onCorporationWar"], "enabled");

            // Fuel rowset node
            XmlNode fuelRowsetNode = resultNode["rowset"];
            // The indexer returns the first rowset child, read as the fuel list; each row becomes
            // one StarbaseFuel whose Type stays unset until ResolveCoreReferences.
            foreach (XmlNode node in fuelRowsetNode.ChildNodes)
            {
                StarbaseFuel fuel = new StarbaseFuel();
                fuel.TypeID = EveApiBase.ReadXmlInt32(node, "typeID");
                fuel.Quantity = EveApiBase.ReadXmlInt64(node, "quantity");
                this.data.Fuel.Add(fuel);
            }
        }

        public override void ResolveCoreReferences(SelraZo.DataCore dataCore)
        {
            if (this.Data != null)
            {
                foreach (StarbaseFuel fuel in this.Data.Fuel)
                    fuel.Type = dataCore.FindProductType(fuel.TypeID);

                // RequiredFuel is rebuilt only when AdditionalData is present, which
                // ResolveLiveReferences sets; otherwise any earlier list is left as it was.
                if (this.Data.AdditionalData != null)
                {
                    this.Data.RequiredFuel = new List<ControlTowerResource>();
                    ControlTower tower = dataCore.FindControlTower(this.Data.AdditionalData.TypeID);
                    foreach (ControlTowerResource resource in tower.ResourcesNeeded)
                    {
                        // Faction fuels only count where the location's faction matches and its
                        // security is at or above the resource minimum. With no known location,
                        // all resources are kept.
                        if ((this.Data.AdditionalData.Location != null) && (resource.Faction != null))
                        {
                            // Example: a resource of faction A with minimum security 0.4 is
                            // skipped in a faction B system or in a faction A system at 0.3, and
                            // kept in a faction A system at 0.5.
                            if (this.Data.AdditionalData.Location.Faction == null || this.Data.AdditionalData.Location.Faction != resource.Faction)
                                continue;

                            if (this.Data.AdditionalData.Location.Security < resource.MinSecurityLevel)
                                continue;
                        }
                        this.Data.RequiredFuel.Add(resource);
                    }
                }
            }
        }

        public override void ResolveLiveReferences(EveApiBase[] resolveApis)
        {
            if (this.Data != null)
            {
                // Base resolution runs first; then only the first array element is used, and it
                // must be a StarbaseListApi or an ArgumentException is thrown.
                base.ResolveLiveReferences(resolveApis);

                StarbaseListApi list = resolveApis[0] as StarbaseListApi;
                if (list == null)
                    throw new ArgumentException("First parameter needs to be a StarbaseListApi.");

                // The list entry for this starbase's ID becomes AdditionalData, which
                // ResolveCoreReferences needs to build RequiredFuel.
                this.Data.AdditionalData = list.FindEntry(this.AuthenticationData.StarbaseID);
            }
        }

        #region Public Properties
        /// <summary>
        /// Starbase Data
        /// </summary>
        public Starbase Data
        {
            // Read-only; stays null until ProcessXmlData runs with clearing.
            get { return this.data; }
        }
        #endregion Public Properties

        #region Protected Methods
        /// <summary>
        /// Returns the default file name used to persist data on the disk
        /// </summary>
        protected override string DefaultPersistFileName
        {
            get
            {
                // Example: key 5, character 9 and starbase 100 give "StarbaseDetailApi.5.9.100"
                // plus the cache extension.
                return this.GetType().Name + "." + this.AuthenticationData.KeyID + "." + this.AuthenticationData.CharacterID + "." + this.AuthenticationData.StarbaseID + this.Configuration.CacheFileExtension;
            }
        }

        /// <summary>
        /// Relative path
        /// </summary>
        protected override string RelativePath
        {
            get
            {
                return "/corp/StarbaseDetail.xml.aspx";
            }
        }

        /// <summary>
        /// Upload data
        /// </summary>
        protected override string UploadData
        {
            get
            {
                // The starbase ID is escaped and appended after the base class fields as itemID.
                return base.UploadData + "&itemID=" + Uri.EscapeDataString(this.AuthenticationData.StarbaseID.ToString());
            }
        }
        #endregion Protected Methods
    }
}
