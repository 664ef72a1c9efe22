using System;
using System.Collections.Generic;
using System.Linq;
using SelraZo;
using SelraZo.Live;
using SelraZo.Live.Character;
using SelraZo.Live.Corporation;
using SelraZo.Live.Utility;
using SelraZo.Product;
using Xunit;
using Asset = SelraZo.Live.Utility.Asset;
using UpdateResult = SelraZo.Live.EveApiBase.UpdateResult;

namespace BackEnd.Tests
{
	/// <summary>The calls of a key's assets, jobs, orders, wallets and contracts.</summary>
	public class AccountApiTests : IClassFixture<StubServer>
	{
		readonly StubServer server;

		public AccountApiTests(StubServer server)
		{
			this.server = server;
		}

		static DataCore Core => StaticDataTests.Shipped.Value;

		T Resolved<T>(T api, long characterID = 90000001) where T : AuthenticatedEveApi
		{
			api.Configuration = server.Configuration();
			if(api.AuthenticationData == null)
				api.AuthenticationData = WebApiTests.Key(characterID);
			Assert.Equal(UpdateResult.UpdatedFromOnline, api.UpdateData());
			api.ResolveCoreReferences(Core);
			return api;
		}

		[Fact]
		public void AssetsNestInTheirContainers()
		{
			CharacterAssetApi assets = Resolved(new CharacterAssetApi());
			Assert.Equal(new[] { "50,000 Tritanium", "Northern Control Tower (Container)", "3,000 Aqueous Liquids" }, assets.Data.Select(a => a.ToString()));
			Asset tower = assets.FindEntry(7002);
			Assert.Equal(new[] { 7003L, 7004L }, tower.Contents.Select(a => a.ItemID));
			Asset fuel = assets.FindEntry(7003);
			Assert.Equal("Central IV - Northern Navy Assembly Plant", fuel.LocationStation.Name);
			Assert.Equal(ContainerType.Cargo, fuel.Container);
			Assert.Equal(400 * 5 + 100 * 0.38, tower.ContentsVolume, 6);
			Assert.Equal("Drift", assets.FindEntry(7005).LocationSolarsystem.Name);
			Assert.Null(assets.FindEntry(7005).LocationStation);

			Assert.Equal("Oxides", Resolved(new CorporationAssetApi(), 0).FindEntry(8002).Type.Name);
		}

		[Fact]
		public void BlueprintsAndIndustryJobs()
		{
			CharacterBlueprintsApi blueprints = Resolved(new CharacterBlueprintsApi());
			Assert.Equal(new[] { "Northern Control Tower Blueprint (BPO): ME: 10, TE: 20", "Infrastructure Hub Blueprint (BPC): ME: 0, TE: 0" }, blueprints.Data.Select(b => b.ToString()));
			Assert.Same(Core.FindProductType(12236), blueprints.FindEntry(9001).Type);

			foreach(IndustryJobsApi jobs in new IndustryJobsApi[] { new CharacterIndustryJobApi(), new CharacterIndustryJobsApi(), new CorporationIndustryJobApi(), new CorporationIndustryJobsApi() })
			{
				IndustryJob job = Resolved(jobs).FindEntry(400001);
				Assert.Equal(Activity.Manufacturing, job.Activity);
				Assert.True(job.InstalledItem.IsBpo);
				Assert.Equal("Northern Control Tower Blueprint", job.InstalledItem.ItemType.Name);
				Assert.Equal("Northern Control Tower", job.Output.ItemType.Name);
				Assert.Equal("Central", job.InstallLocation.InstalledInSolarSystem.Name);
				Assert.Equal(new DateTime(2026, 12, 14, 10, 0, 0), job.ProductionEnd);
			}
		}

		[Fact]
		public void MarketOrdersStandingsAndBalance()
		{
			CharacterMarketOrderApi orders = Resolved(new CharacterMarketOrderApi());
			MarketOrder sell = orders.FindEntry(600001);
			Assert.Equal(MarketOrderType.Sell, sell.OrderType);
			Assert.Equal(18, sell.VolumeSold);
			Assert.Equal(new DateTime(2026, 12, 1, 12, 0, 0).AddDays(90), sell.Expires);
			Assert.Equal("Condensates", sell.Type.Name);
			Assert.Equal(MarketOrderType.Buy, orders.FindEntry(600002).OrderType);

			CharacterStandingsApi standings = Resolved(new CharacterStandingsApi());
			Assert.Equal(new[] { "[Agent] Aino Kell: 3.5", "[NpcCorporation] Northern Navy: 2.1", "[Faction] Northern State: 1.4", "[Faction] Southern Empire: -0.8" },
				standings.Data.Select(s => s.ToString()));
			Assert.Same(Core.FindAgent(3008416), standings.Data[0].Entity);
			Assert.Same(Core.FindNpcCorporation(1000035), standings.Data[1].Entity);
			Assert.Same(Core.FindFaction(500002), standings.Data[3].Entity);

			Assert.Equal(1234567.89m, Resolved(new CharacterAccountBalanceApi()).FindEntry(1000).Balance);
		}

		[Fact]
		public void WalletTransactionsOfADivision()
		{
			CorporationWalletTransactionApi transactions = Resolved(new CorporationWalletTransactionApi(1000), 0);
			WalletTransaction sale = transactions.FindEntry(3000002);
			Assert.Equal(MarketOrderType.Sell, sale.TransactionType);
			Assert.Equal(TransactionFor.Corporation, sale.TransactionFor);
			Assert.Equal(73000m, sale.Price);
			Assert.Same(Core.FindStation(60003760), sale.Station);
			Assert.Equal(MarketOrderType.Buy, transactions.FindEntry(3000001).TransactionType);
			Assert.Equal("CorporationWalletTransactionApi.1001.0.1000.xml", transactions.PersistFileName);
		}

		[Fact]
		public void ContractsWithTheirBidsAndItems()
		{
			SelraZo.Live.Corporation.CorporationContractApi contracts = Resolved(new SelraZo.Live.Corporation.CorporationContractApi(), 0);
			Contract courier = contracts.FindEntry(800002);
			Assert.Equal("Crown I - Southern Guard Bureau", courier.EndStation.Name);
			Assert.Equal(50000000m, courier.Collateral);
			Assert.Equal(new DateTime(), courier.DateCompleted);
			Assert.Equal(2, Resolved(new SelraZo.Live.Character.CorporationContractApi()).Data.Count);

			SelraZo.Live.Corporation.CorporationContractItemsApi items = Resolved(new SelraZo.Live.Corporation.CorporationContractItemsApi(800001), 0);
			items.ResolveLiveReferences(new EveApiBase[] { contracts });
			Assert.Equal("Condensates lot", items.FindEntry(820001).Contract.Title);
			Assert.Null(items.FindEntry(820001).RawQuantity);
			Assert.Equal(-2, items.FindEntry(820002).RawQuantity);
			Assert.Equal("Northern Control Tower Blueprint", items.FindEntry(820002).Type.Name);
			Assert.Throws<ArgumentException>(() => items.ResolveLiveReferences(new EveApiBase[] { new SelraZo.Live.Character.CorporationContractApi() }));
			Assert.Equal(2, Resolved(new SelraZo.Live.Character.CorporationContractItemsApi()).Data.Count);

			SelraZo.Live.Corporation.CorporationContractBidsApi bids = Resolved(new SelraZo.Live.Corporation.CorporationContractBidsApi(), 0);
			Assert.Equal(600000, bids.FindEntry(810002).Amount);
			Assert.Equal(800001, Resolved(new SelraZo.Live.Character.CorporationContractBidsApi()).FindEntry(810001).ContractID);
		}

		[Fact]
		public void LocationsOfItems()
		{
			Location hub = Resolved(new SelraZo.Live.Corporation.CorporationLocationsApi(new List<long> { 8001 }), 0).FindEntry(8001);
			Assert.Equal(new object[] { "Crown hub", -150000000000L, 250000L, 42L }, new object[] { hub.ItemName, hub.X, hub.Y, hub.Z });
			Assert.Equal("Crown hub", Resolved(new SelraZo.Live.Character.CorporationLocationsApi { ItemIDs = new List<long> { 8001 } }).Data.Single().ItemName);
		}

		class SentOrder : CharacterMarketOrderApi { public SentOrder(long id) : base(id) { } public string Sent => UploadData; }
		class SentContract : SelraZo.Live.Corporation.CorporationContractApi { public SentContract(long id) : base(id) { } public string Sent => UploadData; }
		class SentCharacterContract : SelraZo.Live.Character.CorporationContractApi { public string Sent => UploadData; }
		class SentItems : SelraZo.Live.Character.CorporationContractItemsApi { public string Sent => UploadData; }
		class SentLocations : SelraZo.Live.Corporation.CorporationLocationsApi { public SentLocations(List<long> ids) : base(ids) { } public string Sent => UploadData; }
		class SentCharacterLocations : SelraZo.Live.Character.CorporationLocationsApi { public string Sent => UploadData; }
		class SentTransactions : CorporationWalletTransactionApi { public SentTransactions() : base(25, 1000, 3000002) { } public string Sent => UploadData; }

		[Fact]
		public void SendTheirIDsAndCacheEachAskApart()
		{
			const string key = "version=2&keyID=1001&vCode=testcode&characterID=90000001";
			AuthenticationData data = WebApiTests.Key();
			data.ContractID = 800001;

			Assert.Equal(key, new SentOrder(0) { AuthenticationData = data }.Sent);
			SentOrder order = new SentOrder(600001) { AuthenticationData = data };
			Assert.Equal(key + "&orderID=600001", order.Sent);
			Assert.Equal("SentOrder.1001.90000001.600001.xml", order.PersistFileName);

			SentContract contract = new SentContract(800002) { AuthenticationData = data };
			Assert.Equal(key + "&contractID=800002", contract.Sent);
			Assert.Equal("SentContract.1001.90000001.800002.xml", contract.PersistFileName);
			Assert.Equal("SentContract.1001.90000001.xml", new SentContract(0) { AuthenticationData = data }.PersistFileName);
			Assert.Equal(key, new SentCharacterContract { AuthenticationData = data }.Sent);

			SentItems items = new SentItems { AuthenticationData = data };
			Assert.Equal(key + "&contractID=800001", items.Sent);
			Assert.Equal("SentItems.1001.800001.xml", items.PersistFileName);

			SentLocations locations = new SentLocations(new List<long> { 8001, 8002 }) { AuthenticationData = data };
			Assert.Equal(key + "&ids=8001,8002", locations.Sent);
			Assert.Equal("SentLocations.1001.8001,8002.xml", locations.PersistFileName);
			SentCharacterLocations many = new SentCharacterLocations { AuthenticationData = data, ItemIDs = Enumerable.Range(1000000, 30).Select(i => (long)i).ToList() };
			Assert.StartsWith("SentCharacterLocations.1001." + many.Sent.Substring(key.Length + 5, 200) + ".", many.PersistFileName);
			// Long lists that begin alike are cached apart.
			Assert.NotEqual(many.PersistFileName, new SentCharacterLocations { AuthenticationData = data, ItemIDs = Enumerable.Range(1000000, 31).Select(i => (long)i).ToList() }.PersistFileName);
			Assert.NotEqual(new SentLocations(many.ItemIDs) { AuthenticationData = data }.PersistFileName, new SentLocations(many.ItemIDs.Take(29).ToList()) { AuthenticationData = data }.PersistFileName);

			SentTransactions transactions = new SentTransactions { AuthenticationData = data };
			Assert.Equal(key + "&rowCount=25&fromID=3000002&accountKey=1000", transactions.Sent);
			Assert.Equal("SentTransactions.1001.90000001.3000002.1000.xml", transactions.PersistFileName);
		}
	}
}
