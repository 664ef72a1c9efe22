using System;
using System.Collections.Generic;
using SelraZo.DataDecoder.InternalObjects;

namespace SelraZo.DataDecoder.EveObjects
{
    /// <summary>
    /// Provides the blueprint types data.
    /// </summary>
    public class BlueprintTypes : DataTableObject<BlueprintTypesRow>
    {
        internal BlueprintTypes(object dataObject) : base(dataObject) { }

        /// <summary>
        /// Columns 0 to 13 are mapped by position, so their order must match the table layout.
        /// </summary>
        protected override BlueprintTypesRow ResolveElement(List<object> element)
        {
            return new BlueprintTypesRow
            {
                BlueprintTypeID = Convert.ToInt32(element[0]),
                ParentBlueprintTypeID = Convert.ToInt32(element[1]),
                ProductTypeID = Convert.ToInt32(element[2]),
                ProductionTime = new TimeSpan(Convert.ToInt64(element[3]) * TimeSpan.TicksPerSecond),
                TechLevel = Convert.ToInt32(element[4]),
                ResearchProductivityTime = new TimeSpan(Convert.ToInt64(element[5]) * TimeSpan.TicksPerSecond),
                ResearchMaterialTime = new TimeSpan(Convert.ToInt64(element[6]) * TimeSpan.TicksPerSecond),
                ResearchCopyTime = new TimeSpan(Convert.ToInt64(element[7]) * TimeSpan.TicksPerSecond),
                ResearchTechTime = new TimeSpan(Convert.ToInt64(element[8]) * TimeSpan.TicksPerSecond),
                ProductivityModifier = Convert.ToDouble(element[9]),
                MaterialModifier = Convert.ToDouble(element[10]),
                WasteFactor = Convert.ToDouble(element[11]),
                ChanceOfReverseEngineering = Convert.ToDouble(element[12]),
                MaxProductionLimit = Convert.ToInt32(element[13]),
            };
        }
    }
    /// <summary>
    /// Provides all data for a BlueprintTypes
    /// </summary>
    public struct BlueprintTypesRow
    {
        int blueprintTypeID;
        int parentBlueprintTypeID;
        int productTypeID;
        TimeSpan productionTime;
        int techLevel;
        TimeSpan researchProductivityTime;
        TimeSpan researchMaterialTime;
        TimeSpan researchCopyTime;
        TimeSpan researchTechTime;
        double productivityModifier;
        double materialModifier;
        double wasteFactor;
        double chanceOfReverseEngineering;
        int maxProductionLimit;

		/// <summary>
		/// No XML docs are present on these three ID properties, unlike the others.
		/// </summary>
		public int BlueprintTypeID
		{
			get { return blueprintTypeID; }
			set { blueprintTypeID = value; }
		}

		public int ParentBlueprintTypeID
		{
			get { return parentBlueprintTypeID; }
			set { parentBlueprintTypeID = value; }
		}

		public int ProductTypeID
		{
			get { return productTypeID; }
			set { productTypeID = value; }
		}

		/// <summary>
		/// Gets or sets the ProductionTime attribute of the object
		/// </summary>
		public TimeSpan ProductionTime
		{
			get { return productionTime; }
			set { productionTime = value; }
		}

		/// <summary>
		/// Gets or sets the TechLevel attribute of the object
		/// </summary>
		public int TechLevel
		{
			get { return techLevel; }
			set { techLevel = value; }
		}

		/// <summary>
		/// Gets or sets the ResearchProductivityTime attribute of the object
		/// </summary>
		public TimeSpan ResearchProductivityTime
		{
			get { return researchProductivityTime; }
			set { researchProductivityTime = value; }
		}

		/// <summary>
		/// Gets or sets the ResearchMaterialTime attribute of the object
		/// </summary>
		public TimeSpan ResearchMaterialTime
		{
			get { return researchMaterialTime; }
			set { researchMaterialTime = value; }
		}

		/// <summary>
		/// Gets or sets the ResearchCopyTime attribute of the object
		/// </summary>
		public TimeSpan ResearchCopyTime
		{
			get { return researchCopyTime; }
			set { researchCopyTime = value; }
		}

		/// <summary>
		/// Gets or sets the ResearchTechTime attribute of the object
		/// </summary>
		public TimeSpan ResearchTechTime
		{
			get { return researchTechTime; }
			set { researchTechTime = value; }
		}

		/// <summary>
		/// Gets or sets the ProductivityModifier attribute of the object
		/// </summary>
		public double ProductivityModifier
		{
			get { return productivityModifier; }
			set { productivityModifier = value; }
		}

		/// <summary>
		/// Gets or sets the MaterialModifier attribute of the object
		/// </summary>
		public double MaterialModifier
		{
			get { return materialModifier; }
			set { materialModifier = value; }
		}

		/// <summary>
		/// Gets or sets the WasteFactor attribute of the object
		/// </summary>
		public double WasteFactor
		{
			get { return wasteFactor; }
			set { wasteFactor = value; }
		}

		/// <summary>
		/// Gets or sets the ChanceOfReverseEngineering attribute of the object
		/// </summary>
		public double ChanceOfReverseEngineering
		{
			get { return chanceOfReverseEngineering; }
			set { chanceOfReverseEngineering = value; }
		}

		/// <summary>
		/// Gets or sets the MaxProductionLimit attribute of the object
		/// </summary>
		public int MaxProductionLimit
		{
			get { return maxProductionLimit; }
			set { maxProductionLimit = value; }
		}
    }
}
