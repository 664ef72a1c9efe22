/*
 * Maps each decoded row list into a UnitsRow of ID, name and display name, by fixed column
 * position.
 */
using System;
using System.Collections.Generic;

namespace SelraZo.DataDecoder.EveObjects
{
	/// <summary>
	/// Provides Base Units data.
	/// </summary>
	public class Units : DataTableObject<UnitsRow>
	{
		internal Units(object dataObject) : base(dataObject) { }

		/// <summary>
		/// Reads columns 0 to 2. Convert.ToString turns a null entry into an empty string, and
		/// Convert.ToInt32 turns a null ID into 0.
		/// </summary>
		protected override UnitsRow ResolveElement(List<object> element)
		{
			return new UnitsRow
			{
				UnitID = Convert.ToInt32(element[0]),
				UnitName = Convert.ToString(element[1]),
				DisplayName = Convert.ToString(element[2]),
			};
		}
	}

	/// <summary>
	/// One row of the unit table.
	/// </summary>
	public struct UnitsRow
	{
		private int unitID;
		private string unitName;
		private string displayName;

		public int UnitID { get => unitID; set => unitID = value; }

		public string UnitName { get => unitName; set => unitName = value; }

		public string DisplayName { get => displayName; set => displayName = value; }
	}
}
