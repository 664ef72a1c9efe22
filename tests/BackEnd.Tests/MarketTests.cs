/*
 * Runs the market price client, the image download helpers and the EMDR message parser against a
 * shared StubServer fixture. Outgoing requests reach the fixture because the constructor points
 * both MarketApi's proxy and the process-wide default proxy at its address. Dispose restores both
 * after each test. Because the default proxy is global, the assembly turns off parallel test runs.
 * Product types and regions come from the static data loaded once through StaticDataTests.Shipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using SelraZo;
using SelraZo.Live;
using SelraZo.Live.EMDR;
using SelraZo.Live.Market;
using SelraZo.Product;
using Xunit;

namespace BackEnd.Tests
{
	/// <summary>The price site and the image server, reached through the proxy setting.</summary>
	public class MarketTests : IClassFixture<StubServer>, IDisposable
	{
		readonly StubServer server;
		/// <summary>
		/// Captured per test instance, since xUnit constructs the class anew for each test, so
		/// Dispose can put back whatever proxy was set before.
		/// </summary>
		readonly IWebProxy defaultProxy = WebRequest.DefaultWebProxy;

		public MarketTests(StubServer server)
		{
			this.server = server;
			MarketApi.Configuration.Proxy = new WebProxy(server.Address);
			WebRequest.DefaultWebProxy = new WebProxy(server.Address);
		}

		public void Dispose()
		{
			MarketApi.Configuration.Proxy = null;
			WebRequest.DefaultWebProxy = defaultProxy;
		}

		/// <summary>
		/// Shares the single full data load with StaticDataTests, so these lookups do not reread
		/// the data files.
		/// </summary>
		static DataCore Core => StaticDataTests.Shipped.Value;

		static ProductType Type(int id) => Core.FindProductType(id);

		[Fact]
		public void GivesThePricesOfAProductInARegion()
		{
			ProductStatistics condensates = new EveMetricsMarketApi(Core).GetProductStatistics(Type(2344), Core.FindRegion(10000002));
			Assert.Same(Type(2344), condensates.Product);
			Assert.Equal(new[] { 72000.0, 76000, 73000 }, new[] { condensates.SellOrders.PriceMinimum, condensates.SellOrders.PriceMaximum, condensates.SellOrders.PriceAverage });
			// Sell average 73000 and buy average 64000 are the two inputs to the 68500 product
			// value checked below.
			Assert.Equal(64000, condensates.BuyOrders.PriceAverage);
			Assert.True(double.IsNaN(condensates.SellOrders.Median));
			// The site gives no median, so the value is the middle of the averages.
			Assert.Equal(68500, condensates.ProductValue);
		}

		[Fact]
		public void GivesThePricesOfSeveralProductsInAllRegions()
		{
			EveMetricsMarketApi market = new EveMetricsMarketApi(Core);
			List<ProductStatistics> statistics = market.GetProductStatistics(new List<ProductType> { Type(2344), Type(35) }, null, TimeSpan.FromDays(1), 0);
			Assert.False(market.ErrorOccured);
			// Compared to two decimal places because the expected average is not a whole number.
			Assert.Equal(3370000 / 45.0, statistics[0].SellOrders.PriceAverage, 2);
			Assert.Equal(90000, statistics[0].SellOrders.PriceMaximum);
			Assert.Equal(0, statistics[1].BuyOrders.PriceMaximum);
		}

		[Fact]
		public void ReportsFailedAndUnreadableQueries()
		{
			// A client built without a DataCore throws a MarketException, and a null product list
			// throws ArgumentNullException.
			Assert.Throws<MarketException>(() => new EveMetricsMarketApi().GetProductStatistics(Type(34), null));
			Assert.Throws<ArgumentNullException>(() => new EveMetricsMarketApi(Core).GetProductStatistics(null, null, TimeSpan.Zero, 0));

			EveMetricsMarketApi market = new EveMetricsMarketApi(Core);
			// An unreachable proxy does not throw: the call returns null, sets ErrorOccured and
			// keeps the exception in LastWebUpdateException.
			MarketApi.Configuration.Proxy = new WebProxy("http://127.0.0.1:1");
			Assert.Null(market.GetProductStatistics(Type(34), null));
			Assert.True(market.ErrorOccured);
			Assert.NotNull(market.LastWebUpdateException);

			// A site that answers in another version of its format.
			HttpListener listener = new HttpListener();
			// Binding to port 0 makes the system pick a free port, which is then released for the
			// HttpListener.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			listener.Prefixes.Add("http://*:" + port + "/");
			listener.Start();
			// Answers exactly one request on a background task, with a document that declares a
			// different format version.
			Task.Run(() =>
			{
				HttpListenerContext context = listener.GetContext();
				byte[] body = Encoding.UTF8.GetBytes("<market_data api_version=\"2.0\" />");
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			});
			MarketApi.Configuration.Proxy = new WebProxy("http://127.0.0.1:" + port);
			// Routing through the listener turns that reply into a MarketException that names the
			// incompatible version.
			Assert.Equal("Invalid or incompatible Eve-Metrics version.", Assert.Throws<MarketException>(() => market.GetProductStatistics(Type(34), null)).Message);
			listener.Stop();
		}

		[Fact]
		public void DownloadsImagesOfTheSizeAsked()
		{
			Assert.Equal(new Size(128, 128), ImageServer.DownloadCharacterImage(90000001, ImageServer.ImageSize.Size128px).Size);
			Assert.Equal(new Size(64, 64), ImageServer.DownloadCorporationImage(98000001, ImageServer.ImageSize.Size64px).Size);
			Assert.Equal(new Size(32, 32), ImageServer.DownloadAllianceImage(99000001, ImageServer.ImageSize.Size32px).Size);
			// For the 50-pixel size only the PNG signature at the start of the raw bytes is
			// checked.
			Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, ImageServer.DownloadAllianceImageData(99000001, ImageServer.ImageSize.Size50px).Take(4));
#pragma warning disable 618
			Assert.Equal(new Size(256, 256), CharacterImage.DownloadImage(90000001, CharacterImage.Size.Large).Size);
			Assert.Null(CharacterImage.DownloadImage(90000001, CharacterImage.Size.Undefined));
#pragma warning restore 618
			// ImageSize.Undefined gives null instead of an image, as CharacterImage.Size.Undefined
			// does above.
			Assert.Null(ImageServer.DownloadCharacterImage(90000001, ImageServer.ImageSize.Undefined));
			// Downloads on several threads at once share one client.
#pragma warning disable 618
			Assert.All(Enumerable.Range(0, 8).AsParallel().WithDegreeOfParallelism(8).Select(i => i % 2 == 0 ? ImageServer.DownloadCharacterImageData(i, ImageServer.ImageSize.Size256px) : (object)CharacterImage.DownloadImage(i, CharacterImage.Size.Large)).ToList(), Assert.NotNull);
#pragma warning restore 618
		}

		/// <summary>
		/// Parses JSON text into the nested dictionary form that the EMDRData constructor reads.
		/// </summary>
		static Dictionary<string, object> Message(string json)
		{
			return new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(json);
		}

		/// <summary>
		/// Shared header fields: the format version, the upload keys, the generator and the current
		/// time.
		/// </summary>
		const string Head = "\"version\": \"0.1\", \"uploadKeys\": [{\"name\": \"emk\", \"key\": \"abc\"}], \"generator\": {\"name\": \"Uploader\", \"version\": \"1.2\"}, \"currentTime\": \"2026-12-13T10:00:00+00:00\", ";

		[Fact]
		public void ReadsOrdersAndHistoryMessages()
		{
			// The column list sets the order of the row values and includes a column named
			// "unknown" that the parser passes over. The second row has a range of -1 and a bid of
			// true.
			EMDRData orders = new EMDRData(Message("{" + Head + "\"resultType\": \"orders\", \"columns\": [\"price\", \"volRemaining\", \"range\", \"orderID\", \"volEntered\", \"minVolume\", \"bid\", \"issueDate\", \"duration\", \"stationID\", \"solarSystemID\", \"unknown\"], "
				+ "\"rowsets\": [{\"generatedAt\": \"2026-12-13T09:00:00+00:00\", \"regionID\": 10000002, \"typeID\": 2344, \"rows\": [[72000.5, 30, 32767, 700001, 40, 1, false, \"2026-12-10T08:00:00+00:00\", 90, 60003760, null, 1], [64000, 20, -1, 700002, 20, 1, true, \"2026-12-11T08:00:00+00:00\", 30, 60003760, 30000142, 2]]}]}"));
			Assert.Equal(ResultType.orders, orders.ResultType);
			Assert.Equal("Uploader", orders.Generator.Name);
			Assert.Equal("abc", orders.UploadKeys.Single().Key);
			// The time string carries a +00:00 offset and comes back as the same plain clock time.
			Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 0), orders.CurrentTime);
			Rowset rowset = orders.Rowsets.Single();
			Assert.Equal(10000002, rowset.RegionID);
			SelraZo.Live.EMDR.Order sell = rowset.OrderRows[0];
			// VolRemaining and OrderID come back as long and Range as int; a JSON null solar
			// system stays null.
			Assert.Equal(new object[] { 72000.5, 30L, 32767, 700001L, false, new DateTime(2026, 12, 10, 8, 0, 0), 90, null }, new object[] { sell.Price, sell.VolRemaining, sell.Range, sell.OrderID, sell.Bid, sell.IssueDate, sell.Duration, sell.SolarSystemID });
			Assert.Equal(30000142, rowset.OrderRows[1].SolarSystemID);
			Assert.True(rowset.OrderRows[1].Bid);

			EMDRData history = new EMDRData(Message("{" + Head + "\"resultType\": \"history\", \"columns\": [\"date\", \"orders\", \"quantity\", \"low\", \"high\", \"average\"], "
				+ "\"rowsets\": [{\"generatedAt\": \"2026-12-13T09:00:00+00:00\", \"regionID\": null, \"typeID\": 34, \"rows\": [[\"2026-12-12T00:00:00+00:00\", 12, 100000, 1.9, 2.2, 2.05]]}]}"));
			Assert.Equal(ResultType.history, history.ResultType);
			// A null regionID in a history rowset stays null.
			Assert.Null(history.Rowsets[0].RegionID);
			History day = history.Rowsets[0].HistoryRows.Single();
			Assert.Equal(new object[] { new DateTime(2026, 12, 12), 12, 100000L, 1.9, 2.2, 2.05 }, new object[] { day.Date, day.Orders, day.Quantity, day.Low, day.High, day.Average });
			// A history message leaves OrderRows empty rather than null.
			Assert.Empty(history.Rowsets[0].OrderRows);

			// An unsupported message version is refused with InvalidVersionException.
			Assert.Throws<InvalidVersionException>(() => new EMDRData(Message("{\"version\": \"0.2\"}")));
		}
	}
}
