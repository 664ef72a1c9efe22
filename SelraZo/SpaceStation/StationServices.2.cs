/*
 * Bit flags for services offered at a space station; each member holds one distinct bit, so
 * services combine with bitwise OR and are tested with AND.
 */
using System;

namespace SelraZo.SpaceStation
{
	/// <summary>
	/// Various services offered at a space station.
	/// </summary>
	[ FlagsAttribute]
	[Serializable]
	public enum StationServices : int
	{
		BountyMissions			= 0x0001,
		AssassinationMissions	= 0x0002,
		CourierMissions			= 0x0004,
		Interbus				= 0x0008,
		ReprocessingPlant		= 0x0010,
		Refinery				= 0x0020,
		Market					= 0x0040,
		BlackMarket				= 0x0080,
		StockExchange			= 0x0100,
		Cloning					= 0x0200,
		Surgery					= 0x0400,
		DNATherapy				= 0x0800,
		RepairFacilities		= 0x1000,
		Factory					= 0x2000,
		Laboratory				= 0x4000,
		Gambling				= 0x8000,
		/// <summary>
		/// From here the bits go past 0x8000 into the upper half of the int, so a 16-bit type could
		/// not hold them.
		/// </summary>
		Fitting					= 0x00010000,
		Paintshop				= 0x00020000,
		News					= 0x00040000,
		Storage					= 0x00080000,
		Insurance				= 0x00100000,
		Docking					= 0x00200000,
		OfficeRental			= 0x00400000,
		JumpCloneFacility		= 0x00800000,
		LoyaltyPointStore		= 0x01000000,
		NavyOffices				= 0x02000000
	}
}
