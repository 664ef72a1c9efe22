/*
 * Holds a corporation's shareholders split into two lists, characters and corporations, each with
 * a name and a share count. The constructor creates both lists so that ToString can count them
 * right away. The nested holder classes print as "name: shares".
 */
using System;
using System.Collections.Generic;

namespace SelraZo.Live.Corporation
{
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

	public class CorporationShareholders
	{
		public List<CharacterShareHolder> Characters { get; set; }
		public List<CorporationShareHolder> Corporations { get; set; }

		/// <summary>
		/// Both lists start empty, so a new instance prints "0 shareholders". If either list is
		/// later set to null, ToString throws.
		/// </summary>
		public CorporationShareholders()
		{
			Characters = new List<CharacterShareHolder>();
			Corporations = new List<CorporationShareHolder>();
		}

		public override string ToString()
		{
			// Adds both counts and formats the sum with "N0" in the current culture; for example,
			// 1200 characters and 34 corporations give "1,234 shareholders" under an English
			// culture.
			return (Characters.Count + Corporations.Count).ToString("N0") + " shareholders";
		}

		/// <summary>
		/// A character holder also records the ID and name of its own corporation, which the
		/// corporation holder below has no need for.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

		public class CharacterShareHolder
		{
			public long CorporationId { get; set; }
			public string CorporationName { get; set; }
			public long Id { get; set; }
			public string Name { get; set; }
			public long Shares { get; set; }

			public override string ToString()
			{
				return Name + ": " + Shares;
			}
		}

		/// <summary>
		/// Same shape as the character holder without the corporation fields; Shares is a long, so
		/// large counts print in full.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

		public class CorporationShareHolder
		{
			public long Id { get; set; }
			public string Name { get; set; }
			public long Shares { get; set; }

			public override string ToString()
			{
				return Name + ": " + Shares;
			}
		}
	}
}
