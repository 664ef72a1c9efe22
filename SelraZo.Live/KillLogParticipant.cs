/*
 * Provides the identity fields shared by kill log participants: character, corporation and
 * alliance, each as an ID and a name.
 */
namespace SelraZo.Live {
    /// <summary>
    /// Abstract, so only subclasses such as KillLogVictim can be created; they inherit these
    /// properties and the ToString format.
    /// </summary>
    public abstract class KillLogParticipant {
        private int characterID;
        private string characterName;
        private int corporationID;
        private string corporationName;
        private int allianceID;
        private string allianceName;

        public int CharacterID {
            get { return characterID; }
            set { characterID = value; }
        }

        public string CharacterName {
            get { return characterName; }
            set { characterName = value; }
        }

        public int CorporationID {
            get { return corporationID; }
            set { corporationID = value; }
        }

        public string CorporationName {
            get { return corporationName; }
            set { corporationName = value; }
        }

        public int AllianceID {
            get { return allianceID; }
            set { allianceID = value; }
        }

        public string AllianceName {
            get { return allianceName; }
            set { allianceName = value; }
        }

        /// <summary>
        /// String concatenation turns a null name into empty text, so a character with no alliance
        /// name prints as "Name ()" rather than failing.
        /// </summary>
        public override string ToString() {
            return CharacterName + " (" + AllianceName + ")";
        }
    }
}
