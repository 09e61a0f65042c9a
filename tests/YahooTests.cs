/*
 * Drives the Yahoo object of a signed-in client against the backend. Refresh loads the user's
 * profile, user token and relations, and LoadProfiles answers for several users in the order
 * asked. The tests also check the YahooNotLoaded error raised by reads made before any Refresh,
 * and how the dialogs behave.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using Xunit;

namespace Tests
{
	[Collection("Backend")]
	public class YahooTests
	{
		private const string Game = "game";

		[Fact]
		public void RefreshShowsMyProfileAndFriendsThenLoadProfilesKeepsTheOrder()
		{
			PlayerIO.QuickConnect.SimpleConnect(Game, "yahoo-ben", "pw", null);
			PlayerIO.QuickConnect.SimpleConnect(Game, "yahoo-cat", "pw", null);
			// The two other users are signed in before this one refreshes.
			Yahoo yahoo = PlayerIO.QuickConnect.SimpleConnect(Game, "yahoo-ann", "pw", null).Yahoo;
			yahoo.Refresh();
			Assert.Equal("yahoo-ann", yahoo.Profiles.MyProfile.UserId);
			Assert.Equal("yahoo-ann", yahoo.Profiles.MyProfile.DisplayName);
			// Refresh must also load a non-empty user token.
			Assert.False(String.IsNullOrEmpty(yahoo.UserToken));
			Assert.Equal(new[] { "yahoo-ben", "yahoo-cat" }, Array.ConvertAll(yahoo.Relations.Friends, f => f.UserId));
			Assert.True(yahoo.Relations.IsFriend("yahoo-cat"));
			Assert.False(yahoo.Relations.IsFriend("yahoo-dan"));
			// A user who never signed in is reported as blocked and not as a friend.
			Assert.True(yahoo.Relations.IsBlocked("yahoo-dan"));
			Assert.False(yahoo.Relations.IsBlocked("yahoo-ben"));

			Yahoo ben = PlayerIO.QuickConnect.SimpleConnect(Game, "yahoo-ben", "pw", null).Yahoo;
			// The friendship is seen from the other side too.
			BackendFixture.Await<bool>((ok, err) => ben.Refresh(() => ok(true), err));
			Assert.True(ben.Relations.IsFriend("yahoo-ann"));

			YahooProfile[] profiles = yahoo.Profiles.LoadProfiles(new[] { "yahoo-cat", "yahoo-nobody", "yahoo-ann" });
			// Unknown users yield null at their own place in the result, and the order follows the
			// ids asked for.
			Assert.Equal(new[] { "yahoo-cat", null, "yahoo-ann" }, Array.ConvertAll(profiles, p => p == null ? null : p.UserId));
			profiles = BackendFixture.Await<YahooProfile[]>((ok, err) => yahoo.Profiles.LoadProfiles(new[] { "yahoo-ann", "yahoo-ben" }, ok, err));
			Assert.Equal(new[] { "yahoo-ann", "yahoo-ben" }, Array.ConvertAll(profiles, p => p.UserId));
		}

		[Fact]
		public void ProfileAndRelationsBeforeRefreshAreNotLoaded()
		{
			Yahoo yahoo = PlayerIO.QuickConnect.SimpleConnect(Game, "yahoo-eve", "pw", null).Yahoo;
			// Each of the four reads must throw YahooNotLoaded before any Refresh.
			Assert.Equal(ErrorCode.YahooNotLoaded, Assert.Throws<PlayerIOError>(() => yahoo.Profiles.MyProfile).ErrorCode);
			Assert.Equal(ErrorCode.YahooNotLoaded, Assert.Throws<PlayerIOError>(() => yahoo.Relations.Friends).ErrorCode);
			Assert.Equal(ErrorCode.YahooNotLoaded, Assert.Throws<PlayerIOError>(() => yahoo.Relations.IsFriend("yahoo-ann")).ErrorCode);
			Assert.Equal(ErrorCode.YahooNotLoaded, Assert.Throws<PlayerIOError>(() => yahoo.Relations.IsBlocked("yahoo-ann")).ErrorCode);
		}

		[Fact]
		public void BuyCoinsDialogReachesTheErrorCallbackAndDialogsThrow()
		{
			Yahoo yahoo = PlayerIO.QuickConnect.SimpleConnect(Game, "yahoo-fay", "pw", null).Yahoo;
			// The payment-info call's refusal, or the dialog's error when it answers, reaches the error callback.
			Assert.Throws<PlayerIOError>(() => BackendFixture.Await<Dictionary<string, string>>((ok, err) => yahoo.Payments.ShowBuyCoinsDialog(100, null, ok, err)));
			// ShowProfile throws at once rather than opening anything.
			Assert.Throws<PlayerIOError>(() => yahoo.Profiles.ShowProfile("yahoo-ann", null));
		}
	}
}
