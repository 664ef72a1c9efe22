using System.Collections.Generic;
using System.ComponentModel;
using SelraZo.Product;

namespace SelraZo.Live.Corporation
{
    /// <summary>
    /// Security table for a character in a corporation.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CorporationMemberSecurityEntry
    {
        // General settings
        /// <summary>
        /// Gets or sets the roles the character can grant to other corporation members.
        /// </summary>
        /// <value>The roles the character can grant to other corporation members.</value>
        public CorporationUserRoles GrantableRoles { get; set; }
        /// <summary>
        /// Gets or sets the roles the character can grant to other corporation members (at the base stations).
        /// </summary>
        /// <value>The roles the character can grant to other corporation members (at the base stations).</value>
        public CorporationUserRoles GrantableRolesAtBase { get; set; }
        /// <summary>
        /// Gets or sets the roles the character can grant to other corporation members (at the HQ station).
        /// </summary>
        /// <value>The roles the character can grant to other corporation members (at the HQ station).</value>
        public CorporationUserRoles GrantableRolesAtHQ { get; set; }
        /// <summary>
        /// Gets or sets the roles the character can grant to other corporation members (at the other stations).
        /// </summary>
        /// <value>The roles the character can grant to other corporation members (at the other stations).</value>
        public CorporationUserRoles GrantableRolesAtOther { get; set; }
        /// <summary>
        /// Gets or sets the character's ID.
        /// </summary>
        /// <value>The character's ID.</value>
        public long Id { get; set; }
        /// <summary>
        /// Gets or sets the character's name.
        /// </summary>
        /// <value>The character's name.</value>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the character's roles.
        /// </summary>
        /// <value>The character's roles.</value>
        public CorporationUserRoles Roles { get; set; }
        /// <summary>
        /// Gets or sets the character's roles (at the base stations).
        /// </summary>
        /// <value>The character's roles (at the base stations).</value>
        public CorporationUserRoles RolesAtBase { get; set; }
        /// <summary>
        /// Gets or sets the character's roles (at the HQ station).
        /// </summary>
        /// <value>The character's roles (at the HQ station).</value>
        public CorporationUserRoles RolesAtHQ { get; set; }
        /// <summary>
        /// Gets or sets the character's roles (at the other stations).
        /// </summary>
        /// <value>The character's roles (at the other stations).</value>
        public CorporationUserRoles RolesAtOther { get; set; }
        /// <summary>
        /// Gets or sets the titles the character has.
        /// </summary>
        /// <value>The titles the character has.</value>
        public List<string> Titles { get; set; }

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CorporationMemberSecurityEntry()
        {
            // Titles starts empty rather than null, so callers can add to it without a null check.
            Titles = new List<string>();
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"></see>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            // Roles is an enum, so it prints as its name or as its combined flag names.
            return Name + " - " + Roles;
        }
    }
}
