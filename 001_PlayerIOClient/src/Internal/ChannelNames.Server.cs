// Joins the server-side calls (ids 10, 13, 200-225, 421-540): their wrappers' message names, and the member names of split messages, to the channel's messages.
global using ConnectOutput = PlayerIOClient.Internal.identifier142.UserInformation;
global using AuthenticationArguments = PlayerIOClient.Internal.identifier142.UserInformation;
global using CreateUserSecureArgs = PlayerIOClient.Internal.identifier142.Identification;
global using AuthenticateArgs = PlayerIOClient.Internal.identifier142.CreateUserArgs;
global using AuthenticateOutput = PlayerIOClient.Internal.identifier142.LoginResponse;
global using PlayCodeProvider = PlayerIOClient.Internal.Converter;
global using ApiSecurity = PlayerIOClient.Internal.ApiChannel.HttpsMode;
global using PartnerPayTriggerArgs = PlayerIOClient.Internal.identifier142.identifier433;
global using PartnerPayTriggerOutput = PlayerIOClient.Internal.identifier142.identifier436;
global using PartnerPaySetTagArguments = PlayerIOClient.Internal.identifier142.identifier438;
global using PartnerPaySetTagResult = PlayerIOClient.Internal.identifier142.identifier440;
global using NotificationsRefreshArguments = PlayerIOClient.Internal.identifier142.identifier442;
global using NotificationsRefreshResult = PlayerIOClient.Internal.identifier142.identifier444;
global using NotificationsEndpoint = PlayerIOClient.Internal.identifier142.identifier447;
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

using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier142
	{
		/// <summary>
		/// Method ids of the notification calls whose callers name them; the same numbers the
		/// wrappers send.
		/// </summary>
		public static class identifier76
		{
			public enum identifier361 { identifier363 = 216, identifier364 = 219, identifier365 = 222 }
		}
	}
}
