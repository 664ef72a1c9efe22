/*
 * Checks that the built PICalc executable carries the compiled main window and help pages and the
 * fallback icon among its WPF resources. It lists the keys of the g.resources table.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using Xunit;

namespace BackEnd.Tests
{
	public class PICalcTests
	{
		[Fact]
		public void CompiledPagesAndFallbackIconSitWhereStartupUriAndHelpLook()
		{
			// The test output path minus the test project folder gives the build subfolder, reused
			// under the program's folder.
			string output = System.AppDomain.CurrentDomain.BaseDirectory.Substring(Path.Combine(StubServer.Root, "tests", "BackEnd.Tests").Length).Trim(Path.DirectorySeparatorChar);
			Assembly program = Assembly.ReflectionOnlyLoadFrom(Path.Combine(StubServer.Root, "Wellalin.PICalc", output, "Wellalin.PICalc.exe"));
			List<string> names = new List<string>();
			using(ResourceReader reader = new ResourceReader(program.GetManifestResourceStream("Wellalin.PICalc.g.resources")))
				foreach(DictionaryEntry entry in reader)
					names.Add((string)entry.Key);

			Assert.Contains("mainwindow.baml", names);
			Assert.Contains("help.baml", names);
			Assert.Contains("iconfallback.png", names);
		}
	}
}
