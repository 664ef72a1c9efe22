using System.ComponentModel;

namespace SelraZo.Live.Corporation
{
    /// <summary>
    /// Represents a corporations combat settings.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CombatSettings
    {
		private bool onAggression;

		/// <summary>
		/// Indicates whether to send notifications to the corporation’s CEO when the corporation is aggressed.
		/// </summary>
		public bool OnAggression
		{
			get { return onAggression; }
			set { onAggression = value; }
		}

		private bool onCorporationWar;

		/// <summary>
		/// Indicates whether to send notifications to the corporation’s CEO when the corporation enters war.
		/// </summary>
		public bool OnCorporationWar
		{
			get { return onCorporationWar; }
			set { onCorporationWar = value; }
		}

		/// <summary>
		/// A threshold for sending the standing notification, compared against the aggressor's
		/// standing.
		/// </summary>
		private double onStandingDropFrom;

		/// <summary>
		/// The standing that the aggressor must exceed before a standing notification is sent to the corporation’s CEO.
		/// </summary>
		public double OnStandingDropFrom
		{
			get { return onStandingDropFrom; }
			set { onStandingDropFrom = value; }
		}

		private bool onStatusDrop;

		/// <summary>
		/// Indicates whether to send notifications to the corporation's CEO when an aggressed has a security rating (low/null) worse than the corporation.
		/// </summary>
		public bool OnStatusDrop
		{
			get { return onStatusDrop; }
			set { onStatusDrop = value; }
		}

		/// <summary>
		/// Used together with OnStatusDrop. It is the margin by which the aggressor's status must
		/// be lower.
		/// </summary>
		private double onStatusDropFrom;

		/// <summary>
		/// The aggressors's security status must be lower by this amount before a notification is sent to the corporation’s CEO when the corporation is aggressed.
		/// </summary>
		public double OnStatusDropFrom
		{
			get { return onStatusDropFrom; }
			set { onStatusDropFrom = value; }
		}

		/// <summary>
		/// Held as a long identifier of the party whose standings are used.
		/// </summary>
		private long useStandingsFrom;

        /// <summary>
        /// The standings that the corporation should use when reacting to aggression from an unknown aggressor (standings to this corp.
        /// </summary>
		public long UseStandingsFrom
		{
			get { return useStandingsFrom; }
			set { useStandingsFrom = value; }
		}
    }
}
