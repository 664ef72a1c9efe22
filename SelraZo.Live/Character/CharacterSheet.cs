using System;
using System.Collections.Generic;
using System.ComponentModel;
using SelraZo.Live.Corporation;
using SelraZo.Product;
using SelraZo.SpaceStation;

namespace SelraZo.Live.Character
{
	/// <summary>
	/// Represents a character sheet.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class CharacterSheet
	{
		/// <summary>
		/// Gets or sets the ancestry of the character.
		/// </summary>
		/// <value>The ancestry.</value>
		public string Ancestry { get; set; }

		/// <summary>
		/// Gets or sets the value of the charisma attribute without augmentator and attribute point bonus.
		/// </summary>
		/// <value>The charisma attribute value.</value>
		public int AttributeCharisma { get; set; }

		/// <summary>
		/// Gets or sets the value of the intelligence attribute without augmentator and attribute point bonus.
		/// </summary>
		/// <value>The intelligence attribute value.</value>
		public int AttributeIntelligence { get; set; }

		/// <summary>
		/// Gets or sets the value of the memory attribute without augmentator and attribute point bonus.
		/// </summary>
		/// <value>The memory attribute value.</value>
		public int AttributeMemory { get; set; }

		/// <summary>
		/// Gets or sets the value of the perception attribute without augmentator and attribute point bonus.
		/// </summary>
		/// <value>The perception attribute value.</value>
		public int AttributePerception { get; set; }

		/// <summary>
		/// Gets or sets the value of the willpower attribute without augmentator and attribute point bonus.
		/// </summary>
		/// <value>The willpower attribute value.</value>
		public int AttributeWillpower { get; set; }

		/// <summary>
		/// Gets or sets the augmentator of the charisma attribute.
		/// </summary>
		/// <value>The charisma augmentator.</value>
		public Augmentator AugmentatorCharisma { get; set; }

		/// <summary>
		/// Gets or sets the augmentator of the intelligence attribute.
		/// </summary>
		/// <value>The intelligence augmentator.</value>
		public Augmentator AugmentatorIntelligence { get; set; }

		/// <summary>
		/// Gets or sets the augmentator of the memory attribute.
		/// </summary>
		/// <value>The memory augmentator.</value>
		public Augmentator AugmentatorMemory { get; set; }

		/// <summary>
		/// Gets or sets the augmentator of the perception attribute.
		/// </summary>
		/// <value>The perception augmentator.</value>
		public Augmentator AugmentatorPerception { get; set; }

		/// <summary>
		/// Gets or sets the augmentator of the willpower attribute.
		/// </summary>
		/// <value>The willpower augmentator.</value>
		public Augmentator AugmentatorWillpower { get; set; }

		/// <summary>
		/// Gets or sets the balance of the wallet.
		/// </summary>
		/// <value>The balance of the wallet.</value>
		public decimal Balance { get; set; }

		/// <summary>
		/// Gets or sets the bloodline of the character.
		/// </summary>
		/// <value>The bloodline.</value>
		public string Bloodline { get; set; }

		/// <summary>
		/// Gets or sets the learned certificates.
		/// </summary>
		/// <value>The learned certificates.</value>
		public List<LearnedCertificate> Certificates { get; set; }

		/// <summary>
		/// Gets or sets the ID of the character.
		/// </summary>
		/// <value>The ID of the character.</value>
		public long CharacterID { get; set; }

		/// <summary>
		/// Gets or sets the ID of your corporation.
		/// </summary>
		/// <value>The ID of the corporation.</value>
		public long CorporationID { get; set; }

		/// <summary>
		/// Gets or sets the name name of your corporation.
		/// </summary>
		/// <value>The name of the corporation.</value>
		public string CorporationName { get; set; }

		/// <summary>
		/// Gets or sets the ID of the faction you are fighting in.
		/// </summary>
		/// <value>The ID of the faction.</value>
		public int FactionID { get; set; }

		/// <summary>
		/// Gets or sets a reference to the faction you are fighting in.
		/// </summary>
		/// <remarks>References a faction object that is stored within the main data file (stored with "Reference" prefix).
		/// If there is no matching faction object for this character sheet, <see langword="null"/> is returned.
		/// You can check if a matching faction object is available by using this object's <see cref="FactionID"/> property.
		/// </remarks>
		/// <value>The faction.</value>
		public Faction Faction { get; set; }

		/// <summary>
		/// Gets or sets the corporation roles dictionary.
		/// </summary>
		/// <remarks>Returns all corporation roles assigned to the character in a dictionary with <see cref="CorporationUserRoles"/> as key and title, as specified by the corporation CEO,
		/// as the corresponding value. Returns an empty dictionary if no corporation roles are assigned to the character.
		/// </remarks>
		/// <value>The corporation roles dictionary.</value>
		public Dictionary<CorporationUserRoles, string> CorporationRoles { get; set; }

		/// <summary>
		/// Gets or sets the corporation roles at base dictionary.
		/// </summary>
		/// <remarks>Returns all corporation roles assigned to the character in a dictionary with <see cref="CorporationUserRoles"/> as key and title, as specified by the corporation CEO,
		/// as the corresponding value. Returns an empty dictionary if no corporation roles are assigned to the character.
		/// </remarks>
		/// <value>The corporation roles dictionary.</value>
		public Dictionary<CorporationUserRoles, string> CorporationRolesAtBase { get; set; }

		/// <summary>
		/// Gets or sets the corporation roles at HQ dictionary.
		/// </summary>
		/// <remarks>Returns all corporation roles assigned to the character in a dictionary with <see cref="CorporationUserRoles"/> as key and title, as specified by the corporation CEO,
		/// as the corresponding value. Returns an empty dictionary if no corporation roles are assigned to the character.
		/// </remarks>
		/// <value>The corporation roles dictionary.</value>
		public Dictionary<CorporationUserRoles, string> CorporationRolesAtHQ { get; set; }

		/// <summary>
		/// Gets or sets the corporation roles at other locations dictionary.
		/// </summary>
		/// <remarks>Returns all corporation roles assigned to the character in a dictionary with <see cref="CorporationUserRoles"/> as key and title, as specified by the corporation CEO,
		/// as the corresponding value. Returns an empty dictionary if no corporation roles are assigned to the character.
		/// </remarks>
		/// <value>The corporation roles dictionary.</value>
		public Dictionary<CorporationUserRoles, string> CorporationRolesAtOther { get; set; }

		/// <summary>
		/// Gets or sets the corporation titles dictionary.
		/// </summary>
		/// <remarks>Returns all corporation title IDs assigned to the character in a dictionary, which references to the <see cref="CorporationSheet.Titles"/> dictionary.
		/// </remarks>
		/// <value>The corporation titles dictionary.</value>
		public Dictionary<long, string> CorporationTitles { get; set; }

		/// <summary>
		/// Gets or sets the character's date of birth in UTC.
		/// </summary>
		/// <value>The character's date of birth.</value>
		public DateTime DateOfBirth { get; set; }

		/// <summary>
		/// Gets or sets the gender of the character.
		/// </summary>
		/// <value>The gender.</value>
		public string Gender { get; set; }

		/// <summary>
		/// Gets or sets the name of the character.
		/// </summary>
		/// <value>The name of the character.</value>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the race of the character.
		/// </summary>
		/// <value>The race.</value>
		public string Race { get; set; }

		/// <summary>
		/// Gets or sets the learned skills.
		/// </summary>
		/// <value>The learned skills.</value>
		public List<LearnedSkill> Skills { get; set; }

		/// <summary>
		/// Gets or sets the ID of the home station.
		/// </summary>
		/// <value>The ID of the home station.</value>
		public int HomeStationID { get; set; }

		/// <summary>
		/// Gets or sets the home station.
		/// </summary>
		/// <remarks>References a station object that is stored within the main data file (stored with "Reference" prefix).
		/// If there is no matching station object for this character sheet, <see langword="null"/> is returned.
		/// You can check if a matching station object is available by using this object's <see cref="HomeStationID"/> property.
		/// </remarks>
		/// <value>The home station.</value>
		public Station HomeStation { get; set; }

		/// <summary>
		/// Gets or sets the number of free skill points.
		/// </summary>
		/// <value>The free skill points.</value>
		public int FreeSkillPoints { get; set; }

		/// <summary>
		/// Gets or sets the date of the last free skill points allotment.
		/// </summary>
		/// <value>The date of the last free skill points allotment.</value>
		public DateTime LastRespecDate { get; set; }

		/// <summary>
		/// Gets or sets the date of the last recurring free skill points allotment.
		/// </summary>
		/// <value>The date of the last recurring free skill points allotment.</value>
		public DateTime LastTimedRespec { get; set; }

		/// <summary>
		/// Gets or sets the number of free skill point respecs available this year.
		/// </summary>
		/// <value>The free respecs.</value>
		public int FreeRespecs { get; set; }

		/// <summary>
		/// Gets or sets the date and time when capsule can make next jump (only clone state).
		/// </summary>
		/// <value>The date of the clone jump.</value>
		public DateTime CloneJumpDate { get; set; }

		/// <summary>
		/// Gets or sets the characters jump clone information.
		/// </summary>
		/// <remarks>Returns informations about a character's possible jump clones (only clone state).
		/// A character always have at least one jump clone (made during character creation). The number of additional jump clones's equal to the value of the character's augmentator attribute(s).
		/// </remarks>
		/// <value>The jump clones.</value>
		public List<JumpClone> JumpClones { get; set; }

		/// <summary>
		/// Gets or sets the implants of the character.
		/// </summary>
		/// <value>The implants.</value>
		public List<Implant> Implants { get; set; }

		/// <summary>
		/// Gets or sets the jump activation.
		/// </summary>
		/// <value>The jump activation.</value>
		public DateTime JumpActivation { get; set; }

		/// <summary>
		/// Gets or sets the jump fatigue.
		/// </summary>
		/// <value>The jump fatigue.</value>
		public DateTime JumpFatigue { get; set; }

		/// <summary>
		/// Gets or sets the jump last update.
		/// </summary>
		/// <value>The jump last update.</value>
		public DateTime JumpLastUpdate { get; set; }

		/// <summary>
		/// Gets or sets the date and time when clone was remoted to a space station.
		/// </summary>
		/// <value>The remote station date.</value>
		public DateTime RemoteStationDate { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CharacterSheet"/> class.
        /// </summary>
        public CharacterSheet()
        {
            // Every collection starts out empty rather than null, so callers can enumerate them
            // without null checks.
            Certificates = new List<LearnedCertificate>();
            CorporationRoles = new Dictionary<CorporationUserRoles, string>();
            CorporationRolesAtBase = new Dictionary<CorporationUserRoles, string>();
            CorporationRolesAtHQ = new Dictionary<CorporationUserRoles, string>();
            CorporationRolesAtOther = new Dictionary<CorporationUserRoles, string>();
            CorporationTitles = new Dictionary<long, string>();
            Skills = new List<LearnedSkill>();
            JumpClones = new List<JumpClone>();
            Implants = new List<Implant>();
        }
		#region Total Attribute Properties

		/// <summary>
		/// Calculates and returns the final value in the charisma attribute (augmentator + attribute + skill bonus.
		/// </summary>
		/// <value>The total charisma attribute value.</value>
		public double AttributeCharismaTotal
		{
            // The total is (base + augmentator) plus the skill bonuses, all multiplied by the
            // learning factor; a missing augmentator adds nothing.
            get
            {
                double value = AttributeCharisma;
                if (AugmentatorCharisma != null)
                    value += AugmentatorCharisma.Value;
                // The bonus type string must match the BonusType names stored on skills exactly.
                return this.ModifyBySkills(value, "charismaBonus");
            }
		}

		/// <summary>
		/// Calculates and returns the final value in the intelligence attribute (augmentator + attribute + skill bonus.
		/// </summary>
		/// <value>The total intelligence attribute value.</value>
		public double AttributeIntelligenceTotal
		{
            get
            {
                double value = AttributeIntelligence;
                if (AugmentatorIntelligence != null)
                    value += AugmentatorIntelligence.Value;
                return this.ModifyBySkills(value, "intelligenceBonus");
            }
		}

		/// <summary>
		/// Calculates and returns the final value in the memory attribute (augmentator + attribute + skill bonus.
		/// </summary>
		/// <value>The total memory attribute value.</value>
		public double AttributeMemoryTotal
		{
            get
            {
                double value = AttributeMemory;
                if (AugmentatorMemory != null)
                    value += AugmentatorMemory.Value;
                return this.ModifyBySkills(value, "memoryBonus");
            }
		}

		/// <summary>
		/// Calculates and returns the final value in the perception attribute (augmentator + attribute + skill bonus.
		/// </summary>
		/// <value>The total perception attribute value.</value>
		public double AttributePerceptionTotal
		{
            get
            {
                double value = AttributePerception;
                if (AugmentatorPerception != null)
                    value += AugmentatorPerception.Value;
                return this.ModifyBySkills(value, "perceptionBonus");
            }
		}

		/// <summary>
		/// Calculates and returns the final value in the willpower attribute (augmentator + attribute + skill bonus.
		/// </summary>
		/// <value>The total willpower attribute value.</value>
		public double AttributeWillpowerTotal
		{
            get
            {
                double value = AttributeWillpower;
                if (AugmentatorWillpower != null)
                    value += AugmentatorWillpower.Value;
                return this.ModifyBySkills(value, "willpowerBonus");
            }
		}

		#endregion

		#region Local Time Properties

		/// <summary>
		/// Calculates and returns the DateOfBirth variable in the current system's local time.
		/// </summary>
		/// <value>The local date of birth date.</value>
		public DateTime DateOfBirthLocalTime
		{
			// Converts by adding a stored UTC offset; the result's DateTime.Kind is unchanged.
			get { return DateOfBirth + EveApiBase.UtcTimeDifference;}
        }

		/// <summary>
		/// Gets the skillpoint total.
		/// </summary>
		/// <remarks>Skillpoint total includes unallotted custom skill points.</remarks>
		/// <value>The skillpoint total.</value>
		public int SkillpointTotal
		{
			// Adds up the free points and the points allotted to each listed skill. An int can
			// overflow only with extremely large sums.
			get
			{
				int i = FreeSkillPoints;
				foreach (LearnedSkill skill in Skills)
					i += skill.SkillPoints;
				return i;
			}
		}


		/// <summary>
		/// Calculates and returns the <see cref="LastRespecDate"/> variable in the current system's local time.
		/// </summary>
		/// <value>The local last respec date.</value>
		public DateTime LastRespecDateLocalTime
		{
			get { return LastRespecDate + EveApiBase.UtcTimeDifference; }
		}

		/// <summary>
		/// Calculates and returns the <see cref="LastTimedRespec"/> variable in the current system's local time.
		/// </summary>
		/// <value>The local last timed respec date.</value>
		public DateTime LastTimedRespecLocalTime
		{
			get { return LastTimedRespec + EveApiBase.UtcTimeDifference; }
		}

		/// <summary>
		/// Calculates and returns the <see cref="CloneJumpDate"/> variable in the current system's local time.
		/// </summary>
		/// <value>The local clone jump end date.</value>
		public DateTime CloneJumpDateLocalTime
		{
			get { return CloneJumpDate + EveApiBase.UtcTimeDifference; }
		}

		/// <summary>
		/// Calculates and returns the <see cref="JumpActivation"/> variable in the current system's local time.
		/// </summary>
		/// <value>The local jump activation date and time.</value>
		public DateTime JumpActivationLocalTime
		{
			get { return JumpActivation + EveApiBase.UtcTimeDifference; }
		}

		/// <summary>
		/// Calculates and returns the <see cref="JumpFatigue"/> variable in the current system's local time.
		/// </summary>
		/// <value>The local jump activation fatigue.</value>
		public DateTime JumpFatigueLocalTime
		{
			get { return JumpFatigue + EveApiBase.UtcTimeDifference; }
		}

		/// <summary>
		/// Calculates and returns the <see cref="JumpLastUpdate"/> variable in the current system's local time.
		/// </summary>
		/// <value>The local jump activation last update.</value>
		public DateTime JumpLastUpdateLocalTime
		{
			get { return JumpLastUpdate + EveApiBase.UtcTimeDifference; }
		}

		/// <summary>
		/// Calculates and returns the <see cref="RemoteStationDate"/> variable in the current system's local time.
		/// </summary>
		/// <value>The local remote station date and time.</value>
		public DateTime RemoteStationDateLocalTime
		{
			get { return RemoteStationDate + EveApiBase.UtcTimeDifference; }
		}

        #endregion

        /// <summary>
        /// Modifies the basic attribute value with the appropriate skill boni (basicValue * skillBonus).
        /// </summary>
        /// <param name="basicValue">The basic value.</param>
        /// <param name="bonusType">Type of the bonus.</param>
        private double ModifyBySkills(double basicValue, string bonusType)
        {
            // Flat bonuses are summed first and the learning factor is applied to the whole sum at
            // the end. Example: base 20, a skill giving +1 per level at level 4, and a 2% learning
            // bonus at level 5 give (20+4)*1.10 = 26.4.
            double value = basicValue;
            double learningBonusFactor = 1;
            foreach (LearnedSkill skill in this.Skills)
            {
                // Skills that have no reference data contribute no bonus.
                if (skill.Skill != null)
                {
                    foreach (Skill.SkillBonus bonus in skill.Skill.Boni)
                    {
                            if (bonus.BonusType == bonusType)
                                value += bonus.BonusValue * skill.Level;
                            else if (bonus.BonusType == "learningBonus")
                                learningBonusFactor += ((bonus.BonusValue / 100) * skill.Level);
                    }
                }
            }
            return value * learningBonusFactor;
        }

        /// <summary>
        /// Returns the name of the character and of its corporation.
        /// </summary>
        /// <returns>A <see cref="string"></see> that represents the character.</returns>
        public override string ToString()
        {
            return Name + " (" + CorporationName + ")";
        }

        /// <summary>
        /// Represents an attribute augmentator.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class Augmentator
        {
            /// <summary>
            /// Gets or sets the name of the augmentator.
            /// </summary>
            /// <value>The name of the augmentator.</value>
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets the value of the augmentator.
            /// </summary>
            /// <value>The value of the augmentator.</value>
            public int Value { get; set; }

            /// <summary>
            /// Returns the name of the augmentator.
            /// </summary>
            /// <returns>A <see cref="string"></see> that represents the name of the augmentator.</returns>
            public override string ToString()
            {
                return this.Name;
            }
        }

        /// <summary>
        /// Represents an earned certificate.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class LearnedCertificate
        {
            /// <summary>
            /// Gets or sets a reference to this certificate.
            /// </summary>
            /// <remarks>References a certificate object that is stored within the main data file (stored with "Reference" prefix).
            /// If there is no matching certificate object for this character sheet, <see langword="null"/> is returned.
            /// </remarks>
            /// <value>The certificate.</value>
            public Certificate Certificate { get; set; }

            /// <summary>
            /// Gets or sets the ID of the learned certificate.
            /// </summary>
            /// <value>The ID of the learned certificate.</value>
            public int CertificateID { get; set; }

            /// <summary>
            /// Returns the name of the learned certificate.
            /// </summary>
            /// <returns>A <see cref="string"></see> that represents the name of the learned certificate.</returns>
            public override string ToString()
            {
                if (this.Certificate == null)
                    return CertificateID.ToString();
                return this.Certificate.ToString();
            }
        }

        /// <summary>
        /// Represents a learned skill.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class LearnedSkill
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="LearnedSkill"/> class.
            /// </summary>
            /// <param name="characterSheet">The <see cref="Character.CharacterSheet"/> object this skill belongs to.</param>
            /// <exception cref="ArgumentNullException">The <paramref name="characterSheet"/> is <see langword="null"/>.</exception>
            public LearnedSkill(CharacterSheet characterSheet)
            {
                // A sheet is required because training speed reads attribute totals from it.
                if (characterSheet == null)
                    throw new ArgumentNullException("characterSheet");
                this.BaseSheet = characterSheet;
            }

            /// <summary>
            /// Gets or sets the <see cref="Character.CharacterSheet"/> this skill is available from.
            /// </summary>
            /// <value>The base character sheet.</value>
            public CharacterSheet BaseSheet { get; set; }

            /// <summary>
            /// Gets or sets the skill level (0-5) of the skill at which it's currently trained (not total).
            /// </summary>
            /// <value>The level of this skill.</value>
            public int Level { get; set; }

			/// <summary>
			/// Gets or sets a reference to this type.
			/// </summary>
			/// <remarks>References a type object that is stored within the main data file (stored with "Reference" prefix).
			/// If there is no matching type object for this character sheet, <see langword="null"/> is returned.
			/// </remarks>
			/// <value>The type of this skill.</value>
			public Skill Skill { get; set; }

			/// <summary>
			/// Gets or sets the skill points actually allotted to this skill.
			/// </summary>
			/// <value>The skill points.</value>
			public int SkillPoints { get; set; }

			/// <summary>
			/// Gets or sets the ID of this type.
			/// </summary>
			/// <value>The ID of the skill.</value>
			public int SkillTypeID { get; set; }

			#region Calculated Skill Properties

			/// <summary>
			/// Gets the skill points needed to complete the next skill level.
			/// </summary>
			/// <remarks><para>Skillpoints needed to train to next level don't depend on custom allotted skill points.</para>
			/// <para>Note: Skill-Level V = 0</para>
			///</remarks>
			/// <value>The skill points needed to complete next level.</value>
			public int SkillPointsNeededForNextLevel
			{
				get
				{
					// A value of -1 (no skill reference) and 0 (already level 5) are passed
					// through so they are not mistaken for real point counts.
					int t = SkillPointsTotalForNextLevel;
					
					switch(t)
					{
						case -1:
							// Case when the skill reference is unavailable
							return -1;

						case 0:
							// Case when skill it trained to level V, because level V skills require no more SP
							return 0;

						default:
							// Can be negative if SkillPoints is already above the next level's
							// threshold.
							return t - SkillPoints;
					}
				}
			}

			/// <summary>
			/// Gets the skill points obtainable per minute for the current player and skill.
			/// </summary>
			/// <remarks>If there is no matching type object for this skill, <see cref="SkillPointsObtainablePerMinute"/> returns <see cref="Double.NaN"/>.</remarks>
			/// <value>The skillpoints per minute.</value>
			public double SkillPointsObtainablePerMinute
			{
				get
				{
					// NaN spreads through any time calculation that uses it, instead of giving a
					// misleading number.
					if (Skill == null)
						return Double.NaN;

					// An attribute value not covered by the switch leaves 0, so it adds nothing to
					// the rate.
					double primaryAttrValue = 0;
					switch (Skill.AttributePrimary)
					{
						case CharacterAttribute.Intelligence:
							primaryAttrValue = BaseSheet.AttributeIntelligenceTotal;
							break;
						case CharacterAttribute.Memory:
							primaryAttrValue = BaseSheet.AttributeMemoryTotal;
							break;
						case CharacterAttribute.Charisma:
							primaryAttrValue = BaseSheet.AttributeCharismaTotal;
							break;
						case CharacterAttribute.Perception:
							primaryAttrValue = BaseSheet.AttributePerceptionTotal;
							break;
						case CharacterAttribute.Willpower:
							primaryAttrValue = BaseSheet.AttributeWillpowerTotal;
							break;
					}

					double secondaryAttrValue = 0;
					switch (Skill.AttributeSecondary)
					{
						case CharacterAttribute.Intelligence:
							secondaryAttrValue = BaseSheet.AttributeIntelligenceTotal;
							break;
						case CharacterAttribute.Memory:
							secondaryAttrValue = BaseSheet.AttributeMemoryTotal;
							break;
						case CharacterAttribute.Charisma:
							secondaryAttrValue = BaseSheet.AttributeCharismaTotal;
							break;
						case CharacterAttribute.Perception:
							secondaryAttrValue = BaseSheet.AttributePerceptionTotal;
							break;
						case CharacterAttribute.Willpower:
							secondaryAttrValue = BaseSheet.AttributeWillpowerTotal;
							break;
					}

					// Rate is primary + secondary / 2. Example: primary 27 and secondary 21 give
					// 37.5 points per minute.
					return primaryAttrValue + (secondaryAttrValue / 2);
				}
			}

			/// <summary>
			/// Gets the total needed skillpoints to train to the next level.
			/// </summary>
			/// <remarks>If there is no matching type object for this skill, <see cref="SkillPointsTotalForNextLevel"/> returns -1.</remarks>
			/// <value>The total needed skillpoints.</value>
			public int SkillPointsTotalForNextLevel
			{
				get
				{
					if (Skill == null)
						return -1;

					// Level 5 is the maximum, so no further points are needed and the result is 0.
					if (Level == 5)
						return 0;

					// Formula is 250 * rank * 2^(2.5*level), where level is the target level minus
					// one. Example: rank 1 at current level 1 gives 250 * 2^2.5 = 1414.2, rounded
					// up to 1415.
					return (int)Math.Ceiling(Math.Pow(2, 2.5 * (this.Level + 1) - 2.5) * Skill.Rank * 250);
				}
			}

			/// <summary>
			/// Gets the time needed to train to the next level.
			/// </summary>
			/// <remarks>If there is no matching type object for this skill, <see cref="TimeNeededForNextLevel"/> returns TimeSpan.Zero.</remarks>
			/// <value>The total time needed.</value>
			public TimeSpan TimeNeededForNextLevel
			{
				get
				{
					if (Skill == null)
						return TimeSpan.Zero;

					// A rate of 0 gives infinity, and TimeSpan.FromMinutes throws for infinity or
					// NaN; a -1 point count gives a negative time.
					double minutes = SkillPointsNeededForNextLevel / SkillPointsObtainablePerMinute;

					return TimeSpan.FromMinutes(minutes);
				}
			}

			/// <summary>
			/// Gets the time needed to train the skill from level 0 to the next level.
			/// </summary>
			/// <remarks>If there is no matching type object for this skill, <see cref="TimeTotalForNextLevel"/> returns TimeSpan.Zero.</remarks>
			/// <value>The total time needed.</value>
			public TimeSpan TimeTotalForNextLevel
			{
				get
				{
					if (Skill == null)
						return TimeSpan.Zero;

					// Uses the full total for the next level, ignoring points already earned.
					double minutes = SkillPointsTotalForNextLevel / SkillPointsObtainablePerMinute;

					return TimeSpan.FromMinutes(minutes);
				}
			}

			#endregion

			/// <summary>
            /// Returns the name of the learned skill.
			/// </summary>
			/// <returns>A <see cref="string"></see> that represents the name of the learned skill.</returns>
			public override string ToString()
			{
				// Falls back to the type ID when there is no reference data.
				if (Skill != null)
					return this.Skill.Name + " " + this.Level;
                return this.SkillTypeID + " " + this.Level;
			}
        }

        /// <summary>
        /// Represents an implant of a character.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class Implant
        {
            /// <summary>
            /// Gets or sets a reference to this implant's type.
            /// </summary>
            /// <remarks>References a type object that is available from the main <see cref="CachedApi.ReferenceObject"/>.
            /// If there is no matching type object for this implant, <see langword="null"/> is returned.
            /// You can check if a matching type object is available by using this object's <see cref="TypeID"/> property.
            /// </remarks>
            /// <value>The type.</value>
            public ProductType Type { get; set; }

            /// <summary>
            /// Gets or sets the ID of the implant.
            /// </summary>
            /// <value>The ID of the implant.</value>
            public int TypeID { get; set; }

            /// <summary>
            /// Gets or sets the name of the implant's type.
            /// </summary>
            /// <value>The name of the type.</value>
            public string TypeName { get; set; }
        }

        /// <summary>
        /// Represents a jump clone location.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class JumpClone
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CharacterSheet.JumpClone"/> class.
            /// </summary>
            public JumpClone()
            {
                // Starts empty so the implants list is never null.
                this.Implants = new List<Implant>();
            }

            /// <summary>
            /// Gets or sets the ID of the clone.
            /// </summary>
            /// <value>The ID of the clone.</value>
            public long JumpCloneID { get; set; }

            /// <summary>
            /// Gets or sets the name of the location.
            /// </summary>
            /// <value>The name of the location.</value>
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets the ID of the locataion.
            /// </summary>
            /// <value>The ID of the location.</value>
            public long LocationID { get; set; }

            /// <summary>
            /// Gets or sets the clone's implants.
            /// </summary>
            /// <value>The implants.</value>
            public List<Implant> Implants { get; set; }
        }
	}
}
