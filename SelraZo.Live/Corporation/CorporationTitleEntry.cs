/*
 * Holds one corporation title: its ID and name, plus the roles it grants and the roles it can
 * grant, each split into general, base, HQ and other locations. ToString shows only the name and
 * the general Roles, so the location-specific sets are not visible in that text.
 */
namespace SelraZo.Live.Corporation
{
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

	public class CorporationTitleEntry
	{
		public CorporationUserRoles GrantableRoles { get; set; }
		public CorporationUserRoles GrantableRolesAtBase { get; set; }
		public CorporationUserRoles GrantableRolesAtHQ { get; set; }
		public CorporationUserRoles GrantableRolesAtOther { get; set; }
		public long Id { get; set; }
		public string Name { get; set; }
		public CorporationUserRoles Roles { get; set; }
		public CorporationUserRoles RolesAtBase { get; set; }
		public CorporationUserRoles RolesAtHQ { get; set; }
		public CorporationUserRoles RolesAtOther { get; set; }

		public override string ToString()
		{
			// Prints Roles through the enum's own ToString, so the text depends on how
			// CorporationUserRoles formats combined values.
			return Name + " - " + Roles;
		}
	}
}
