/*
 * An enum whose only member is Unknown (0), which is also its default value.
 */
namespace SelraZo.Live.Corporation
{
	public enum CorporationStarbaseState
	{
		Unknown = 0
	}
}
