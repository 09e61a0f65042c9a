/*
 * Defines the public entry points for logging players in, registering them, fetching a captcha and
 * starting password recovery, each as a blocking form and a callback form. All real behaviour is
 * left to the abstract members. The non-abstract members are convenience overloads that take only
 * a success callback and call the full callback form with a null error callback. How that null is
 * handled is up to the implementing class; QuickConnectImpl passes it on to its channel untouched.
 */
using System.Collections.Generic;

using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	public abstract class QuickConnect
	{
		public abstract Client SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments);
		/// <summary>
		/// Passes null as errorCallback, so a failure here is not reported to the caller through
		/// any callback declared in this class.
		/// </summary>
		public void SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments, Callback<Client> successCallback)
		{
			SimpleConnect(gameId, usernameOrEmail, password, playerInsightSegments, successCallback, null);
		}
		/// <summary>
		/// In QuickConnectImpl, the Client is only created when successCallback is not null.
		/// </summary>
		public abstract void SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback);

		public abstract SimpleGetCaptchaOutput SimpleGetCaptcha(string gameId, int width, int height);
		/// <summary>
		/// Delegates to the full form with a null error callback, like every short overload in this
		/// class.
		/// </summary>
		public void SimpleGetCaptcha(string gameId, int width, int height, Callback<SimpleGetCaptchaOutput> successCallback)
		{
			SimpleGetCaptcha(gameId, width, height, successCallback, null);
		}
		public abstract void SimpleGetCaptcha(string gameId, int width, int height, Callback<SimpleGetCaptchaOutput> successCallback, Callback<PlayerIOError> errorCallback);

		public abstract Client SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments);
		public void SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback)
		{
			SimpleRegister(gameId, username, password, email, captchaKey, captchaValue, extraData, partnerId, playerInsightSegments, successCallback, null);
		}
		/// <summary>
		/// Its error callback is typed PlayerIORegistrationError rather than PlayerIOError, so the
		/// shorter overload above passes null of that type.
		/// </summary>
		public abstract void SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIORegistrationError> errorCallback);

		public abstract void SimpleRecoverPassword(string gameId, string usernameOrEmail);
		public void SimpleRecoverPassword(string gameId, string usernameOrEmail, Callback successCallback)
		{
			SimpleRecoverPassword(gameId, usernameOrEmail, successCallback, null);
		}
		/// <summary>
		/// Success takes the argument-free Callback, since recovery yields no value.
		/// </summary>
		public abstract void SimpleRecoverPassword(string gameId, string usernameOrEmail, Callback successCallback, Callback<PlayerIOError> errorCallback);

		public abstract Client FacebookOAuthConnect(string gameId, string access_token, string partnerId, string[] playerInsightSegments);
		public void FacebookOAuthConnect(string gameId, string access_token, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback)
		{
			FacebookOAuthConnect(gameId, access_token, partnerId, playerInsightSegments, successCallback, null);
		}
		public abstract void FacebookOAuthConnect(string gameId, string access_token, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Unlike FacebookOAuthConnect, no partnerId parameter is taken.
		/// </summary>
		public abstract Client KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments);
		public void KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments, Callback<Client> successCallback)
		{
			KongregateConnect(gameId, userId, gameAuthToken, playerInsightSegments, successCallback, null);
		}
		public abstract void KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback);
	}
}
