/*
 * Holds the market orders for one product, split into buy and sell lists. The product settings use
 * the Hours and MinQuantity values. This Order type is separate from the EMDR Order: it carries
 * IDs next to resolved Region and Station objects. It also shifts Reported_time and Expires to
 * local time using EveApiBase.UtcTimeDifference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SelraZo.Map;
using SelraZo.Product;

namespace SelraZo.Live.Market
{
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class ProductOrders
	{
		public int ProductID { get; set; }
		public string ProductName { get; set; }
		public ProductType Product { get; set; }
		public List<Order> BuyOrders { get; set; }
		public List<Order> SellOrders { get; set; }
	    public int Hours { get; set; }
        public long MinQuantity { get; set; }

		public override string ToString()
		{
			// Appending an empty string turns a null Name into "". A null Product still throws.
			return Product.Name + "";
		}
	}

	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class Order
	{
		public long Id { get; set; }
		public int RegionID { get; set; }
		public Region Region { get; set; }
		public int StationID { get; set; }
		public SelraZo.SpaceStation.Station Station { get; set; }
		public string StationName { get; set; }
		public float SecurityStatus { get; set; }
		public int Range { get; set; }
		public double Price { get; set; }
		public long VolumeRemaining { get; set; }
		public long MinVolume { get; set; }
		public DateTime Expires { get; set; }
		public DateTime Reported_time { get; set; }

        public override string ToString()
        {
            // For 1234 units at 5.5 this gives "1,234 units at 5.50 ISK", with separators taken
            // from the current culture.
            return VolumeRemaining.ToString("N0") + " units at " + Price.ToString("N2") + " ISK";
        }

		public DateTime Reported_timeLocalTime
		{
			get { return Reported_time + EveApiBase.UtcTimeDifference; }
		}

		public DateTime ExpiresLocalTime
		{
			get { return Expires + EveApiBase.UtcTimeDifference; }
		}
	}
}
