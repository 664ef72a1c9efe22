/*
 * A flags enum whose only member, Unknown, is 0, meaning no flag is set.
 */
using System;

namespace SelraZo.Live.Corporation
{
	[Flags]
	public enum CorporationDeploymentStatus
	{
		Unknown = 0
	}
}
