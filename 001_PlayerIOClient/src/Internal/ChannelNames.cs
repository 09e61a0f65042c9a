// Channel's nested messages and two of PlayerIOChannel's nested types, by name outside the classes that hold them.
global using DbValueType = PlayerIOClient.Internal.PlayerIOChannel.DbValueType;
global using DevServerLoginResult = PlayerIOClient.Internal.Channel.DevServerLoginResult;
global using GetServerInfoArgs = PlayerIOClient.Internal.Channel.GetServerInfoArgs;
global using GetServerInfoResult = PlayerIOClient.Internal.Channel.GetServerInfoResult;
global using HostEndpoint = PlayerIOClient.Internal.PlayerIOChannel.HostEndpoint;
global using SocialLoadProfilesArgs = PlayerIOClient.Internal.Channel.SocialLoadProfilesArgs;
global using SocialLoadProfilesResult = PlayerIOClient.Internal.Channel.SocialLoadProfilesResult;
global using SocialRefreshArgs = PlayerIOClient.Internal.Channel.SocialRefreshArgs;
global using WebserviceOnlineTestArgs = PlayerIOClient.Internal.Channel.WebserviceOnlineTestArgs;
global using WebserviceOnlineTestResult = PlayerIOClient.Internal.Channel.WebserviceOnlineTestResult;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The channel that carries the calls over a transport; HttpChannel is the one transport.
	/// </summary>
	public abstract partial class Channel : PlayerIOChannel
	{
		/// <summary>
		/// The web API's base address; a call posts to EndpointUrl + "/" + its method id.
		/// </summary>
		public string EndpointUrl { get; protected set; }
	}

	public abstract partial class PlayerIOChannel
	{
		/// <summary>
		/// Method ids of the notification calls whose callers name them; the same numbers the
		/// wrappers send.
		/// </summary>
		public static class MethodIds
		{
			public enum NotificationMethod { RegisterEndpoints = 216, Send = 219, ToggleEndpoints = 222 }
		}
	}
}
