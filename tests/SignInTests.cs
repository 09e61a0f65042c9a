/*
 * Signs in and registers through QuickConnect against the backend named by the endpoint
 * environment variable, in both blocking and callback forms. It checks the errors raised for a
 * wrong password, a taken name, an unknown user and an endpoint with nothing listening.
 * Registrations persist in the shared backend for the whole collection, so each user name is used
 * by one test only.
 */
using System;
using PlayerIOClient;
using Xunit;

namespace Tests
{
	[Collection("Backend")]
	public class SignInTests
	{
		private const string Game = "game";

		[Fact]
		public void SimpleConnectSignsInAsTheUser()
		{
			Client client = PlayerIO.QuickConnect.SimpleConnect(Game, "alice", "secret", null);
			Assert.Equal("alice", client.ConnectUserId);
			Assert.True(client.ShowBranding);

			// The same user can sign in a second time while the first session still exists.
			Client later = BackendFixture.Await<Client>((ok, err) => PlayerIO.QuickConnect.SimpleConnect(Game, "alice", "secret", null, ok, err));
			Assert.Equal("alice", later.ConnectUserId);
		}

		[Fact]
		public void LogoutEndsTheSession()
		{
			Client client = PlayerIO.QuickConnect.SimpleConnect(Game, "gina", "pw", null);
			// The call succeeds before Logout; afterwards the same call on the same client is
			// refused with AccessDenied.
			client.OneScore.Refresh();
			client.Logout();
			PlayerIOError error = Assert.Throws<PlayerIOError>(() => client.OneScore.Refresh());
			Assert.Equal(ErrorCode.AccessDenied, error.ErrorCode);
		}

		[Fact]
		public void CaptchaThenRegisterThenSignInWithThePassword()
		{
			SimpleGetCaptchaOutput captcha = PlayerIO.QuickConnect.SimpleGetCaptcha(Game, 100, 40);
			// The captcha key obtained just before is passed along with the answer "x", and the
			// backend accepts it.
			Client client = PlayerIO.QuickConnect.SimpleRegister(Game, "bob", "pw1", "bob@example.org", captcha.CaptchaKey, "x", null, null, null);
			Assert.Equal("bob", client.ConnectUserId);

			captcha = BackendFixture.Await<SimpleGetCaptchaOutput>((ok, err) => PlayerIO.QuickConnect.SimpleGetCaptcha(Game, 100, 40, ok, err));
			Client carol = BackendFixture.Await<Client>((ok, err) => PlayerIO.QuickConnect.SimpleRegister(Game, "carol", "pw2", null, captcha.CaptchaKey, "x", null, null, null, ok, e => err(e)));
			Assert.Equal("carol", carol.ConnectUserId);

			// The email given at registration also works as the login name, and it maps back to
			// the registered user id.
			Assert.Equal("bob", PlayerIO.QuickConnect.SimpleConnect(Game, "bob@example.org", "pw1", null).ConnectUserId);
		}

		[Fact]
		public void RecoverPasswordKnowsRegisteredUsersOnly()
		{
			// Registration with no email or captcha is accepted, and recovery then works by email
			// or by user name.
			PlayerIO.QuickConnect.SimpleRegister(Game, "dave", "pw", "dave@example.org", null, null, null, null, null);
			PlayerIO.QuickConnect.SimpleRecoverPassword(Game, "dave@example.org");
			BackendFixture.Await<bool>((ok, err) => PlayerIO.QuickConnect.SimpleRecoverPassword(Game, "dave", () => ok(true), err));
			// Recovery for a name never registered throws.
			Assert.Throws<PlayerIOError>(() => PlayerIO.QuickConnect.SimpleRecoverPassword(Game, "nobody"));
		}

		[Fact]
		public void FacebookAndKongregateSignInAsTheUserTheyName()
		{
			// The OAuth connect returns the id with an "fb" prefix, while KongregateConnect uses
			// the given user id as it is.
			Assert.Equal("fb1234", PlayerIO.QuickConnect.FacebookOAuthConnect(Game, "1234", null, null).ConnectUserId);
			Assert.Equal("fb55", BackendFixture.Await<Client>((ok, err) => PlayerIO.QuickConnect.FacebookOAuthConnect(Game, "55", null, null, ok, err)).ConnectUserId);
			Assert.Equal("k77", PlayerIO.QuickConnect.KongregateConnect(Game, "k77", "any", null).ConnectUserId);
			Assert.Equal("k78", BackendFixture.Await<Client>((ok, err) => PlayerIO.QuickConnect.KongregateConnect(Game, "k78", "any", null, ok, err)).ConnectUserId);
		}

		[Fact]
		public void WrongPasswordIsRefusedInBothForms()
		{
			PlayerIO.QuickConnect.SimpleRegister(Game, "erin", "right", null, null, null, null, null, null);
			PlayerIOError error = Assert.Throws<PlayerIOError>(() => PlayerIO.QuickConnect.SimpleConnect(Game, "erin", "wrong", null));
			// A wrong password must give AccessDenied, whether thrown directly or delivered to err
			// and rethrown.
			Assert.Equal(ErrorCode.AccessDenied, error.ErrorCode);
			error = Assert.Throws<PlayerIOError>(() => BackendFixture.Await<Client>((ok, err) => PlayerIO.QuickConnect.SimpleConnect(Game, "erin", "wrong", null, ok, err)));
			Assert.Equal(ErrorCode.AccessDenied, error.ErrorCode);
		}

		[Fact]
		public void TakenUsernameIsARegistrationError()
		{
			PlayerIO.QuickConnect.SimpleRegister(Game, "frank", "pw", null, null, null, null, null, null);
			PlayerIORegistrationError error = Assert.Throws<PlayerIORegistrationError>(() => PlayerIO.QuickConnect.SimpleRegister(Game, "frank", "other", null, null, null, null, null, null));
			// A taken name throws the registration-specific error, with UsernameError filled in.
			Assert.NotNull(error.UsernameError);
		}

		[Fact]
		public void AChannelMadeWithoutHeadersKeepsTheTokenOfItsSignIn()
		{
			// The channel is built straight from the endpoint URL and not through QuickConnect.
			PlayerIOClient.Internal.Channel channel = new PlayerIOClient.Internal.Channel.HttpChannel(Environment.GetEnvironmentVariable(PlayerIO.EndpointVariable));
			channel.SimpleConnect(Game, "henry", "pw", null, "csharp", null);
			// CreateRoom on the same channel succeeds after SimpleConnect, showing the channel
			// kept the sign-in token; it returns the requested room id.
			Assert.Equal("henry-room", channel.CreateRoom("henry-room", "HenryType", true, null, false));
		}

		[Fact]
		public void NothingListeningIsANetworkIssue()
		{
			string url = Environment.GetEnvironmentVariable(PlayerIO.EndpointVariable);
			try
			{
				// FreePort gives a port with nothing listening; the variable is shared by all
				// tests, so finally puts the old URL back.
				Environment.SetEnvironmentVariable(PlayerIO.EndpointVariable, "http://127.0.0.1:" + Backend.WebApi.FreePort() + "/api");
				PlayerIOError error = Assert.Throws<PlayerIOError>(() => PlayerIO.QuickConnect.SimpleConnect(Game, "alice", "secret", null));
				Assert.Equal(ErrorCode.NetworkIssue, error.ErrorCode);
			}
			finally
			{
				Environment.SetEnvironmentVariable(PlayerIO.EndpointVariable, url);
			}
		}
	}
}
