// Stand-in for the backend's web API: GameRequests (calls 241-247), Achievements (271-286),
// PlayerInsight (301-314) and OneScore (351-360), all kept in memory per signed-in user.
// Rules: players online is the number of users holding a token; a user named in DenyPlayersOnline
// gets -1 instead (the server withholds the count from that user), nobody else. Segments are
// "group:segment", one per group. Achievements come from achievements.txt beside this file
// (id|title|description|image URL|goal); progress is kept within 0..goal and completes at the goal.
// A score's percentile is the share of stored scores below it (0-100), its top rank 1 + the number
// of stored scores above it.
using System;
using System.Collections.Generic;
using System.IO;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend
{
	public partial class WebApi
	{
		private readonly HashSet<string> playersOnlineDenied = new HashSet<string>();
		private readonly Dictionary<string, Dictionary<string, string>> segments = new Dictionary<string, Dictionary<string, string>>();
		private readonly Dictionary<string, List<string>> tracked = new Dictionary<string, List<string>>();
		private readonly Dictionary<string, List<PlayerIOChannel.Request>> requests = new Dictionary<string, List<PlayerIOChannel.Request>>();
		private int requestCount;
		private List<PlayerIOChannel.Achievement> achievements;
		private readonly Dictionary<string, Dictionary<string, PlayerIOChannel.Achievement>> progress = new Dictionary<string, Dictionary<string, PlayerIOChannel.Achievement>>();
		private readonly Dictionary<string, int> scores = new Dictionary<string, int>();

		/// <summary>From now on the server withholds the players-online count from this user (-1).</summary>
		public void DenyPlayersOnline(string userId)
		{
			lock (sync) playersOnlineDenied.Add(userId);
		}

		/// <summary>What the user has tracked, in order: "event type value", "invitedby user channel", "payment currency amount".</summary>
		public List<string> Tracked(string userId)
		{
			lock (sync) return new List<string>(ForUser(tracked, userId));
		}

		private static V ForUser<V>(Dictionary<string, V> byUser, string userId) where V : new()
		{
			V value;
			if (!byUser.TryGetValue(userId, out value)) byUser[userId] = value = new V();
			return value;
		}

		#region PlayerInsight
		/// <summary>The insight state of a signed-in user; sign-in first applies the segments the call names.</summary>
		private PlayerIOChannel.PlayerInsightState SignedInInsight(string userId, List<string> playerInsightSegments)
		{
			SetSegments(userId, playerInsightSegments);
			return Insight(userId);
		}

		private void SetSegments(string userId, List<string> given)
		{
			if (given == null) return;
			foreach (string segment in given)
			{
				int colon = segment.IndexOf(':');
				if (colon <= 0) throw new ApiError(ErrorCode.GeneralError, "A segment must be of the form group:segment, not " + segment);
				ForUser(segments, userId)[segment.Substring(0, colon)] = segment.Substring(colon + 1);
			}
		}

		private PlayerIOChannel.PlayerInsightState Insight(string userId)
		{
			PlayerIOChannel.PlayerInsightState state = new PlayerIOChannel.PlayerInsightState { PlayersOnline = playersOnlineDenied.Contains(userId) ? -1 : new HashSet<string>(tokens.Values).Count, Segments = new List<PlayerIOChannel.KeyValuePair>() };
			foreach (KeyValuePair<string, string> s in ForUser(segments, userId)) state.Segments.Add(new PlayerIOChannel.KeyValuePair { Key = s.Key, Value = s.Value });
			return state;
		}

		[Call(301)]
		private PlayerIOChannel.InsightRefreshOutput PlayerInsightRefresh(PlayerIOChannel.InsightRefreshArgs args)
		{
			return new PlayerIOChannel.InsightRefreshOutput { State = Insight(Caller) };
		}

		[Call(304)]
		private PlayerIOChannel.SetSegmentsOutput PlayerInsightSetSegments(PlayerIOChannel.SetSegmentsArgs args)
		{
			SetSegments(Caller, args.Segments);
			return new PlayerIOChannel.SetSegmentsOutput { State = Insight(Caller) };
		}

		/// <summary>Only the first invitation of a user is kept; later ones are ignored.</summary>
		[Call(307)]
		private PlayerIOChannel.SetInvitedByOutput PlayerInsightTrackInvitedBy(PlayerIOChannel.SetInvitedByArgs args)
		{
			List<string> list = ForUser(tracked, Caller);
			if (!list.Exists(t => t.StartsWith("invitedby "))) list.Add("invitedby " + args.InvitingUserId + " " + args.InvitationChannel);
			return new PlayerIOChannel.SetInvitedByOutput();
		}

		[Call(311)]
		private PlayerIOChannel.TrackEventsOutput PlayerInsightTrackEvents(PlayerIOChannel.TrackEventsArgs args)
		{
			if (args.Events != null)
				foreach (PlayerIOChannel.PlayerInsightEvent e in args.Events) ForUser(tracked, Caller).Add("event " + e.EventType + " " + e.Value);
			return new PlayerIOChannel.TrackEventsOutput();
		}

		[Call(314)]
		private PlayerIOChannel.TrackPaymentOutput PlayerInsightTrackExternalPayment(PlayerIOChannel.TrackPaymentArgs args)
		{
			ForUser(tracked, Caller).Add("payment " + args.Currency + " " + args.Amount);
			return new PlayerIOChannel.TrackPaymentOutput();
		}
		#endregion

		#region GameRequests
		[Call(241)]
		private PlayerIOChannel.GameRequestsSendResult GameRequestsSend(PlayerIOChannel.GameRequestsSendArguments args)
		{
			if (args.RequestRecipients != null)
				foreach (string recipient in args.RequestRecipients)
					ForUser(requests, recipient).Add(new PlayerIOChannel.Request { Id = "r" + (++requestCount), Type = args.RequestType, SenderUserId = Caller, Created = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), Data = args.RequestData });
			return new PlayerIOChannel.GameRequestsSendResult();
		}

		[Call(244)]
		private PlayerIOChannel.WaitingRequests GameRequestsRefresh(PlayerIOChannel.GameRequestsRefreshArguments args)
		{
			return new PlayerIOChannel.WaitingRequests { Requests = new List<PlayerIOChannel.Request>(ForUser(requests, Caller)), MoreRequestsWaiting = false, NewPlayCodes = new List<string>() };
		}

		[Call(247)]
		private PlayerIOChannel.InboxResponse GameRequestsDelete(PlayerIOChannel.GameRequestsDeleteArguments args)
		{
			List<PlayerIOChannel.Request> mine = ForUser(requests, Caller);
			if (args.RequestIds != null) mine.RemoveAll(r => args.RequestIds.Contains(r.Id));
			return new PlayerIOChannel.InboxResponse { Requests = new List<PlayerIOChannel.Request>(mine), MoreRequestsWaiting = false };
		}
		#endregion

		#region Achievements
		/// <summary>The user's achievements with their progress, in the order of the data file.</summary>
		private List<PlayerIOChannel.Achievement> AchievementsOf(string userId)
		{
			if (achievements == null)
			{
				achievements = new List<PlayerIOChannel.Achievement>();
				foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "achievements.txt")))
				{
					if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
					string[] f = line.Split('|');
					achievements.Add(new PlayerIOChannel.Achievement { Identifier = f[0], Title = f[1], Description = f[2], ImageUrl = f[3], ProgressGoal = uint.Parse(f[4]) });
				}
			}
			Dictionary<string, PlayerIOChannel.Achievement> mine = ForUser(progress, userId);
			return achievements.ConvertAll(a => mine.ContainsKey(a.Identifier) ? mine[a.Identifier] : a);
		}

		/// <summary>Version of the user's achievements: it changes whenever their progress does.</summary>
		private static string VersionOf(List<PlayerIOChannel.Achievement> list)
		{
			return String.Join(",", list.ConvertAll(a => a.Identifier + "=" + a.Progress));
		}

		/// <summary>Sets the caller's progress (kept within 0..goal) and tells whether this call completed the achievement.</summary>
		private T AchievementProgress<T>(string achievementId, Func<long, long> change, Func<PlayerIOChannel.Achievement, bool, T> reply)
		{
			PlayerIOChannel.Achievement current = AchievementsOf(Caller).Find(a => a.Identifier == achievementId);
			if (current == null) throw new ApiError(ErrorCode.GeneralError, "Unknown achievement " + achievementId);
			long next = Math.Max(0, Math.Min(current.ProgressGoal, change(current.Progress)));
			PlayerIOChannel.Achievement updated = new PlayerIOChannel.Achievement { Identifier = current.Identifier, Title = current.Title, Description = current.Description, ImageUrl = current.ImageUrl, ProgressGoal = current.ProgressGoal, Progress = (uint)next, LastUpdated = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
			ForUser(progress, Caller)[achievementId] = updated;
			return reply(updated, current.Progress < current.ProgressGoal && next == current.ProgressGoal);
		}

		[Call(271)]
		private PlayerIOChannel.AchievementsRefreshResult AchievementsRefresh(PlayerIOChannel.AchievementsRefreshArguments args)
		{
			List<PlayerIOChannel.Achievement> mine = AchievementsOf(Caller);
			string version = VersionOf(mine);
			return new PlayerIOChannel.AchievementsRefreshResult { Version = version, Achievements = args.LastVersion == version ? null : mine };
		}

		[Call(274)]
		private PlayerIOChannel.AchievementsLoadResult AchievementsLoad(PlayerIOChannel.AchievementsLoadArguments args)
		{
			List<PlayerIOChannel.LoadPlayerAchievements> list = new List<PlayerIOChannel.LoadPlayerAchievements>();
			if (args.UserIds != null)
				foreach (string userId in args.UserIds) list.Add(new PlayerIOChannel.LoadPlayerAchievements { UserId = userId, Achievements = AchievementsOf(userId) });
			return new PlayerIOChannel.AchievementsLoadResult { UserAchievements = list };
		}

		[Call(277)]
		private PlayerIOChannel.UpdateAchievementProgress AchievementsProgressSet(PlayerIOChannel.ReportAchievementProgressInput args)
		{
			return AchievementProgress(args.AchievementId, p => args.Progress, (a, now) => new PlayerIOChannel.UpdateAchievementProgress { Achievement = a, CompletedNow = now });
		}

		[Call(280)]
		private PlayerIOChannel.IncrementAchievementProgress AchievementsProgressAdd(PlayerIOChannel.ReportAchievementProgressDeltaInput args)
		{
			return AchievementProgress(args.AchievementId, p => p + args.ProgressDelta, (a, now) => new PlayerIOChannel.IncrementAchievementProgress { Achievement = a, CompletedNow = now });
		}

		[Call(283)]
		private PlayerIOChannel.AchievementsProgressMaxResult AchievementsProgressMax(PlayerIOChannel.AchievementsProgressMaxArguments args)
		{
			return AchievementProgress(args.AchievementId, p => Math.Max(p, args.Progress), (a, now) => new PlayerIOChannel.AchievementsProgressMaxResult { Achievement = a, CompletedNow = now });
		}

		[Call(286)]
		private PlayerIOChannel.CompleteAchievement AchievementsProgressComplete(PlayerIOChannel.AchievementArgs args)
		{
			return AchievementProgress(args.AchievementId, p => long.MaxValue, (a, now) => new PlayerIOChannel.CompleteAchievement { Achievement = a, CompletedNow = now });
		}
		#endregion

		#region OneScore
		/// <summary>The user's score with its percentile and top rank among all stored scores; zeros for a user without one.</summary>
		private PlayerIOChannel.OneScore ScoreOf(string userId)
		{
			int score;
			if (!scores.TryGetValue(userId, out score)) return new PlayerIOChannel.OneScore { UserId = userId };
			int below = 0, above = 0;
			foreach (int other in scores.Values)
			{
				if (other < score) below++;
				if (other > score) above++;
			}
			return new PlayerIOChannel.OneScore { UserId = userId, Score = score, Percentile = 100f * below / scores.Count, TopRank = above + 1 };
		}

		/// <summary>Only users with a stored score are in the reply, in the order asked.</summary>
		[Call(351)]
		private PlayerIOChannel.OneScoreLoadOutput OneScoreLoad(PlayerIOChannel.OneScoreLoadArgs args)
		{
			List<PlayerIOChannel.OneScore> list = new List<PlayerIOChannel.OneScore>();
			if (args.UserIds != null)
				foreach (string userId in args.UserIds)
					if (scores.ContainsKey(userId)) list.Add(ScoreOf(userId));
			return new PlayerIOChannel.OneScoreLoadOutput { OneScores = list };
		}

		[Call(354)]
		private PlayerIOChannel.SubmitScoreOutput OneScoreSet(PlayerIOChannel.SubmitScoreInput args)
		{
			scores[Caller] = args.Score;
			return new PlayerIOChannel.SubmitScoreOutput { OneScore = ScoreOf(Caller) };
		}

		[Call(357)]
		private PlayerIOChannel.AddScoreOutput OneScoreAdd(PlayerIOChannel.AddScoreInput args)
		{
			int score;
			scores.TryGetValue(Caller, out score);
			scores[Caller] = score + args.Score;
			return new PlayerIOChannel.AddScoreOutput { OneScore = ScoreOf(Caller) };
		}

		[Call(360)]
		private PlayerIOChannel.GetMyScoreOutput OneScoreRefresh(PlayerIOChannel.GetMyScoreInput args)
		{
			return new PlayerIOChannel.GetMyScoreOutput { OneScore = ScoreOf(Caller) };
		}
		#endregion
	}
}
