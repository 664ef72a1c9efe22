using System;
using System.IO;
using System.Linq;
using System.Net;
using SelraZo;
using SelraZo.DataDecoder;
using SelraZo.Live;
using SelraZo.Live.Character;
using SelraZo.Live.Generic;
using SelraZo.Live.Market;
using SelraZo.Planetary;

namespace Example
{
	/// <summary>
	/// Example.exe API-ADDRESS KEY-ID VCODE CHARACTER-ID CACHE-FILE
	/// </summary>
	static class Program
	{
		static void Main(string[] args)
		{
			// The shipped data set, read from SelraZo.Data.zip beside the program.
			DataCore core = new DataCore();
			new StaticDataDataReader(core, AppDomain.CurrentDomain.BaseDirectory).Read();
			Schematic schematic = core.Schematics.First(s => s.Name == "Condensates");
			Console.WriteLine("Schematic {0}, cycle {1}:", schematic.Name, schematic.CycleTime);
			foreach (ResourceSet input in schematic.Input)
				Console.WriteLine("  takes {0}", input);
			foreach (ResourceSet output in schematic.Output)
				Console.WriteLine("  gives {0}", output);

			// The web API, at the address given.
			EveApiBase.DefaultConfiguration.BaseAddress = args[0];
			SkillTreeApi skillTree = new SkillTreeApi();
			skillTree.UpdateData();
			CharacterSheetApi sheet = new CharacterSheetApi { AuthenticationData = new AuthenticationData { KeyID = long.Parse(args[1]), VCode = args[2], CharacterID = long.Parse(args[3]) } };
			Console.WriteLine("Character sheet: {0}", sheet.UpdateData());
			sheet.ResolveLiveReferences(new EveApiBase[] { skillTree });
			Console.WriteLine("{0}, balance {1:N2} ISK", sheet.Data.Name, sheet.Data.Balance);
			foreach (CharacterSheet.LearnedSkill skill in sheet.Data.Skills)
				Console.WriteLine("  {0} level {1}", skill.Skill.Name, skill.Level);

			// The price site's host is fixed in the library, so it is reached through the same
			// address as a proxy.
			MarketApi.Configuration.Proxy = new WebProxy(args[0]);
			ProductStatistics prices = new EveMetricsMarketApi(core).GetProductStatistics(schematic.Output[0].Type, core.Regions.First(r => r.Name == "The Forge"));
			Console.WriteLine("{0} in The Forge: buy {1:N2}, sell {2:N2}, value {3:N2} ISK", prices.Product.Name, prices.BuyOrders.PriceAverage, prices.SellOrders.PriceAverage, prices.ProductValue);

			// A cache file of the game client.
			using (Stream stream = File.OpenRead(args[4]))
			{
				Decoder decoder = new Decoder(stream);
				decoder.Decode();
				Console.WriteLine("Cache file {0}: {1} ({2})", Path.GetFileName(args[4]), decoder.DecodedObjectName, decoder.DecodedEveObjectType);
			}
		}
	}
}
