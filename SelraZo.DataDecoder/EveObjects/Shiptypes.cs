/*
 * Turns a four-integer positional list into a ShiptypesRow that links a ship type to weapon,
 * mining and skill type ids. Shiptypes adds only this mapping to DataTableObject.
 */
using System;
using SelraZo.DataDecoder.InternalObjects;

namespace SelraZo.DataDecoder.EveObjects
{
	public struct ShiptypesRow
	{
		private int shipTypeID;
		private int weaponTypeID;
		private int miningTypeID;
		private int skillTypeID;

		public int ShipTypeID { get => shipTypeID; set => shipTypeID = value; }

		public int WeaponTypeID { get => weaponTypeID; set => weaponTypeID = value; }

		public int MiningTypeID { get => miningTypeID; set => miningTypeID = value; }

		public int SkillTypeID { get => skillTypeID; set => skillTypeID = value; }
	}

	public class Shiptypes : DataTableObject<ShiptypesRow>
	{
		internal Shiptypes( object dataObject )
			: base( dataObject )
		{
		}

		protected override ShiptypesRow ResolveElement( System.Collections.Generic.List<object> element )
		{
			// Slots are read by fixed index 0 to 3, and Convert.ToInt32 rounds a fractional value
			// half to even, so 3.5 gives 4.
			return new ShiptypesRow() {
				ShipTypeID = Convert.ToInt32( element[ 0 ] ),
				WeaponTypeID = Convert.ToInt32( element[ 1 ] ),
				MiningTypeID = Convert.ToInt32( element[ 2 ] ),
				SkillTypeID = Convert.ToInt32( element[ 3 ] )
			};
		}
	}
}
