/*
 * Implements player login, registration, captcha retrieval and password recovery by forwarding
 * each call to a Channel and, for login and registration, turning the returned session data into a
 * Client. Each connect and register method sends the caller's arguments along with the segments
 * from PlayerInsightInternal.GetSegments and the values of PlayerIO.GetClientAPI and
 * PlayerIO.GetClientInfo. It then gives the result's token, user id, branding flag, GameFS
 * redirect map, partner id (null for Kongregate) and player-insight state to the injected
 * createClient factory. Every operation has a blocking overload that returns its value and a
 * callback overload whose success lambda builds the same value, while error callbacks reach the
 * channel unchanged.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	internal class QuickConnectImpl : QuickConnect
	{
		/// <summary>
		/// Every method makes its remote call on this one instance, and no other state is kept
		/// between calls.
		/// </summary>
		private Channel channel;
		/// <summary>
		/// Factory that builds a Client from a connect or register result; the gameId it receives
		/// is the caller's own argument, not a field read from the result.
		/// </summary>
		private ClientFactory createClient;

		public QuickConnectImpl(Channel channel, ClientFactory createClient)
		{
			this.channel = channel;
			this.createClient = createClient;
		}

		public override Client SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments)
		{
			var res = channel.SimpleConnect(gameId, usernameOrEmail, password, PlayerInsightInternal.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo());
			// The result fields are passed to the factory in a fixed order, so any change to the
			// factory's parameters must be matched in all four connect and register paths.
			return createClient(gameId, res.Token, res.UserId, res.ShowBranding, res.GameFSRedirectMap, res.PartnerId, res.PlayerInsightState);
		}
		public override void SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.SimpleConnect(gameId, usernameOrEmail, password, PlayerInsightInternal.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), (result) =>
			{
				// The Client is built only when a success callback is given; with a null
				// successCallback the result is dropped and createClient is never called.
				if (successCallback != null) successCallback(createClient(gameId, result.Token, result.UserId, result.ShowBranding, result.GameFSRedirectMap, result.PartnerId, result.PlayerInsightState));
			}, errorCallback);
		}
		public override SimpleGetCaptchaOutput SimpleGetCaptcha(string gameId, int width, int height)
		{
			// width and height go to the channel as given, with no range check here.
			var res = channel.SimpleGetCaptcha(gameId, width, height);
			return new SimpleGetCaptchaOutput(res.CaptchaKey, res.CaptchaImageUrl);
		}
		public override void SimpleGetCaptcha(string gameId, int width, int height, Callback<SimpleGetCaptchaOutput> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.SimpleGetCaptcha(gameId, width, height, (result) =>
			{
				// As with the connect paths, the output object is only created when someone is
				// there to receive it.
				if (successCallback != null) successCallback(new SimpleGetCaptchaOutput(result.CaptchaKey, result.CaptchaImageUrl));
			}, errorCallback);
		}
		public override Client SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments)
		{
			var res = channel.SimpleRegister(gameId, username, password, email, captchaKey, captchaValue, extraData, partnerId, PlayerInsightInternal.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo());
			return createClient(gameId, res.Token, res.UserId, res.ShowBranding, res.GameFSRedirectMap, res.PartnerId, res.PlayerInsightState);
		}
		public override void SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIORegistrationError> errorCallback)
		{
			// The channel is given this method's PlayerIORegistrationError callback, not the
			// PlayerIOError type the other calls use.
			channel.SimpleRegister(gameId, username, password, email, captchaKey, captchaValue, extraData, partnerId, PlayerInsightInternal.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), (result) =>
			{
				if (successCallback != null) successCallback(createClient(gameId, result.Token, result.UserId, result.ShowBranding, result.GameFSRedirectMap, result.PartnerId, result.PlayerInsightState));
			}, errorCallback);
		}
		public override void SimpleRecoverPassword(string gameId, string usernameOrEmail)
		{
			// Nothing is returned; the method only makes the channel call.
			channel.SimpleRecoverPassword(gameId, usernameOrEmail);
		}
		public override void SimpleRecoverPassword(string gameId, string usernameOrEmail, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			// There is no result to convert, so no lambda wraps successCallback here and both
			// callbacks go to the channel exactly as passed.
			channel.SimpleRecoverPassword(gameId, usernameOrEmail, successCallback, errorCallback);
		}
		public override Client FacebookOAuthConnect(string gameId, string access_token, string partnerId, string[] playerInsightSegments)
		{
			// Unlike Kongregate, this path forwards the caller's partnerId and later takes the
			// partner id from the result.
			var res = channel.FacebookOAuthConnect(gameId, access_token, partnerId, PlayerInsightInternal.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo());
			return createClient(gameId, res.Token, res.UserId, res.ShowBranding, res.GameFSRedirectMap, res.PartnerId, res.PlayerInsightState);
		}
		public override void FacebookOAuthConnect(string gameId, string access_token, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.FacebookOAuthConnect(gameId, access_token, partnerId, PlayerInsightInternal.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), (result) =>
			{
				if (successCallback != null) successCallback(createClient(gameId, result.Token, result.UserId, result.ShowBranding, result.GameFSRedirectMap, result.PartnerId, result.PlayerInsightState));
			}, errorCallback);
		}
		public override Client KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments)
		{
			var res = channel.KongregateConnect(gameId, userId, gameAuthToken, PlayerInsightInternal.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo());
			// Kongregate results supply no partner id to the factory; null is passed in that slot,
			// where the other connect paths pass res.PartnerId.
			return createClient(gameId, res.Token, res.UserId, res.ShowBranding, res.GameFSRedirectMap, null, res.PlayerInsightState);
		}
		public override void KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.KongregateConnect(gameId, userId, gameAuthToken, PlayerInsightInternal.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), (result) =>
			{
				// Same null partner id as the blocking form, so both Kongregate overloads yield
				// Clients with the same fields.
				if (successCallback != null) successCallback(createClient(gameId, result.Token, result.UserId, result.ShowBranding, result.GameFSRedirectMap, null, result.PlayerInsightState));
			}, errorCallback);
		}
	}
}
