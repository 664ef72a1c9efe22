using System;

namespace SelraZo.Live.Corporation
{
	/// <summary>
	/// Role bits of a corporation member, as the service numbers them; no role is named yet.
	/// </summary>
	[Flags]
	public enum CorporationUserRoles : long
	{
		None = 0
	}
}
