using System;
using System.Diagnostics;
using System.IO;
using SelraZo.Live;

namespace BackEnd.Tests
{
	/// <summary>Runs stubs/server.py on a free port for the time of a test or a test class.</summary>
	public sealed class StubServer : IDisposable
	{
		readonly Process process;

		public static readonly string Root = FindRoot();

		public int Port { get; }

		public string Address => "http://127.0.0.1:" + Port;

		public StubServer() : this("") { }

		internal StubServer(string arguments)
		{
			process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", "server.py") + "\" --port 0 " + arguments)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
			});
			string line = process.StandardOutput.ReadLine();
			Port = int.Parse(line.Substring(line.LastIndexOf(':') + 1));
		}

		/// <summary>A configuration pointing at this server, with a cache folder of its own.</summary>
		public EveApiConfiguration Configuration()
		{
			return new EveApiConfiguration { BaseAddress = Address, BaseCacheDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) };
		}

		public void Dispose()
		{
			process.Kill();
			process.WaitForExit();
		}

		static string FindRoot()
		{
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			while(!File.Exists(Path.Combine(directory, "stubs", "server.py")))
				directory = Path.GetDirectoryName(directory.TrimEnd(Path.DirectorySeparatorChar));
			return directory;
		}
	}
}
