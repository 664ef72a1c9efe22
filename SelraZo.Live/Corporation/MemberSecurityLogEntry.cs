/*
 * Records one change to a character's corporation roles: when it happened, who was changed, who
 * issued the change, and the role sets before and after, with RoleType kept as free text. Every
 * member is a plain get/set property with no validation. ToString shows the time, the name and the
 * new roles only.
 */
namespace SelraZo.Live.Corporation
{
    using System;
    using System.ComponentModel;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MemberSecurityLogEntry
    {
        /// <summary>
        /// Stored exactly as set, and no local-time counterpart is offered. The Starbase and
        /// MarketOrder timestamps, by contrast, add EveApiBase.UtcTimeDifference.
        /// </summary>
        private DateTime changeTime;
        private long characterId;
        private string characterName;
        private long issuerId;
        private string issuerName;
        /// <summary>
        /// Comparing OldRoles with NewRoles shows what the change granted or removed. Nothing in
        /// this class computes that difference.
        /// </summary>
        private CorporationUserRoles newRoles;
        private CorporationUserRoles oldRoles;
        private string roleType;

        /// <summary>
        /// ChangeTime is formatted with the current culture's default DateTime format. OldRoles is
        /// left out, so two entries that differ only in their earlier roles print the same.
        /// </summary>
        public override string ToString()
        {
            return this.ChangeTime + ": " + this.CharacterName + " - " + this.NewRoles;
        }

        public DateTime ChangeTime
        {
            get
            {
                return this.changeTime;
            }
            set
            {
                this.changeTime = value;
            }
        }

        public long CharacterId
        {
            get
            {
                return this.characterId;
            }
            set
            {
                this.characterId = value;
            }
        }

        public string CharacterName
        {
            get
            {
                return this.characterName;
            }
            set
            {
                this.characterName = value;
            }
        }

        public long IssuerId
        {
            get
            {
                return this.issuerId;
            }
            set
            {
                this.issuerId = value;
            }
        }

        public string IssuerName
        {
            get
            {
                return this.issuerName;
            }
            set
            {
                this.issuerName = value;
            }
        }

        public CorporationUserRoles NewRoles
        {
            get
            {
                return this.newRoles;
            }
            set
            {
                this.newRoles = value;
            }
        }

        public CorporationUserRoles OldRoles
        {
            get
            {
                return this.oldRoles;
            }
            set
            {
                this.oldRoles = value;
            }
        }

        public string RoleType
        {
            get
            {
                return this.roleType;
            }
            set
            {
                this.roleType = value;
            }
        }
    }
}
