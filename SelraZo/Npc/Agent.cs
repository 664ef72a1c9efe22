using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using SelraZo.Map;
using SelraZo.Product;
using SelraZo.SpaceStation;

namespace SelraZo.Npc
{
    /// <summary>
    /// Information about an npc agent.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Agent
    {
        /// <summary>
        /// Not initialized here, so ResearchFields is null until it is assigned.
        /// </summary>
        private IList<ProductType> researchFields;
        /// <summary>
        /// NPC corporation the agent belongs to
        /// </summary>
        public NpcCorporation Corporation { get; set; }

        /// <summary>
        /// Type of NPC division the agent belongs too
        /// </summary>
        public Division Division { get; set; }

        /// <summary>
        /// Standing level required to talk to agent (1-5)
        /// </summary>
        public Int32 Level { get; set; }

        /// <summary>
        /// Name of agent
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Skill level required to usefully interact w/agent (0-33)
        /// </summary>
        public Int32 Quality { get; set; }

        /// <summary>
        /// Location of agent
        /// </summary>
        public SolarSystem SolarSystem { get; set; }

        /// <summary>
        /// Location of agent
        /// </summary>
        public Station Station { get; set; }

        /// <summary>
        /// Type of agent
        /// </summary>
        public AgentType Type { get; set; }
        /// <summary>
        /// Convenience string converter
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Agents with the same name, division, level and quality give the same text.
            return (Name + " (" + Division + " L" + Level + " Q" + Quality + ")");
        }

        /// <summary>
        /// Known research subjects
        /// </summary>
        [Editor(@"SelraZo.Design.ProductTypeCollectionEditor, SelraZo.Design", typeof(UITypeEditor)), TypeConverter(typeof(CollectionConverter))]
        public IList<ProductType> ResearchFields
        {
            get { return this.researchFields; }
            set { this.researchFields = value; }
        }
    }
}
