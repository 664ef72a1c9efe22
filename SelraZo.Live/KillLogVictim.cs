/*
 * Extends the shared participant identity with the victim's damage taken and ship type ID, and
 * inherits the name and alliance ToString.
 */
using System.ComponentModel;

namespace SelraZo.Live {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class KillLogVictim : KillLogParticipant {
        private int damageTaken;
        private int shipTypeID;

        public int DamageTaken {
            get { return damageTaken; }
            set { damageTaken = value; }
        }

        public int ShipTypeID {
            get { return shipTypeID; }
            set { shipTypeID = value; }
        }
    }
}
