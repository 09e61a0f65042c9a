/*
 * Builds the client for one signed-in session and acts as the factory for the services it exposes.
 * The constructor stores the channel and writes the partner id onto it. Every service except Web
 * and GameFS receives that same channel instance, so clearing its token in Logout is seen by all
 * of them at once. GameFS is built from the game id and redirect map alone, and player insight
 * also receives the state passed in at construction.
 */
namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The client of a signed-in session. Every service it creates talks to the web API through
	/// the session's channel, which carries the session's token.
	/// </summary>
	internal class ClientImpl : Client
	{
		private readonly Channel channel;
		private readonly string gameId;
		private readonly string userId;
		private readonly bool showBranding;
		private readonly string gameFSRedirectMap;
		private readonly PlayerIOChannel.PlayerInsightState playerInsightState;

		public ClientImpl(Channel channel, string gameId, string userId, bool showBranding, string gameFSRedirectMap, string partnerId, PlayerIOChannel.PlayerInsightState playerInsightState)
		{
			this.channel = channel;
			// The partner id lives on the shared channel, not in a field here, so every service
			// built below sends through a channel that already carries it.
			this.channel.PartnerId = partnerId;
			this.gameId = gameId;
			this.userId = userId;
			this.showBranding = showBranding;
			this.gameFSRedirectMap = gameFSRedirectMap;
			this.playerInsightState = playerInsightState;
		}

		public override string ConnectUserId { get { return userId; } }

		public override bool ShowBranding { get { return showBranding; } }

		/// <summary>
		/// Ends the session: the channel no longer sends its token.
		/// </summary>
		public override void Logout()
		{
			channel.Token = null;
		}

		/// <summary>
		/// Each Create method builds a new service object every time it is called; nothing is
		/// cached in this class.
		/// </summary>
		protected override PlayerIOClient.Multiplayer CreateMultiplayer() { return new Multiplayer(channel); }
		protected override PlayerIOClient.Web CreateWeb() { return new Web(); }
		protected override BigDB CreateBigDB() { return new BigDBImpl(channel); }
		protected override ErrorLog CreateErrorLog() { return new ErrorLogImpl(channel); }
		protected override GameFS CreateGameFS() { return new GameFSImpl(gameId, gameFSRedirectMap); }
		protected override PayVault CreatePayVault() { return new PayVaultImpl(channel); }
		protected override PlayerInsight CreatePlayerInsight() { return new PlayerInsightInternal(channel, playerInsightState); }
		protected override GameRequests CreateGameRequests() { return new GameRequestsManager(channel); }
		protected override Achievements CreateAchievements() { return new AchievementsManager(channel); }
		protected override Yahoo CreateYahoo() { return new YahooManager(channel); }
		protected override OneScore CreateOneScore() { return new OneScoreManager(channel); }
	}
}
