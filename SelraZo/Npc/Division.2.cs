namespace SelraZo.Npc
{
	/// <summary>
	/// Unknown = 0, Accounting = 1, Administration = 2, Advisory = 3, Archives = 4, Astrosurveying = 5,<para> 
	/// Command = 6, Distribution</para> = 7, Financial = 8, Intelligence = 9, InternalSecurity = 10, Legal = 11,<para> 
	/// Manufacturing </para>= 12, Marketing = 13, Mining = 14, Personnel = 15,<para> 
	/// Production = 16, PublicRelations </para>= 17, ResearchAndDevelopment = 18, Security = 19, Storage = 20, Surveillance = 21
	/// </summary>
	[System.Serializable]
	public	enum Division : byte
	{
		/// <summary>
		/// Values are explicit and contiguous from 0 to 21. Since the enum is byte-backed and
		/// serializable, renumbering any member would change what existing serialized data reads
		/// as.
		/// </summary>
		Unknown = 0, Accounting = 1, Administration = 2, Advisory = 3, Archives = 4, Astrosurveying = 5, Command = 6, Distribution = 7,
		Financial = 8, Intelligence = 9, InternalSecurity = 10, Legal = 11, Manufacturing = 12, Marketing = 13, Mining = 14, Personnel = 15,
		Production = 16, PublicRelations = 17, ResearchAndDevelopment = 18, Security = 19, Storage = 20, Surveillance = 21
	}
}
