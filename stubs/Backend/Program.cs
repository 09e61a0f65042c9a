// Stand-in backend: starts the stand-in web API and the stand-in game server on 127.0.0.1 and waits.
// Usage: Backend [port [game server port]]
using System;
using System.Threading;

namespace Backend
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 5180;
			WebApi api = new WebApi(port);
			api.GameServer = new GameServer(args.Length > 1 ? int.Parse(args[1]) : 5181);
			Console.WriteLine(api.Url);
			Console.WriteLine("game server 127.0.0.1:" + api.GameServer.Port);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
