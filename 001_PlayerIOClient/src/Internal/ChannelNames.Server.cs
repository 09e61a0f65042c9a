// Joins the server-side calls (ids 10, 13, 200-225, 421-540): their wrappers' message names, and the member names of split messages, to the channel's messages.
global using ConnectOutput = PlayerIOClient.Internal.PlayerIOChannel.UserInformation;
global using AuthenticationArguments = PlayerIOClient.Internal.PlayerIOChannel.UserInformation;
global using CreateUserSecureArgs = PlayerIOClient.Internal.PlayerIOChannel.Identification;
global using AuthenticateArgs = PlayerIOClient.Internal.PlayerIOChannel.CreateUserArgs;
global using AuthenticateOutput = PlayerIOClient.Internal.PlayerIOChannel.LoginResponse;
global using PlayCodeProvider = PlayerIOClient.Internal.Converter;
global using ApiSecurity = PlayerIOClient.Internal.PlayerIOChannel.HttpsMode;
global using NotificationsRegisterEndpointsArguments = PlayerIOClient.Internal.PlayerIOChannel.RegisterEndpointsArgs;
global using NotificationsRegisterEndpointsResult = PlayerIOClient.Internal.PlayerIOChannel.RegisterEndpointsOutput;
global using NotificationsNotification = PlayerIOClient.Internal.PlayerIOChannel.Notification;
global using NotificationsSendArguments = PlayerIOClient.Internal.PlayerIOChannel.SendNotificationsArgs;
global using NotificationsSendResult = PlayerIOClient.Internal.PlayerIOChannel.SendNotificationsOutput;
global using NotificationsEndpointIdentifier = PlayerIOClient.Internal.PlayerIOChannel.EndpointId;
global using EndpointResult = PlayerIOClient.Internal.PlayerIOChannel.EndpointId;
global using NotificationsToggleEndpointsArguments = PlayerIOClient.Internal.PlayerIOChannel.ToggleEndpointsArgs;
global using NotificationsToggleEndpointsResult = PlayerIOClient.Internal.PlayerIOChannel.ToggleEndpointsOutput;
global using NotificationsDeleteEndpointsArguments = PlayerIOClient.Internal.PlayerIOChannel.DeleteEndpointsArgs;
global using GetBigDBObjectsInput = PlayerIOClient.Internal.PlayerIOChannel.DeleteEndpointsArgs;
global using NotificationsDeleteEndpointsResult = PlayerIOClient.Internal.PlayerIOChannel.DeleteEndpointsOutput;
global using GetBigDBObjectsOutput = PlayerIOClient.Internal.PlayerIOChannel.DeleteEndpointsOutput;
global using ConnectArgs = PlayerIOClient.Internal.PlayerIOChannel.SteamConnectArguments;
global using Struct = PlayerIOClient.Internal.Converter;
global using ConnectResult = PlayerIOClient.Internal.PlayerIOChannel.SteamConnectResult;
global using ServerHeartbeatArgs = PlayerIOClient.Internal.PlayerIOChannel.ExternalSiteSelfNotify;
global using ServerHeartbeatRoom = PlayerIOClient.Internal.PlayerIOChannel.ExternalSiteRunningRooms;
global using HeartbeatRunningRoom = PlayerIOClient.Internal.PlayerIOChannel.ExternalSiteRunningRooms;
global using RunningRoom = PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair;
global using UsedResource = PlayerIOClient.Internal.PlayerIOChannel.ExternalSiteResourceUsage;
global using HeartbeatResourceUsage = PlayerIOClient.Internal.PlayerIOChannel.ExternalSiteResourceUsage;
global using ServerHeartbeatResult = PlayerIOClient.Internal.PlayerIOChannel.StatusReportOutput;
global using GetGameAssemblyUrlArgs = PlayerIOClient.Internal.PlayerIOChannel.ExternalSiteGetClusterRoutingRequest;
global using GetGameAssemblyUrlCallback = PlayerIOClient.Internal.PlayerIOChannel.ExternalSiteGetClusterRoutingResult;
global using DevServerLoginArgs = PlayerIOClient.Internal.PlayerIOChannel.ExternalSiteLoginReq;
global using LoginArgs = PlayerIOClient.Internal.PlayerIOChannel.ExternalSiteLoginReq;
global using DevServerLoginResult = PlayerIOClient.Internal.Channel.LoginOutput;
global using WebserviceOnlineTestArgs = PlayerIOClient.Internal.Channel.Void;
global using WebserviceOnlineTestCallback = PlayerIOClient.Internal.Channel.HelloOutput;
global using GetServerInfoArgs = PlayerIOClient.Internal.Channel.GetMachineSpecArgs;
global using GetServerInfoResult = PlayerIOClient.Internal.Channel.GetMachineSpecOutput;

using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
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
