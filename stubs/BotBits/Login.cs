// Stand-in for BotBits' sign-in: WithEmail signs in through PlayerIO.QuickConnect.SimpleConnect,
// and CreateJoinRoom joins (creating it if needed) the world through the client's Multiplayer and
// asks it for its init.
using PlayerIOClient;

namespace BotBits
{
	public class Login
	{
		/// <summary>The game the bot signs in to and the type of its worlds' rooms, on the stand-in backend.</summary>
		private const string GameId = "garsatec", RoomType = "World";

		private readonly BotBitsClient bot;

		internal Login(BotBitsClient bot)
		{
			this.bot = bot;
		}

		public SignedIn WithEmail(string email, string password)
		{
			return new SignedIn { bot = bot, client = PlayerIO.QuickConnect.SimpleConnect(GameId, email, password, null) };
		}

		/// <summary>A signed-in bot.</summary>
		public class SignedIn
		{
			internal BotBitsClient bot;
			internal Client client;

			public void CreateJoinRoom(string worldId)
			{
				bot.Joined(client.Multiplayer.CreateJoinRoom(worldId, RoomType, true, null, null));
			}
		}
	}
}
