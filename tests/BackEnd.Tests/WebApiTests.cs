/*
 * Integration tests that run each API class against the Python stub server and check the parsed
 * data. Each test builds an API object, gives it a configuration with its own empty cache folder
 * and updates it online through Updated. Where entries point at other data, ResolveCoreReferences
 * links them to the shipped static data, and ResolveLiveReferences links them to other API objects
 * that were updated earlier. The last two tests check the cache file, the forced online and
 * cache-only modes, and the error codes that a rejected key and an unreachable address produce.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using SelraZo;
using SelraZo.Live;
using SelraZo.Live.Character;
using SelraZo.Live.Corporation;
using SelraZo.Live.Generic;
using SelraZo.Live.Map;
using Xunit;
using UpdateResult = SelraZo.Live.EveApiBase.UpdateResult;
using UpdateCharaceristics = SelraZo.Live.EveApiBase.UpdateCharaceristics;

namespace BackEnd.Tests
{
	/// <summary>
	/// Through IClassFixture, xunit starts one StubServer for all tests in this class and disposes
	/// it after them. The tests therefore share one server process and port.
	/// </summary>
	public class WebApiTests : IClassFixture<StubServer>
	{
		readonly StubServer server;

		public WebApiTests(StubServer server)
		{
			this.server = server;
		}

		/// <summary>
		/// Shipped static data from StaticDataTests, used by every ResolveCoreReferences call
		/// below.
		/// </summary>
		static DataCore Core => StaticDataTests.Shipped.Value;

		/// <summary>
		/// Key(0) is used below for the corporation starbase calls. The last test changes the VCode
		/// to get an authentication failure.
		/// </summary>
		internal static AuthenticationData Key(long characterID = 90000001) => new AuthenticationData { KeyID = 1001, VCode = "testcode", CharacterID = characterID };

		/// <summary>
		/// Every call gets a fresh random cache folder, so the first update can only come from the
		/// server. The assertion fails the test on a cache hit or on any error.
		/// </summary>
		T Updated<T>(T api) where T : EveApiBase
		{
			api.Configuration = server.Configuration();
			Assert.Equal(UpdateResult.UpdatedFromOnline, api.UpdateData());
			return api;
		}

		[Fact]
		public void SkillTreeLinksRequiredSkills()
		{
			SkillTreeApi tree = Updated(new SkillTreeApi());
			Skill massProduction = tree.FindEntry(3387);
			Assert.Equal("Industry", massProduction.GroupName);
			Assert.Equal(CharacterAttribute.Memory, massProduction.AttributePrimary);
			Assert.Equal("Industry", massProduction.RequiredSkills.Single().Type.Name);
			// Industry (rank 1) at the required level 4.
			Assert.Equal(45255, massProduction.RequiredSkills.Single().SkillPoints);
			Assert.Equal(-4, tree.FindEntry(3380).Boni.Single().BonusValue);
			// An ID missing from the answer gives null rather than throwing.
			Assert.Null(tree.FindEntry(1));
		}

		[Fact]
		public void AllianceListThroughBothClasses()
		{
			SelraZo.Live.AllianceDataApi alliances = Updated(new SelraZo.Live.AllianceDataApi());
			// Member corporations keep the order in which the answer lists them.
			Assert.Equal(new[] { 98000001L, 98000002L }, alliances.FindEntry(99000001).MemberCorporations.Select(m => m.CorporationID));
			SelraZo.Live.Generic.AllianceDataApi generic = Updated(new SelraZo.Live.Generic.AllianceDataApi());
			Assert.Equal("SPCT", generic.FindEntry(99000002).ShortName);
			Assert.Null(generic.FindEntry(1));
		}

		[Fact]
		public void RefTypesCharacterIDsAndOwnerIDs()
		{
			Assert.Equal("Player Donation", Updated(new WalletTransferTypeApi()).FindEntry(10).Description);

			CharacterIDLookupApi ids = Updated(new CharacterIDLookupApi { CharacterNamesToLookup = new List<string> { "Aria Vell", "Bren Osk" } });
			Assert.Equal(90000002, ids.FindEntry("Bren Osk"));
			// A name that is not in the answer gives -1 rather than null or an exception.
			Assert.Equal(-1, ids.FindEntry("Nobody"));

			OwnerIDApi owners = Updated(new OwnerIDApi(new List<string> { "Northern Navy" }));
			// OwnerGroup is only filled once the entries are linked to the static data, so this
			// call must come before the checks below.
			owners.ResolveCoreReferences(Core);
			Assert.Equal("Corporation", owners.FindEntry("Northern Navy").OwnerGroup.Name);
			Assert.Equal(90000001, owners.FindEntry("Aria Vell").OwnerID);
		}

		[Fact]
		public void TypeNamesThroughBothClasses()
		{
			Assert.Equal("Condensates", Updated(new TypeNameApi(new List<int> { 34, 2344 })).FindEntry(2344));
			TypeNameLookupApi lookup = Updated(new TypeNameLookupApi { TypeIDsToLookup = new List<int> { 34 } });
			Assert.Equal("Tritanium", lookup.FindEntry(34));
			// An ID that was not looked up gives an empty string, not null.
			Assert.Equal("", lookup.FindEntry(35));
		}

		[Fact]
		public void CharacterAffiliationResolvesFactions()
		{
			CharacterAffiliationApi affiliation = Updated(new CharacterAffiliationApi(new List<long> { 90000001, 90000002 }));
			affiliation.ResolveCoreReferences(Core);
			Assert.Equal("Northern Compact", affiliation.FindEntry(90000001).AllianceName);
			Assert.Equal("Northern State", affiliation.FindEntry(90000001).Faction.Name);
			// A character without a faction is left with a null Faction after resolving.
			Assert.Null(affiliation.FindEntry(90000002).Faction);
			Assert.Null(affiliation.FindEntry(1));

			// An answer that repeats a character keeps its last row.
			string file = Path.GetTempFileName();
			// A hand-written answer in cache format carries the current CompatibleVersion so that
			// UpdateData(file) accepts it. Loading from a file reports Updated, not
			// UpdatedFromOnline.
			File.WriteAllText(file, "<eveapi version=\"2\"><currentTime>2026-12-13 10:00:00</currentTime><result><rowset><row characterID=\"1\" characterName=\"A\" /><row characterID=\"1\" characterName=\"B\" /></rowset></result>"
				+ "<cachedUntil>2026-12-13 11:00:00</cachedUntil><utcTimeDifference>00:00:00</utcTimeDifference><cacheVersion>" + EveApiConfiguration.CompatibleVersion + "</cacheVersion></eveapi>");
			Assert.Equal(UpdateResult.Updated, affiliation.UpdateData(file));
			Assert.Equal("B", affiliation.FindEntry(1).CharacterName);
		}

		[Fact]
		public void SovereigntyResolvesSystemsFactionsAndAlliances()
		{
			MapSovereigntyApi sovereignty = Updated(new MapSovereigntyApi());
			sovereignty.ResolveCoreReferences(Core);
			// Alliance names come from a second, separately updated AllianceDataApi that is passed
			// in as a live reference.
			sovereignty.ResolveLiveReferences(new EveApiBase[] { Updated(new SelraZo.Live.AllianceDataApi()) });
			MapSovereigntyEntry drift = sovereignty.DataDictionary[30005000];
			Assert.Equal("Drift", drift.SolarSystem.Name);
			Assert.Equal("Northern Compact", drift.Alliance.Name);
			Assert.Equal("Northern State", sovereignty.DataDictionary[30000142].Faction.Name);
			// A list holding only an unrelated API that has not been updated makes the call throw.
			Assert.Throws<ArgumentException>(() => sovereignty.ResolveLiveReferences(new EveApiBase[] { new SkillTreeApi() }));
		}

		[Fact]
		public void CharacterSheetAndSkillInTraining()
		{
			SkillTreeApi tree = Updated(new SkillTreeApi());
			CharacterSheetApi sheetApi = Updated(new CharacterSheetApi { AuthenticationData = Key() });
			sheetApi.ResolveCoreReferences(Core);
			// Skill names and groups in the sheet are filled from the updated skill tree, so it
			// must be passed in before Skills is read.
			sheetApi.ResolveLiveReferences(new EveApiBase[] { tree });
			CharacterSheet sheet = sheetApi.Data;
			Assert.Equal("Aria Vell", sheet.Name);
			Assert.Equal(1234567.89m, sheet.Balance);
			Assert.Equal("Northern State", sheet.Faction.Name);
			Assert.Equal("Central IV - Northern Navy Assembly Plant", sheet.HomeStation.Name);
			Assert.Equal(new[] { "Industry", "Mass Production" }, sheet.Skills.Select(s => s.Skill.Name));
			Assert.Equal(256000 + 8000 + 1000, sheet.SkillpointTotal);
			// The roles dictionary is keyed by the flag enum. Here the value 1 maps to the role
			// name "roleDirector".
			Assert.Equal("roleDirector", sheet.CorporationRoles[(SelraZo.Live.Corporation.CorporationUserRoles)1]);

			SkillInTrainingApi training = Updated(new SkillInTrainingApi { AuthenticationData = Key() });
			training.ResolveLiveReferences(new EveApiBase[] { tree });
			Assert.Equal("Mass Production", training.Data.Skill.Name);
			Assert.Equal(3, training.Data.TrainingToLevel);
		}

		[Fact]
		public void CalendarEventsWithTheirAttendees()
		{
			CharacterCalendarUpcomingEventsApi events = Updated(new CharacterCalendarUpcomingEventsApi { AuthenticationData = Key() });
			events.ResolveCoreReferences(Core);
			CharacterCalendarEvent refuel = events.FindEntry(5001);
			Assert.Equal(TimeSpan.FromMinutes(90), refuel.Duration);
			Assert.True(refuel.IsImportant);
			Assert.Equal("Corporation", refuel.OwnerType.Name);

			CharacterCalendarEventAttendeesApi attendees = Updated(new CharacterCalendarEventAttendeesApi(new List<long> { 5001, 5002 }) { AuthenticationData = Key() });
			// Attendees are linked to the events of the calendar API passed in. Assert.Same below
			// checks that this gives the same event object, not an equal copy.
			attendees.ResolveLiveReferences(new EveApiBase[] { events });
			Assert.Equal(new[] { "Aria Vell: Accepted", "Bren Osk: Tentative" }, attendees.FindEntry(5001).Select(a => a.ToString()));
			Assert.Same(refuel, attendees.FindEntry(5001)[1].Event);
			Assert.Null(attendees.FindEntry(1));
		}

		[Fact]
		public void StarbaseDetailGivesTheFuelThatTheTowerNeedsWhereItStands()
		{
			StarbaseListApi list = Updated(new StarbaseListApi { AuthenticationData = Key(0) });
			list.ResolveCoreReferences(Core);
			AuthenticationData key = Key(0);
			key.StarbaseID = 1000000001;
			StarbaseDetailApi detail = Updated(new StarbaseDetailApi { AuthenticationData = key });
			// The starbase list supplies AdditionalData such as the location. Core references then
			// add the names and fuel data that RequiredFuel is checked against.
			detail.ResolveLiveReferences(new EveApiBase[] { list });
			detail.ResolveCoreReferences(Core);

			Starbase starbase = detail.Data;
			Assert.Equal("Central", starbase.AdditionalData.Location.Name);
			Assert.Equal(CorporationStarbaseOnlineStatus.Online, starbase.State);
			// The faction's own fuel is needed at Central's security, which is above its minimum.
			Assert.Equal(new[] { "Fuel Block", "Oxygen", "Water", "Oxides" }, starbase.RequiredFuel.Select(r => r.RequiredResource.Name));
			Assert.Equal(TimeSpan.FromHours(10), starbase.PossibleOnlineTime);
			Assert.Equal(TimeSpan.FromHours(50), starbase.PossiblePowerTime);
			Assert.Equal(TimeSpan.FromHours(20), starbase.PossibleReinforcementTime);
			Assert.Equal(TimeSpan.FromHours(3), starbase.PossibleCompleteOnlineTime);
			// The persist file name joins the class name, KeyID, CharacterID and StarbaseID, so
			// two towers under the same key get separate cache files.
			Assert.Equal("StarbaseDetailApi.1001.0.1000000001.xml", detail.PersistFileName);
		}

		[Fact]
		public void ASecondCallIsServedFromTheCacheFile()
		{
			EveApiConfiguration configuration = server.Configuration();
			SkillTreeApi first = new SkillTreeApi { Configuration = configuration };
			Assert.Equal(UpdateResult.UpdatedFromOnline, first.UpdateData());
			// The first online update writes a cache file named after the class into the
			// configured folder.
			Assert.True(File.Exists(Path.Combine(configuration.BaseCacheDirectory, "SkillTreeApi.xml")));

			SkillTreeApi second = new SkillTreeApi { Configuration = configuration };
			// A new object with the same configuration finds that file still valid and reads it
			// instead of going online. Its CachedUntil matches the first object's.
			Assert.Equal(UpdateResult.UpdatedFromCache, second.UpdateData());
			Assert.Equal("Mass Production", second.FindEntry(3387).Name);
			Assert.Equal(first.CachedUntil, second.CachedUntil);
			// OnlineOnly downloads even while the cache is valid, and CacheOnly reads only the
			// file.
			Assert.Equal(UpdateResult.UpdatedFromOnline, second.UpdateData(UpdateCharaceristics.OnlineOnly));
			Assert.Equal(UpdateResult.UpdatedFromCache, second.UpdateData(UpdateCharaceristics.CacheOnly));
		}

		[Fact]
		public void AWrongKeyAndAnUnreachableServerGiveTheirErrors()
		{
			AuthenticationData wrong = Key();
			wrong.VCode = "wrong";
			CharacterSheetApi sheet = new CharacterSheetApi { AuthenticationData = wrong, Configuration = server.Configuration() };
			Assert.Equal(UpdateResult.ErrorFromOnlineAuthenticationFailed, sheet.UpdateData());
			Assert.Contains(EveApiError.AuthenticationFailure, sheet.LastErrors);
			// After a failed authentication Data stays null.
			Assert.Null(sheet.Data);

			SkillTreeApi tree = new SkillTreeApi { Configuration = server.Configuration() };
			// Nothing listens on port 1, so every download fails.
			tree.Configuration.BaseAddress = "http://127.0.0.1:1";
			Assert.Equal(UpdateResult.ErrorGeneric, tree.UpdateData());
			// The errors list each attempt in turn: the empty cache is read, the download fails,
			// then the cache is read again after the failed download.
			Assert.Equal(new[] { EveApiError.ClientMissingCacheFile, EveApiError.ClientDownloadError, EveApiError.ClientMissingCacheFile }, tree.LastErrors.ToArray());
			// CacheOnly still fails because no file was ever written to this fresh folder.
			Assert.Equal(UpdateResult.ErrorGeneric, tree.UpdateData(UpdateCharaceristics.CacheOnly));
		}
	}
}
