using System.ComponentModel;

namespace SelraZo.Live
{
	/// <summary>
	/// Corporation, alliance and faction of a character returned by the affiliation lookup.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CharacterAffiliation
	{
		public string CharacterName { get; set; }

		public long CorporationID { get; set; }

		public string CorporationName { get; set; }

		public long AllianceID { get; set; }

		public string AllianceName { get; set; }

		public int FactionID { get; set; }

		public string FactionName { get; set; }
		/// <summary>
		/// Filled by ResolveCoreReferences from FactionID; null until then.
		/// </summary>
		public Faction Faction { get; set; }
	}
}
