/*
 * Byte enum of agent kinds; Unknown (0) is distinct from None (1), so a default value reads as
 * Unknown rather than None.
 */
using System;

namespace SelraZo.Npc
{
    [Serializable]
    public enum AgentType : byte
    {
        Unknown = 0,
        None = 1,
        Basic = 2,
        Tutorial = 3,
        Research = 4,
        CONCORD = 5,
        GenericStorylineMission = 6,
        StorylineMission = 7,
        EventMission = 8,
        FactionalWarfareAgent = 9,
        EpicArcAgent = 10
    }
}
