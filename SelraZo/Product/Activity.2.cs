namespace SelraZo.Product
{
	/// <summary>None = 0, Manufacturing = 1, ResearchTechnology = 2, ResearchTimeProductivity = 3, 
	/// <para> ResearchMaterialProductivity = 4, Copying = 5, Duplicati</para>ng = 6,
	/// <para> ReverseEngineering = 7, Invention = 8</para></summary>
	[System.Serializable]
	public enum	Activity : byte
	{
		/// <summary>
		/// None is 0, so an ActivityUsage without an activity set reads as None.
		/// </summary>
		None = 0, Manufacturing = 1, ResearchTechnology = 2, ResearchTimeProductivity = 3,
		ResearchMaterialProductivity = 4, Copying = 5, Duplicating = 6,
		ReverseEngineering = 7, Invention = 8
	}
}
