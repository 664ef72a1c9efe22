/*
 * Models a corporation starbase with its settings, the current fuel bay contents in Fuel, and the
 * consumption table in RequiredFuel, and estimates how long the fuel will last. PossibleTime takes
 * the table rows for one purpose, finds the matching Fuel entry by type, and keeps the smallest
 * whole-hour quotient. The Possible*Time properties call it once per purpose, and
 * PossibleCompleteOnlineTime takes the minimum of the online, CPU and power results. RequiredFuel
 * can only be set inside this assembly, and while it is null every estimate is zero. The
 * local-time properties add EveApiBase.UtcTimeDifference to the stored timestamps.
 */
namespace SelraZo.Live.Corporation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using SelraZo.Product;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Starbase
    {
        /// <summary>
        /// Attached as given; nothing in this class reads it.
        /// </summary>
        private StarbaseListEntry additionalData;
        private bool allowAllianceMembers;
        private bool allowCorporationMembers;
        /// <summary>
        /// Combat and Fuel start as empty objects, but requiredFuel has no initialiser and stays
        /// null until assigned.
        /// </summary>
        private CombatSettings combat = new CombatSettings();
        private CorporationDeploymentStatus deployment;
        private List<StarbaseFuel> fuel = new List<StarbaseFuel>();
        private DateTime onlineTimestamp;
        private List<ControlTowerResource> requiredFuel;
        private CorporationStarbaseOnlineStatus state;
        private DateTime stateTimestamp;
        private CorporationUsageStatus usage;

        /// <summary>
        /// Returns how many whole hours the stocked fuel covers every requirement of one purpose.
        /// It returns zero if the table is missing or a required fuel is absent, and
        /// TimeSpan.MaxValue if no table row has that purpose.
        /// </summary>
        private TimeSpan PossibleTime(ControlTowerResourcePurpose purpose)
        {
            if (this.RequiredFuel == null)
            {
                return TimeSpan.Zero;
            }
            // Starting at MaxValue means the first matching requirement always lowers the result.
            // If nothing matches, MaxValue is returned unchanged.
            TimeSpan possible = TimeSpan.MaxValue;
            foreach (ControlTowerResource controlTowerResource in this.requiredFuel)
            {
                if (controlTowerResource.Purpose == purpose)
                {
                    // The first Fuel entry whose Type equals (==) the required resource is used,
                    // and any later entry of the same type is ignored.
                    StarbaseFuel currentFuel = null;
                    foreach (StarbaseFuel f in this.Fuel)
                    {
                        if (f.Type == controlTowerResource.RequiredResource)
                        {
                            currentFuel = f;
                            break;
                        }
                    }
                    // One missing fuel ends the whole calculation for this purpose with zero, and
                    // the remaining requirements are not checked.
                    if (currentFuel == null)
                    {
                        return TimeSpan.Zero;
                    }
                    // The quotient is cast to int, which drops any fraction of an hour. For
                    // example, 1010 units at 40 per hour gives 25 hours, not 25.25.
                    TimeSpan local = new TimeSpan((int) (currentFuel.Quantity / controlTowerResource.Quantity), 0, 0);
                    // Keeps the scarcest fuel. If one requirement lasts 25 hours and another 10,
                    // the purpose can run for 10 hours.
                    if (local < possible)
                    {
                        possible = local;
                    }
                }
            }
            return possible;
        }

        public StarbaseListEntry AdditionalData
        {
            get
            {
                return this.additionalData;
            }
            set
            {
                this.additionalData = value;
            }
        }

        public bool AllowAllianceMembers
        {
            get
            {
                return this.allowAllianceMembers;
            }
            set
            {
                this.allowAllianceMembers = value;
            }
        }

        public bool AllowCorporationMembers
        {
            get
            {
                return this.allowCorporationMembers;
            }
            set
            {
                this.allowCorporationMembers = value;
            }
        }

        public CombatSettings Combat
        {
            get
            {
                return this.combat;
            }
            set
            {
                this.combat = value;
            }
        }

        public CorporationDeploymentStatus Deployment
        {
            get
            {
                return this.deployment;
            }
            set
            {
                this.deployment = value;
            }
        }

        public List<StarbaseFuel> Fuel
        {
            get
            {
                return this.fuel;
            }
            set
            {
                this.fuel = value;
            }
        }

        public DateTime OnlineTimestamp
        {
            get
            {
                return this.onlineTimestamp;
            }
            set
            {
                this.onlineTimestamp = value;
            }
        }

        /// <summary>
        /// Shifts the stored timestamp by the shared EveApiBase.UtcTimeDifference offset.
        /// StatusTimestampLocalTime does the same for StateTimestamp.
        /// </summary>
        public DateTime OnlineTimestampLocalTime
        {
            get
            {
                return this.OnlineTimestamp + EveApiBase.UtcTimeDifference;
            }
        }

        /// <summary>
        /// Takes the smallest of the online, CPU and power times; reinforcement is not included.
        /// For example, online 30 h, CPU 12 h and power MaxValue (no power rows) give 12 h. If any
        /// of the three returns zero, the result is zero.
        /// </summary>
        public TimeSpan PossibleCompleteOnlineTime
        {
            get
            {
                TimeSpan min = this.PossibleOnlineTime;
                if (min > this.PossibleCpuTime)
                {
                    min = this.PossibleCpuTime;
                }
                if (min > this.PossiblePowerTime)
                {
                    min = this.PossiblePowerTime;
                }
                return min;
            }
        }

        public TimeSpan PossibleCpuTime
        {
            get
            {
                return this.PossibleTime(ControlTowerResourcePurpose.CPU);
            }
        }

        public TimeSpan PossibleOnlineTime
        {
            get
            {
                return this.PossibleTime(ControlTowerResourcePurpose.Online);
            }
        }

        public TimeSpan PossiblePowerTime
        {
            get
            {
                return this.PossibleTime(ControlTowerResourcePurpose.Power);
            }
        }

        public TimeSpan PossibleReinforcementTime
        {
            get
            {
                return this.PossibleTime(ControlTowerResourcePurpose.Reinforce);
            }
        }

        public List<ControlTowerResource> RequiredFuel
        {
            get
            {
                return this.requiredFuel;
            }
            // The internal setter lets only this assembly assign the consumption table that every
            // Possible*Time estimate depends on.
            internal set
            {
                this.requiredFuel = value;
            }
        }

        public CorporationStarbaseOnlineStatus State
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
            }
        }

        public DateTime StateTimestamp
        {
            get
            {
                return this.stateTimestamp;
            }
            set
            {
                this.stateTimestamp = value;
            }
        }

        public DateTime StatusTimestampLocalTime
        {
            get
            {
                return this.StateTimestamp + EveApiBase.UtcTimeDifference;
            }
        }

        public CorporationUsageStatus Usage
        {
            get
            {
                return this.usage;
            }
            set
            {
                this.usage = value;
            }
        }
    }
}
