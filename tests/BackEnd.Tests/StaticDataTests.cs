/*
 * Tests the static data reader and the DataCore it fills. It covers reading the embedded data set,
 * a zip in a folder whose files replace embedded ones, and a reduced load chosen by DataTypes
 * flags. It also checks the links resolved between map, faction, product, station, agent,
 * celestial, schematic and blueprint records. Most tests share one full load through Shipped,
 * built on first use from the test output folder and reused by MarketTests. FindProductType and
 * FindName return null for unknown ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SelraZo;
using SelraZo.Map;
using SelraZo.Npc;
using SelraZo.Product;
using SelraZo.SpaceStation;
using Xunit;

namespace BackEnd.Tests
{
	public class StaticDataTests
	{
		/// <summary>The shipped data set, read whole from the program's folder.</summary>
		internal static readonly Lazy<DataCore> Shipped = new Lazy<DataCore>(() =>
		{
			DataCore core = new DataCore();
			new StaticDataDataReader(core, AppDomain.CurrentDomain.BaseDirectory).Read();
			return core;
		});

		/// <summary>
		/// Single throws unless exactly one item's ToString matches, so a duplicate or missing name
		/// fails the test.
		/// </summary>
		static T Named<T>(IEnumerable<T> items, string name)
		{
			return items.Single(item => item.ToString() == name);
		}

		[Fact]
		public void ReadsTheEmbeddedDataSetAndAFolderZipThatReplacesSomeFiles()
		{
			DataCore embedded = new DataCore();
			// Without a folder argument the reader uses the data set embedded in the library.
			new StaticDataDataReader(embedded).Read(DataTypes.Names);
			Assert.Equal("Northern Navy", embedded.FindName(1000035));

			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			using(Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
			{
				// A single names file with '$' between the id and the quoted name, saved under the
				// file name the reader looks for in the folder.
				zip.AddEntry("invNames.csv", "1000035$\"Renamed Navy\"\n");
				zip.Save(Path.Combine(folder, "SelraZo.Data.zip"));
			}
			DataCore overridden = new DataCore();
			new StaticDataDataReader(overridden, folder).Read(DataTypes.Names);
			// The zip's file replaces the whole names table: the renamed id is found, while an id
			// present only in the embedded table returns null.
			Assert.Equal("Renamed Navy", overridden.FindName(1000035));
			Assert.Null(overridden.FindName(1000084));
			// Tables that are absent from the zip still come from the embedded data set.
			Assert.Equal(embedded.MarketGroups.Count, overridden.MarketGroups.Count);
		}

		[Fact]
		public void ReadsOnlyTheBaseTablesWithoutFlags()
		{
			DataCore core = new DataCore();
			// Only the base tables load. The CelestialStatistics flag on its own leaves Celestials
			// empty.
			new StaticDataDataReader(core).Read(DataTypes.None | DataTypes.CelestialStatistics);

			Assert.Equal(2, core.Units.Count);
			Assert.Equal(13, core.MarketGroups.Count);
			Assert.Equal(2, core.Factions.Count);
			Assert.Empty(core.Regions);
			Assert.Empty(core.ProductTypes);
			Assert.Empty(core.Celestials);
			Assert.Empty(core.Icons);
			// The faction's solar system stays null because no map data was loaded.
			Assert.Null(core.FindFaction(500001).SolarSystem);
		}

		[Fact]
		public void ResolvesTheMapAndFactionReferences()
		{
			DataCore core = Shipped.Value;
			Faction north = core.FindFaction(500001);
			Assert.Equal("Central", north.SolarSystem.Name);
			Assert.Equal("Northern Navy", north.Corporation.Name);
			Assert.Equal("Northern Militia", north.MilitiaCorporation.Name);
			// A faction without a militia corporation gives null.
			Assert.Null(core.FindFaction(500002).MilitiaCorporation);

			Assert.Same(north, core.FindSolarSystem(30000142).Faction);
			Assert.Same(north, core.FindSolarSystem(30000144).Faction);
			Assert.Same(core.FindFaction(500002), core.FindSolarSystem(30002187).Faction);
			Assert.Null(core.FindSolarSystem(30005000).Faction);
			Assert.Equal("The Forge", core.FindSolarSystem(30000142).Region.Name);
			// This compacts the shared Shipped core that later tests also read; the jump list is
			// checked after the call.
			core.OptimizeMemory();
			Assert.Equal(new[] { "Central", "Crown" }, core.FindSolarSystem(30000144).Jumps.Select(s => s.Name));
			Assert.Equal(0.9f, core.FindSolarSystem(30000142).Security);

			Universe universe = core.Universe.Single();
			// Sorted before comparing, so the check does not depend on the order of Regions.
			Assert.Equal(new[] { "Domain", "Outer Reach", "The Forge" }, universe.Regions.Select(r => r.Name).OrderBy(n => n));
		}

		[Fact]
		public void ResolvesProductsStationsAgentsAndCelestials()
		{
			DataCore core = Shipped.Value;
			ProductType tower = core.FindProductType(12235);
			Assert.Equal("Control Tower", tower.Group.Name);
			Assert.Equal("Structure", tower.Group.Category.Name);
			Assert.Equal("Control Towers", tower.MarketGroup.Name);
			// Materials keep their table order, with quantities per unit.
			Assert.Equal(new[] { "Tritanium:2000", "Pyerite:800" }, tower.Materials.Select(m => m.Type.Name + ":" + m.Quantity));
			Assert.Equal("Northern Control Tower Blueprint", tower.CorrespondingBlueprint.Name);
			Assert.Same(tower, core.FindProductType(20060).MetaParentType);
			Assert.Equal(MetaGroup.Tech1, core.FindProductType(20060).MetaGroup);
			Assert.Equal(new[] { 2.5, 8000 }, tower.Attributes.Select(a => a.Value));
			Assert.Equal("res:/structure/tower.red", tower.Graphic.FileName);

			ControlTower controlTower = core.FindControlTower(12235);
			// Four resources; the first is the online fuel, and the third belongs to one faction
			// only.
			Assert.Equal(4, controlTower.ResourcesNeeded.Count);
			Assert.Equal(ControlTowerResourcePurpose.Online, controlTower.ResourcesNeeded[0].Purpose);
			Assert.Equal("Fuel Block", controlTower.ResourcesNeeded[0].RequiredResource.Name);
			Assert.Same(core.FindFaction(500001), controlTower.ResourcesNeeded[2].Faction);

			Station station = core.FindStation(60003760);
			// A station's services are a flags value that combines several StationServices
			// members.
			Assert.Equal(StationServices.BountyMissions | StationServices.Market | StationServices.Factory, station.Services);
			Assert.Equal("Central", station.SolarSystem.Name);
			Assert.Equal("Northern Navy", station.NpcCorporation.Name);

			Agent researcher = core.FindAgent(3008416);
			Assert.Same(station, researcher.Station);
			Assert.Same(station.SolarSystem, researcher.SolarSystem);
			Assert.Equal("Industry", researcher.ResearchFields.Single().Name);
			Agent roaming = core.FindAgent(3008417);
			// An agent with no station still has a solar system of its own.
			Assert.Null(roaming.Station);
			Assert.Equal("Drift", roaming.SolarSystem.Name);

			Assert.Equal(new[] { "Tritanium", "Pyerite" }, core.NpcTrades.First().ProductType.Select(p => p.Name));
			Assert.Equal("Noble Gas", core.Contrabands.Single().Product.Name);

			Moon moon = (Moon)core.FindCelestial(40009078);
			Assert.Equal("Central I", moon.Planet.Name);
			Assert.IsType<Star>(moon.Planet.Star);
			Assert.Equal(290, moon.Planet.Statistics.Temperature);
			Assert.IsType<Stargate>(core.FindCelestial(50001248));
		}

		[Fact]
		public void LooksUpObjectsAndMarketGroups()
		{
			DataCore core = Shipped.Value;
			Assert.Null(core.FindProductType(1));
			Assert.Equal(2344, core.GetIdForObject(core.FindProductType(2344)));
			// Station ids come back as long, while product and region ids are int.
			Assert.Equal(60008494L, core.GetIdForObject(core.FindStation(60008494)));
			Assert.Equal(10000043, core.GetIdForObject(core.FindRegion(10000043)));
			// An object that is not in any table gives -1.
			Assert.Equal(-1, core.GetIdForObject(new Region { Name = "Nowhere" }));
			// Another object of the same name is not the one in the table.
			Assert.Equal(-1, core.GetIdForObject(new Region { Name = core.FindRegion(10000043).Name }));
			// Empty records still format without throwing: "" and " - ".
			Assert.Equal(new[] { "", " - " }, new[] { new NpcCorporationTrades().ToString(), new Contraband().ToString() });

			MarketGroup planetary = Named(core.MarketGroups, "Planetary Materials");
			// Child groups come back in table order.
			Assert.Equal(new[] { "Raw Materials", "Processed Materials", "Refined Commodities", "Advanced Commodities" },
				core.GetMarketGroupChildren(planetary).Select(g => g.Name));
			Assert.Equal(new[] { "Aqueous Liquids", "Base Metals", "Noble Gas" },
				core.GetMarketGroupProductTypes(Named(core.MarketGroups, "Raw Materials")).Select(t => t.Name));
			// The parent group holds no product types itself; they sit only in its children.
			Assert.Empty(core.GetMarketGroupProductTypes(planetary));

			SelraZo.Planetary.Schematic coolant = core.FindSchematic(66);
			Assert.Equal(TimeSpan.FromHours(1), coolant.CycleTime);
			Assert.Equal(new[] { "Water", "Reactive Metals" }, coolant.Input.Select(r => r.Type.Name));
			Assert.Equal("Coolant", coolant.Output.Single().Type.Name);
			Assert.Equal("Barren Basic Industry Facility", core.FindSchematic(121).Pins.Single().Name);
		}

		[Fact]
		public void GivesTheBlueprintsManufacturingMaterials()
		{
			BlueprintType blueprint = Shipped.Value.FindProductType(12236).Blueprint;

			Assert.Equal(new[] { "10 Condensates (Manufacturing)", "2 Fuel Block (Manufacturing)", "1 Industry (Manufacturing)" },
				blueprint.ManufacturingAdvancedMaterials.Select(u => u.ToString()));
			// Two fuel blocks of 100 tritanium each are recycled out of the tower's own materials.
			Assert.Equal(new[] { "Tritanium:1800", "Pyerite:800" }, blueprint.ManufacturingBaseMaterials.Select(m => m.Type.Name + ":" + m.Quantity));
			Assert.Equal(0.1, blueprint.WasteFactor);
			// The base waste factor 0.1 adds 10%: 1800 × 1.1 = 1980 and 800 × 1.1 = 880.
			Assert.Equal(new[] { 1980L, 880L }, blueprint.ManufacturingBaseMaterialsAtBaseWasteFactor.Select(m => m.Quantity));
			// Material level 4 divides the base waste by 5, production efficiency 4 adds 0.05.
			Assert.Equal(new[] { 1926L, 856L }, blueprint.ManufacturingAddWaste(blueprint.ManufacturingBaseMaterials, 0.1, 4, 4).Select(m => m.Quantity));
			// At material level -2 the waste is 0.1 × 3 = 0.3, so 1800 × 1.3 = 2340. In the case
			// above, 0.02 + 0.05 = 0.07 gives 1800 × 1.07 = 1926.
			Assert.Equal(new[] { 2340L, 1040L }, blueprint.ManufacturingAddWaste(blueprint.ManufacturingBaseMaterials, 0.1, -2).Select(m => m.Quantity));
			// A waste factor of 1.5 and a fourth argument of 6 are both rejected.
			Assert.Throws<ArgumentOutOfRangeException>(() => blueprint.ManufacturingAddWaste(blueprint.ManufacturingBaseMaterials, 1.5, 0));
			Assert.Throws<ArgumentOutOfRangeException>(() => blueprint.ManufacturingAddWaste(blueprint.ManufacturingBaseMaterials, 0.1, 0, 6));
		}

		[Fact]
		public void ReportsMissingDataFiles()
		{
			// A folder without the data zip is refused in the constructor, with a message that
			// starts "Data file ".
			ArgumentException noZip = Assert.Throws<ArgumentException>(() => new StaticDataDataReader(new DataCore(), Path.GetTempPath() + Path.GetRandomFileName()));
			Assert.StartsWith("Data file ", noZip.Message);

			StaticDataDataReader reader = new StaticDataDataReader(new DataCore());
			// InitDataStream is private, so it is reached through reflection. Invoke wraps what it
			// throws in a TargetInvocationException, so the message is read from InnerException.
			MethodInfo init = typeof(StaticDataDataReader).GetMethod("InitDataStream", BindingFlags.NonPublic | BindingFlags.Instance);
			TargetInvocationException missing = Assert.Throws<TargetInvocationException>(() => init.Invoke(reader, new object[] { "nothing.csv" }));
			Assert.Equal("SelraZo data file could be located neither embedded nor externally: nothing.csv", missing.InnerException.Message);
		}
	}
}
