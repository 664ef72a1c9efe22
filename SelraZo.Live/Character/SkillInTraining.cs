using System;
using System.ComponentModel;

namespace SelraZo.Live.Character
{
	/// <summary>
	/// Represents the skill characters training queue.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SkillInTraining
	{
		/// <summary>
		/// Retrieves a string describing the current state of the queue.
		/// </summary>
		public override string ToString()
		{
			// Falls back to the numeric type ID when the Skill object is unresolved. The rest of
			// the text has the same format in both cases.
			if (this.Skill != null)
				return this.Skill.Name + " " + this.TrainingToLevel + " (" + this.TrainingEnd + ")";

			return this.SkillTypeID + " " + this.TrainingToLevel + " (" + this.TrainingEnd + ")";
		}

		private DateTime currentServerTime;

		/// <summary>
		/// Represents the time of the server at which the query was made. The returned value is correct for the query performed and
		/// no longer has any relevance for skilltraining. Use local system time to calculate relevant values.
		/// </summary>
		[Obsolete("Represents the time of the server at which the query was made and no longer has any relevance for skilltraining.")]
        public DateTime CurrentServerTime
		{
			get { return currentServerTime; }
			set { currentServerTime = value; }
		}

		/// <summary>
		/// Indicates whether the character is currently training either the first skill in queue, or
		/// training queued skills. Returns <c>false</c> if the character is not training, or waiting
		/// to start training a newly queued skill.
		/// </summary>
        public bool IsCurrentlyTraining
        {
            // Both bounds are strict. A queued skill whose start is still in the future, or one
            // that has already ended, reports false.
            get { return this.TrainingStartLocalTime < DateTime.Now && this.TrainingEndLocalTime > DateTime.Now; }
        }

		private Skill skill;

		/// <summary>
		/// A <see cref="Skill"/> object containing information about the currently trained skill. Property will
        /// be <c>null</c> if character is not training or this instance is not resolved, see <see cref="ResolveLiveReferences"/>.
		/// </summary>
		public Skill Skill
		{
			get { return skill; }
			set { skill = value; }
		}

		private int skillPointsAtStart;

		/// <summary>
		/// Represents the number of skill points for the trained skill at the start of the training.
		/// </summary>
		public int SkillPointsAtStart
		{
			get { return skillPointsAtStart; }
			set { skillPointsAtStart = value; }
		}

        /// <summary>
        /// Represents the number of skill points for the trained skill.
        /// </summary>
        public int SkillPointsCurrent
        {
            get
            {
                // Before training starts, the start value is returned unchanged.
                if (this.TrainingStartLocalTime > DateTime.Now)
                    return this.SkillPointsAtStart;

                // After the end time, the target value is returned, so the result never passes
                // SkillPointsTarget.
                if (this.TrainingEndLocalTime < DateTime.Now)
                    return this.SkillPointsTarget;

                TimeSpan timeTrainedItem = DateTime.Now - this.TrainingStartLocalTime;
                // The cast truncates toward zero. For example, start 1000, target 2000 and a 1000
                // s duration give 1 SP/s, so 250.9 s in gives 1250.
                int skillPointsCurrent = (int)(timeTrainedItem.TotalSeconds * this.SkillPointsGainedPerSecond) + this.SkillPointsAtStart;
                // Guards against the rate times the elapsed time rounding past the target near the
                // end.
                if (skillPointsCurrent > this.SkillPointsTarget)
                    return this.SkillPointsTarget;

                return skillPointsCurrent;
            }
        }

        /// <summary>
        /// Represents the number of skill points estimated right now for the current training.
        /// </summary>
        [Obsolete("Use SkillPointsCurrent instead. Skill points are exactly calculated and no longer need to be estimated.")]
        public int SkillPointsCurrentEstimated
        {
            get { return SkillPointsCurrent; }
        }


        /// <summary>
        /// Rounded estimation of how many skill points are gained per day with the current skill (learning rate)
        /// </summary>
        public double SkillPointsGainedPerDay
        {
            // 86400 seconds per day. At 0.5 SP/s this gives 43200 SP per day.
            get { return this.SkillPointsGainedPerSecond * 60 * 60 * 24; }
        }
        /// <summary>
        /// Rounded estimation of how many skill points are gained per minute with the current skill (learning rate)
        /// </summary>
        public double SkillPointsGainedPerMinute
        {
            get { return this.SkillPointsGainedPerSecond * 60; }
        }
        /// <summary>
        /// Rounded estimation of how many skill points are gained per second with the current skill (learning rate)
        /// </summary>
        public double SkillPointsGainedPerSecond
        {
            get
            {
                int difference = this.SkillPointsTarget - this.SkillPointsAtStart;
                // The int difference is divided by a double, so the result is a floating-point
                // rate that is not truncated.
                return difference / this.TrainingDuration.TotalSeconds;
            }
        }

        private int skillPointsTarget;

		/// <summary>
		/// Represents the number of target skill points for the trained skill.
		/// </summary>
		public int SkillPointsTarget
		{
			get { return skillPointsTarget; }
			set { skillPointsTarget = value; }
		}

		private int skillTypeID;

		/// <summary>
		/// Represents the unique ID of the skill currently trained.
		/// </summary>
		public int SkillTypeID
		{
			get { return skillTypeID; }
			set { skillTypeID = value; }
		}

        /// <summary>
        /// Represents the training duration.
        /// </summary>
        public TimeSpan TrainingDuration
        {
            // Taken from the UTC fields. The offset cancels, so the local and UTC durations are
            // equal.
            get { return this.TrainingEnd - this.TrainingStart; }
        }

		private DateTime trainingEnd;

		/// <summary>
        /// Represents the time the skill should finish training, calculated on EVE TQ server time.
		/// </summary>
		public DateTime TrainingEnd
		{
			get { return trainingEnd; }
			set { trainingEnd = value; }
		}

        /// <summary>
        /// Represents the time the skill should finish training, calculated on local system time.
        /// </summary>
        public DateTime TrainingEndLocalTime
        {
            // Reads the field directly, not the property. Both return the same value.
            get { return this.trainingEnd + EveApiBase.UtcTimeDifference; }
        }

		private DateTime trainingStart;

		/// <summary>
        /// Represents the time the skill was started training (UTC according to EVE server time).
		/// </summary>
        /// <remarks>
        /// If the character isn't currently training a skill this is the time at which the training started.
        /// If the character is not currently training ever this is the same as the trainingEnd and refers to a date in the past.
        /// </remarks>
        public DateTime TrainingStart
        {
            get { return trainingStart; }
            set { trainingStart = value; }
        }
        /// <summary>
        /// Represents the time the skill has been started training (shown in local system time).
        /// </summary>
        public DateTime TrainingStartLocalTime
        {
            get { return this.trainingStart + EveApiBase.UtcTimeDifference; }
        }

		private int trainingToLevel;

		/// <summary>
		/// Represents the level that is currently trained.
		/// </summary>
		public int TrainingToLevel
		{
			get { return trainingToLevel; }
			set { trainingToLevel = value; }
		}

        /// <summary>
        /// Null when filled from the single-skill call. A queue source must set it itself.
        /// </summary>
        private int? queuePosition;

        /// <summary>
        /// Represents the queue position of the current item.
        /// </summary>
        public int? QueuePosition
        {
            get { return queuePosition; }
            set { queuePosition = value; }
        }
	}
}
