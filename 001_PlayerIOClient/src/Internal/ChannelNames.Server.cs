// Joins the server-side calls (ids 10, 13, 200-225, 421-540): their wrappers' message names, and the member names of split messages, to the channel's messages.
global using ConnectOutput = PlayerIOClient.Internal.identifier142.UserInformation;
global using AuthenticationArguments = PlayerIOClient.Internal.identifier142.UserInformation;
global using CreateUserSecureArgs = PlayerIOClient.Internal.identifier142.Identification;
global using AuthenticateArgs = PlayerIOClient.Internal.identifier142.CreateUserArgs;
global using AuthenticateOutput = PlayerIOClient.Internal.identifier142.LoginResponse;
global using PlayCodeProvider = PlayerIOClient.Internal.Converter;
global using ApiSecurity = PlayerIOClient.Internal.identifier142.HttpsMode;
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
global using SteamConnectArguments = PlayerIOClient.Internal.identifier142.identifier702;
global using ConnectArgs = PlayerIOClient.Internal.identifier142.identifier702;
global using Struct = PlayerIOClient.Internal.Converter;
global using SteamConnectResult = PlayerIOClient.Internal.identifier142.identifier709;
global using ConnectResult = PlayerIOClient.Internal.identifier142.identifier709;
global using SimpleUserSecureLoginInfoArgs = PlayerIOClient.Internal.identifier142.identifier717;
global using SimpleUserSecureLoginInfo = PlayerIOClient.Internal.identifier142.identifier718;
global using JoinClusterArgs = PlayerIOClient.Internal.identifier142.identifier722;
global using JoinClusterResult = PlayerIOClient.Internal.identifier142.identifier737;
global using ServerHeartbeatArgs = PlayerIOClient.Internal.identifier142.ExternalSiteSelfNotify;
global using ServerHeartbeatRoom = PlayerIOClient.Internal.identifier142.ExternalSiteRunningRooms;
global using identifier774 = PlayerIOClient.Internal.identifier142.ExternalSiteRunningRooms;
global using RunningRoom = PlayerIOClient.Internal.identifier142.KeyValuePair;
global using UsedResource = PlayerIOClient.Internal.identifier142.ExternalSiteResourceUsage;
global using identifier780 = PlayerIOClient.Internal.identifier142.ExternalSiteResourceUsage;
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
		public static class identifier76
		{
			public enum identifier361 { identifier363 = 216, identifier364 = 219, identifier365 = 222 }
		}

		/// <summary>
		/// The Steam sign-in request (421): its size half and caller use these names.
		/// </summary>
		public partial class identifier702
		{
			public string identifier703 { get { return GameId; } set { GameId = value; } }
			public string identifier704 { get { return SteamAppId; } set { SteamAppId = value; } }
			public string identifier705 { get { return SteamSessionTicket; } set { SteamSessionTicket = value; } }
			public List<string> identifier706 { get { return PlayerInsightSegments; } set { PlayerInsightSegments = value; } }
			public string identifier707 { get { return ClientAPI; } set { ClientAPI = value; } }
			public List<KeyValuePair> identifier708 { get { return ClientInfo; } set { ClientInfo = value; } }
		}

		/// <summary>
		/// The join-cluster request (504) under the names the JoinCluster wrapper uses.
		/// </summary>
		public partial class identifier722
		{
			public string ClusterAccessKey { get { return clusterAccessKey; } set { clusterAccessKey = value; } }
			public bool IsDevelopmentServer { get { return isDevelopmentServer; } set { isDevelopmentServer = value; } }
			public List<int> Ports { get { return ports; } set { ports = value; } }
			public string MachineName { get { return machineName; } set { machineName = value; } }
			public string Version { get { return version; } set { version = value; } }
			public string MachineId { get { return machineId; } set { machineId = value; } }
			public string OS { get { return os; } set { os = value; } }
			public string CPU { get { return cpu; } set { cpu = value; } }
			public uint CpuCores { get { return cpuCores; } set { cpuCores = value; } }
			public uint CpuLogicalCores { get { return cpuLogicalCores; } set { cpuLogicalCores = value; } }
			public uint CpuAddressWidth { get { return cpuAddressWidth; } set { cpuAddressWidth = value; } }
			public uint CpuMaxClockSpeed { get { return cpuMaxClockSpeed; } set { cpuMaxClockSpeed = value; } }
			public uint RamMegabytes { get { return ramMegabytes; } set { ramMegabytes = value; } }
			public uint RamSpeed { get { return ramSpeed; } set { ramSpeed = value; } }
		}

		/// <summary>
		/// The heartbeat request (510) under the names its wrapper and caller use.
		/// </summary>
		public partial class ExternalSiteSelfNotify
		{
			public string ServerId { get { return serverId; } set { serverId = value; } }
			public int AppDomains { get { return appDomains; } set { appDomains = value; } }
			public int ServerTypes { get { return serverTypes; } set { serverTypes = value; } }
			public int MachineCPU { get { return machineCpu; } set { machineCpu = value; } }
			public int ProcessCPU { get { return processCpu; } set { processCpu = value; } }
			public int MemoryUsage { get { return memoryUsage; } set { memoryUsage = value; } }
			public int AvaliableMemory { get { return availableMemory; } set { availableMemory = value; } }
			public int FreeMemory { get { return freeMemory; } set { freeMemory = value; } }
			public List<ExternalSiteRunningRooms> RunningRooms { get { return runningRooms; } set { runningRooms = value; } }
			public List<ExternalSiteResourceUsage> UsedResources { get { return usedResources; } set { usedResources = value; } }
			public uint APIRequests { get { return apiRequests; } set { apiRequests = value; } }
			public uint APIRequestsError { get { return apiRequestsError; } set { apiRequestsError = value; } }
			public uint APIRequestsFailed { get { return apiRequestsFailed; } set { apiRequestsFailed = value; } }
			public uint APIRequestsExecuting { get { return apiRequestsExecuting; } set { apiRequestsExecuting = value; } }
			public uint APIRequestsQueued { get { return apiRequestsQueued; } set { apiRequestsQueued = value; } }
			public uint APIRequestsTime { get { return apiRequestsTime; } set { apiRequestsTime = value; } }
			public long ServerUnixTimeUtc { get { return serverUnixTimeUtc; } set { serverUnixTimeUtc = value; } }
		}

		/// <summary>
		/// One running room of a heartbeat: its read and size half uses these names.
		/// </summary>
		public partial class ExternalSiteRunningRooms
		{
			public string ExtendedRoomId { get { return textValue; } set { textValue = value; } }
			public int OnlineCount { get { return numberValue; } set { numberValue = value; } }
			public List<RunningRoom> RoomData { get { return messageItems; } set { messageItems = value; } }
			public List<uint> OnlineUserIds { get { return numberItems; } set { numberItems = value; } }
			public List<string> OnlinePlayerTokens { get { return textItems; } set { textItems = value; } }
		}
	}
}
