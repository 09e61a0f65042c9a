/*
 * Encodes and decodes, in a protocol-buffer style tag/wire-type format, the messages exchanged
 * when a server joins a cluster and when it sends heartbeats. Each message class has three
 * methods: Serialize writes every non-default field as a tag followed by a value, Deserialize
 * reads tags back into properties, and CalculateSize predicts the encoded length. Serialize and
 * CalculateSize must test the same conditions and use the same field numbers, or the size a writer
 * reserves will not match the bytes written. JoinClusterCaller<T> sends the join request as call
 * 504 on a PlayerIOChannel and turns the JoinClusterResult into the caller's own type.
 */
using System;
using System.Collections.Generic;
namespace PlayerIOClient.Internal
{
	public abstract partial class PlayerIOChannel
	{
		public partial class JoinClusterResult : IMessage
		{
			/// <summary>
			/// Writes each field only when it differs from its default (null, 0 or false), so a
			/// reader that never sees a tag leaves that property at its default. For example,
			/// MaxRoomMB = 0 and CodescanGameCode = false produce no bytes at all.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				// Strings and byte arrays go out as length-delimited values. A null reference is
				// skipped, but an empty string is not null and is still written with tag 1.
				if (InstanceId != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(InstanceId);
				}
				if (JoinedClusterName != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(JoinedClusterName);
				}
				// Unsigned counts are written as varints. Zero is treated as "not set" and is left
				// out, so a receiver cannot tell an explicit zero from a missing field.
				if (MaxPlayersPerRoom != 0)
				{
					writer.WriteTag(3, WireType.Varint);
					writer.WriteUInt32(MaxPlayersPerRoom);
				}
				if (MaxCPUWatchTime != 0)
				{
					writer.WriteTag(4, WireType.Varint);
					writer.WriteUInt32(MaxCPUWatchTime);
				}
				if (MaxRoomMB != 0)
				{
					writer.WriteTag(5, WireType.Varint);
					writer.WriteUInt32(MaxRoomMB);
				}
				// A bool is written only when true. False is the default and is omitted, just like
				// a zero number.
				if (CodescanGameCode != false)
				{
					writer.WriteTag(6, WireType.Varint);
					writer.WriteBool(CodescanGameCode);
				}
				if (EncryptionKey != null)
				{
					writer.WriteTag(7, WireType.LengthDelimited);
					writer.WriteBytes(EncryptionKey);
				}
				// Repeated fields are not packed: each element gets its own tag 8 and its own
				// length-delimited sub-message. A null or empty list writes nothing.
				if ((ValidEndpoints != null) && (ValidEndpoints.Count > 0))
				{
					foreach (HostEndpoint endpoint in ValidEndpoints)
					{
						// Null entries inside the list are skipped silently. A list of three
						// endpoints with one null therefore writes two tag-8 entries.
						if (endpoint != null)
						{
							writer.WriteTag(8, WireType.LengthDelimited);
							// The same sizeCacheId is passed down so the nested message can reuse
							// the size that CalculateSize already computed for it in this pass.
							writer.WriteMessage(endpoint, sizeCacheId);
						}
					}
				}
				if (DevelopmentServerRequiredVersion != null)
				{
					writer.WriteTag(9, WireType.LengthDelimited);
					writer.WriteString(DevelopmentServerRequiredVersion);
				}
				if (DevelopmentServerLatestVersion != null)
				{
					writer.WriteTag(10, WireType.LengthDelimited);
					writer.WriteString(DevelopmentServerLatestVersion);
				}
				if (DevelopmentServerDownloadUrl != null)
				{
					writer.WriteTag(11, WireType.LengthDelimited);
					writer.WriteString(DevelopmentServerDownloadUrl);
				}
				if (DevelopmentServerReleaseNotes != null)
				{
					writer.WriteTag(12, WireType.LengthDelimited);
					writer.WriteString(DevelopmentServerReleaseNotes);
				}
				// Same unpacked layout as ValidEndpoints: one tag 13 per non-null string, so ["a",
				// null, "b"] is written as two entries.
				if ((APIEndpoints != null) && (APIEndpoints.Count > 0))
				{
					foreach (string apiEndpoint in APIEndpoints)
					{
						if (apiEndpoint != null)
						{
							writer.WriteTag(13, WireType.LengthDelimited);
							writer.WriteString(apiEndpoint);
						}
					}
				}
				if (MaxRoomCloseAPIRequests != 0)
				{
					writer.WriteTag(14, WireType.Varint);
					writer.WriteUInt32(MaxRoomCloseAPIRequests);
				}
				if (ApiServerName != null)
				{
					writer.WriteTag(15, WireType.LengthDelimited);
					writer.WriteString(ApiServerName);
				}
				if (ApiServerVersion != null)
				{
					writer.WriteTag(16, WireType.LengthDelimited);
					writer.WriteString(ApiServerVersion);
				}
				if (ActivityLog != null)
				{
					writer.WriteTag(17, WireType.LengthDelimited);
					writer.WriteString(ActivityLog);
				}
			}
			/// <summary>
			/// Reads headers until the reader reports no more. Any field number it does not know is
			/// skipped, so newer senders can add fields. A known field number that arrives with the
			/// wrong wire type throws MessageParseException, giving the field number and the
			/// property name. The method does not clear the instance first, so properties missing
			/// from the stream keep whatever value they already had.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				// ReadHeader returning false ends the loop. Fields may arrive in any order,
				// because each case only assigns its own property.
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					int field = fieldNumber;
					switch (field)
					{
						// Unknown field numbers fall through to Skip, which is given the wire type
						// so it can step over the value.
						default:
							{
								reader.Skip(fieldNumber, wireType);
								break;
							}
						// Each case checks the wire type before it reads. Reading a varint as a
						// string, or the reverse, would lose sync with the stream, so a mismatch
						// throws instead.
						case 1:
							{
								if (wireType == WireType.LengthDelimited)
								{
									// Scalar fields are assigned on each occurrence, so if tag 1
									// appears twice the later value wins.
									InstanceId = reader.ReadString();
								}
								else
								{
									throw new MessageParseException(1, "InstanceId");
								}
								break;
							}
						case 2:
							{
								if (wireType == WireType.LengthDelimited)
								{
									JoinedClusterName = reader.ReadString();
								}
								else
								{
									throw new MessageParseException(2, "JoinedClusterName");
								}
								break;
							}
						case 3:
							{
								if (wireType == WireType.Varint)
								{
									MaxPlayersPerRoom = reader.ReadUInt32();
								}
								else
								{
									throw new MessageParseException(3, "MaxPlayersPerRoom");
								}
								break;
							}
						case 4:
							{
								if (wireType == WireType.Varint)
								{
									MaxCPUWatchTime = reader.ReadUInt32();
								}
								else
								{
									throw new MessageParseException(4, "MaxCPUWatchTime");
								}
								break;
							}
						case 5:
							{
								if (wireType == WireType.Varint)
								{
									MaxRoomMB = reader.ReadUInt32();
								}
								else
								{
									throw new MessageParseException(5, "MaxRoomMB");
								}
								break;
							}
						case 6:
							{
								if (wireType == WireType.Varint)
								{
									CodescanGameCode = reader.ReadBool();
								}
								else
								{
									throw new MessageParseException(6, "CodescanGameCode");
								}
								break;
							}
						case 7:
							{
								if (wireType == WireType.LengthDelimited)
								{
									EncryptionKey = reader.ReadBytes();
								}
								else
								{
									throw new MessageParseException(7, "EncryptionKey");
								}
								break;
							}
						// Repeated field: each tag-8 occurrence adds one HostEndpoint to the list,
						// keeping the order of the stream.
						case 8:
							{
								if (wireType == WireType.LengthDelimited)
								{
									#region HostEndpoint
									// The list is created lazily on the first element. It stays
									// null when the stream has no tag 8, so reading code must
									// check for null rather than for an empty list.
									if (ValidEndpoints == null)
										ValidEndpoints = new List<HostEndpoint>();
									// A fresh HostEndpoint is filled by ReadMessage from the
									// length-delimited bytes and then appended.
									ValidEndpoints.Add(reader.ReadMessage(new HostEndpoint()));
									#endregion
								}
								else
								{
									throw new MessageParseException(8, "ValidEndpoints");
								}
								break;
							}
						case 9:
							{
								if (wireType == WireType.LengthDelimited)
								{
									DevelopmentServerRequiredVersion = reader.ReadString();
								}
								else
								{
									throw new MessageParseException(9, "DevelopmentServerRequiredVersion");
								}
								break;
							}
						case 10:
							{
								if (wireType == WireType.LengthDelimited)
								{
									DevelopmentServerLatestVersion = reader.ReadString();
								}
								else
								{
									throw new MessageParseException(10, "DevelopmentServerLatestVersion");
								}
								break;
							}
						case 11:
							{
								if (wireType == WireType.LengthDelimited)
								{
									DevelopmentServerDownloadUrl = reader.ReadString();
								}
								else
								{
									throw new MessageParseException(11, "DevelopmentServerDownloadUrl");
								}
								break;
							}
						case 12:
							{
								if (wireType == WireType.LengthDelimited)
								{
									DevelopmentServerReleaseNotes = reader.ReadString();
								}
								else
								{
									throw new MessageParseException(12, "DevelopmentServerReleaseNotes");
								}
								break;
							}
						case 13:
							{
								if (wireType == WireType.LengthDelimited)
								{
									// Same lazy creation as ValidEndpoints. Two tag-13 entries "a"
									// then "b" give APIEndpoints = ["a", "b"], and an existing
									// list is appended to rather than replaced.
									if (APIEndpoints == null)
										APIEndpoints = new List<string>();
									APIEndpoints.Add(reader.ReadString());
								}
								else
								{
									throw new MessageParseException(13, "APIEndpoints");
								}
								break;
							}
						case 14:
							{
								if (wireType == WireType.Varint)
								{
									MaxRoomCloseAPIRequests = reader.ReadUInt32();
								}
								else
								{
									throw new MessageParseException(14, "MaxRoomCloseAPIRequests");
								}
								break;
							}
						case 15:
							{
								if (wireType == WireType.LengthDelimited)
								{
									ApiServerName = reader.ReadString();
								}
								else
								{
									throw new MessageParseException(15, "ApiServerName");
								}
								break;
							}
						case 16:
							{
								if (wireType == WireType.LengthDelimited)
								{
									ApiServerVersion = reader.ReadString();
								}
								else
								{
									throw new MessageParseException(16, "ApiServerVersion");
								}
								break;
							}
						case 17:
							{
								if (wireType == WireType.LengthDelimited)
								{
									ActivityLog = reader.ReadString();
								}
								else
								{
									throw new MessageParseException(17, "ActivityLog");
								}
								break;
							}
					}
				}
			}

			/// <summary>
			/// Returns the byte count Serialize will produce, adding one tag size plus one value
			/// size per field written. Its conditions mirror Serialize branch for branch, and any
			/// new field must be added to both methods.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// The cache is keyed by the identity of the sizeCacheId object. If this is called
				// twice with the same object, the second call returns the stored size without
				// walking the fields. A new id object is needed for the size to be recomputed
				// after a property changes.
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int result = 0;
				if (InstanceId != null)
				{
					result += SizeCalculator.GetTagSize(1);
					result += SizeCalculator.GetStringSize(InstanceId);
				}
				if (JoinedClusterName != null)
				{
					result += SizeCalculator.GetTagSize(2);
					result += SizeCalculator.GetStringSize(JoinedClusterName);
				}
				if (MaxPlayersPerRoom != 0)
				{
					result += SizeCalculator.GetTagSize(3);
					result += SizeCalculator.GetUInt32Size(MaxPlayersPerRoom);
				}
				if (MaxCPUWatchTime != 0)
				{
					result += SizeCalculator.GetTagSize(4);
					result += SizeCalculator.GetUInt32Size(MaxCPUWatchTime);
				}
				if (MaxRoomMB != 0)
				{
					result += SizeCalculator.GetTagSize(5);
					result += SizeCalculator.GetUInt32Size(MaxRoomMB);
				}
				if (CodescanGameCode != false)
				{
					result += SizeCalculator.GetTagSize(6);
					result += SizeCalculator.GetBoolSize(CodescanGameCode);
				}
				if (EncryptionKey != null)
				{
					result += SizeCalculator.GetTagSize(7);
					result += SizeCalculator.GetBytesSize(EncryptionKey);
				}
				// Sized per element, exactly as Serialize writes them: nulls are left out, and
				// each non-null endpoint adds one tag and one nested message size.
				if ((ValidEndpoints != null) && (ValidEndpoints.Count > 0))
				{
					foreach (HostEndpoint endpoint in ValidEndpoints)
					{
						if (endpoint != null)
						{
							result += SizeCalculator.GetTagSize(8);
							// Passing sizeCacheId on lets each endpoint cache its own size under
							// the same pass, so Serialize's later WriteMessage can reuse it.
							result += SizeCalculator.GetMessageSize(endpoint, sizeCacheId);
						}
					}
				}
				if (DevelopmentServerRequiredVersion != null)
				{
					result += SizeCalculator.GetTagSize(9);
					result += SizeCalculator.GetStringSize(DevelopmentServerRequiredVersion);
				}
				if (DevelopmentServerLatestVersion != null)
				{
					result += SizeCalculator.GetTagSize(10);
					result += SizeCalculator.GetStringSize(DevelopmentServerLatestVersion);
				}
				if (DevelopmentServerDownloadUrl != null)
				{
					result += SizeCalculator.GetTagSize(11);
					result += SizeCalculator.GetStringSize(DevelopmentServerDownloadUrl);
				}
				if (DevelopmentServerReleaseNotes != null)
				{
					result += SizeCalculator.GetTagSize(12);
					result += SizeCalculator.GetStringSize(DevelopmentServerReleaseNotes);
				}
				if ((APIEndpoints != null) && (APIEndpoints.Count > 0))
				{
					foreach (string apiEndpoint in APIEndpoints)
					{
						if (apiEndpoint != null)
						{
							result += SizeCalculator.GetTagSize(13);
							result += SizeCalculator.GetStringSize(apiEndpoint);
						}
					}
				}
				if (MaxRoomCloseAPIRequests != 0)
				{
					result += SizeCalculator.GetTagSize(14);
					result += SizeCalculator.GetUInt32Size(MaxRoomCloseAPIRequests);
				}
				if (ApiServerName != null)
				{
					result += SizeCalculator.GetTagSize(15);
					result += SizeCalculator.GetStringSize(ApiServerName);
				}
				if (ApiServerVersion != null)
				{
					result += SizeCalculator.GetTagSize(16);
					result += SizeCalculator.GetStringSize(ApiServerVersion);
				}
				if (ActivityLog != null)
				{
					result += SizeCalculator.GetTagSize(17);
					result += SizeCalculator.GetStringSize(ActivityLog);
				}
				// The id is stored together with the result, so only calls made with this same
				// object reuse it.
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}

}
		/// <summary>
		/// Wraps the join-cluster call: the public fields are copied into a new JoinClusterArgs on
		/// each call, and Convert maps the JoinClusterResult to the caller's type T.
		/// </summary>
		public abstract class JoinClusterCaller<T>
		{
			/// <summary>
			/// Must be set before Call or CallAsync, because both dereference it to send request
			/// 504.
			/// </summary>
			public PlayerIOChannel Channel;
			/// <summary>
			/// Set on the first CallAsync and never cleared in this class. Any later CallAsync on
			/// the same instance throws. Call does not look at this flag.
			/// </summary>
			bool inUse;
			/// <summary>
			/// Stored by CallAsync so that success can forward the converted result once the
			/// channel replies.
			/// </summary>
			Callback<T> onSuccess;
			public string ClusterAccessKey;
			public bool IsDevelopmentServer;
			public List<int> Ports;
			public string MachineName;
			public string Version;
			public string MachineId;
			/// <summary>
			/// The lowercase os and cpu fields are copied into the OS and CPU properties of the
			/// request.
			/// </summary>
			public string os;
			public string cpu;
			public uint cpuCores;
			public uint cpuLogicalCores;
			public uint cpuAddressWidth;
			public uint cpuMaxClockSpeed;
			public uint ramMegabytes;
			public uint ramSpeed;
			/// <summary>
			/// Supplied by subclasses. It is used by both Call and the async success path, so it
			/// produces the same T for either style of call.
			/// </summary>
			public abstract T Convert(PlayerIOChannel.JoinClusterResult output);
			
			/// <summary>
			/// Blocking form: sends call 504 with a request built from the current field values and
			/// returns Convert of the reply. Any error from the channel call reaches the caller,
			/// because nothing here catches it.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<PlayerIOChannel.JoinClusterArgs, PlayerIOChannel.JoinClusterResult, PlayerIOError>(504, new PlayerIOChannel.JoinClusterArgs {ClusterAccessKey = ClusterAccessKey, IsDevelopmentServer = IsDevelopmentServer, Ports = Ports, MachineName = MachineName, Version = Version, MachineId = MachineId, OS = os, CPU = cpu, CpuCores = cpuCores, CpuLogicalCores = cpuLogicalCores, CpuAddressWidth = cpuAddressWidth, CpuMaxClockSpeed = cpuMaxClockSpeed, RamMegabytes = ramMegabytes, RamSpeed = ramSpeed}));
			}
			/// <summary>
			/// Asynchronous form: it marks the caller as in use and stores onSuccess. It hands the
			/// channel the private success method, so results are converted before the user sees
			/// them. onError goes straight to the channel.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// This guard stops two async calls from sharing the single onSuccess field.
				// Without it, a second call would overwrite the first call's callback.
				if (inUse)
					throw new Exception("Caller already in use");
				inUse = true;
				this.onSuccess = onSuccess;
				// The request is built the same way as in Call, but the reply is routed through
				// success rather than returned.
				Channel.Call<PlayerIOChannel.JoinClusterArgs, PlayerIOChannel.JoinClusterResult, PlayerIOError>(504, new PlayerIOChannel.JoinClusterArgs {ClusterAccessKey = ClusterAccessKey, IsDevelopmentServer = IsDevelopmentServer, Ports = Ports, MachineName = MachineName, Version = Version, MachineId = MachineId, OS = os, CPU = cpu, CpuCores = cpuCores, CpuLogicalCores = cpuLogicalCores, CpuAddressWidth = cpuAddressWidth, CpuMaxClockSpeed = cpuMaxClockSpeed, RamMegabytes = ramMegabytes, RamSpeed = ramSpeed}, success, onError);
			}
			
			/// <summary>
			/// Called by the channel with the decoded reply. Convert runs even if no onSuccess was
			/// given, and onSuccess is then invoked only when it is not null.
			/// </summary>
			void success(PlayerIOChannel.JoinClusterResult output)
			{
				var result = Convert(output);
				if (onSuccess != null)
					onSuccess(result);
			}


}
		public partial class ServerHeartbeatArgs : IMessage
		{
			/// <summary>
			/// ServerHeartbeatArgs is the heartbeat payload. Its field numbers start at 2 and skip
			/// 10, and these same numbers must stay in step across Serialize, Deserialize and
			/// CalculateSize.
			/// </summary>
			string serverId;
			public string ServerId
			{
				get {
					return serverId;
				}
				set {
					serverId = value;
				}
			}
			
			int appDomains;
			public int AppDomains
			{
				get {
					return appDomains;
				}
				set {
					appDomains = value;
				}
			}
			
			int serverTypes;
			public int ServerTypes
			{
				get {
					return serverTypes;
				}
				set {
					serverTypes = value;
				}
			}
			
			int machineCpu;
			public int MachineCPU
			{
				get {
					return machineCpu;
				}
				set {
					machineCpu = value;
				}
			}
			
			int processCpu;
			public int ProcessCPU
			{
				get {
					return processCpu;
				}
				set {
					processCpu = value;
				}
			}
			
			int memoryUsage;
			public int MemoryUsage
			{
				get {
					return memoryUsage;
				}
				set {
					memoryUsage = value;
				}
			}
			
			int availableMemory;
			/// <summary>
			/// The property is named AvaliableMemory but is stored in availableMemory. It is
			/// written and read as field 8.
			/// </summary>
			public int AvaliableMemory
			{
				get {
					return availableMemory;
				}
				set {
					availableMemory = value;
				}
			}
			
			int freeMemory;
			public int FreeMemory
			{
				get {
					return freeMemory;
				}
				set {
					freeMemory = value;
				}
			}
			
			List<HeartbeatRunningRoom> runningRooms;
			public List<HeartbeatRunningRoom> RunningRooms
			{
				get {
					return runningRooms;
				}
				set {
					runningRooms = value;
				}
			}
			
			List<HeartbeatResourceUsage> usedResources;
			public List<HeartbeatResourceUsage> UsedResources
			{
				get {
					return usedResources;
				}
				set {
					usedResources = value;
				}
			}
			
			uint apiRequests;
			public uint APIRequests
			{
				get {
					return apiRequests;
				}
				set {
					apiRequests = value;
				}
			}
			
			uint apiRequestsError;
			public uint APIRequestsError
			{
				get {
					return apiRequestsError;
				}
				set {
					apiRequestsError = value;
				}
			}
			
			uint apiRequestsFailed;
			public uint APIRequestsFailed
			{
				get {
					return apiRequestsFailed;
				}
				set {
					apiRequestsFailed = value;
				}
			}
			
			uint apiRequestsExecuting;
			public uint APIRequestsExecuting
			{
				get {
					return apiRequestsExecuting;
				}
				set {
					apiRequestsExecuting = value;
				}
			}
			
			uint apiRequestsQueued;
			public uint APIRequestsQueued
			{
				get {
					return apiRequestsQueued;
				}
				set {
					apiRequestsQueued = value;
				}
			}
			
			uint apiRequestsTime;
			public uint APIRequestsTime
			{
				get {
					return apiRequestsTime;
				}
				set {
					apiRequestsTime = value;
				}
			}
			
			/// <summary>
			/// A signed 64-bit value written with field 19. Like the other numbers, it is omitted
			/// when zero.
			/// </summary>
			long serverUnixTimeUtc;
			public long ServerUnixTimeUtc
			{
				get {
					return serverUnixTimeUtc;
				}
				set {
					serverUnixTimeUtc = value;
				}
			}
			
			/// <summary>
			/// Writes each non-default field in ascending field-number order: ints and uints as
			/// varints, strings and sub-messages as length-delimited. Zero counts and null
			/// references produce no bytes.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				// Signed int fields are skipped only at zero, so a negative value is still
				// written.
				if (ServerId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(ServerId);
				}
				if (AppDomains != 0) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt32(AppDomains);
				}
				if (ServerTypes != 0) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteInt32(ServerTypes);
				}
				if (MachineCPU != 0) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteInt32(MachineCPU);
				}
				if (ProcessCPU != 0) {
					writer.WriteTag(6, WireType.Varint);
					writer.WriteInt32(ProcessCPU);
				}
				if (MemoryUsage != 0) {
					writer.WriteTag(7, WireType.Varint);
					writer.WriteInt32(MemoryUsage);
				}
				if (AvaliableMemory != 0) {
					writer.WriteTag(8, WireType.Varint);
					writer.WriteInt32(AvaliableMemory);
				}
				if (FreeMemory != 0) {
					writer.WriteTag(9, WireType.Varint);
					writer.WriteInt32(FreeMemory);
				}
				// Each non-null room is written as its own tag-11 sub-message. Three rooms with
				// one null yield two entries, and a null or empty list writes nothing.
				if (RunningRooms != null && RunningRooms.Count > 0)
				{
					foreach (HeartbeatRunningRoom room in RunningRooms)
					{
						if (room != null) {
							writer.WriteTag(11, WireType.LengthDelimited);
							// Forwarding sizeCacheId lets each room reuse the size computed for it
							// by CalculateSize in the same pass.
							writer.WriteMessage(room, sizeCacheId);
						}
					}
				}
				// Resource usage entries follow the same per-element, null-skipping rule as
				// RunningRooms, using tag 12.
				if (UsedResources != null && UsedResources.Count > 0)
				{
					foreach (HeartbeatResourceUsage resource in UsedResources)
					{
						if (resource != null) {
							writer.WriteTag(12, WireType.LengthDelimited);
							writer.WriteMessage(resource, sizeCacheId);
						}
					}
				}
				if (APIRequests != 0) {
					writer.WriteTag(13, WireType.Varint);
					writer.WriteUInt32(APIRequests);
				}
				if (APIRequestsError != 0) {
					writer.WriteTag(14, WireType.Varint);
					writer.WriteUInt32(APIRequestsError);
				}
				if (APIRequestsFailed != 0) {
					writer.WriteTag(15, WireType.Varint);
					writer.WriteUInt32(APIRequestsFailed);
				}
				if (APIRequestsExecuting != 0) {
					writer.WriteTag(16, WireType.Varint);
					writer.WriteUInt32(APIRequestsExecuting);
				}
				if (APIRequestsQueued != 0) {
					writer.WriteTag(17, WireType.Varint);
					writer.WriteUInt32(APIRequestsQueued);
				}
				if (APIRequestsTime != 0) {
					writer.WriteTag(18, WireType.Varint);
					writer.WriteUInt32(APIRequestsTime);
				}
				// The timestamp uses WriteInt64 and GetInt64Size, unlike the 32-bit fields.
				// Changing one of the two calls without the other would break the size match.
				if (ServerUnixTimeUtc != 0) {
					writer.WriteTag(19, WireType.Varint);
					writer.WriteInt64(ServerUnixTimeUtc);
				}
			}
			/// <summary>
			/// Same read loop as JoinClusterResult. Unknown tags, including 1 and 10, are skipped,
			/// and a known tag with the wrong wire type throws. Fields are not reset, so absent
			/// fields keep their earlier values.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				// Fields can come in any order. Scalars take their last occurrence, and repeated
				// fields append.
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					int field = fieldNumber;
					switch (field)
					{
						default:
							{
								reader.Skip(fieldNumber, wireType);
								break;
							}
						case 2:
							{
								if (wireType == WireType.LengthDelimited)
								{
									ServerId = reader.ReadString();
								}
								else
								{
									throw new MessageParseException(2, "ServerId");
								}
								break;
							}
						case 3:
							{
								if (wireType == WireType.Varint)
								{
									AppDomains = reader.ReadInt32();
								}
								else
								{
									throw new MessageParseException(3, "AppDomains");
								}
								break;
							}
						case 4:
							{
								if (wireType == WireType.Varint)
								{
									ServerTypes = reader.ReadInt32();
								}
								else
								{
									throw new MessageParseException(4, "ServerTypes");
								}
								break;
							}
						case 5:
							{
								if (wireType == WireType.Varint)
								{
									MachineCPU = reader.ReadInt32();
								}
								else
								{
									throw new MessageParseException(5, "MachineCPU");
								}
								break;
							}
						case 6:
							{
								if (wireType == WireType.Varint)
								{
									ProcessCPU = reader.ReadInt32();
								}
								else
								{
									throw new MessageParseException(6, "ProcessCPU");
								}
								break;
							}
						case 7:
							{
								if (wireType == WireType.Varint)
								{
									MemoryUsage = reader.ReadInt32();
								}
								else
								{
									throw new MessageParseException(7, "MemoryUsage");
								}
								break;
							}
						case 8:
							{
								if (wireType == WireType.Varint)
								{
									AvaliableMemory = reader.ReadInt32();
								}
								else
								{
									throw new MessageParseException(8, "AvaliableMemory");
								}
								break;
							}
						case 9:
							{
								if (wireType == WireType.Varint)
								{
									FreeMemory = reader.ReadInt32();
								}
								else
								{
									throw new MessageParseException(9, "FreeMemory");
								}
								break;
							}
						// Each tag-11 entry decodes into a fresh HeartbeatRunningRoom added to
						// RunningRooms. The list is created only when the first room arrives, so
						// it stays null if there are none.
						case 11:
							{
								if (wireType == WireType.LengthDelimited)
								{
									#region HeartbeatRunningRoom
									if (RunningRooms == null)
										RunningRooms = new List<HeartbeatRunningRoom>();
									RunningRooms.Add(reader.ReadMessage(new HeartbeatRunningRoom()));
									#endregion
								}
								else
								{
									throw new MessageParseException(11, "RunningRooms");
								}
								break;
							}
						// The same lazy list pattern as tag 11, applied to UsedResources.
						case 12:
							{
								if (wireType == WireType.LengthDelimited)
								{
									#region HeartbeatResourceUsage
									if (UsedResources == null)
										UsedResources = new List<HeartbeatResourceUsage>();
									UsedResources.Add(reader.ReadMessage(new HeartbeatResourceUsage()));
									#endregion
								}
								else
								{
									throw new MessageParseException(12, "UsedResources");
								}
								break;
							}
						case 13:
							{
								if (wireType == WireType.Varint)
								{
									APIRequests = reader.ReadUInt32();
								}
								else
								{
									throw new MessageParseException(13, "APIRequests");
								}
								break;
							}
						case 14:
							{
								if (wireType == WireType.Varint)
								{
									APIRequestsError = reader.ReadUInt32();
								}
								else
								{
									throw new MessageParseException(14, "APIRequestsError");
								}
								break;
							}
						case 15:
							{
								if (wireType == WireType.Varint)
								{
									APIRequestsFailed = reader.ReadUInt32();
								}
								else
								{
									throw new MessageParseException(15, "APIRequestsFailed");
								}
								break;
							}
						case 16:
							{
								if (wireType == WireType.Varint)
								{
									APIRequestsExecuting = reader.ReadUInt32();
								}
								else
								{
									throw new MessageParseException(16, "APIRequestsExecuting");
								}
								break;
							}
						case 17:
							{
								if (wireType == WireType.Varint)
								{
									APIRequestsQueued = reader.ReadUInt32();
								}
								else
								{
									throw new MessageParseException(17, "APIRequestsQueued");
								}
								break;
							}
						case 18:
							{
								if (wireType == WireType.Varint)
								{
									APIRequestsTime = reader.ReadUInt32();
								}
								else
								{
									throw new MessageParseException(18, "APIRequestsTime");
								}
								break;
							}
						case 19:
							{
								if (wireType == WireType.Varint)
								{
									ServerUnixTimeUtc = reader.ReadInt64();
								}
								else
								{
									throw new MessageParseException(19, "ServerUnixTimeUtc");
								}
								break;
							}
					}
				}
			}

			object cachedSizeId;
			int cachedSize;
			/// <summary>
			/// Mirrors Serialize field by field, with the same conditions and field numbers, so the
			/// reserved length equals the bytes written. The result is cached against the
			/// sizeCacheId object.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// Reference comparison of the id objects: a repeated call within the same pass
				// returns at once, while a new id object forces the fields to be walked again.
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int result = 0;
				if (ServerId != null) {
					result += SizeCalculator.GetTagSize(2);
					result += SizeCalculator.GetStringSize(ServerId);
				}
				if (AppDomains != 0) {
					result += SizeCalculator.GetTagSize(3);
					result += SizeCalculator.GetInt32Size(AppDomains);
				}
				if (ServerTypes != 0) {
					result += SizeCalculator.GetTagSize(4);
					result += SizeCalculator.GetInt32Size(ServerTypes);
				}
				if (MachineCPU != 0) {
					result += SizeCalculator.GetTagSize(5);
					result += SizeCalculator.GetInt32Size(MachineCPU);
				}
				if (ProcessCPU != 0) {
					result += SizeCalculator.GetTagSize(6);
					result += SizeCalculator.GetInt32Size(ProcessCPU);
				}
				if (MemoryUsage != 0) {
					result += SizeCalculator.GetTagSize(7);
					result += SizeCalculator.GetInt32Size(MemoryUsage);
				}
				if (AvaliableMemory != 0) {
					result += SizeCalculator.GetTagSize(8);
					result += SizeCalculator.GetInt32Size(AvaliableMemory);
				}
				if (FreeMemory != 0) {
					result += SizeCalculator.GetTagSize(9);
					result += SizeCalculator.GetInt32Size(FreeMemory);
				}
				if (RunningRooms != null && RunningRooms.Count > 0)
				{
					foreach (HeartbeatRunningRoom room in RunningRooms)
					{
						if (room != null) {
							result += SizeCalculator.GetTagSize(11);
							// The nested room size is computed under the same id, so Serialize's
							// later WriteMessage for that room can reuse it.
							result += SizeCalculator.GetMessageSize(room, sizeCacheId);
						}
					}
				}
				if (UsedResources != null && UsedResources.Count > 0)
				{
					foreach (HeartbeatResourceUsage resource in UsedResources)
					{
						if (resource != null) {
							result += SizeCalculator.GetTagSize(12);
							result += SizeCalculator.GetMessageSize(resource, sizeCacheId);
						}
					}
				}
				if (APIRequests != 0) {
					result += SizeCalculator.GetTagSize(13);
					result += SizeCalculator.GetUInt32Size(APIRequests);
				}
				if (APIRequestsError != 0) {
					result += SizeCalculator.GetTagSize(14);
					result += SizeCalculator.GetUInt32Size(APIRequestsError);
				}
				if (APIRequestsFailed != 0) {
					result += SizeCalculator.GetTagSize(15);
					result += SizeCalculator.GetUInt32Size(APIRequestsFailed);
				}
				if (APIRequestsExecuting != 0) {
					result += SizeCalculator.GetTagSize(16);
					result += SizeCalculator.GetUInt32Size(APIRequestsExecuting);
				}
				if (APIRequestsQueued != 0) {
					result += SizeCalculator.GetTagSize(17);
					result += SizeCalculator.GetUInt32Size(APIRequestsQueued);
				}
				if (APIRequestsTime != 0) {
					result += SizeCalculator.GetTagSize(18);
					result += SizeCalculator.GetUInt32Size(APIRequestsTime);
				}
				if (ServerUnixTimeUtc != 0) {
					result += SizeCalculator.GetTagSize(19);
					result += SizeCalculator.GetInt64Size(ServerUnixTimeUtc);
				}
				// Both the id and the sum are stored so the next call with this object returns the
				// stored sum.
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}

}
		public partial class HeartbeatRunningRoom : IMessage
		{
			object cachedSizeId;
			int cachedSize;

			string extendedRoomId;
			public string ExtendedRoomId
			{
				get {
					return extendedRoomId;
				}
				set {
					extendedRoomId = value;
				}
			}
			
			int onlineCount;
			public int OnlineCount
			{
				get {
					return onlineCount;
				}
				set {
					onlineCount = value;
				}
			}
			
			List<KeyValuePair> roomData;
			public List<KeyValuePair> RoomData
			{
				get {
					return roomData;
				}
				set {
					roomData = value;
				}
			}
			
			List<uint> onlineUserIds;
			public List<uint> OnlineUserIds
			{
				get {
					return onlineUserIds;
				}
				set {
					onlineUserIds = value;
				}
			}
			
			List<string> onlinePlayerTokens;
			public List<string> OnlinePlayerTokens
			{
				get {
					return onlinePlayerTokens;
				}
				set {
					onlinePlayerTokens = value;
				}
			}
			
			/// <summary>
			/// Writes one running room. Field 1 is the id string, field 2 is the count (left out
			/// when zero), field 3 is the repeated RoomData sub-messages, field 4 is the user ids
			/// and field 5 is the tokens. Every repeated field gets one tag per element.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (ExtendedRoomId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(ExtendedRoomId);
				}
				if (OnlineCount != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(OnlineCount);
				}
				// Each non-null KeyValuePair becomes its own tag-3 sub-message. A null or empty
				// list writes nothing.
				if (RoomData != null && RoomData.Count > 0)
				{
					foreach (KeyValuePair item in RoomData)
					{
						if (item != null) {
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
						}
					}
				}
				// User ids are written unpacked, as one tag-4 varint per id. A uint cannot be
				// null, so every element is written, zeros included: [7, 0, 9] produces three
				// entries.
				if (OnlineUserIds != null && OnlineUserIds.Count > 0)
				{
					foreach (uint number in OnlineUserIds)
					{
						{
							writer.WriteTag(4, WireType.Varint);
							writer.WriteUInt32(number);
						}
					}
				}
				// Tokens get one tag 5 each, with null strings skipped and empty strings kept.
				if (OnlinePlayerTokens != null && OnlinePlayerTokens.Count > 0)
				{
					foreach (string text in OnlinePlayerTokens)
					{
						if (text != null) {
							writer.WriteTag(5, WireType.LengthDelimited);
							writer.WriteString(text);
						}
					}
				}
			}
		}
	}
}
