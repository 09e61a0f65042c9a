// Stand-in for the backend's web API: sign-in and registration (calls 400-418). Users live in
// memory; a token is made for the user at sign-in and names that user on later calls.
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend
{
	/// <summary>
	/// A refused registration, with what was wrong with each field.
	/// </summary>
	public class RegistrationError : ApiError
	{
		public string UsernameError, PasswordError, EmailError, CaptchaError;
		public RegistrationError(string message) : base(ErrorCode.GeneralError, message) { }
	}

	public partial class WebApi
	{
		private class User
		{
			public string Username, Password, Email;
		}

		private readonly Dictionary<string, User> users = new Dictionary<string, User>();
		private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
		private readonly HashSet<string> captchaKeys = new HashSet<string>();

		/// <summary>Makes a token for the user, sends it in the reply's header and returns it.</summary>
		private string SignIn(string userId)
		{
			string token = userId + ":" + Guid.NewGuid().ToString("N");
			tokens[token] = userId;
			replyToken = token;
			return token;
		}

		private User Find(string usernameOrEmail)
		{
			User user;
			if (usernameOrEmail != null && users.TryGetValue(usernameOrEmail, out user)) return user;
			foreach (User u in users.Values)
				if (u.Email != null && u.Email == usernameOrEmail) return u;
			return null;
		}

		private PlayerIOChannel.SimpleLoginOutput Connected(string userId, List<string> playerInsightSegments)
		{
			return new PlayerIOChannel.SimpleLoginOutput { Token = SignIn(userId), UserId = userId, ShowBranding = true, PlayerInsightState = SignedInInsight(userId, playerInsightSegments) };
		}

		[Call(400)]
		private PlayerIOChannel.SimpleLoginOutput SimpleConnect(PlayerIOChannel.LoginInput args)
		{
			User user = Find(args.UsernameOrEmail);
			if (user != null && user.Password != args.Password) throw new ApiError(ErrorCode.AccessDenied, "Invalid password for " + args.UsernameOrEmail);
			// An unknown name signs in unregistered, as itself; PlayerIO refuses a Simple user who
			// never registered.
			return Connected(user != null ? user.Username : args.UsernameOrEmail, args.PlayerInsightSegments);
		}

		[Call(403)]
		private PlayerIOChannel.SimpleLoginOutput SimpleRegister(PlayerIOChannel.RegisterInput args)
		{
			if (String.IsNullOrEmpty(args.Username)) throw new RegistrationError("Invalid registration") { UsernameError = "A username is needed" };
			if (users.ContainsKey(args.Username)) throw new RegistrationError("Invalid registration") { UsernameError = "The username is taken" };
			if (args.CaptchaKey != null && !captchaKeys.Remove(args.CaptchaKey)) throw new RegistrationError("Invalid registration") { CaptchaError = "Unknown captcha" };
			users[args.Username] = new User { Username = args.Username, Password = args.Password, Email = args.Email };
			return Connected(args.Username, args.PlayerInsightSegments);
		}

		[Call(406)]
		private PlayerIOChannel.SimpleRecoverPasswordResult SimpleRecoverPassword(PlayerIOChannel.SimpleRecoverPasswordArguments args)
		{
			if (Find(args.UsernameOrEmail) == null) throw new ApiError(ErrorCode.GeneralError, "No user " + args.UsernameOrEmail);
			// No email is sent, whereas PlayerIO mails the user a password reset.
			return new PlayerIOChannel.SimpleRecoverPasswordResult();
		}

		[Call(412)]
		private PlayerIOChannel.GameAuthConnectOutput KongregateConnect(PlayerIOChannel.GameAuthConnectArgs args)
		{
			// The game auth token goes unchecked here; PlayerIO checks it with Kongregate.
			return new PlayerIOChannel.GameAuthConnectOutput { Token = SignIn(args.UserId), UserId = args.UserId, ShowBranding = true, PlayerInsightState = SignedInInsight(args.UserId, args.PlayerInsightSegments) };
		}

		[Call(415)]
		private PlayerIOChannel.CreateCaptchaOutput SimpleGetCaptcha(PlayerIOChannel.CreateCaptchaArgs args)
		{
			string key = Guid.NewGuid().ToString("N");
			captchaKeys.Add(key);
			return new PlayerIOChannel.CreateCaptchaOutput { CaptchaKey = key, CaptchaImageUrl = Url + "/captcha/" + key + "?w=" + args.Width + "&h=" + args.Height };
		}

		[Call(418)]
		private PlayerIOChannel.FacebookOAuthConnectOutput FacebookOAuthConnect(PlayerIOChannel.FacebookOAuthConnectArgs args)
		{
			// The access token is not checked with Facebook, unlike PlayerIO, and becomes part of
			// the user id.
			string userId = "fb" + args.AccessToken;
			return new PlayerIOChannel.FacebookOAuthConnectOutput { Token = SignIn(userId), UserId = userId, FacebookUserId = args.AccessToken, ShowBranding = true, PartnerId = args.PartnerId, PlayerInsightState = SignedInInsight(userId, args.PlayerInsightSegments) };
		}
	}
}
