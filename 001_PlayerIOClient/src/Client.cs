/*
 * Gives access to each backend service, creating it on first read through an abstract factory
 * method that a subclass supplies. Each created service is stored in a private field, and that
 * same instance is returned on every later read. If a factory returns null, nothing is cached and
 * the next read calls the factory again. ConnectUserId, ShowBranding and Logout are left entirely
 * to subclasses.
 */
namespace PlayerIOClient {
	/// <summary>
	/// A connected client with access to the backend services
	/// </summary>
	public abstract class Client {
		/// <summary>
		/// Each field stays null until its property is first read. The matching property then fills
		/// it from the paired Create method.
		/// </summary>
		private Multiplayer multiplayer;
		private Web web;
		private BigDB bigDB;
		private ErrorLog errorlog;
		private GameFS gameFS;
		private PayVault payVault;
		private PlayerInsight playerInsight;
		private GameRequests gameRequests;
		private Achievements achievements;
		private Yahoo yahoo;
		private OneScore oneScore;

		/// <summary>
		/// The user id of the connected user
		/// </summary>
		public abstract string ConnectUserId { get; }

		public abstract bool ShowBranding { get; }

		public abstract void Logout();

		/// <summary>
		/// Only the properties below call these factories, once per instance as long as each
		/// returns non-null.
		/// </summary>
		protected abstract Multiplayer CreateMultiplayer();
		protected abstract Web CreateWeb();
		protected abstract BigDB CreateBigDB();
		protected abstract ErrorLog CreateErrorLog();
		protected abstract GameFS CreateGameFS();
		protected abstract PayVault CreatePayVault();
		protected abstract PlayerInsight CreatePlayerInsight();
		protected abstract GameRequests CreateGameRequests();
		protected abstract Achievements CreateAchievements();
		protected abstract Yahoo CreateYahoo();
		protected abstract OneScore CreateOneScore();

		public Multiplayer Multiplayer {
			// The ?? returns the stored instance. On a null field it calls the factory, stores the
			// result and returns it.
			get { return multiplayer ?? (multiplayer = CreateMultiplayer()); }
		}

		public Web Web {
			get { return web ?? (web = CreateWeb()); }
		}

		public BigDB BigDB {
			get { return bigDB ?? (bigDB = CreateBigDB()); }
		}

		public ErrorLog ErrorLog {
			get { return errorlog ?? (errorlog = CreateErrorLog()); }
		}

		public GameFS GameFS {
			get { return gameFS ?? (gameFS = CreateGameFS()); }
		}

		public PayVault PayVault {
			get { return payVault ?? (payVault = CreatePayVault()); }
		}

		public PlayerInsight PlayerInsight {
			get { return playerInsight ?? (playerInsight = CreatePlayerInsight()); }
		}

		public GameRequests GameRequests {
			get { return gameRequests ?? (gameRequests = CreateGameRequests()); }
		}

		public Achievements Achievements {
			get { return achievements ?? (achievements = CreateAchievements()); }
		}

		public Yahoo Yahoo {
			get { return yahoo ?? (yahoo = CreateYahoo()); }
		}

		public OneScore OneScore {
			get { return oneScore ?? (oneScore = CreateOneScore()); }
		}
	}
}
