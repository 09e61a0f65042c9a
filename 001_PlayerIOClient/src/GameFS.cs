namespace PlayerIOClient {
	///<summary>
	///The game's file system; the session knows the game and the redirect map the server sent at sign-in.
	///</summary>
	public abstract class GameFS {
	}
}
