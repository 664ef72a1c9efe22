namespace	SelraZo.Production
{
	/// <summary>Failed = 0; Delivered = 1; Aborted = 2; AbortedByGameMaster = 3; Unanchored = 4; Destroyed = 5</summary>
	[System.Serializable]
	public enum	CompletedStatus : byte
	{
		/// <summary>
		/// Failed is 0, so a default or unset status reads as Failed rather than Delivered.
		/// </summary>
		Failed = 0, Delivered = 1, Aborted = 2, AbortedByGameMaster = 3, Unanchored = 4, Destroyed = 5
	}
}
