// Stand-in for the game's own web server: runs it alone. dotnet run --project stubs/GameServer [--port N]
using System;

namespace GameServer
{
	static class Program
	{
		static int Main(string[] args)
		{
			int port = 0;
			for (int i = 0; i < args.Length - 1; i++)
			{
				if (args[i] == "--port") port = int.Parse(args[i + 1]);
			}
			Server server = Server.Start(port);
			Console.WriteLine(server.BaseUrl);
			Console.CancelKeyPress += (s, e) => { server.Stop(); };
			Console.In.ReadToEnd();
			server.Stop();
			return 0;
		}
	}
}
