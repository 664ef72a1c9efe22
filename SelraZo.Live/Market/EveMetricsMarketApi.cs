/*
 * Fetches market price statistics from a remote XML service and turns them into ProductStatistics
 * objects. GetProductStatistics builds a query of repeated product and region ids, downloads the
 * response through PerformWebRequest, and parses it only if the download succeeded. On a failed
 * download it sets ErrorOccured, returns null and leaves the caught exception in
 * LastWebUpdateException. EveApiCore must be set before a query, because it maps objects to ids
 * and ids back to product types.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Text;
using System.Net;
using SelraZo;
using SelraZo.Live;
using SelraZo.Map;
using SelraZo.Product;

namespace SelraZo.Live.Market
{
	public class EveMetricsMarketApi : MarketApi
	{
		/// <summary>
		/// Parsing with en-US reads "12.5" with a decimal point whatever the machine's own culture
		/// is.
		/// </summary>
		protected static CultureInfo transferCulture = new CultureInfo("en-US");
		protected static Encoding transferEncoding = Encoding.UTF8;
		private Exception lastWebUpdateException;
		public Exception LastWebUpdateException
		{
			get { return lastWebUpdateException; }
			set { lastWebUpdateException = value; }
		}
		private Uri uri = new Uri("http://www.eve-metrics.com/market_reports/price_data.xml");

		public EveMetricsMarketApi(DataCore eveApiCore)
		{
			EveApiCore = eveApiCore;
		}

		public EveMetricsMarketApi()
			: base()
		{ }

		/// <summary>
		/// A failed download returns null rather than throwing, so callers need to check
		/// ErrorOccured; malformed XML still throws a MarketException.
		/// </summary>
		public override List<ProductStatistics> GetProductStatistics(List<ProductType> products, List<Region> regions, TimeSpan time, long minQuantity)
		{
			if (products == null)
				throw new ArgumentNullException("products");
			if (EveApiCore == null)
				throw new MarketException("EveApiCore needs to be set to a valid DataCore object before starting a query.");

			String query = BuildQueryString(products, regions, time, minQuantity);
			bool error = false;

			String xmlResponse = PerformWebRequest(query, out error);
			ErrorOccured = error;

			if (error == false)
				return ReadProductStatistics(xmlResponse);

			return null;
		}

		private List<ProductStatistics> ReadProductStatistics(String xmlText)
		{
			List<ProductStatistics> retList = new List<ProductStatistics>();

			XmlDocument document = new XmlDocument();
			// With no resolver the parser does not fetch external DTDs or entities named in the
			// response.
			document.XmlResolver = null;
			document.LoadXml(xmlText);

			XmlNode root = document.DocumentElement;

			// This check sits outside the try, so a version mismatch raises its own
			// MarketException instead of being wrapped as a structure error.
			if (root.Attributes["api_version"] == null || root.Attributes["api_version"].Value != "1.1")
				throw new MarketException("Invalid or incompatible Eve-Metrics version.");
			
			try
			{
				// Each child of the root becomes one entry. A missing attribute or an unparsable
				// number throws, and the catch below wraps it, so callers see only
				// MarketException.
				foreach (XmlNode node in root.ChildNodes)
				{
					ProductStatistics statistics = new ProductStatistics();

					statistics.Product = EveApiCore.FindProductType(Int32.Parse(node.Attributes["type_id"].Value));

					statistics.BuyOrders = new TradeQuote();
					statistics.BuyOrders.PriceMinimum = Double.Parse(node.Attributes["buy_low"].Value, transferCulture);
					statistics.BuyOrders.PriceMaximum = Double.Parse(node.Attributes["buy_high"].Value, transferCulture);
					statistics.BuyOrders.PriceAverage = Double.Parse(node.Attributes["buy_avg"].Value, transferCulture);

					statistics.SellOrders = new TradeQuote();
					statistics.SellOrders.PriceMinimum = Double.Parse(node.Attributes["sell_low"].Value, transferCulture);
					statistics.SellOrders.PriceMaximum = Double.Parse(node.Attributes["sell_high"].Value, transferCulture);
					statistics.SellOrders.PriceAverage = Double.Parse(node.Attributes["sell_avg"].Value, transferCulture);

					statistics.Total = new TradeQuote(); 

					retList.Add(statistics);
				}
			}
			catch (Exception e)
			{
				throw new MarketException("Invalid Eve-Central response structure.", e);
			}

			return retList;
		}

		private String BuildQueryString(List<ProductType> products, List<Region> regions, TimeSpan time, long minQuantity)
		{
			String retStr = "";

			// Each id adds one repeated key, e.g. two products and one region give
			// "type_ids=1&type_ids=2&regionlimit=3"; time and minQuantity are not sent.
			foreach (ProductType pt in products)
				retStr += "type_ids=" + Uri.EscapeDataString(EveApiCore.GetIdForObject(pt).ToString()) + "&";

			if (regions != null)
			{
				foreach (Region region in regions)
					retStr += "regionlimit=" + Uri.EscapeDataString(EveApiCore.GetIdForObject(region).ToString()) + "&";
			}

			// Removes the trailing separator; with no products and no regions the query is empty.
			return retStr.TrimEnd('&');
		}

		private String PerformWebRequest(String query, out bool error)
		{
			WebClient client = new WebClient();
			client.Encoding = transferEncoding;
			client.Headers.Add("content-type", "application/x-www-form-urlencoded");
			client.Headers.Add("user-agent", MarketApi.Configuration.UserAgentVersion);
			if (Configuration.Proxy != null)
				client.Proxy = (IWebProxy)Configuration.Proxy;

			try
			{
				// For example, the query "type_ids=34" requests the base uri followed by
				// "?type_ids=34".
				String eveMarketText = client.DownloadString(uri + "?" + query);

				error = false;
				// A success clears the earlier exception, so LastWebUpdateException describes only
				// the most recent request.
				lastWebUpdateException = null;

				return eveMarketText;
			}
			catch (Exception e)
			{
				lastWebUpdateException = e;
				error = true;
			}
			finally
			{
				// Runs on both the return path and the catch path.
				client.Dispose();
			}

			// Reached only after the catch, when error is already true.
			return null;
		}
	}
}
