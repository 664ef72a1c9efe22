/*
 * Models one kill: the victim, the attackers, the destroyed items, and where and when the kill
 * happened. IDs are kept next to resolved objects such as SolarSystem, Moon and the ProductType
 * fields. Attackers and the victim share the name, corporation and alliance fields of
 * KillMailParticipant. Destroyed items can nest through Content. The constructor creates the lists
 * and the victim so a new instance starts empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SelraZo.Map;
using SelraZo.Product;
using SelraZo.SpaceStation;

namespace SelraZo.Live.Utility
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class KillMail
	{
		public List<KillMailAttacker> Attackers { get; set; }
		public List<DestroyedItem> DestroyedItems { get; set; }
		public long KillID { get; set; }
		public DateTime KillTime { get; set; }
		public Celestial Moon { get; set; }
		public int MoonID { get; set; }
		public SolarSystem SolarSystem { get; set; }
		public int SolarSystemID { get; set; }
		public KillMailVictim Victim { get; set; }

        public KillMail()
        {
            Attackers = new List<KillMailAttacker>();
            DestroyedItems = new List<DestroyedItem>();
            Victim = new KillMailVictim();
        }

        public override string ToString()
        {
            return KillTime + ": " + Victim.CharacterName;
        }

		/// <summary>
		/// The offset from EveApiBase.UtcTimeDifference is added to KillTime on each read.
		/// </summary>
		public DateTime KillTimeLocalTime
		{
			get { return KillTime + EveApiBase.UtcTimeDifference; }
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public class DestroyedItem
		{
			public ContainerType Container { get; set; }
			public List<DestroyedItem> Content { get; set; }
			public long QuantityDestroyed { get; set; }
			public long QuantityDropped { get; set; }
			public ProductType Type { get; set; }
			public int TypeID { get; set; }
			public int Singleton { get; set; }

			/// <summary>
			/// Falls back to the numeric TypeID when Type has not been resolved. Any non-null
			/// Content, even an empty list, marks the item as a container, so TypeID 587 with no
			/// Type and empty Content shows as "587 (Container)".
			/// </summary>
			public override string ToString()
			{
				string typeName = TypeID.ToString();
				if (Type != null)
				{
					typeName = Type.Name;
				}

				if (Content == null)
				{
					return typeName;
				}

				return typeName + " (Container)";
			}
		}

		public abstract class KillMailParticipant
		{
            public Alliance Alliance { get; set; }
            public long AllianceID { get; set; }
            public string AllianceName { get; set; }
            public long CharacterID { get; set; }
            public string CharacterName { get; set; }
            public long CorporationID { get; set; }
            public string CorporationName { get; set; }

            /// <summary>
            /// A null AllianceName leaves empty brackets, for example "Name ()".
            /// </summary>
            public override string ToString()
			{
				return CharacterName + " (" + AllianceName + ")";
			}
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public class KillMailAttacker : KillMailParticipant
		{
			public long DamageDone { get; set; }
			public bool FinalBlow { get; set; }
			public double SecurityStatus { get; set; }
			public ProductType ShipType { get; set; }
			public int ShipTypeID { get; set; }
			public ProductType WeaponType { get; set; }
			public int WeaponTypeID { get; set; }
		}

        [TypeConverter(typeof(ExpandableObjectConverter))]
		public class KillMailVictim : KillMailParticipant
		{
			public long DamageTaken { get; set; }
			public ProductType ShipType { get; set; }
			public int ShipTypeID { get; set; }
		}
	}
}
