// Stand-in for the BIM application: the console program, `ArchicadStandIn.exe [port] [--version N]`.
using System;
using System.Threading;

namespace ArchicadStandIn
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			int port = StandInServer.DefaultPort, version = StandInServer.DefaultVersion;
			for (int i = 0; i < args.Length; i++)
			{
				bool read = args[i] == "--version" ? i + 1 < args.Length && int.TryParse(args[++i], out version) : int.TryParse(args[i], out port);
				if (!read)
				{
					Console.Error.WriteLine("usage: ArchicadStandIn.exe [port (default " + StandInServer.DefaultPort + ")] [--version N (default " + StandInServer.DefaultVersion + ")]");
					return 2;
				}
			}

			using (var server = new StandInServer(port, version))
			using (var stop = new ManualResetEvent(false))
			{
				Console.CancelKeyPress += (sender, e) =>
				{
					e.Cancel = true;
					stop.Set();
				};
				server.Start();
				Console.WriteLine("Serving on http://127.0.0.1:" + port + "/ as version " + version + "; Ctrl+C stops.");
				stop.WaitOne();
			}
			return 0;
		}
	}
}
