using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.Product
{
    /// <summary>
    /// EVE blueprint information for a product
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class BlueprintType
    {
        /// <summary>
        /// Gets or sets the activities.
        /// </summary>
        /// <value>The activities.</value>
        public List<ActivityUsage> Activities { get; set; }

        /// <summary>
        /// Gets or sets the material modifier.
        /// </summary>
        /// <value>The material modifier.</value>
        public double MaterialModifier { get; set; }

        /// <summary>
        /// Gets or sets the max production limit.
        /// </summary>
        /// <value>The limit of the max production.</value>
        public int MaxProductionLimit { get; set; }

        /// <summary>
        /// Gets or sets the product.
        /// </summary>
        /// <value>The product.</value>
        public ProductType Product { get; set; }

        /// <summary>
        /// Gets or sets the production time.
        /// </summary>
        /// <value>The production time.</value>
        public TimeSpan ProductionTime { get; set; }

        /// <summary>
        /// Gets or sets the productivity modifier.
        /// </summary>
        /// <value>The productivity modifier.</value>
        public double ProductivityModifier { get; set; }

        /// <summary>
        /// Gets or sets the time copy.
        /// </summary>
        /// <value>The time copy.</value>
        public TimeSpan ResearchCopyTime { get; set; }

        /// <summary>
        /// Gets or sets the time material.
        /// </summary>
        /// <value>The time material.</value>
        public TimeSpan ResearchMaterialTime { get; set; }

        /// <summary>
        /// Gets or sets the time productivity.
        /// </summary>
        /// <value>The time productivity.</value>
        public TimeSpan ResearchProductivityTime { get; set; }

        /// <summary>
        /// Gets or sets the time tech.
        /// </summary>
        /// <value>The time tech.</value>
        public TimeSpan ResearchTechTime { get; set; }

        /// <summary>
        /// Gets or sets the tech level.
        /// </summary>
        /// <value>The tech level.</value>
        public int TechLevel { get; set; }

        /// <summary>
        /// Gets or sets the waste factor.
        /// </summary>
        /// <value>The waste factor.</value>
        public double WasteFactor { get; set; }

        /// <summary>
        /// Gets or sets the duplicating time.
        /// </summary>
        /// <value>The duplicating time.</value>
        public TimeSpan DuplicatingTime { get; set; }

        /// <summary>
        /// Gets or sets the reverse engineering time.
        /// </summary>
        /// <value>The reverse engineering time.</value>
        public TimeSpan ReverseEngineeringTime { get; set; }

        /// <summary>
        /// Gets or sets the invention time.
        /// </summary>
        /// <value>The invention time.</value>
        public TimeSpan InventionTime { get; set; }
    }
}
