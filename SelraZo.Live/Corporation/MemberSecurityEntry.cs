using System.Collections.Generic;
using System.ComponentModel;

namespace SelraZo.Live.Corporation
{
    /// <summary>
    /// One member's role sets in four scopes, plus the roles that member may hand out in each of
    /// those scopes.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MemberSecurityEntry
    {
        private CorporationUserRoles grantableRoles;
        private CorporationUserRoles grantableRolesAtBase;
        private CorporationUserRoles grantableRolesAtHQ;
        private CorporationUserRoles grantableRolesAtOther;
        private long id;
        private string name;
        private CorporationUserRoles roles;
        private CorporationUserRoles rolesAtBase;
        private CorporationUserRoles rolesAtHQ;
        private CorporationUserRoles rolesAtOther;
        /// <summary>
        /// Starts as an empty list, so Titles is never null unless a caller assigns null.
        /// </summary>
        private List<string> titles = new List<string>();

        /// <summary>
        /// Relies on Roles.ToString, so the text follows however CorporationUserRoles formats itself, for
        /// example "Name - " followed by the role names.
        /// </summary>
        public override string ToString()
        {
            return this.Name + " - " + this.Roles.ToString();
        }

        #region Public Properties
        /// <summary>
        /// Roles that this member can grant to other members
        /// </summary>
        public CorporationUserRoles GrantableRoles
        {
            get { return this.grantableRoles; }
            set { this.grantableRoles = value; }
        }

        /// <summary>
        /// Roles that this member can grant to other members within the corporation base stations
        /// </summary>
        public CorporationUserRoles GrantableRolesAtBase
        {
            get { return this.grantableRolesAtBase; }
            set { this.grantableRolesAtBase = value; }
        }

        /// <summary>
        /// Roles that this member can grant to other members within the corporation HQ station
        /// </summary>
        public CorporationUserRoles GrantableRolesAtHQ
        {
            get { return this.grantableRolesAtHQ; }
            set { this.grantableRolesAtHQ = value; }
        }

        /// <summary>
        /// Roles that this member can grant to other members within the corporation non base/hq stations
        /// </summary>
        public CorporationUserRoles GrantableRolesAtOther
        {
            get { return this.grantableRolesAtOther; }
            set { this.grantableRolesAtOther = value; }
        }

        /// <summary>
        /// Character ID
        /// </summary>
        public long Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Character name
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Roles that this member has
        /// </summary>
        public CorporationUserRoles Roles
        {
            get { return this.roles; }
            set { this.roles = value; }
        }

        /// <summary>
        /// Roles that this member has within the corporation base stations
        /// </summary>
        public CorporationUserRoles RolesAtBase
        {
            get { return this.rolesAtBase; }
            set { this.rolesAtBase = value; }
        }

        /// <summary>
        /// Roles that this member has within the corporation HQ station
        /// </summary>
        public CorporationUserRoles RolesAtHQ
        {
            get { return this.rolesAtHQ; }
            set { this.rolesAtHQ = value; }
        }

        /// <summary>
        /// Roles that this user has within the corporation non base/hq stations
        /// </summary>
        public CorporationUserRoles RolesAtOther
        {
            get { return this.rolesAtOther; }
            set { this.rolesAtOther = value; }
        }

        /// <summary>
        /// Titles
        /// </summary>
        public List<string> Titles
        {
            // The setter replaces the list outright; a caller holding the old list will not see
            // later additions.
            get { return this.titles; }
            set { this.titles = value; }
        }
        #endregion

    }
}
