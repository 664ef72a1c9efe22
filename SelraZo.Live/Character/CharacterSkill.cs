/*
 * Describes a skill a character has, pairing a skill type ID with an optional resolved Skill
 * object plus its level and skill points.
 */
using System.ComponentModel;

namespace SelraZo.Live.Character {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CharacterSkill {
        private int skillTypeID;
        private Skill skill;
        private int level;
        private int skillPoints;

        public int SkillTypeID {
            get { return skillTypeID; }
            set { skillTypeID = value; }
        }

        public Skill Skill {
            get { return skill; }
            set { skill = value; }
        }

        public int Level {
            get { return level; }
            set { level = value; }
        }

        public int SkillPoints {
            get { return skillPoints; }
            set { skillPoints = value; }
        }

        /// <summary>
        /// Prefers the resolved skill's name and falls back to SkillTypeID when Skill is null, so
        /// ID 12 at level 3 prints "12 3".
        /// </summary>
        public override string ToString() {
            if (Skill != null) {
                return this.Skill.Name + " " + Level;
            }
            return SkillTypeID + " " + Level;
        }
    }
}
