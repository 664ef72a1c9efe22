/*
 * Represents one market order with its price, volumes, timing and location. The station and item
 * type are kept both as numeric IDs and as optional objects. Expiry and sold volume are derived
 * rather than stored: Expires is Issued plus Duration, VolumeSold is VolumeEntered minus
 * VolumeRemaining, and the LocalTime variants add EveApiBase.UtcTimeDifference. The nested
 * MarketOrderState enum gives each order state a fixed byte code.
 */
namespace SelraZo.Live
{
    using System;
    using System.ComponentModel;
    using SelraZo.Product;
    using SelraZo.SpaceStation;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MarketOrder
    {
        private int accountKey;
        private long characterID;
        private TimeSpan duration;
        /// <summary>
        /// Money amounts (Escrow, Price) use decimal, so sums avoid binary rounding errors.
        /// </summary>
        private decimal escrow;
        private DateTime issued;
        private long minimumSellVolume;
        private long orderID;
        private MarketOrderState orderState;
        private MarketOrderType orderType;
        private decimal price;
        /// <summary>
        /// Stored as a plain int; no range or meaning is enforced here.
        /// </summary>
        private int range;
        private Station station;
        private int stationID;
        private ProductType type;
        private int typeID;
        private long volumeEntered;
        private long volumeRemaining;

        /// <summary>
        /// The TypeID stands in while Type is null. For example, VolumeRemaining 1500 with TypeID
        /// 34 gives the order type, then ": 1,500 34" under en-US number formatting.
        /// </summary>
        public override string ToString()
        {
            string typeName = this.TypeID.ToString();
            if (this.Type != null)
            {
                typeName = this.Type.Name;
            }
            return (this.OrderType + ": " + this.VolumeRemaining.ToString("N0") + " " + typeName);
        }

        public int AccountKey
        {
            get
            {
                return this.accountKey;
            }
            set
            {
                this.accountKey = value;
            }
        }

        public long CharacterID
        {
            get
            {
                return this.characterID;
            }
            set
            {
                this.characterID = value;
            }
        }

        public TimeSpan Duration
        {
            get
            {
                return this.duration;
            }
            set
            {
                this.duration = value;
            }
        }

        public decimal Escrow
        {
            get
            {
                return this.escrow;
            }
            set
            {
                this.escrow = value;
            }
        }

        /// <summary>
        /// Computed on each read, so changing Issued or Duration moves it. For example, an order
        /// issued at 10:00 on day 1 for three days expires at 10:00 on day 4.
        /// </summary>
        public DateTime Expires
        {
            get
            {
                return this.Issued + this.Duration;
            }
        }

        /// <summary>
        /// Builds on Expires, so the local value follows both Issued and Duration.
        /// </summary>
        public DateTime ExpiresLocalTime
        {
            get
            {
                return this.Expires + EveApiBase.UtcTimeDifference;
            }
        }

        public DateTime Issued
        {
            get
            {
                return this.issued;
            }
            set
            {
                this.issued = value;
            }
        }

        /// <summary>
        /// Applies the same shared offset as ExpiresLocalTime, so the two local values stay exactly
        /// Duration apart.
        /// </summary>
        public DateTime IssuedLocalTime
        {
            get
            {
                return this.Issued + EveApiBase.UtcTimeDifference;
            }
        }

        public long MinimumSellVolume
        {
            get
            {
                return this.minimumSellVolume;
            }
            set
            {
                this.minimumSellVolume = value;
            }
        }

        public long OrderID
        {
            get
            {
                return this.orderID;
            }
            set
            {
                this.orderID = value;
            }
        }

        public MarketOrderState OrderState
        {
            get
            {
                return this.orderState;
            }
            set
            {
                this.orderState = value;
            }
        }

        public MarketOrderType OrderType
        {
            get
            {
                return this.orderType;
            }
            set
            {
                this.orderType = value;
            }
        }

        public decimal Price
        {
            get
            {
                return this.price;
            }
            set
            {
                this.price = value;
            }
        }

        public int Range
        {
            get
            {
                return this.range;
            }
            set
            {
                this.range = value;
            }
        }

        public Station Station
        {
            get
            {
                return this.station;
            }
            set
            {
                this.station = value;
            }
        }

        public int StationID
        {
            get
            {
                return this.stationID;
            }
            set
            {
                this.stationID = value;
            }
        }

        public ProductType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public int TypeID
        {
            get
            {
                return this.typeID;
            }
            set
            {
                this.typeID = value;
            }
        }

        public long VolumeEntered
        {
            get
            {
                return this.volumeEntered;
            }
            set
            {
                this.volumeEntered = value;
            }
        }

        public long VolumeRemaining
        {
            get
            {
                return this.volumeRemaining;
            }
            set
            {
                this.volumeRemaining = value;
            }
        }

        /// <summary>
        /// Reads the fields directly. For example, 1000 entered and 250 remaining give 750 sold. If
        /// VolumeRemaining is ever set above VolumeEntered, the result is negative.
        /// </summary>
        public long VolumeSold
        {
            get
            {
                return this.volumeEntered - this.volumeRemaining;
            }
        }

        /// <summary>
        /// Members are declared out of numeric order; only their values matter. For example,
        /// casting the raw byte 3 gives Cancelled and 1 gives Closed.
        /// </summary>
        public enum MarketOrderState : byte
        {
            Active = 0,
            Cancelled = 3,
            CharacterDeleted = 5,
            Closed = 1,
            Expired = 2,
            Pending = 4
        }
    }
}
