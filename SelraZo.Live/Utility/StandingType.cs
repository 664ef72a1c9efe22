namespace SelraZo.Live.Utility
{
	/// <summary>
	/// The kind of entity a standing is towards, one for each rowset of a standings answer.
	/// </summary>
	public enum StandingType
	{
		Agent,
		NpcCorporation,
		Faction
	}
}
