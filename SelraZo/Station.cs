/*
 * Defines NPC agents with their station, division, level and quality, along with byte-based enums
 * for agent type and division and a flags enum of station services. Agent is a mutable holder
 * whose ToString builds a one-line summary from its fields.
 */
using System;

namespace SelraZo
{
	// A structure containing person information for an NPC
	[Serializable]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class Agent
	{
        private int level;

        public int Level {
            get { return level; }
            set { level = value; }
        }

        private int quality;

        public int Quality {
            get { return quality; }
            set { quality = value; }
        }

        private AgentType type;

        public AgentType Type {
            get { return type; }
            set { type = value; }
        }

        private string name;

        public string Name {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Enums format by member name, so an agent named "Alpha" in Mining with level 4 and
        /// quality 20 prints "Alpha (Mining L4 Q20)"; an unset division prints Unknown.
        /// </summary>
        public override string ToString() {
            return Name + " (" + Division + " L" + Level + " Q" + Quality + ")";
        }

        private Station station;

        public Station Station {
            get { return station; }
            set { station = value; }
        }

        private Division division;

        public Division Division {
            get { return division; }
            set { division = value; }
        }

    }

    [Serializable]
    public enum AgentType : byte {
        None = 1,
        Basic = 2,
        Tutorial = 3,
        Research = 4,
        CONCORD = 5,
        GenericStorylineMission = 6,
        StorylineMission = 7,
        EventMission = 8
    }

    [Serializable]
    public enum Division : byte {
        Unknown = 0,
        Accounting = 1,
        Administration = 2,
        Advisory = 3,
        Archives = 4,
        Astrosurveying = 5,
        Command = 6,
        Distribution = 7,
        Financial = 8,
        Intelligence = 9,
        InternalSecurity = 10,
        Legal = 11,
        Manufacturing = 12,
        Marketing = 13,
        Mining = 14,
        Personnel = 15,
        Production = 16,
        PublicRelations = 17,
        ResearchAndDevelopment = 18,
        Security = 19,
        Storage = 20,
        Surveillance = 21
    }

    // A bit field used to represent services offered at a station.  Future expansion is possible as services are added by turning the next available bit on.
    [Serializable]
    [Flags]
    public enum StationServices : int
    {
        /// <summary>
        /// Members combine with bitwise OR and are tested with a mask or HasFlag; for example
        /// Market | Factory is 64 + 8192 = 8256. The highest bit used is 24, well within an int.
        /// </summary>
        BountyMissions			= 1,		// Bit 0
        AssassinationMissions	= 2,		// Bit 1
        CourierMissions			= 4,		// Bit 2
        Interbus				= 8,		// Bit 3
        ReprocessingPlant		= 16,		// Bit 4
        Refinery				= 32,		// Bit 5
        Market					= 64,		// Bit 6
        BlackMarket				= 128,		// Bit 7
        StockExchange			= 256,		// Bit 8
        Cloning					= 512,		// Bit 9
        Surgery					= 1024,		// Bit 10
        DNATherapy				= 2048,		// Bit 11
        RepairFacilities		= 4096,		// Bit 12
        Factory					= 8192,		// Bit 13
        Laboratory				= 16384,	// Bit 14
        Gambling				= 32768,	// Bit 15
        Fitting					= 65536,	// Bit 16
        Paintshop				= 131072,   // Bit 17
        News					= 262144,   // Bit 18
        Storage  				= 524288,	// Bit 19
        Insurance				= 1048576,	// Bit 20
        Docking                 = 2097152,  // Bit 21
        OfficeRental            = 4194304,  // Bit 22
        JumpCloneFacility       = 8388608,  // Bit 23
        /// <summary>
        /// The next service would take 33554432, the value of bit 25.
        /// </summary>
        LoyaltyPointStore       = 16777216, // Bit 24
    }
}
