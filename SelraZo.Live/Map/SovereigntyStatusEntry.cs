/*
 * Records the sovereignty state of one structure in a solar system, with its owner, structure
 * type, and start and completion times. Solar system and structure type are each kept as a raw ID
 * and an optional resolved object, set independently. ToString prefers the system name and falls
 * back to the numeric ID. State uses a nested enum whose member order fixes its numeric values.
 */
using System;
using System.ComponentModel;
using SelraZo.Map;
using SelraZo.Product;

namespace SelraZo.Live.Map
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SovereigntyStatusEntry
    {
        /// <summary>
        /// Members take implicit values from 0 upward in listed order, so UnanchoredOrUnanchoring
        /// is 0 and Invulnerable is 9; reordering or inserting members changes what any integer
        /// cast to this type means. A new entry starts at 0.
        /// </summary>
        public enum SovereigntyStatusState
        {
            UnanchoredOrUnanchoring,
            AnchoredOrAnchoring,
            OnlineNoResourcesConsumed,
            OnlineConsumingReinforcedResources,
            OnlineConsumingOnlineResources,
            OnlineSpecializedOperation,
            OnlineVulnerable,
            OnlineShieldReinforced,
            /// <summary>
            /// ToString prints member names verbatim, so renaming a member changes the displayed
            /// text.
            /// </summary>
            OnlineArmoreReinforced,
            Invulnerable,
        }

        /// <summary>
        /// Start and completion times are stored as given, with no time-zone conversion and no
        /// ordering check between them.
        /// </summary>
        private DateTime completionTime;
        private long ownerID;
        private SelraZo.Map.SolarSystem solarSystem;
        private int solarSystemID;
        private DateTime startTime;
        private SovereigntyStatusState state;
        private long structureID;
        private ProductType structureType;
        private int structureTypeID;

        /// <summary>
        /// Example: SolarSystemID 42 with no SolarSystem gives "42: OnlineVulnerable"; once the
        /// object is set, its Name replaces the ID.
        /// </summary>
        public override string ToString()
        {
            string system = this.SolarSystemID.ToString();
            if (this.SolarSystem != null)
                system = this.SolarSystem.Name;

            return system + ": " + this.State.ToString();
        }

        #region Public Properties
        /// <summary>
        /// Completion time
        /// </summary>
        public DateTime CompletionTime
        {
            get { return this.completionTime; }
            set { this.completionTime = value; }
        }

        /// <summary>
        /// Owner id
        /// </summary>
        public long OwnerID
        {
            get { return this.ownerID; }
            set { this.ownerID = value; }
        }

        /// <summary>
        /// Solarsystem for this entry
        /// </summary>
        public SelraZo.Map.SolarSystem SolarSystem
        {
            get { return this.solarSystem; }
            set { this.solarSystem = value; }
        }

        /// <summary>
        /// Solarsystem id for this entry
        /// </summary>
        public int SolarSystemID
        {
            get { return this.solarSystemID; }
            set { this.solarSystemID = value; }
        }

        /// <summary>
        /// Start time
        /// </summary>
        public DateTime StartTime
        {
            get { return this.startTime; }
            set { this.startTime = value; }
        }

        /// <summary>
        /// State of this entry
        /// </summary>
        public SovereigntyStatusState State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        /// <summary>
        /// Structure id
        /// </summary>
        public long StructureID
        {
            get { return this.structureID; }
            set { this.structureID = value; }
        }

        /// <summary>
        /// Structure product type
        /// </summary>
        public ProductType StructureType
        {
            get { return this.structureType; }
            set { this.structureType = value; }
        }

        /// <summary>
        /// Structure product type id
        /// </summary>
        public int StructureTypeID
        {
            get { return this.structureTypeID; }
            set { this.structureTypeID = value; }
        }
        #endregion

    }
}
