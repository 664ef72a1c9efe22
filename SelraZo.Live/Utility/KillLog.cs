using System;
using System.Collections.Generic;

using SelraZo.Map;
using SelraZo.Product;
using SelraZo.SpaceStation;

namespace SelraZo.Live.Utility
{
    /// <summary>
    /// A log of a kill reported to a character or corporation
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class KillLog
    {


        #region Properties

        /// <summary>
        /// Gets or sets the list of 0 or more attackers, but no more than 50.
        /// </summary>
        /// <value>The attackers.</value>
        public List<KillLogAttacker> Attackers { get; set; }
        /// <summary>
        /// Gets or sets the list of 0 or more destroyed items.
        /// </summary>
        /// <value>The destroyed items.</value>
        public List<DestroyedItem> DestroyedItems { get; set; }
        /// <summary>
        /// Gets or sets the ID of the kill.
        /// </summary>
        /// <value>The ID of the kill.</value>
        public long KillID { get; set; }
        /// <summary>
        /// Gets or sets the kill time.
        /// </summary>
        /// <value>The kill time.</value>
        public DateTime KillTime { get; set; }
        /// <summary>
        /// Gets or sets the moon.
        /// </summary>
        /// <value>The moon.</value>
        public Celestial Moon { get; set; }
        /// <summary>
        /// Gets or sets the ID of the moon, or 0 if none was involved.
        /// </summary>
        /// <value>The moon ID.</value>
        public int MoonID { get; set; }
        /// <summary>
        /// Gets or sets the solar system.
        /// </summary>
        /// <value>The solar system.</value>
        public SolarSystem SolarSystem { get; set; }
        /// <summary>
        /// Gets or sets the solar system ID.
        /// </summary>
        /// <value>The solar system ID.</value>
        public int SolarSystemID { get; set; }
        /// <summary>
        /// Gets kill time in local time zone.
        /// </summary>
        /// <value>The kill time local time.</value>
        public DateTime KillTimeLocalTime
        {
            // The value is stored as server time, and the library-wide offset in
            // EveApiBase.UtcTimeDifference is added on each read, so changing that offset changes
            // every local-time property at once without reparsing.
            get
            {
                // For example, a kill at 12:00 with an offset of +2 hours reads as 14:00. The Kind
                // of the DateTime is carried over unchanged, so the result is not marked as local.
                return KillTime + SelraZo.Live.EveApiBase.UtcTimeDifference;
            }
        }
        /// <summary>
        /// Gets or sets the victim.
        /// </summary>
        /// <value>The victim.</value>
        public KillLogVictim Victim { get; set; }
        #endregion

        /// <summary>
        /// The constructor starts both lists empty and creates a victim, so a kill with no
        /// attackers or no items still has empty lists, and ToString can read Victim without a null
        /// check.
        /// </summary>
        public KillLog()
        {
            Attackers = new List<KillLogAttacker>();
            DestroyedItems = new List<DestroyedItem>();
            Victim = new KillLogVictim();
        }

        /// <summary>
        /// The victim name can be null, which shows up as an empty name after the kill time.
        /// </summary>
        public override string ToString()
        {
            return KillTime + ": " + Victim.CharacterName;
        }

        /// <summary>
        /// Represents an attacker in a kill log.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public class KillLogAttacker : KillLogParticipant
        {
            #region Properties
            /// <summary>
            /// Gets or sets the damage done.
            /// </summary>
            /// <value>The damage done.</value>
            public long DamageDone { get; set; }
            /// <summary>
            /// Gets or sets a value indicating whether this <see cref="KillLogAttacker"/> is final blow.
            /// </summary>
            /// <value><c>true</c> if final blow; otherwise, <c>false</c>.</value>
            public bool FinalBlow { get; set; }
            /// <summary>
            /// Gets or sets the security status.
            /// </summary>
            /// <value>The security status.</value>
            public double SecurityStatus { get; set; }
            /// <summary>
            /// Gets or sets the type of the ship used.
            /// </summary>
            /// <value>The type of the ship.</value>
            public ProductType ShipType { get; set; }
            /// <summary>
            /// Gets or sets the ID of the type of ship used.
            /// </summary>
            /// <value>The type of the ship type.</value>
            public int ShipTypeID { get; set; }
            /// <summary>
            /// Gets or sets the type of the weapon used.
            /// </summary>
            /// <value>The type of the weapon.</value>
            public ProductType WeaponType { get; set; }
            /// <summary>
            /// Gets or sets the ID of the type of weapon used.
            /// </summary>
            /// <value>The type of the weapon type.</value>
            public int WeaponTypeID { get; set; }
            #endregion Properties
        }
        /// <summary>
        /// Represents an item destroyed in a kill log.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public class DestroyedItem
        {

            #region Properties

            /// <summary>
            /// Gets or sets the container type if this item was destroyed by being part of a container.
            /// </summary>
            /// <value>The container.</value>
            public ContainerType Container { get; set; }
            /// <summary>
            /// Gets or sets the content list.
            /// </summary>
            /// <value>The content.</value>
            public List<DestroyedItem> Content { get; set; }
            /// <summary>
            /// Gets or sets the quantity destroyed.
            /// </summary>
            /// <value>The quantity destroyed.</value>
            public long QuantityDestroyed { get; set; }
            /// <summary>
            /// Gets or sets the quantity dropped.
            /// </summary>
            /// <value>The quantity dropped.</value>
            public long QuantityDropped { get; set; }
            /// <summary>
            /// Gets or sets the type.
            /// </summary>
            /// <value>The type.</value>
            public ProductType Type { get; set; }
            /// <summary>
            /// Gets or sets the type ID.
            /// </summary>
            /// <value>The type ID.</value>
            public int TypeID { get; set; }

            #endregion Properties


            #region Methods
            /// <summary>
            /// This falls back to the numeric type ID until the static type has been resolved, and
            /// a resolved name replaces it.
            /// </summary>
            public override string ToString()
            {
                string desc = TypeID.ToString();
                if (Type != null) desc = Type.Name;
                // Any Content list marks the item as a container, even an empty one, because only
                // null is tested here.
                if (Content != null) desc += " (Container)";
                return desc;
            }
            #endregion Methods
        }
        /// <summary>
        /// Represents a participant in a kill log.  Common properties required for both victims and attackers.
        /// </summary>
        public abstract class KillLogParticipant
        {
            #region Properties

            /// <summary>
            /// Gets or sets the alliance.
            /// </summary>
            /// <value>The alliance.</value>
            public Alliance Alliance { get; set; }
            /// <summary>
            /// Gets or sets the alliance ID.
            /// </summary>
            /// <value>The alliance ID.</value>
            public long AllianceID { get; set; }
            /// <summary>
            /// Gets or sets the name of the alliance.
            /// </summary>
            /// <value>The name of the alliance.</value>
            public string AllianceName { get; set; }
            /// <summary>
            /// Gets or sets the character ID.
            /// </summary>
            /// <value>The character ID.</value>
            public long CharacterID { get; set; }
            /// <summary>
            /// Gets or sets the name of the character.
            /// </summary>
            /// <value>The name of the character.</value>
            public string CharacterName { get; set; }
            /// <summary>
            /// Gets or sets the corporation ID.
            /// </summary>
            /// <value>The corporation ID.</value>
            public long CorporationID { get; set; }
            /// <summary>
            /// Gets or sets the name of the corporation.
            /// </summary>
            /// <value>The name of the corporation.</value>
            public string CorporationName { get; set; }

            #endregion Properties

            /// <summary>
            /// The constructor is protected so that only victims and attackers can be created, and
            /// each adds its own ship and damage fields.
            /// </summary>
            protected KillLogParticipant() { }


            /// <summary>
            /// A participant without an alliance still prints the parentheses, for example "Name
            /// ()".
            /// </summary>
            public override string ToString()
            {
                return CharacterName + " (" + AllianceName + ")";
            }
        }
        /// <summary>
        /// Represents an victim in a kill log.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public class KillLogVictim : KillLogParticipant
        {


            #region Properties

            /// <summary>
            /// Gets or sets the damage taken.
            /// </summary>
            /// <value>The damage taken.</value>
            public long DamageTaken { get; set; }
            /// <summary>
            /// Gets or sets the type of the ship.
            /// </summary>
            /// <value>The type of the ship.</value>
            public ProductType ShipType { get; set; }
            /// <summary>
            /// Gets or sets the ID of the type of ship.
            /// </summary>
            /// <value>The type of the ship type.</value>
            public int ShipTypeID { get; set; }
            #endregion Properties

        }
    }
}
