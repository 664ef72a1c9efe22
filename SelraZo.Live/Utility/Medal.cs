/*
 * Describes a medal (title, description, creator and creation time), and the nested Awarded class
 * records one awarding of a medal to a character, with an issue time, a reason and a visibility
 * status. Awarded links to its medal both by MedalId and by an optional Medal reference, and its
 * ToString uses the reference when present and the ID when it is not. Each time property has a
 * companion that adds EveApiBase.UtcTimeDifference on read.
 */
using System;

namespace SelraZo.Live.Utility
{
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

	public class Medal
	{
		public DateTime CreationDate { get; set; }
		public long CreatorId { get; set; }
		public string Description { get; set; }
		public long MedalId { get; set; }
		public string Title { get; set; }

		public override string ToString()
		{
			return Title + " - " + Description;
		}

        /// <summary>
        /// Recomputed on each read from CreationDate; it is read-only.
        /// </summary>
        public DateTime CreationDateLocalTime
        {
            get
            {
                return this.CreationDate + EveApiBase.UtcTimeDifference;
            }
        }

		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

		public class Awarded
		{
			public long CharacterId { get; set; }
			public long CorporationId { get; set; }
			public DateTime IssueDate { get; set; }
			public long IssuerId { get; set; }
			/// <summary>
			/// May be null when only MedalId is known; nothing here keeps the two in step.
			/// </summary>
			public Medal Medal { get; set; }
			public long MedalId { get; set; }
			public string Reason { get; set; }
			/// <summary>
			/// Defaults to Unknown (0) until it is set.
			/// </summary>
			public Status Status { get; set; }

			public override string ToString()
			{
				// Without a resolved Medal, prints the ID, e.g. "42 - <Reason>"; with one, prints
				// "<Title> - <Description> - <Reason>" through Medal.ToString.
				if (this.Medal == null)
				{
					return MedalId + " - " + Reason;
				}
				else
				{
					return this.Medal.ToString() + " - " + Reason;
				}
			}

            /// <summary>
            /// IssueDate plus EveApiBase.UtcTimeDifference, computed on each read.
            /// </summary>
            public DateTime IssueDateLocalTime
            {
                get
                {
                    return this.IssueDate + EveApiBase.UtcTimeDifference;
                }
            }


		}

		public enum Status
		{
			/// <summary>
			/// Status hasn't been loaded
			/// </summary>
			Unknown = 0,

			/// <summary>
			/// Medal is public
			/// </summary>
			Public = 1,

			/// <summary>
			/// Medal is private
			/// </summary>
			Private = 2
		}
	}
}
