using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.Live
{
	/// <summary>
	/// Represents a skill.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class Skill
	{
		/// <summary>
		/// Gets or sets the skill's primary attribute.
		/// </summary>
		/// <value>The primary attribute.</value>
		public CharacterAttribute AttributePrimary { get; set; }

		/// <summary>
		/// Gets or sets the skill's secondary attribute.
		/// </summary>
		/// <value>The secondary attribute.</value>
		public CharacterAttribute AttributeSecondary { get; set; }

		/// <summary>
		/// Gets or sets the skill's boni.
		/// </summary>
		/// <value>The boni.</value>
		public List<SkillBonus> Boni { get; set; }

		/// <summary>
		/// Gets or sets the description of this type.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get; set; }

        /// <summary>
        /// Gets or sets the name of the group this type belongs to.
        /// </summary>
        /// <value>The group this type belongs to.</value>
        public string GroupName { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this type is published.
		/// </summary>
		/// <value><see langword="true"/> if this type is published; otherwise, <see langword="false"/>.</value>
		public bool IsPublished { get; set; }

		/// <summary>
		/// Gets or sets the name of this skill.
		/// </summary>
		/// <value>The name of the skill.</value>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the skill's rank.
		/// </summary>
		/// <value>The skill's rank.</value>
		public int Rank { get; set; }

		/// <summary>
		/// Gets or sets the required skills for this type. The first item in the list is the requirement for the second, then third and forth.
		/// </summary>
		/// <value>The required skills.</value>
		public List<SkillRequired> RequiredSkills { get; set; }

		/// <summary>
		/// Gets or sets the ID of this type.
		/// </summary>
		/// <value>The ID of the type.</value>
		public int TypeID { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Skill"/> class.
        /// </summary>
        public Skill()
        {
            // Both lists start empty so bonus and requirement lookups can enumerate them without
            // null checks.
            this.Boni = new List<SkillBonus>();
            this.RequiredSkills = new List<SkillRequired>();
        }

		/// <summary>
		/// Returns the name of the skill, marked if it is unpublished.
		/// </summary>
		/// <returns>A <see cref="string"></see> that represents the skill's name.</returns>
		public override string ToString()
		{
			// Unpublished skills are marked so they stand out in lists.
			if (!this.IsPublished)
				return this.Name + " [unpublished]";
            return this.Name;
        }

        /// <summary>
        /// Represents a skill bonus.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class SkillBonus
        {
            /// <summary>
            /// Gets or sets the type of the bonus.
            /// </summary>
            /// <value>The type of the bonus.</value>
            public string BonusType { get; set; }

            /// <summary>
            /// Gets or sets the value of the bonus.
            /// </summary>
            /// <value>The value of the bonus.</value>
            public double BonusValue { get; set; }

            /// <summary>
            /// Returns the bonus's name.
            /// </summary>
            /// <returns>A <see cref="string"></see> that represents the bonus's name.</returns>
            public override string ToString()
            {
                // The bonus type is also the key that attribute totals match on.
                return this.BonusType;
            }
        }

        /// <summary>
        /// Represents a required skill.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class SkillRequired
        {
            /// <summary>
            /// Gets or sets the minimum level required of the skill.
            /// </summary>
            /// <value>The required minimal level.</value>
            public int Level { get; set; }

            /// <summary>
            /// Gets or sets a reference to the required skill.
            /// </summary>
            /// <remarks>References a type object that is available from the main <see cref="CachedApi.ReferenceObject"/>.
            /// If there is no matching type object for this entry, <see langword="null"/> is returned.
            /// You can check if a matching type object is available by using this object's <see cref="TypeID"/> property.
            /// </remarks>
            /// <value>The required skill.</value>
            public Skill Type { get; set; }

            /// <summary>
            /// Gets or sets the ID of required skill.
            /// </summary>
            /// <value>The skill ID.</value>
            public int TypeID { get; set; }

            /// <summary>
            /// Returns the name of the required skill.
            /// </summary>
            /// <returns>A <see cref="string"></see> that represents the required skill's name.</returns>
            public override string ToString()
            {
                // Falls back to the ID when the referenced skill is missing.
                if (this.Type == null)
                    return this.TypeID + " " + this.Level.ToString();
                return this.Type.Name + " " + this.Level.ToString();
            }

            #region Calculated Skill Properties

            /// <summary>
            /// Gets the SP amount required for this level.
            /// </summary>
            /// <returns>The required SP for this level.</returns>
            public int SkillPoints
            {
                get
                {
                    // -1 means the referenced skill is missing, the same convention as
                    // LearnedSkill.
                    if (this.Type == null)
                        return -1;
                    // Unlike LearnedSkill, Level here is the required level itself, so this gives
                    // the points for that level. Example: rank 2 with Level 1 gives 250 * 2 * 2^0
                    // = 500.
                    return (int)Math.Ceiling(Math.Pow(2, 2.5 * this.Level - 2.5) * this.Type.Rank * 250);
                }
            }

            #endregion
        }
	}
}
