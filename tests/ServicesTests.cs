/*
 * Covers the smaller client services against the shared backend: PlayerInsight segments, online
 * counts and tracking, GameRequests between two users, and Achievements progress with its
 * OnComplete event. It also covers OneScore ranking, the not-loaded error each service raises
 * before its first load, and a server refusal of the online count. SignIn starts a new session
 * every time, so a later sign-in of the same user reads what the server stored. Signing in other
 * users changes what the backend counts as online. User names carry a prefix per service, which
 * keeps the tests of this collection apart, and settings such as DenyPlayersOnline go through
 * backend.Api.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using Xunit;

namespace Tests
{
	[Collection("Backend")]
	public class ServicesTests
	{
		private const string Game = "game";
		private readonly BackendFixture backend;

		public ServicesTests(BackendFixture backend)
		{
			this.backend = backend;
		}

		private static Client SignIn(string user, params string[] segments)
		{
			// With no segments given, params passes an empty array rather than null.
			return PlayerIO.QuickConnect.SimpleConnect(Game, user, "pw", segments);
		}

		private static void Await(Action<Callback, Callback<PlayerIOError>> call)
		{
			// Adapts a callback whose success takes no value to BackendFixture.Await<bool>, which
			// rethrows anything passed to err.
			BackendFixture.Await<bool>((ok, err) => call(() => ok(true), err));
		}

		[Fact]
		public void PlayerInsightReadsSegmentsAndCountsPlayersOnline()
		{
			PlayerInsight insight = SignIn("pi-ann", "level:beginner").PlayerInsight;
			Assert.Equal("beginner", insight.GetSegment("level"));
			// The count is read first and later compared relatively, so sessions opened by other
			// tests do not matter.
			int online = insight.PlayersOnline;

			SignIn("pi-ben");
			insight.Refresh();
			// The new sign-in shows up only after Refresh, because PlayersOnline reads the loaded
			// state.
			Assert.Equal(online + 1, insight.PlayersOnline);

			// Segments are key:value strings; setting level:expert replaces the beginner value
			// given at sign-in.
			insight.SetSegments(new[] { "level:expert", "team:red" });
			Assert.Equal("expert", insight.GetSegment("level"));
			Assert.Equal("red", insight.GetSegment("team"));
			// Setting only team leaves level at expert, as the later sign-in of the same user
			// confirms.
			Await((ok, err) => insight.SetSegments(new[] { "team:blue" }, ok, err));
			Assert.Equal("blue", insight.GetSegment("team"));
			// A key never set reads as null rather than throwing.
			Assert.Null(insight.GetSegment("mood"));

			SignIn("pi-cat");
			Await((ok, err) => insight.Refresh(ok, err));
			Assert.Equal(online + 2, insight.PlayersOnline);
			// A fresh session of the same user sees expert, so segments are kept by the server and
			// not only in the session.
			Assert.Equal("expert", SignIn("pi-ann").PlayerInsight.GetSegment("level"));
		}

		[Fact]
		public void PlayerInsightTracksEventsInvitationAndPayments()
		{
			PlayerInsight insight = SignIn("pi-dan").PlayerInsight;
			insight.TrackEvent("kills", 3);
			Await((ok, err) => insight.TrackEvent("deaths", 1, ok, err));
			insight.TrackInvitedBy("pi-ann", "email");
			Await((ok, err) => insight.TrackInvitedBy("pi-ben", "facebook", ok, err));
			insight.TrackExternalPayment("EUR", 1250);
			Await((ok, err) => insight.TrackExternalPayment("USD", 99, ok, err));
			// Tracked returns what the backend recorded for the user in the order sent, from both
			// blocking and callback calls, each formatted as kind followed by its arguments.
			Assert.Equal(new List<string> { "event kills 3", "event deaths 1", "invitedby pi-ann email", "payment EUR 1250", "payment USD 99" }, backend.Api.Tracked("pi-dan"));
		}

		[Fact]
		public void GameRequestSentIsSeenAndDeletedByTheRecipient()
		{
			GameRequests sender = SignIn("gr-sue").GameRequests;
			GameRequests recipient = SignIn("gr-tim").GameRequests;
			sender.Send("invite", new Dictionary<string, string> { { "room", "r1" } }, "gr-tim");
			// WaitingRequests throws until the first load, so the recipient refreshes before
			// reading.
			recipient.Refresh();
			GameRequest request = Assert.Single(recipient.WaitingRequests);
			Assert.Equal("invite", request.Type);
			Assert.Equal("gr-sue", request.SenderUserId);
			Assert.Equal("r1", request.Data["room"]);
			// Created must lie within a minute of the UTC clock.
			Assert.InRange(request.Created, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));

			// The callback form takes recipients as an array and accepts null data.
			Await((ok, err) => sender.Send("gift", null, new[] { "gr-tim" }, ok, err));
			Await((ok, err) => recipient.Refresh(ok, err));
			// Waiting requests are listed oldest first.
			Assert.Equal(new[] { "invite", "gift" }, Array.ConvertAll(recipient.WaitingRequests, r => r.Type));

			// Delete removes the request from this session's list at once; the final Refresh
			// confirms the server dropped both.
			recipient.Delete(new[] { request });
			Assert.Equal("gift", Assert.Single(recipient.WaitingRequests).Type);
			Await((ok, err) => recipient.Delete(recipient.WaitingRequests, ok, err));
			Assert.Empty(recipient.WaitingRequests);
			recipient.Refresh();
			Assert.Empty(recipient.WaitingRequests);
		}

		[Fact]
		public void ShowSendDialogIsNotSupported()
		{
			// The dialog is refused by a thrown GeneralError before any callback runs.
			PlayerIOError error = Assert.Throws<PlayerIOError>(() => SignIn("gr-uma").GameRequests.ShowSendDialog("invite", null, r => { }));
			Assert.Equal(ErrorCode.GeneralError, error.ErrorCode);
		}

		[Fact]
		public void AchievementProgressUpToTheGoalRaisesOnCompleteOnce()
		{
			Achievements achievements = SignIn("ac-ada").Achievements;
			List<string> completed = new List<string>();
			achievements.OnComplete += (sender, a) => completed.Add(a.Id);
			achievements.Refresh();
			Assert.Equal(new[] { "firstwin", "collector", "veteran" }, Array.ConvertAll(achievements.MyAchievements, a => a.Id));
			// Get returns the same object the progress calls later update, so collector itself
			// reads 4 further on.
			Achievement collector = achievements.Get("collector");
			Assert.Equal("Collector", collector.Title);
			Assert.Equal(5, collector.ProgressGoal);
			Assert.Equal(0, collector.Progress);

			// Starting from 0, adding 2 gives 2, setting 4 gives 4, and ProgressMax with 1 keeps
			// the larger 4.
			Assert.Equal(2, achievements.ProgressAdd("collector", 2).Progress);
			Assert.Equal(4, achievements.ProgressSet("collector", 4).Progress);
			Assert.Equal(4, achievements.ProgressMax("collector", 1).Progress);
			Assert.Equal(4, collector.Progress);
			Assert.Empty(completed);
			// ProgressMax with 9 passes the goal of 5, so the achievement completes and OnComplete
			// fires once.
			Achievement done = BackendFixture.Await<Achievement>((ok, err) => achievements.ProgressMax("collector", 9, ok, err));
			Assert.True(done.Completed);
			Assert.Equal(new[] { "collector" }, completed);

			// Setting 30 and then adding 5 gives 35.
			Assert.Equal(30, BackendFixture.Await<Achievement>((ok, err) => achievements.ProgressSet("veteran", 30, ok, err)).Progress);
			Assert.Equal(35, BackendFixture.Await<Achievement>((ok, err) => achievements.ProgressAdd("veteran", 5, ok, err)).Progress);
			Assert.True(BackendFixture.Await<Achievement>((ok, err) => achievements.ProgressComplete("firstwin", ok, err)).Completed);
			Assert.Equal(new[] { "collector", "firstwin" }, completed);
			// Refresh keeps the same Achievement instances, so a reference held across it stays
			// current.
			achievements.Refresh();
			Achievement kept = achievements.Get("veteran");
			achievements.Refresh();
			Assert.Same(kept, achievements.Get("veteran"));
			Assert.Equal(35, kept.Progress);

			Achievements other = SignIn("ac-bob").Achievements;
			Await((ok, err) => other.Refresh(ok, err));
			Assert.Equal(0, other.Get("collector").Progress);
			Dictionary<string, Achievement[]> loaded = other.Load(new[] { "ac-ada" });
			// collector shows 5, not the 9 passed to ProgressMax, so stored progress stops at
			// ProgressGoal.
			Assert.Equal(new[] { 1, 5, 35 }, Array.ConvertAll(loaded["ac-ada"], a => a.Progress));
			loaded = BackendFixture.Await<Dictionary<string, Achievement[]>>((ok, err) => other.Load(new[] { "ac-ada", "ac-bob" }, ok, err));
			Assert.Equal(35, loaded["ac-ada"][2].Progress);
			// The other user's progress is untouched by all of the above.
			Assert.Equal(0, loaded["ac-bob"][2].Progress);
		}

		[Fact]
		public void OnCompleteIsNotRaisedAgainForACompletedAchievement()
		{
			Achievements achievements = SignIn("ac-cid").Achievements;
			int raised = 0;
			// AddOnComplete subscribes just as the OnComplete event does.
			achievements.AddOnComplete((sender, a) => raised++);
			achievements.ProgressComplete("firstwin");
			achievements.ProgressComplete("firstwin");
			achievements.ProgressAdd("firstwin", 1);
			// Completing twice and then adding progress after completion raise the handler only
			// once.
			Assert.Equal(1, raised);
		}

		[Fact]
		public void OneScoresGivePercentileAndRankAmongAllScores()
		{
			OneScore high = SignIn("os-hal").OneScore;
			OneScore low = SignIn("os-lou").OneScore;
			high.Set(100);
			Assert.Equal(100, high.Score);
			// With just these two scores in play, the lower one reads percentile 0 and rank 2.
			OneScoreValue value = BackendFixture.Await<OneScoreValue>((ok, err) => low.Set(50, ok, err));
			Assert.Equal(0f, value.Percentile);
			Assert.Equal(2, value.TopRank);
			high.Refresh();
			Assert.Equal(50f, high.Percentile);
			Assert.Equal(1, high.TopRank);

			// Adding 60 to 50 gives 110, which passes 100 and takes rank 1.
			low.Add(60);
			Assert.Equal(110, low.Score);
			Assert.Equal(1, low.TopRank);
			Assert.Equal(120, BackendFixture.Await<OneScoreValue>((ok, err) => low.Add(10, ok, err)).Score);
			Await((ok, err) => high.Refresh(ok, err));
			Assert.Equal(2, high.TopRank);
			// After the overtake, the higher user's refresh shows rank 2 and percentile 0.
			Assert.Equal(0f, high.Percentile);

			// Results line up with the ids asked for, with null at the place of a user who has no
			// score.
			OneScoreValue[] loaded = high.Load(new[] { "os-hal", "os-nobody", "os-lou" });
			Assert.Equal(100, loaded[0].Score);
			Assert.Null(loaded[1]);
			Assert.Equal(120, loaded[2].Score);
			loaded = BackendFixture.Await<OneScoreValue[]>((ok, err) => low.Load(new[] { "os-lou" }, ok, err));
			Assert.Equal(50f, loaded[0].Percentile);
		}

		[Fact]
		public void LoadedStateBeforeRefreshIsTheNotLoadedError()
		{
			Client client = SignIn("nl-nia");
			// Reading loaded state before any Refresh throws the service's own NotLoaded code; for
			// OneScore, both Score and TopRank do.
			Assert.Equal(ErrorCode.GameRequestsNotLoaded, Assert.Throws<PlayerIOError>(() => client.GameRequests.WaitingRequests).ErrorCode);
			Assert.Equal(ErrorCode.AchievementsNotLoaded, Assert.Throws<PlayerIOError>(() => client.Achievements.Get("firstwin")).ErrorCode);
			Assert.Equal(ErrorCode.OneScoreNotLoaded, Assert.Throws<PlayerIOError>(() => client.OneScore.Score).ErrorCode);
			Assert.Equal(ErrorCode.OneScoreNotLoaded, Assert.Throws<PlayerIOError>(() => client.OneScore.TopRank).ErrorCode);
		}

		[Fact]
		public void PlayersOnlineDeniedByTheServerIsAccessDenied()
		{
			// The denial is set before sign-in and affects only the online count, since segments
			// given at sign-in are still readable.
			backend.Api.DenyPlayersOnline("pi-eve");
			PlayerInsight insight = SignIn("pi-eve", "level:beginner").PlayerInsight;
			Assert.Equal(ErrorCode.AccessDenied, Assert.Throws<PlayerIOError>(() => insight.PlayersOnline).ErrorCode);
			Assert.Equal("beginner", insight.GetSegment("level"));
		}
	}
}
