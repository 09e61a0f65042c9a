using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	/// <summary>
	/// The library's start: sign in through QuickConnect to get a Client, which reaches every
	/// service. The web API's base address is read from the environment variable named by
	/// EndpointVariable.
	/// </summary>
	public static class PlayerIO
	{
		/// <summary>
		/// The environment variable that holds the web API's base address, e.g. http://host:port/api.
		/// </summary>
		public const string EndpointVariable = "BACKEND_API_URL";

		/// <summary>
		/// Sign-in and registration. Each access starts from a channel without a session.
		/// </summary>
		public static QuickConnect QuickConnect
		{
			get
			{
				return new QuickConnectImpl(GetChannel(), (gameId, token, userId, showBranding, gameFSRedirectMap, partnerId, playerInsightState) => {
					Channel channel = GetChannel();
					channel.Token = token;
					return new ClientImpl(channel, gameId, userId, showBranding, gameFSRedirectMap, partnerId, playerInsightState);
				});
			}
		}

		/// <summary>
		/// A new channel to the web API, without a session until a reply or the caller gives it a token.
		/// </summary>
		internal static Channel GetChannel()
		{
			string endpoint = Environment.GetEnvironmentVariable(EndpointVariable);
			if (String.IsNullOrEmpty(endpoint)) throw new PlayerIOError(ErrorCode.GeneralError, "The web API's address is not set: set the environment variable " + EndpointVariable);
			return new Channel.HttpChannel(endpoint.TrimEnd('/'), new Dictionary<string, string>());
		}

		internal static string GetClientAPI()
		{
			return "csharp";
		}

		internal static Dictionary<string, string> GetClientInfo()
		{
			Dictionary<string, string> info = new Dictionary<string, string>();
			info["os"] = Environment.OSVersion.ToString();
			info["runtime"] = Environment.Version.ToString();
			return info;
		}
	}
}
