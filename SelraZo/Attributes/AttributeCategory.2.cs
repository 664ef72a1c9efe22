namespace SelraZo.Attributes
{
	/// <summary>
	/// None = 0; Fitting = 1; Shield = 2; Armor = 3; Structure = 4; Capacitor = 5; Targeting = 6; Miscellaneous = 7;
	/// <para>RequiredSkills = 8; OtherCategory = 9; Drones = 10; AI = 11;</para>
	/// </summary>
	[System.Serializable]
	public enum	AttributeCategory : byte
	{
		/// <summary>
		/// Byte-backed, so values must stay within 0 to 255. The numbers are fixed explicitly, so
		/// reordering names keeps stored values stable.
		/// </summary>
		None = 0, Fitting = 1, Shield = 2, Armor = 3, Structure = 4,
		Capacitor = 5, Targeting = 6, Miscellaneous = 7, RequiredSkills = 8,
		OtherCategory = 9, Drones = 10, AI = 11
	}
}
