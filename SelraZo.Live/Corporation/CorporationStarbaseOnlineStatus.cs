/*
 * Starbase online states with fixed numeric codes; Unknown is -1, outside the 0 to 4 range the
 * others use.
 */
namespace SelraZo.Live.Corporation
{
	public enum CorporationStarbaseOnlineStatus
	{
		Unknown = -1,
		Unanchored = 0,
		Onlining = 2,
		Reinforced = 3,
		Online = 4,
		Offline = 1
	}
}
