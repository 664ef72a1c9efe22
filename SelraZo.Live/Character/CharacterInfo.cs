using System;
using System.Collections.Generic;
using System.ComponentModel;
using SelraZo.Product;

namespace SelraZo.Live.Character
{
	/// <summary>
	/// Represents a character information sheet.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class CharacterInfo
	{
		/// <summary>
		/// Gets or sets the date and time in UTC the alliance was joined.
		/// </summary>
		/// <value>The date the alliance was joined.</value>
		public DateTime AllianceDate { get; set; }

		/// <summary>
		/// Gets or sets the ID of the alliance.
		/// </summary>
		/// <value>The ID of the alliance.</value>
		public long AllianceID { get; set; }

		/// <summary>
		/// Gets or sets the name of the alliance.
		/// </summary>
		/// <value>The name of the alliance.</value>
		public string AllianceName { get; set; }

		/// <summary>
		/// Gets or sets the balance of the wallet.
		/// </summary>
		/// <value>The balance of the wallet.</value>
		public decimal Balance { get; set; }

		/// <summary>
		/// Gets or sets the bloodline of the character.
		/// </summary>
		/// <value>The bloodline.</value>
		public string Bloodline { get; set; }

		/// <summary>
		/// Gets or sets the ID of the character.
		/// </summary>
		/// <value>The ID of the character.</value>
		public long CharacterID { get; set; }

		/// <summary>
		/// Gets or sets the date and time in UTC the corporation was joined.
		/// </summary>
		/// <value>The date the corporation was joined.</value>
		public DateTime CorporationDate { get; set; }

		/// <summary>
		/// Gets or sets the ID of the corporation.
		/// </summary>
		/// <value>The ID of the corporation.</value>
		public long CorporationID { get; set; }

		/// <summary>
		/// Gets or sets the name of the corporation.
		/// </summary>
		/// <value>The name of the corporation.</value>
		public string CorporationName { get; set; }

		/// <summary>
		/// Gets or sets the last known location of the character.
		/// </summary>
		/// <remarks>This data cannot be updated if the character has an HQ in a station.</remarks>
		/// <value>The last known location of the character.</value>
		public string LastKnownLocation { get; set; }

		/// <summary>
		/// Gets or sets the name of the character.
		/// </summary>
		/// <value>The name of the character.</value>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the race of the character.
		/// </summary>
		/// <value>The race.</value>
		public string Race { get; set; }

		/// <summary>
		/// Gets or sets the security status the character.
		/// </summary>
		/// <value>The security status.</value>
		public double SecurityStatus { get; set; }

		/// <summary>
		/// Gets or sets the name of the ship of the character.
		/// </summary>
		/// <remarks>This data cannot be updated if the character is in a station.</remarks>
		/// <value>The name of the ship the character's currently on.</value>
		public string ShipName { get; set; }

		/// <summary>
		/// Gets or sets a reference to the type of the ship of the character.
		/// </summary>
		/// <remarks>This data cannot be updated if the character is in a station.
		/// References a type object that is available from the main <see cref="CachedApi.ReferenceObject"/>.
		/// If there is no matching type object for this entry, <see langword="null"/> is returned.
		/// You can check if a matching type object is available by using this object's <see cref="ShipTypeID"/> property.
		/// </remarks>
		/// <value>The type of the ship of the character.</value>
		public ProductType ShipType { get; set; }

		/// <summary>
		/// Gets or sets the ID of the ship type of the character.
		/// </summary>
		/// <remarks>This data cannot be updated if the character is in a station.</remarks>
		/// <value>The type ID.</value>
		public int ShipTypeID { get; set; }

		/// <summary>
		/// Gets or sets the name of the ship type of the character.
		/// </summary>
		/// <remarks>This data cannot be updated if the character is in a station.</remarks>
		/// <value>The name of the ship type the character's currently on.</value>
		public string ShipTypeName { get; set; }

		/// <summary>
		/// Gets or sets the total skillpoints of the character.
		/// </summary>
		/// <value>The total skillpoints.</value>
		public int Skillpoints { get; set; }

		/// <summary>
		/// Gets or sets the character's employment history.
		/// </summary>
		/// <value>The character's employment history.</value>
		public List<CharacterEmploymentHistory> EmploymentHistory { get; set; }

		/// <summary>
		/// Gets or sets the ID of the faction you are fighting in.
		/// </summary>
		/// <value>The ID of the faction.</value>
		public int FactionID { get; set; }

		/// <summary>
		/// Gets or sets the name of the faction you are fighting in.
		/// </summary>
		/// <value>The name of the faction.</value>
		public string FactionName { get; set; }

		/// <summary>
		/// Gets or sets a reference to the faction you are fighting in.
		/// </summary>
		/// <remarks>References a faction object that is stored within the main data file (stored with "Reference" prefix).
		/// If there is no matching faction object for this character sheet, <see langword="null"/> is returned.
		/// You can check if a matching faction object is available by using this object's <see cref="FactionID"/> property.
		/// </remarks>
		/// <value>The faction.</value>
		public Faction Faction { get; set; }

		#region Local Time Properties

		/// <summary>
		/// Gets the <see cref="AllianceDate"/> variable in the current system's local time.
		/// </summary>
		/// <value>The local time the alliance was joined.</value>
		public DateTime AllianceDateLocalTime
		{
			// Uses the shared conversion helper instead of adding the offset directly, unlike the
			// other model classes.
			get { return EveApiBase.EveToLocalTime(AllianceDate); }
		}

		/// <summary>
		/// Gets the <see cref="CorporationDate"/> variable in the current system's local time.
		/// </summary>
		/// <value>The local time the corporation was joined.</value>
		public DateTime CorporationDateLocalTime
		{
			// Converted with the same helper as AllianceDate, so both dates stay consistent.
			get { return EveApiBase.EveToLocalTime(CorporationDate); }
		}

		#endregion

		/// <summary>
		/// Returns the name of the character.
		/// </summary>
		/// <returns>A <see cref="string"></see> that represents the name of the character.</returns>
		public override string ToString()
		{
			// Prints "()" when there is no corporation name.
			return Name + " (" + CorporationName + ")";
		}
	}
}
