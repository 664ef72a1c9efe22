namespace SelraZo.Npc
{
	/// <summary>
	/// Unknown = 0; None = 1; Basic = 2; Tutorial = 3; Research = 4; CONCORD = 5;<para> 
	/// GenericStorylineMissi</para>on = 6; StorylineMission = 7; EventMission = 8;<para> 
	/// FactionalWarfareAge</para>nt = 9; EpicArcAgent = 10
	/// </summary>
	[System.Serializable]
	public enum	AgentType : byte
	{
		/// <summary>
		/// Unknown is 0 and None is 1, which keeps the default value separate from an explicit "no
		/// agent type".
		/// </summary>
		Unknown = 0, None = 1, Basic = 2, Tutorial = 3, Research = 4, CONCORD = 5, 
		GenericStorylineMission = 6, StorylineMission = 7, EventMission = 8,
		FactionalWarfareAgent = 9, EpicArcAgent = 10
	}
}
