/*
 * Byte-sized scale of NPC corporation sizes, with Unknown as zero.
 */
namespace SelraZo.Npc
{
	[System.Serializable]
	public enum NpcCorporationSize : byte
	{
		Unknown = 0, Tiny = 1, Small = 2, Medium = 3, Large = 4, Huge = 5
	}
}
