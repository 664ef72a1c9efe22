/*
 * Holds one corporation's membership in an alliance, pairing the corporation's numeric ID with the
 * date it became a member, as plain settable properties with no validation.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.ComponentModel;

namespace SelraZo.Live
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AllianceMemberCorporation {
        private int corporationID;
        private DateTime memberSince;

        public int CorporationID {
            get { return corporationID; }
            set { corporationID = value; }
        }

        public DateTime MemberSince {
            get { return memberSince; }
            set { memberSince = value; }
        }
    }
}
