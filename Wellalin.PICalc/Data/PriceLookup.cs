/*
 * Caches market statistics per product for the selected region, fetching each product from the
 * MarketApi only on its first request.
 */
using System.Collections.Generic;
using SelraZo.Live.Market;
using SelraZo.Map;
using SelraZo.Product;

namespace Wellalin.PICalc.Data
{
	public class PriceLookup
	{
		#region Constructor

		public PriceLookup(MarketApi marketApi)
		{
			this.market = marketApi;
			this.cache = new Dictionary<ProductType, ProductStatistics>();
		}

		#endregion

		#region Properties

		public Region Region
		{
			get { return region; }
			set
			{
				// Switching to a different region empties the cache so later requests refetch;
				// assigning the same region keeps it.
				if (this.region != value)
				{
					this.region = value;
					cache.Clear();
				}
			}
		}
		#endregion

		#region Public Methods

		public ProductStatistics GetProductStatistics(ProductType product)
		{
			//go to the Eve API if we don't have the data cached
			if (!cache.ContainsKey(product))
			{
				// Whatever the API returns, null included, is stored and returned for later calls.
				cache.Add(product, market.GetProductStatistics(product, region));
			}

			return cache[product];
		}

		#endregion

		#region Members

		Dictionary<ProductType, ProductStatistics> cache;
		Region region;
		MarketApi market;
		#endregion
	}
}
