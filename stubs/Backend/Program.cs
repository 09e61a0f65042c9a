// Stand-in backend: starts the stand-in web API on 127.0.0.1 and waits. Usage: Backend [port]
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
			Console.WriteLine(api.Url);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
