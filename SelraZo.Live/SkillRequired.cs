/*
 * Names a skill and the level a requirement asks for, as an ID, an optional resolved Skill and a
 * level.
 */
using System;
using System.ComponentModel;

namespace SelraZo.Live {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SkillRequired {
        private int typeID;
        private SelraZo.Live.Skill type;
        private int level;

        public int TypeID {
            get { return typeID; }
            set { typeID = value; }
        }

        public SelraZo.Live.Skill Type {
            get { return type; }
            set { type = value; }
        }

        public int Level {
            get { return level; }
            set { level = value; }
        }

        /// <summary>
        /// Reads Type.Name directly, so Type must be set before this is called.
        /// </summary>
        public override string ToString() {
            return Type.Name + " " + Level.ToString();
        }
    }
}
