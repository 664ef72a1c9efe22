/*
 * Holds one decoded item-type record as a mutable struct and builds it from a positional object
 * list. Bulktypes adds only ResolveElement to DataTableObject, and that method maps list slots 0
 * to 15 onto the row's sixteen fields in a fixed order.
 */
using System;
using SelraZo.DataDecoder.InternalObjects;

namespace SelraZo.DataDecoder.EveObjects
{
	/// <summary>
	/// This is a value type, so changing a property on a copy leaves the original row unchanged.
	/// </summary>
	public struct BulktypesRow
	{
		private int typeID;
		private int groupID;
		private string typeName;
		private string description;
		private int graphicID;
		private double radius;
		private double mass;
		private double volume;
		private double capacity;
		private int portionSize;
		private int raceID;
		private double basePrice;
		private bool published;
		private int marketGroupID;
		private double chanceOfDuplicating;
		private int dataID;

		public int TypeID { get => typeID; set => typeID = value; }

		public int GroupID { get => groupID; set => groupID = value; }

		public string TypeName { get => typeName; set => typeName = value; }

		public string Description { get => description; set => description = value; }

		public int GraphicID { get => graphicID; set => graphicID = value; }

		public double Radius { get => radius; set => radius = value; }

		public double Mass { get => mass; set => mass = value; }

		public double Volume { get => volume; set => volume = value; }

		public double Capacity { get => capacity; set => capacity = value; }

		public int PortionSize { get => portionSize; set => portionSize = value; }

		public int RaceID { get => raceID; set => raceID = value; }

		public double BasePrice { get => basePrice; set => basePrice = value; }

		public bool Published { get => published; set => published = value; }

		public int MarketGroupID { get => marketGroupID; set => marketGroupID = value; }

		public double ChanceOfDuplicating { get => chanceOfDuplicating; set => chanceOfDuplicating = value; }

		public int DataID { get => dataID; set => dataID = value; }
	}

	public class Bulktypes : DataTableObject<BulktypesRow>
	{
		internal Bulktypes( object dataObject )
			: base( dataObject )
		{
		}

		protected override BulktypesRow ResolveElement( System.Collections.Generic.List<object> element )
		{
			// TypeName and Description go through Tool.GetString, so a value split into nested
			// lists is joined and any other non-string value becomes an empty string.
			return new BulktypesRow() {
				TypeID = Convert.ToInt32( element[ 0 ] ),
				GroupID = Convert.ToInt32( element[ 1 ] ),
				TypeName = Tool.GetString( element[ 2 ] ),
				Description = Tool.GetString( element[ 3 ] ),
				GraphicID = Convert.ToInt32( element[ 4 ] ),
				Radius = Convert.ToDouble( element[ 5 ] ),
				Mass = Convert.ToDouble( element[ 6 ] ),
				Volume = Convert.ToDouble( element[ 7 ] ),
				Capacity = Convert.ToDouble( element[ 8 ] ),
				PortionSize = Convert.ToInt32( element[ 9 ] ),
				RaceID = Convert.ToInt32( element[ 10 ] ),
				BasePrice = Convert.ToDouble( element[ 11 ] ),
				Published = Convert.ToBoolean( element[ 12 ] ),
				MarketGroupID = Convert.ToInt32( element[ 13 ] ),
				ChanceOfDuplicating = Convert.ToDouble( element[ 14 ] ),
				DataID = Convert.ToInt32( element[ 15 ] )
			};
		}
	}
}
