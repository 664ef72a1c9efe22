/*
 * Holds one entry of a corporation member's role-change log: who changed, who issued the change,
 * the roles before and after, and the change time. ToString summarises the change using the raw
 * time and the new roles, while ChangeLocalTime offers the shifted time.
 */
using System;

namespace SelraZo.Live.Corporation
{
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

	public class CorporationMemberSecurityLogEntry
	{
		public DateTime ChangeTime { get; set; }
		public long CharacterId { get; set; }
		public string CharacterName { get; set; }
		public long IssuerId { get; set; }
		public string IssuerName { get; set; }
		public CorporationUserRoles NewRoles { get; set; }
		public CorporationUserRoles OldRoles { get; set; }
		public string RoleType { get; set; }

		/// <summary>
		/// Prints ChangeTime without the EveApiBase offset, and shows only NewRoles, so a change
		/// that removes roles looks the same as one that grants them.
		/// </summary>
		public override string ToString()
		{
			return ChangeTime + ": " + CharacterName + " - " + NewRoles;
		}

        /// <summary>
        /// ChangeTime plus EveApiBase.UtcTimeDifference, computed on each read.
        /// </summary>
        public DateTime ChangeLocalTime
        {
            get
            {
                return this.ChangeTime + EveApiBase.UtcTimeDifference;
            }
        }
	}
}
