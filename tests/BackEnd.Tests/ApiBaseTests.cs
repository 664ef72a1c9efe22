/*
 * Drives EveApiBase's download, cache and error handling against a local StubServer that serves
 * the XML documents under the test api folder. TestCall maps a Name to a document path and keeps
 * the node handed to ProcessXmlData. PagedCall adds a second page and can move the base address
 * between pages. Each test points a call's Configuration at the server and runs UpdateData. It
 * then checks the returned UpdateResult, the LastErrors list and whatever result node was
 * captured. The base class's XML readers are reached through ReadAll and the delegate fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using SelraZo.Live;
using SelraZo.Live.Generic;
using Xunit;
using UpdateResult = SelraZo.Live.EveApiBase.UpdateResult;

namespace BackEnd.Tests
{
	public class ApiBaseTests
	{
		/// <summary>A call of the test documents in tests/BackEnd.Tests/api/test.</summary>
		class TestCall : EveApiBase
		{
			/// <summary>
			/// Chooses the document to fetch: Name "Error105" asks the server for
			/// /test/Error105.xml.aspx.
			/// </summary>
			public string Name;
			/// <summary>
			/// Stays null when UpdateData fails before any data is processed, which
			/// RanksTheServersErrors asserts.
			/// </summary>
			public XmlNode Result;

			protected override string RelativePath => "/test/" + Name + ".xml.aspx";

			/// <summary>
			/// Keeps only the node and ignores clearExistingData; PagedCall is the subclass that
			/// records that flag.
			/// </summary>
			protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
			{
				Result = resultNode;
			}

			/// <summary>
			/// Runs all nine readers on one name in a fixed order, so a single array comparison
			/// checks every fallback at once: int, nullable int, long, double, decimal, date, bool,
			/// string and long list.
			/// </summary>
			public static object[] ReadAll(XmlNode node, string name)
			{
				return new object[] { ReadXmlInt32(node, name), ReadXmlInt32Null(node, name), ReadXmlInt64(node, name), ReadXmlDouble(node, name),
					ReadXmlDecimal(node, name), ReadXmlDateTime(node, name), ReadXmlBool(node, name), ReadXmlString(node, name), ReadXmlInt64List(node, name) };
			}

			/// <summary>
			/// Typed handles on the base-class readers, so the outer test class gets a bool,
			/// DateTime or List&lt;long&gt; back directly instead of a boxed ReadAll entry.
			/// </summary>
			public static readonly Func<XmlNode, string, bool> Bool = ReadXmlBool;
			public static readonly Func<XmlNode, string, DateTime> Date = ReadXmlDateTime;
			public static readonly Func<XmlNode, string, System.Collections.Generic.List<long>> Int64List = ReadXmlInt64List;
		}

		/// <summary>A call of two pages, whose second page goes to SecondPageAddress when that is set.</summary>
		class PagedCall : TestCall
		{
			/// <summary>
			/// One entry per processed page, in arrival order; its Count also decides whether
			/// another page is asked for.
			/// </summary>
			public System.Collections.Generic.List<bool> Cleared = new System.Collections.Generic.List<bool>();
			public string SecondPageAddress;

			/// <summary>
			/// Returns "&amp;page=2" only while exactly one page has been processed; before the
			/// first page and after the second it returns null. A successful run therefore records
			/// {true, false}: the first page clears existing data and the second adds to it.
			/// </summary>
			protected override string MultiPartRequestQuery => Cleared.Count == 1 ? "&page=2" : null;

			protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
			{
				base.ProcessXmlData(resultNode, clearExistingData);
				Cleared.Add(clearExistingData);
				// Changing BaseAddress after a page sends the next request elsewhere; pointing it
				// at an unreachable port makes the second page fail mid-call. A null
				// SecondPageAddress leaves the address as it was.
				Configuration.BaseAddress = SecondPageAddress ?? Configuration.BaseAddress;
			}
		}

		[Fact]
		public void ReadsMissingAndPresentValues()
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml("<row a=\"7\" list=\"1,2\" yes=\"TRUE\" two=\"2\" no=\"0\" day=\"2026-12-13 10:20:30\"><child>5</child><empty /></row>");
			XmlNode row = document.DocumentElement;

			// A name that matches nothing gives -1, null, NaN, the default DateTime, false, null
			// and null.
			Assert.Equal(new object[] { -1, null, -1L, double.NaN, -1m, new DateTime(), false, null, null }, TestCall.ReadAll(row, "missing"));
			// An empty element gives the same fallbacks, except that the string reader returns ""
			// rather than null.
			Assert.Equal(new object[] { -1, null, -1L, double.NaN, -1m, new DateTime(), false, "", null }, TestCall.ReadAll(row, "empty"));
			// Child element text is read as well as attributes; only the five numeric readers are
			// compared here.
			Assert.Equal(new object[] { 5, 5, 5L, 5.0, 5m }, new ArraySegment<object>(TestCall.ReadAll(row, "child"), 0, 5));
			Assert.Equal(7, TestCall.ReadAll(row, "a")[0]);
			// A null node behaves like a missing name instead of throwing.
			Assert.Equal(new object[] { -1, null, -1L, double.NaN, -1m, new DateTime(), false, null, null }, TestCall.ReadAll(null, "a"));
			Assert.Equal(new long[] { 1, 2 }, TestCall.Int64List(row, "list"));
			Assert.Equal(new DateTime(2026, 12, 13, 10, 20, 30), TestCall.Date(row, "day"));
			// "TRUE" and the non-zero "2" both read as true, and "0" reads as false.
			Assert.Equal(new[] { true, true, false }, new[] { TestCall.Bool(row, "yes"), TestCall.Bool(row, "two"), TestCall.Bool(row, "no") });
		}

		[Fact]
		public void RanksTheServersErrors()
		{
			using(StubServer server = TestServer())
			{
				// Each server error code maps to its own UpdateResult category.
				foreach(var expected in new[] { (105, UpdateResult.ErrorFromOnlineUserInputInvalid), (203, UpdateResult.ErrorFromOnlineAuthenticationFailed),
					(520, UpdateResult.ErrorFromOnlineInternalServerError), (901, UpdateResult.ErrorFromOnlineTemporaryError) })
				{
					TestCall call = new TestCall { Name = "Error" + expected.Item1, Configuration = server.Configuration() };
					Assert.Equal(expected.Item2, call.UpdateData());
					// The server's code is the second recorded error, at index 1, and is cast
					// straight to EveApiError.
					Assert.Equal((EveApiError)expected.Item1, call.LastErrors[1]);
					Assert.Null(call.Result);
				}
				// A document that carries no error code falls back to ErrorGeneric with
				// ServerErrorNotSpecified.
				TestCall unspecified = new TestCall { Name = "ErrorNone", Configuration = server.Configuration() };
				Assert.Equal(UpdateResult.ErrorGeneric, unspecified.UpdateData());
				Assert.Equal(EveApiError.ServerErrorNotSpecified, unspecified.LastErrors[1]);
			}
		}

		/// <summary>
		/// Starts the stub with --api set to tests/BackEnd.Tests/api under StubServer.Root; any
		/// extra switches are appended after it.
		/// </summary>
		static StubServer TestServer(string arguments = "")
		{
			return new StubServer("--api \"" + Path.Combine(StubServer.Root, "tests", "BackEnd.Tests", "api") + "\" " + arguments);
		}

		[Fact]
		public void GathersThePagesOfAMultiPartCall()
		{
			using(StubServer server = TestServer())
			{
				// Paging is off unless MultiPartRequestIgnore is set to false.
				PagedCall call = new PagedCall { Name = "Rows", Configuration = server.Configuration(), MultiPartRequestIgnore = false };
				Assert.Equal(UpdateResult.UpdatedFromOnline, call.UpdateData());
				Assert.Equal(new[] { true, false }, call.Cleared);
				// A fresh call on the same Configuration must be answered from the cache the first
				// call wrote.
				TestCall cached = new PagedCall { Name = "Rows", Configuration = call.Configuration };
				Assert.Equal(UpdateResult.UpdatedFromCache, cached.UpdateData());
				// The cached result holds the rows of both pages, two in all.
				Assert.Equal(2, cached.Result["rowset"].ChildNodes.Count);

				// The second page goes to port 1, so it cannot download; PersistData false keeps
				// anything from being written.
				PagedCall failing = new PagedCall { Name = "Rows", Configuration = server.Configuration(), MultiPartRequestIgnore = false, SecondPageAddress = "http://127.0.0.1:1", PersistData = false };
				Assert.Equal(UpdateResult.ErrorGeneric, failing.UpdateData(EveApiBase.UpdateCharaceristics.OnlineOnly));
				Assert.Equal(EveApiError.ClientDownloadError, failing.LastErrors.Single());
				// No cache directory exists afterwards, so a failed multi-part call leaves nothing
				// on disk.
				Assert.False(Directory.Exists(failing.Configuration.BaseCacheDirectory));
			}
		}

		[Fact]
		public void ABrokenCacheFileGivesWayToAServerOnAnotherClock()
		{
			// The server reports its current time three hours off the local clock.
			using(StubServer server = TestServer("--clock-hours 3"))
			{
				TestCall call = new TestCall { Name = "Rows", Configuration = server.Configuration() };
				Directory.CreateDirectory(call.Configuration.BaseCacheDirectory);
				// A truncated document stands in as the cache file, so it cannot be parsed.
				File.WriteAllText(Path.Combine(call.Configuration.BaseCacheDirectory, call.PersistFileName), "<eveapi version=\"2\"><currentTime>2026-12");
				Assert.Equal(UpdateResult.UpdatedFromOnline, call.UpdateData());
				// The unreadable cache is logged first, at index 0, yet the call still succeeds
				// online.
				Assert.Equal(EveApiError.ClientCacheFileInvalid, call.LastErrors[0]);
				// The offset between the server's time and UTC is measured as three hours.
				Assert.Equal(TimeSpan.FromHours(3), call.UtcTimeDifferenceServer);
				// UpdateTime is local time near now and is not moved by the server's offset.
				Assert.InRange(call.UpdateTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
			}
		}

		[Fact]
		public void RejectsFilesOfAnotherVersion()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "<eveapi version=\"3\"><currentTime>2026-12-13 10:00:00</currentTime><result /></eveapi>");
			TestCall call = new TestCall();
			// UpdateData with a path reads a local file instead of contacting a server; version 3
			// is refused.
			Assert.Equal(UpdateResult.ErrorGeneric, call.UpdateData(file));
			Assert.Equal(EveApiError.ClientIncompatibleVersionError, call.LastErrors[0]);

			File.WriteAllText(file, "<eveapi version=\"2\"><currentTime>2026-12-13 10:00:00</currentTime><result /><cacheVersion>0</cacheVersion></eveapi>");
			// Version 2 with cacheVersion 0 passes the format check but fails the cache version
			// check.
			Assert.Equal(UpdateResult.ErrorGeneric, call.UpdateData(file));
			Assert.Equal(EveApiError.ClientCacheFileInvalidVersion, call.LastErrors[0]);

			// The same call is reused, and LastErrors[0] always reflects the latest run.
			Assert.Equal(UpdateResult.ErrorGeneric, call.UpdateData(file + ".missing"));
			Assert.Equal(EveApiError.ClientMissingFileError, call.LastErrors[0]);
		}

		[Fact]
		public void AnExpiredCacheFileIsTheFallbackWhenTheServerFails()
		{
			// Cache entries expire after two seconds, so CachePeriodEnded fires during the test.
			using(StubServer server = new StubServer("--cache-seconds 2"))
			{
				SkillTreeApi tree = new SkillTreeApi { Configuration = server.Configuration() };
				ManualResetEventSlim ended = new ManualResetEventSlim();
				tree.CachePeriodEnded += (sender, e) => ended.Set();
				Assert.Equal(UpdateResult.UpdatedFromOnline, tree.UpdateData());
				// Waits up to ten seconds for the expiry before the server is made unreachable.
				Assert.True(ended.Wait(TimeSpan.FromSeconds(10)));

				tree.Configuration.BaseAddress = "http://127.0.0.1:1";
				// With the server unreachable, the expired cache is still served as the fallback.
				Assert.Equal(UpdateResult.UpdatedFromFallbackCache, tree.UpdateData());
				// The expired cache is recorded first and the download failure second.
				Assert.Equal(new[] { EveApiError.ClientCacheFileExpired, EveApiError.ClientDownloadError }, tree.LastErrors.ToArray());
				Assert.Equal("Industry", tree.FindEntry(3380).Name);
			}
		}
	}
}
