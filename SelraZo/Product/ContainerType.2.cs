namespace	SelraZo.Product
{
	/// <summary>
	/// None = 0; Wallet = 1; Factory = 2; Hangar = 3; Cargo = 4; Briefcase = 5; Skill = 6; Reward = 7;
	/// <para>CharacterInStationConnected = 8; CharacterInStationOffline = 9; SlotLow1 = 10;</para>
	/// <para>SlotLow2 = 11; SlotLow3 = 12; SlotLow4 = 13; SlotLow5 = 14;</para>
	/// <para>SlotLow6 = 15; SlotLow7 = 16; SlotLow8 = 17; SlotMedium1 = 18;
	/// SlotMedium2 = 19; SlotMedium3 = 20; SlotMedium4 = 21; SlotMedium5 = 22;</para>
	/// <para>SlotMedium6 = 23; SlotMedium7 = 24; SlotMedium8 = 25; SlotHigh1 = 26;
	/// SlotHigh2 = 27; SlotHigh3 = 28; SlotHigh4 = 29; SlotHigh5 = 30;</para>
	/// <para>SlotHigh6 = 31; SlotHigh7 = 32; SlotHigh8 = 33; SlotFixed = 34;
	/// PromenadeSlot1 = 35; PromenadeSlot2 = 36; PromenadeSlot3 = 37; PromenadeSlot4 = 38;</para>
	/// <para>PromenadeSlot5 = 39; PromenadeSlot6 = 40; PromenadeSlot7 = 41; PromenadeSlot8 = 42;</para>
	/// <para>PromenadeSlot9 = 43; PromenadeSlot10 = 44; PromenadeSlot11 = 45; PromenadeSlot12 = 46;</para>
	/// <para>PromenadeSlot13 = 47; PromenadeSlot14 = 48; PromenadeSlot15 = 49; PromenadeSlot16 = 50;</para>
	/// <para>Capsule = 51; Pilot = 52; Passenger = 53; BoardingGate = 54; Crew = 55; SkillInTraining = 56;</para>
	/// <para>CorporationMarket = 57; LockedItem = 58; UnlockedItem = 59; OfficeSlot1 = 60;</para>
	/// <para>OfficeSlot2 = 61; OfficeSlot3 = 62; OfficeSlot4 = 63; OfficeSlot5 = 64;</para>
	/// <para>OfficeSlot6 = 65; OfficeSlot7 = 66; OfficeSlot8 = 67; OfficeSlot9 = 68;</para>
	/// <para>OfficeSlot10 = 69; OfficeSlot11 = 70; OfficeSlot12 = 71; OfficeSlot13 = 72;</para>
	/// <para>OfficeSlot14 = 73; OfficeSlot15 = 74; OfficeSlot16 = 75; Bonus = 76;
	/// DroneBay = 77; Booster = 78; Implant = 79; ShipHangar = 80; ShipOffline = 81;</para>
	/// <para>RigSlot1 = 82; RigSlot2 = 83; RigSlot3 = 84; RigSlot4 = 85; RigSlot5 = 86;</para>
	/// <para>RigSlot6 = 87; RigSlot7 = 88; RigSlot8 = 89; FactoryOperation = 90;
	/// CorpSecurityAccessGroup2 = 91; CorpSecurityAccessGroup3 = 92; CorpSecurityAccessGroup4 = 93;</para>
	/// <para>CorpSecurityAccessGroup5 = 94; CorpSecurityAccessGroup6 = 95;</para>
	/// <para>CorpSecurityAccessGroup7 = 96; StorageSecondary = 97; CaptainsQuarters = 98;</para>
	/// <para>WisPromenade = 99; SubSystem0 = 100; SubSystem1 = 101; SubSystem2 = 102;</para>
	/// <para>SubSystem3 = 103; SubSystem4 = 104; SubSystem5 = 105; SubSystem6 = 106;</para>
	/// <para>SubSystem7 = 107; SpecializedFuelBay = 108; SpecializedOreHold = 109; SpecializedGasHold = 110;</para>
	/// <para>SpecializedMineralHold = 111; SpecializedSalvageHold = 112; SpecializedShipHold = 113;
	/// SpecializedSmallShipHold = 114; SpecializedMediumShipHold = 115; SpecializedLargeShipHold = 116;</para>
	/// <para>SpecializedIndustrialShipHold = 117; SpecializedAmmoHold = 118; StructureActive = 119;</para>
	/// <para>StructureInactive = 120; JunkyardReprocessed = 121; JunkyardTrashed = 122;
	/// SpecializedCommandCenterHold = 123; SpecializedPlanetaryCommoditiesHold = 124</para>
	/// </summary>
	[System.Serializable]
	public enum ContainerType : byte
	{
		/// <summary>
		/// Values run contiguously from 0 to 124 within a byte-backed enum. Persisted data depends
		/// on these exact numbers, so new members belong after 124 and must stay at or below 255.
		/// </summary>
		None = 0, Wallet = 1, Factory = 2, Hangar = 3, Cargo = 4, Briefcase = 5, Skill = 6, Reward = 7,
		CharacterInStationConnected = 8, CharacterInStationOffline = 9, SlotLow1 = 10,
		SlotLow2 = 11, SlotLow3 = 12, SlotLow4 = 13, SlotLow5 = 14,
		/// <summary>
		/// Each slot group is a run of consecutive values: low slots 10 to 17, medium slots 18 to
		/// 25 and high slots 26 to 33. An index can be computed as base plus offset, for example
		/// SlotMedium1 + 2 = 20 = SlotMedium3.
		/// </summary>
		SlotLow6 = 15, SlotLow7 = 16, SlotLow8 = 17, SlotMedium1 = 18,
		SlotMedium2 = 19, SlotMedium3 = 20, SlotMedium4 = 21, SlotMedium5 = 22,
		SlotMedium6 = 23, SlotMedium7 = 24, SlotMedium8 = 25, SlotHigh1 = 26,
		SlotHigh2 = 27, SlotHigh3 = 28, SlotHigh4 = 29, SlotHigh5 = 30,
		SlotHigh6 = 31, SlotHigh7 = 32, SlotHigh8 = 33, SlotFixed = 34,
		/// <summary>
		/// Promenade slots take 35 to 50, which is sixteen consecutive values.
		/// </summary>
		PromenadeSlot1 = 35, PromenadeSlot2 = 36, PromenadeSlot3 = 37, PromenadeSlot4 = 38,
		PromenadeSlot5 = 39, PromenadeSlot6 = 40, PromenadeSlot7 = 41, PromenadeSlot8 = 42,
		PromenadeSlot9 = 43, PromenadeSlot10 = 44, PromenadeSlot11 = 45, PromenadeSlot12 = 46,
		PromenadeSlot13 = 47, PromenadeSlot14 = 48, PromenadeSlot15 = 49, PromenadeSlot16 = 50,
		Capsule = 51, Pilot = 52, Passenger = 53, BoardingGate = 54, Crew = 55, SkillInTraining = 56,
		/// <summary>
		/// Office slots take 60 to 75, which is sixteen consecutive values.
		/// </summary>
		CorporationMarket = 57, LockedItem = 58, UnlockedItem = 59, OfficeSlot1 = 60,
		OfficeSlot2 = 61, OfficeSlot3 = 62, OfficeSlot4 = 63, OfficeSlot5 = 64,
		OfficeSlot6 = 65, OfficeSlot7 = 66, OfficeSlot8 = 67, OfficeSlot9 = 68,
		OfficeSlot10 = 69, OfficeSlot11 = 70, OfficeSlot12 = 71, OfficeSlot13 = 72,
		OfficeSlot14 = 73, OfficeSlot15 = 74, OfficeSlot16 = 75, Bonus = 76,
		DroneBay = 77, Booster = 78, Implant = 79, ShipHangar = 80, ShipOffline = 81,
		/// <summary>
		/// Rig slots take 82 to 89, so RigSlot1 + n - 1 gives RigSlot n for n from 1 to 8.
		/// </summary>
		RigSlot1 = 82, RigSlot2 = 83, RigSlot3 = 84, RigSlot4 = 85, RigSlot5 = 86,
		RigSlot6 = 87, RigSlot7 = 88, RigSlot8 = 89, FactoryOperation = 90,
		/// <summary>
		/// The access groups start at 2 and there is no CorpSecurityAccessGroup1 member.
		/// </summary>
		CorpSecurityAccessGroup2 = 91, CorpSecurityAccessGroup3 = 92, CorpSecurityAccessGroup4 = 93,
		CorpSecurityAccessGroup5 = 94, CorpSecurityAccessGroup6 = 95,
		CorpSecurityAccessGroup7 = 96, StorageSecondary = 97, CaptainsQuarters = 98,
		/// <summary>
		/// Subsystems are numbered from zero, so SubSystem0 is 100 and SubSystem7 is 107.
		/// </summary>
		WisPromenade = 99, SubSystem0 = 100, SubSystem1 = 101, SubSystem2 = 102,
		SubSystem3 = 103, SubSystem4 = 104, SubSystem5 = 105, SubSystem6 = 106,
		SubSystem7 = 107, SpecializedFuelBay = 108, SpecializedOreHold = 109, SpecializedGasHold = 110,
		SpecializedMineralHold = 111, SpecializedSalvageHold = 112, SpecializedShipHold = 113,
		SpecializedSmallShipHold = 114, SpecializedMediumShipHold = 115, SpecializedLargeShipHold = 116,
		SpecializedIndustrialShipHold = 117, SpecializedAmmoHold = 118, StructureActive = 119,
		StructureInactive = 120, JunkyardReprocessed = 121, JunkyardTrashed = 122,
		SpecializedCommandCenterHold = 123, SpecializedPlanetaryCommoditiesHold = 124
	}
}
