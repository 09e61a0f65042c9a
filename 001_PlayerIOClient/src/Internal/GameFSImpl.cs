namespace PlayerIOClient.Internal {
	/// <summary>
	/// Holds the game id and the redirect map from the sign-in reply; nothing reads them yet.
	/// </summary>
	internal class GameFSImpl : GameFS {
		private string gameId;
		private string redirectMap;

		public GameFSImpl(string gameId, string redirectMap) {
			this.gameId = gameId;
			this.redirectMap = redirectMap;
		}
	}
}
