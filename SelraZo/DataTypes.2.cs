using System;

namespace SelraZo
{
	/// <summary>
	/// Data types that can be retrieved from the Eve data file.
	/// </summary>
	[Flags]
	public enum	DataTypes
	{
		/// <summary>No data.</summary>
		None				= 0,
		/// <summary>Names of objects.</summary>
		Names				= 1,
		/// <summary>Basic product data.</summary>
		Products			= 2,
		/// <summary>Basic map data.</summary>
		BasicMapData		= 4,
		/// <summary>Planets, Stars, and other celestials.</summary>
		Celestials			= 8,
		/// <summary>Graphics</summary>
		Graphics			= 16,
		/// <summary>Agents</summary>
		Agents				= 32,
		/// <summary>Production</summary>
		Production			= 64,
		/// <summary>NPC Data.</summary>
		NpcData				= 128,
		/// <summary>Station Data.</summary>
		Stations			= 256,
		/// <summary>Statistic on solar systems(kills,pochvens, and jumps accross systems);</summary>
		CelestialStatistics			= 512,
		/// <summary>Planetary Industry Data.</summary>
		Planetary			= 1024,
		/// <summary>Products attributes(requires products and skills);</summary>
		ProductAttributes	= 2048,
		/// <summary>Everything but celestials and celestial statistics</summary>
		AllNoCelestials		= 1 | 2 | 4 | 16 | 32 | 64 | 128 | 256 | 1024 | 2048,
		/// <summary>All the data</summary>
		All					= 4095
	}
}
