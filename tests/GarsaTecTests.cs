using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using BotBits;
using PlayerIOClient;
using Xunit;

namespace Tests
{
	[Collection("Backend")]
	public class GarsaTecTests
	{
		private const int Green = (int)Foreground.Basic.Green, Red = (int)Foreground.Basic.Red;

		/// <summary>The next placement the player sees: x, y, id.</summary>
		private static int[] Next(BlockingCollection<Message> seen)
		{
			Message b;
			Assert.True(seen.TryTake(out b, 10000), "no placement");
			return new[] { b.GetInt(0), b.GetInt(1), b.GetInt(2) };
		}

		[Fact]
		public void APlacedGreenCyclesThroughTheTransitionsBackToTheSpotsBlock()
		{
			Connection player = PlayerIO.QuickConnect.SimpleConnect("game", "garsatec-player", "pw", null).Multiplayer.CreateJoinRoom("garsatec-world", "World", true, null, null);
			BlockingCollection<Message> seen = new BlockingCollection<Message>();
			player.OnMessage += (sender, m) => seen.Add(m);
			player.Send("b", 1, 1, 7);
			Assert.Equal(new[] { 1, 1, 7 }, Next(seen));

			// The program, its prompts answered, empty answers among them.
			Type program = Assembly.Load("GarsaTec").GetType("GarsaTec.Program");
			Console.SetIn(new StringReader("\ngarsatec-bot@example.com\n\npw\n \ngarsatec-world\n"));
			new Thread(() => program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null)) { IsBackground = true }.Start();
			// Placements from here on reach the bot after the init it copies.
			FieldInfo worldCopy = program.GetField("worldCopy", BindingFlags.Static | BindingFlags.NonPublic);
			Assert.True(SpinWait.SpinUntil(() => worldCopy.GetValue(null) != null, 10000), "no init");

			// 9 over an empty spot is the spot's block for the next cycle.
			player.Send("b", 3, 4, 9);
			Assert.Equal(new[] { 3, 4, 9 }, Next(seen));
			player.Send("b", 3, 4, Green);
			Stopwatch cycle = Stopwatch.StartNew();
			foreach (int id in new[] { Green, 1018, Red, 9 })
				Assert.Equal(new[] { 3, 4, id }, Next(seen));
			Assert.True(cycle.ElapsedMilliseconds >= 1450, "steps less than 500 ms apart");

			// A block there before the bot joined comes back from the init's copy.
			player.Send("b", 1, 1, Green);
			foreach (int id in new[] { Green, 1018, Red, 7 })
				Assert.Equal(new[] { 1, 1, id }, Next(seen));
			Message more;
			Assert.False(seen.TryTake(out more, 1000), "the cycle went on");
		}
	}
}
