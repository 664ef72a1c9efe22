/*
 * Describes one research agent job and projects the points earned so far. PointsCurrent takes the
 * stored remainder and adds PointsPerDay times the days elapsed since the start, so the value
 * grows each time it is read. The start is stored in UTC and shifted by the shared EveApiBase
 * offset before it is compared with the local clock. Agent and UsedSkill are resolved objects kept
 * beside their raw IDs, and ToString shows them only when both are set.
 */
using System;
using System.ComponentModel;
using SelraZo.Npc;
using SelraZo.Product;

namespace SelraZo.Live.Character
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ResearchItem
    {
        private Agent agent;
        private int agentID;
        private double pointsPerDay;
        private double pointsRemainder;
        private DateTime startDate;
        private ProductType usedSkill;
        private int usedSkillID;

        /// <summary>
        /// Agent name and skill are shown only when both references are resolved; otherwise only
        /// the point count with two decimals. UsedSkill is concatenated through its own ToString.
        /// </summary>
        public override string ToString()
        {
            if (this.Agent != null && this.UsedSkill != null)
                return this.Agent.Name + " [" + this.UsedSkill + "]: " + this.PointsCurrent.ToString("N2");
            else
                return this.PointsCurrent.ToString("N2");
        }


        #region Public Properties
        /// <summary>
        /// Agent returned where the item is researched
        /// </summary>
        public Agent Agent
        {
            get { return this.agent; }
            set { this.agent = value; }
        }

        /// <summary>
        /// Agent ID
        /// </summary>
        public int AgentID
        {
            get { return this.agentID; }
            set { this.agentID = value; }
        }

        /// <summary>
        /// Current amount of research points accumulated
        /// </summary>
        public double PointsCurrent
        {
            get 
            {
                // DateTime.Now is local time, so the start must be taken in its local view;
                // subtracting the UTC StartDate would skew the span by the offset.
                TimeSpan diff = DateTime.Now - this.StartDateLocalTime;
                // Example: remainder 10, 50 points per day and 1.5 days elapsed give 10 + 75 = 85.
                // A start later than now gives a negative span, so the result falls below the
                // remainder.
                return this.PointsRemainder + (this.PointsPerDay * diff.TotalDays);
            }
        }

        /// <summary>
        /// Research speed
        /// </summary>
        public double PointsPerDay
        {
            get { return this.pointsPerDay; }
            set { this.pointsPerDay = value; }
        }

        /// <summary>
        /// Remainder field
        /// </summary>
        public double PointsRemainder
        {
            get { return this.pointsRemainder; }
            set { this.pointsRemainder = value; }
        }

        /// <summary>
        /// Start date in UTC
        /// </summary>
        public DateTime StartDate
        {
            get { return this.startDate; }
            set { this.startDate = value; }
        }

        /// <summary>
        /// Start date in the user's local timezone
        /// </summary>
        public DateTime StartDateLocalTime
        {
            get { return this.StartDate + EveApiBase.UtcTimeDifference; }
        }

        /// <summary>
        /// UsedSkill
        /// </summary>
        public ProductType UsedSkill
        {
            get { return this.usedSkill; }
            set { this.usedSkill = value; }
        }

        /// <summary>
        /// UsedSkill item ID
        /// </summary>
        public int UsedSkillID
        {
            get { return this.usedSkillID; }
            set { this.usedSkillID = value; }
        }
        #endregion
    }
}
