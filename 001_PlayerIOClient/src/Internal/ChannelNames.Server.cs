// Joins the server-side calls (ids 10, 13, 200-225, 421-540): their wrappers' message names, and the member names of split messages, to the channel's messages.
global using ConnectOutput = PlayerIOClient.Internal.identifier142.UserInformation;
global using AuthenticationArguments = PlayerIOClient.Internal.identifier142.UserInformation;
global using CreateUserSecureArgs = PlayerIOClient.Internal.identifier142.Identification;
global using AuthenticateArgs = PlayerIOClient.Internal.identifier142.CreateUserArgs;
global using AuthenticateOutput = PlayerIOClient.Internal.identifier142.LoginResponse;
global using PlayCodeProvider = PlayerIOClient.Internal.Converter;
global using ApiSecurity = PlayerIOClient.Internal.identifier142.HttpsMode;
global using PartnerPayTriggerArgs = PlayerIOClient.Internal.identifier142.PartnerPayTriggerArgs;
global using PartnerPayTriggerOutput = PlayerIOClient.Internal.identifier142.PartnerPayTriggerOutput;
global using PartnerPaySetTagArguments = PlayerIOClient.Internal.identifier142.PartnerPaySetTagArguments;
global using PartnerPaySetTagResult = PlayerIOClient.Internal.identifier142.PartnerPaySetTagResult;
global using NotificationsRefreshArguments = PlayerIOClient.Internal.identifier142.NotificationsRefreshArguments;
global using NotificationsRefreshResult = PlayerIOClient.Internal.identifier142.NotificationsRefreshResult;
global using NotificationsEndpoint = PlayerIOClient.Internal.identifier142.NotificationsEndpoint;
global using NotificationsRegisterEndpointsArguments = PlayerIOClient.Internal.identifier142.RegisterEndpointsArgs;
global using NotificationsRegisterEndpointsResult = PlayerIOClient.Internal.identifier142.RegisterEndpointsOutput;
global using NotificationsNotification = PlayerIOClient.Internal.identifier142.Notification;
global using NotificationsSendArguments = PlayerIOClient.Internal.identifier142.SendNotificationsArgs;
global using NotificationsSendResult = PlayerIOClient.Internal.identifier142.SendNotificationsOutput;
global using NotificationsEndpointIdentifier = PlayerIOClient.Internal.identifier142.EndpointId;
global using EndpointResult = PlayerIOClient.Internal.identifier142.EndpointId;
global using NotificationsToggleEndpointsArguments = PlayerIOClient.Internal.identifier142.ToggleEndpointsArgs;
global using NotificationsToggleEndpointsResult = PlayerIOClient.Internal.identifier142.ToggleEndpointsOutput;
global using NotificationsDeleteEndpointsArguments = PlayerIOClient.Internal.identifier142.DeleteEndpointsArgs;
global using GetBigDBObjectsInput = PlayerIOClient.Internal.identifier142.DeleteEndpointsArgs;
global using NotificationsDeleteEndpointsResult = PlayerIOClient.Internal.identifier142.DeleteEndpointsOutput;
global using GetBigDBObjectsOutput = PlayerIOClient.Internal.identifier142.DeleteEndpointsOutput;
global using SteamConnectArguments = PlayerIOClient.Internal.identifier142.SteamConnectArguments;
global using ConnectArgs = PlayerIOClient.Internal.identifier142.SteamConnectArguments;
global using Struct = PlayerIOClient.Internal.Converter;
global using SteamConnectResult = PlayerIOClient.Internal.identifier142.SteamConnectResult;
global using ConnectResult = PlayerIOClient.Internal.identifier142.SteamConnectResult;
global using SimpleUserSecureLoginInfoArgs = PlayerIOClient.Internal.identifier142.SimpleUserSecureLoginInfoArgs;
global using SimpleUserSecureLoginInfo = PlayerIOClient.Internal.identifier142.SimpleUserSecureLoginInfo;
global using JoinClusterArgs = PlayerIOClient.Internal.identifier142.JoinClusterArgs;
global using JoinClusterResult = PlayerIOClient.Internal.identifier142.JoinClusterResult;
global using ServerHeartbeatArgs = PlayerIOClient.Internal.identifier142.ExternalSiteSelfNotify;
global using ServerHeartbeatRoom = PlayerIOClient.Internal.identifier142.ExternalSiteRunningRooms;
global using HeartbeatRunningRoom = PlayerIOClient.Internal.identifier142.ExternalSiteRunningRooms;
global using RunningRoom = PlayerIOClient.Internal.identifier142.KeyValuePair;
global using UsedResource = PlayerIOClient.Internal.identifier142.ExternalSiteResourceUsage;
global using HeartbeatResourceUsage = PlayerIOClient.Internal.identifier142.ExternalSiteResourceUsage;
global using ServerHeartbeatResult = PlayerIOClient.Internal.identifier142.StatusReportOutput;
global using GetGameAssemblyUrlArgs = PlayerIOClient.Internal.identifier142.ExternalSiteGetClusterRoutingRequest;
global using GetGameAssemblyUrlCallback = PlayerIOClient.Internal.identifier142.ExternalSiteGetClusterRoutingResult;
global using DevServerLoginArgs = PlayerIOClient.Internal.identifier142.ExternalSiteLoginReq;
global using LoginArgs = PlayerIOClient.Internal.identifier142.ExternalSiteLoginReq;
global using DevServerLoginResult = PlayerIOClient.Internal.Channel.LoginOutput;
global using WebserviceOnlineTestArgs = PlayerIOClient.Internal.Channel.Void;
global using WebserviceOnlineTestCallback = PlayerIOClient.Internal.Channel.HelloOutput;
global using GetServerInfoArgs = PlayerIOClient.Internal.Channel.GetMachineSpecArgs;
global using GetServerInfoResult = PlayerIOClient.Internal.Channel.GetMachineSpecOutput;

using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier142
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
