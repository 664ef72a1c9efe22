using System;
using System.Collections.Generic;
using SelraZo.Map;
using SelraZo.Product;

namespace SelraZo.Live.Market
{
	/// <summary>
	/// Base of the market price sources; needs EveApiCore set before querying.
	/// </summary>
	public abstract class MarketApi
	{
		private static EveApiConfiguration configuration = new EveApiConfiguration();

		/// <summary>
		/// The settings shared by every market price source.
		/// </summary>
		public static EveApiConfiguration Configuration
		{
			get { return configuration; }
		}

		/// <summary>
		/// The static data that product and region IDs are looked up in.
		/// </summary>
		public DataCore EveApiCore { get; set; }

		/// <summary>
		/// Whether the last query failed.
		/// </summary>
		public bool ErrorOccured { get; set; }

		/// <summary>
		/// Gets the statistics of the products in the regions; null when the query failed.
		/// </summary>
		public abstract List<ProductStatistics> GetProductStatistics(List<ProductType> products, List<Region> regions, TimeSpan time, long minQuantity);

		/// <summary>
		/// Gets the statistics of one product in one region, or in all regions when region is null;
		/// null when the query failed or gave nothing.
		/// </summary>
		public ProductStatistics GetProductStatistics(ProductType product, Region region)
		{
			List<ProductStatistics> statistics = GetProductStatistics(new List<ProductType> { product }, region == null ? null : new List<Region> { region }, TimeSpan.Zero, 0);
			if (statistics == null || statistics.Count == 0)
				return null;
			return statistics[0];
		}
	}
}
