using System;
using System.Collections.Generic;
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier142
	{
		public partial class identifier737 : IMessage
		{
			/// <summary>
			/// Writes exactly the fields that CalculateSize counts, under the same conditions and
			/// in the same order. Any change to one method must be copied to the other, or length
			/// prefixes computed from the size will be wrong. Null strings, null byte arrays, zero
			/// numbers and false are not written at all, so a reader cannot tell them apart from
			/// absent fields.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier738 != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(identifier738);
				}
				if (identifier739 != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(identifier739);
				}
				if (identifier740 != 0)
				{
					writer.WriteTag(3, WireType.Varint);
					writer.WriteUInt32(identifier740);
				}
				if (identifier741 != 0)
				{
					writer.WriteTag(4, WireType.Varint);
					writer.WriteUInt32(identifier741);
				}
				if (identifier742 != 0)
				{
					writer.WriteTag(5, WireType.Varint);
					writer.WriteUInt32(identifier742);
				}
				if (identifier743 != false)
				{
					writer.WriteTag(6, WireType.Varint);
					writer.WriteBool(identifier743);
				}
				if (identifier744 != null)
				{
					writer.WriteTag(7, WireType.LengthDelimited);
					writer.WriteBytes(identifier744);
				}
				// The Count check only skips the loop. An empty list and a null list both write
				// nothing.
				if ((identifier745 != null) && (identifier745.Count > 0))
				{
					// Each endpoint is its own tag 8 record, in list order. Null entries are
					// dropped silently, and CalculateSize drops them the same way, so the two stay
					// in step.
					foreach (identifier214 endpoint in identifier745)
					{
						if (endpoint != null)
						{
							writer.WriteTag(8, WireType.LengthDelimited);
							writer.WriteMessage(endpoint, sizeCacheId);
						}
					}
				}
				if (identifier746 != null)
				{
					writer.WriteTag(9, WireType.LengthDelimited);
					writer.WriteString(identifier746);
				}
				if (identifier747 != null)
				{
					writer.WriteTag(10, WireType.LengthDelimited);
					writer.WriteString(identifier747);
				}
				if (identifier748 != null)
				{
					writer.WriteTag(11, WireType.LengthDelimited);
					writer.WriteString(identifier748);
				}
				if (identifier749 != null)
				{
					writer.WriteTag(12, WireType.LengthDelimited);
					writer.WriteString(identifier749);
				}
				if ((identifier750 != null) && (identifier750.Count > 0))
				{
					// Null strings in the list are skipped here and in CalculateSize alike. An
					// empty string is still written, as a tag with a zero length.
					foreach (string apiEndpoint in identifier750)
					{
						if (apiEndpoint != null)
						{
							writer.WriteTag(13, WireType.LengthDelimited);
							writer.WriteString(apiEndpoint);
						}
					}
				}
				if (identifier751 != 0)
				{
					writer.WriteTag(14, WireType.Varint);
					writer.WriteUInt32(identifier751);
				}
				if (identifier752 != null)
				{
					writer.WriteTag(15, WireType.LengthDelimited);
					writer.WriteString(identifier752);
				}
				if (identifier753 != null)
				{
					writer.WriteTag(16, WireType.LengthDelimited);
					writer.WriteString(identifier753);
				}
				if (identifier754 != null)
				{
					writer.WriteTag(17, WireType.LengthDelimited);
					writer.WriteString(identifier754);
				}
			}
			/// <summary>
			/// Reads until the reader reports no more headers. Field numbers that are not listed
			/// are skipped, so newer senders can add fields. A known field with the wrong wire type
			/// throws, carrying the field number and its name. A scalar that appears more than once
			/// keeps its last value.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					int field = fieldNumber;
					switch (field)
					{
						default:
							{
								// Skipping instead of throwing lets this reader accept messages
								// from senders that define more fields than this class does.
								reader.Skip(fieldNumber, wireType);
								break;
							}
						case 1:
							{
								if (wireType == WireType.LengthDelimited)
								{
									identifier738 = reader.ReadString();
								}
								else
								{
									// The name passed here only labels the error. It has no effect
									// on decoding.
									throw new MessageParseException(1, "InstanceId");
								}
								break;
							}
						case 2:
							{
								if (wireType == WireType.LengthDelimited)
								{
									identifier739 = reader.ReadString();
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
									identifier740 = reader.ReadUInt32();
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
									identifier741 = reader.ReadUInt32();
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
									identifier742 = reader.ReadUInt32();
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
									identifier743 = reader.ReadBool();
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
									identifier744 = reader.ReadBytes();
								}
								else
								{
									throw new MessageParseException(7, "EncryptionKey");
								}
								break;
							}
						case 8:
							{
								if (wireType == WireType.LengthDelimited)
								{
									#region identifier214
									// Repeated fields append to the existing list. Deserializing
									// twice into the same instance accumulates entries instead of
									// replacing them. The list stays null if no tag 8 arrives,
									// which is different from an empty list.
									if (identifier745 == null)
										identifier745 = new List<identifier214>();
									identifier745.Add(reader.ReadMessage(new identifier214()));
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
									identifier746 = reader.ReadString();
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
									identifier747 = reader.ReadString();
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
									identifier748 = reader.ReadString();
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
									identifier749 = reader.ReadString();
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
									// Created lazily on the first tag 13, so a message with no API
									// endpoints leaves this null, not an empty list.
									if (identifier750 == null)
										identifier750 = new List<string>();
									identifier750.Add(reader.ReadString());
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
									identifier751 = reader.ReadUInt32();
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
									identifier752 = reader.ReadString();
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
									identifier753 = reader.ReadString();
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
									identifier754 = reader.ReadString();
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

			public int CalculateSize(object sizeCacheId)
			{
				// Returns the size from the previous call whenever the token is the same object,
				// even if fields have changed since. Callers must use a new token after any
				// change.
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int result = 0;
				if (identifier738 != null)
				{
					result += SizeCalculator.GetTagSize(1);
					result += SizeCalculator.GetStringSize(identifier738);
				}
				if (identifier739 != null)
				{
					result += SizeCalculator.GetTagSize(2);
					result += SizeCalculator.GetStringSize(identifier739);
				}
				if (identifier740 != 0)
				{
					result += SizeCalculator.GetTagSize(3);
					result += SizeCalculator.GetUInt32Size(identifier740);
				}
				if (identifier741 != 0)
				{
					result += SizeCalculator.GetTagSize(4);
					result += SizeCalculator.GetUInt32Size(identifier741);
				}
				if (identifier742 != 0)
				{
					result += SizeCalculator.GetTagSize(5);
					result += SizeCalculator.GetUInt32Size(identifier742);
				}
				if (identifier743 != false)
				{
					result += SizeCalculator.GetTagSize(6);
					result += SizeCalculator.GetBoolSize(identifier743);
				}
				if (identifier744 != null)
				{
					result += SizeCalculator.GetTagSize(7);
					result += SizeCalculator.GetBytesSize(identifier744);
				}
				if ((identifier745 != null) && (identifier745.Count > 0))
				{
					foreach (identifier214 endpoint in identifier745)
					{
						if (endpoint != null)
						{
							result += SizeCalculator.GetTagSize(8);
							result += SizeCalculator.GetMessageSize(endpoint, sizeCacheId);
						}
					}
				}
				if (identifier746 != null)
				{
					result += SizeCalculator.GetTagSize(9);
					result += SizeCalculator.GetStringSize(identifier746);
				}
				if (identifier747 != null)
				{
					result += SizeCalculator.GetTagSize(10);
					result += SizeCalculator.GetStringSize(identifier747);
				}
				if (identifier748 != null)
				{
					result += SizeCalculator.GetTagSize(11);
					result += SizeCalculator.GetStringSize(identifier748);
				}
				if (identifier749 != null)
				{
					result += SizeCalculator.GetTagSize(12);
					result += SizeCalculator.GetStringSize(identifier749);
				}
				if ((identifier750 != null) && (identifier750.Count > 0))
				{
					foreach (string apiEndpoint in identifier750)
					{
						if (apiEndpoint != null)
						{
							result += SizeCalculator.GetTagSize(13);
							result += SizeCalculator.GetStringSize(apiEndpoint);
						}
					}
				}
				if (identifier751 != 0)
				{
					result += SizeCalculator.GetTagSize(14);
					result += SizeCalculator.GetUInt32Size(identifier751);
				}
				if (identifier752 != null)
				{
					result += SizeCalculator.GetTagSize(15);
					result += SizeCalculator.GetStringSize(identifier752);
				}
				if (identifier753 != null)
				{
					result += SizeCalculator.GetTagSize(16);
					result += SizeCalculator.GetStringSize(identifier753);
				}
				if (identifier754 != null)
				{
					result += SizeCalculator.GetTagSize(17);
					result += SizeCalculator.GetStringSize(identifier754);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				// This is the body length only. The tag and length prefix that an enclosing
				// message adds are counted by that message's GetMessageSize.
				return result;
			}

}
		/// <summary>
		/// Builds one registration request from the public fields, sends it through Channel and
		/// turns the reply into T with Convert. Set the fields and Channel before calling. A null
		/// list or string field is simply left out of the request.
		/// </summary>
		public abstract class identifier755<T>
		{
			public identifier142 Channel;
			bool inUse;
			Callback<T> onSuccess;
			public string ClusterAccessKey;
			public bool IsDevelopmentServer;
			public List<int> Ports;
			public string MachineName;
			public string Version;
			public string MachineId;
			public string os;
			public string cpu;
			public uint cpuCores;
			public uint cpuLogicalCores;
			public uint cpuAddressWidth;
			public uint cpuMaxClockSpeed;
			public uint ramMegabytes;
			public uint ramSpeed;
			/// <summary>
			/// Maps the decoded reply to the caller's result type. It is used by both the blocking
			/// and the asynchronous paths.
			/// </summary>
			public abstract T Convert(identifier142.identifier737 output);
			
			/// <summary>
			/// Blocking variant. It does not check or set inUse, so it can be called repeatedly and
			/// even while an asynchronous call is pending.
			/// </summary>
			public T Call()
			{
				// The request object is built from the current field values at call time. Later
				// changes to the fields do not affect a request already sent.
				return Convert(Channel.Call<identifier142.identifier722, identifier142.identifier737, PlayerIOError>(504, new identifier142.identifier722 {identifier723 = ClusterAccessKey, identifier724 = IsDevelopmentServer, identifier725 = Ports, identifier726 = MachineName, identifier727 = Version, identifier728 = MachineId, identifier729 = os, identifier730 = cpu, identifier731 = cpuCores, identifier732 = cpuLogicalCores, identifier733 = cpuAddressWidth, identifier734 = cpuMaxClockSpeed, identifier735 = ramMegabytes, identifier736 = ramSpeed}));
			}
			/// <summary>
			/// Only one asynchronous call per instance. In this class, inUse is set here and never
			/// cleared, so a second CallAsync on the same instance throws even after the first one
			/// completes.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
					throw new Exception("Caller already in use");
				inUse = true;
				// Stored before the call is issued, so the reply handler can find it even if
				// Channel completes synchronously.
				this.onSuccess = onSuccess;
				Channel.Call<identifier142.identifier722, identifier142.identifier737, PlayerIOError>(504, new identifier142.identifier722 {identifier723 = ClusterAccessKey, identifier724 = IsDevelopmentServer, identifier725 = Ports, identifier726 = MachineName, identifier727 = Version, identifier728 = MachineId, identifier729 = os, identifier730 = cpu, identifier731 = cpuCores, identifier732 = cpuLogicalCores, identifier733 = cpuAddressWidth, identifier734 = cpuMaxClockSpeed, identifier735 = ramMegabytes, identifier736 = ramSpeed}, success, onError);
			}
			
			/// <summary>
			/// Convert runs even when no success callback was given. Any exception it throws comes
			/// out on the thread that delivers the reply.
			/// </summary>
			void success(identifier142.identifier737 output)
			{
				var result = Convert(output);
				// A null callback is allowed. The converted result is then discarded.
				if (onSuccess != null)
					onSuccess(result);
			}


}
		/// <summary>
		/// Status report. The counters and memory figures are sent as-is. Zero means the field is
		/// omitted, which the receiver reads back as zero.
		/// </summary>
		public partial class ExternalSiteSelfNotify : IMessage
		{
			string serverId;
			public string identifier757
			{
				get {
					return serverId;
				}
				set {
					serverId = value;
				}
			}
			
			int appDomains;
			public int identifier758
			{
				get {
					return appDomains;
				}
				set {
					appDomains = value;
				}
			}
			
			int serverTypes;
			public int identifier759
			{
				get {
					return serverTypes;
				}
				set {
					serverTypes = value;
				}
			}
			
			int machineCpu;
			public int identifier760
			{
				get {
					return machineCpu;
				}
				set {
					machineCpu = value;
				}
			}
			
			int processCpu;
			public int identifier761
			{
				get {
					return processCpu;
				}
				set {
					processCpu = value;
				}
			}
			
			int memoryUsage;
			public int identifier762
			{
				get {
					return memoryUsage;
				}
				set {
					memoryUsage = value;
				}
			}
			
			int availableMemory;
			public int identifier763
			{
				get {
					return availableMemory;
				}
				set {
					availableMemory = value;
				}
			}
			
			int freeMemory;
			public int identifier764
			{
				get {
					return freeMemory;
				}
				set {
					freeMemory = value;
				}
			}
			
			List<identifier774> runningRooms;
			public List<identifier774> identifier765
			{
				get {
					return runningRooms;
				}
				set {
					runningRooms = value;
				}
			}
			
			List<identifier780> usedResources;
			public List<identifier780> identifier766
			{
				get {
					return usedResources;
				}
				set {
					usedResources = value;
				}
			}
			
			uint apiRequests;
			public uint identifier767
			{
				get {
					return apiRequests;
				}
				set {
					apiRequests = value;
				}
			}
			
			uint apiRequestsError;
			public uint identifier768
			{
				get {
					return apiRequestsError;
				}
				set {
					apiRequestsError = value;
				}
			}
			
			uint apiRequestsFailed;
			public uint identifier769
			{
				get {
					return apiRequestsFailed;
				}
				set {
					apiRequestsFailed = value;
				}
			}
			
			uint apiRequestsExecuting;
			public uint identifier770
			{
				get {
					return apiRequestsExecuting;
				}
				set {
					apiRequestsExecuting = value;
				}
			}
			
			uint apiRequestsQueued;
			public uint identifier771
			{
				get {
					return apiRequestsQueued;
				}
				set {
					apiRequestsQueued = value;
				}
			}
			
			uint apiRequestsTime;
			public uint identifier772
			{
				get {
					return apiRequestsTime;
				}
				set {
					apiRequestsTime = value;
				}
			}
			
			long serverUnixTimeUtc;
			public long identifier773
			{
				get {
					return serverUnixTimeUtc;
				}
				set {
					serverUnixTimeUtc = value;
				}
			}
			
			/// <summary>
			/// Field numbers start at 2, and 10 is never written. Readers on the other side depend
			/// on these numbers, so they must not be reused or reassigned. Zero values, null
			/// strings and empty or null lists produce no bytes.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier757 != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(identifier757);
				}
				if (identifier758 != 0) {
					writer.WriteTag(3, WireType.Varint);
					// The value is written as a signed 32-bit varint. Under the usual protobuf
					// encoding a negative value is sign-extended and takes 10 bytes. GetInt32Size
					// in CalculateSize must match this.
					writer.WriteInt32(identifier758);
				}
				if (identifier759 != 0) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteInt32(identifier759);
				}
				if (identifier760 != 0) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteInt32(identifier760);
				}
				if (identifier761 != 0) {
					writer.WriteTag(6, WireType.Varint);
					writer.WriteInt32(identifier761);
				}
				if (identifier762 != 0) {
					writer.WriteTag(7, WireType.Varint);
					writer.WriteInt32(identifier762);
				}
				if (identifier763 != 0) {
					writer.WriteTag(8, WireType.Varint);
					writer.WriteInt32(identifier763);
				}
				if (identifier764 != 0) {
					writer.WriteTag(9, WireType.Varint);
					writer.WriteInt32(identifier764);
				}
				if (identifier765 != null && identifier765.Count > 0)
				{
					foreach (identifier774 room in identifier765)
					{
						if (room != null) {
							writer.WriteTag(11, WireType.LengthDelimited);
							writer.WriteMessage(room, sizeCacheId);
						}
					}
				}
				if (identifier766 != null && identifier766.Count > 0)
				{
					foreach (identifier780 resource in identifier766)
					{
						if (resource != null) {
							writer.WriteTag(12, WireType.LengthDelimited);
							writer.WriteMessage(resource, sizeCacheId);
						}
					}
				}
				if (identifier767 != 0) {
					writer.WriteTag(13, WireType.Varint);
					writer.WriteUInt32(identifier767);
				}
				if (identifier768 != 0) {
					writer.WriteTag(14, WireType.Varint);
					writer.WriteUInt32(identifier768);
				}
				if (identifier769 != 0) {
					writer.WriteTag(15, WireType.Varint);
					writer.WriteUInt32(identifier769);
				}
				if (identifier770 != 0) {
					writer.WriteTag(16, WireType.Varint);
					writer.WriteUInt32(identifier770);
				}
				if (identifier771 != 0) {
					writer.WriteTag(17, WireType.Varint);
					writer.WriteUInt32(identifier771);
				}
				if (identifier772 != 0) {
					writer.WriteTag(18, WireType.Varint);
					writer.WriteUInt32(identifier772);
				}
				if (identifier773 != 0) {
					writer.WriteTag(19, WireType.Varint);
					// The time is written only when it is non-zero, so a server clock reading of
					// exactly 0 looks the same on the wire as "not sent".
					writer.WriteInt64(identifier773);
				}
			}
			/// <summary>
			/// Unknown field numbers, including 1 and 10, are skipped rather than rejected.
			/// Repeated values overwrite scalars, and list entries append to whatever the instance
			/// already holds.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int fieldNumber;
				WireType wireType;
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
									identifier757 = reader.ReadString();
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
									identifier758 = reader.ReadInt32();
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
									identifier759 = reader.ReadInt32();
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
									identifier760 = reader.ReadInt32();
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
									identifier761 = reader.ReadInt32();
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
									identifier762 = reader.ReadInt32();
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
									identifier763 = reader.ReadInt32();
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
									identifier764 = reader.ReadInt32();
								}
								else
								{
									throw new MessageParseException(9, "FreeMemory");
								}
								break;
							}
						case 11:
							{
								if (wireType == WireType.LengthDelimited)
								{
									#region identifier774
									// The list is allocated only when the first room record
									// arrives. Callers must handle null when no rooms were sent.
									if (identifier765 == null)
										identifier765 = new List<identifier774>();
									identifier765.Add(reader.ReadMessage(new identifier774()));
									#endregion
								}
								else
								{
									throw new MessageParseException(11, "RunningRooms");
								}
								break;
							}
						case 12:
							{
								if (wireType == WireType.LengthDelimited)
								{
									#region identifier780
									// Same lazy allocation as the room list. Entries from an
									// earlier Deserialize call into this instance are kept.
									if (identifier766 == null)
										identifier766 = new List<identifier780>();
									identifier766.Add(reader.ReadMessage(new identifier780()));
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
									identifier767 = reader.ReadUInt32();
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
									identifier768 = reader.ReadUInt32();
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
									identifier769 = reader.ReadUInt32();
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
									identifier770 = reader.ReadUInt32();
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
									identifier771 = reader.ReadUInt32();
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
									identifier772 = reader.ReadUInt32();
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
									identifier773 = reader.ReadInt64();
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

			/// <summary>
			/// Starts as null. A null token passed to CalculateSize therefore matches on the first
			/// call and returns 0 without measuring anything.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			/// <summary>
			/// The size cache is keyed on the identity of sizeCacheId, not on field contents. Pass
			/// a fresh token for each serialization pass. If a field changes between two calls that
			/// share a token, the stale size is returned and the length prefix written by the
			/// enclosing message will not match the bytes Serialize emits.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// Reference comparison only. Two different token objects never share a cached
				// size.
				if (cachedSizeId == sizeCacheId)
					return cachedSize;
				int result = 0;
				if (identifier757 != null) {
					result += SizeCalculator.GetTagSize(2);
					result += SizeCalculator.GetStringSize(identifier757);
				}
				if (identifier758 != 0) {
					result += SizeCalculator.GetTagSize(3);
					result += SizeCalculator.GetInt32Size(identifier758);
				}
				if (identifier759 != 0) {
					result += SizeCalculator.GetTagSize(4);
					result += SizeCalculator.GetInt32Size(identifier759);
				}
				if (identifier760 != 0) {
					result += SizeCalculator.GetTagSize(5);
					result += SizeCalculator.GetInt32Size(identifier760);
				}
				if (identifier761 != 0) {
					result += SizeCalculator.GetTagSize(6);
					result += SizeCalculator.GetInt32Size(identifier761);
				}
				if (identifier762 != 0) {
					result += SizeCalculator.GetTagSize(7);
					result += SizeCalculator.GetInt32Size(identifier762);
				}
				if (identifier763 != 0) {
					result += SizeCalculator.GetTagSize(8);
					result += SizeCalculator.GetInt32Size(identifier763);
				}
				if (identifier764 != 0) {
					result += SizeCalculator.GetTagSize(9);
					result += SizeCalculator.GetInt32Size(identifier764);
				}
				// A null room is skipped here, just as in Serialize, so the computed size matches
				// the bytes written.
				if (identifier765 != null && identifier765.Count > 0)
				{
					foreach (identifier774 room in identifier765)
					{
						if (room != null) {
							result += SizeCalculator.GetTagSize(11);
							// Nested messages get the same token, so within one pass each child's
							// size is worked out once and reused when the child is written.
							result += SizeCalculator.GetMessageSize(room, sizeCacheId);
						}
					}
				}
				if (identifier766 != null && identifier766.Count > 0)
				{
					foreach (identifier780 resource in identifier766)
					{
						if (resource != null) {
							result += SizeCalculator.GetTagSize(12);
							result += SizeCalculator.GetMessageSize(resource, sizeCacheId);
						}
					}
				}
				if (identifier767 != 0) {
					result += SizeCalculator.GetTagSize(13);
					result += SizeCalculator.GetUInt32Size(identifier767);
				}
				if (identifier768 != 0) {
					result += SizeCalculator.GetTagSize(14);
					result += SizeCalculator.GetUInt32Size(identifier768);
				}
				if (identifier769 != 0) {
					result += SizeCalculator.GetTagSize(15);
					result += SizeCalculator.GetUInt32Size(identifier769);
				}
				if (identifier770 != 0) {
					result += SizeCalculator.GetTagSize(16);
					result += SizeCalculator.GetUInt32Size(identifier770);
				}
				if (identifier771 != 0) {
					result += SizeCalculator.GetTagSize(17);
					result += SizeCalculator.GetUInt32Size(identifier771);
				}
				if (identifier772 != 0) {
					result += SizeCalculator.GetTagSize(18);
					result += SizeCalculator.GetUInt32Size(identifier772);
				}
				if (identifier773 != 0) {
					result += SizeCalculator.GetTagSize(19);
					result += SizeCalculator.GetInt64Size(identifier773);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				// This is the body length only. The enclosing writer adds the prefix.
				return result;
			}

}
		public partial class ExternalSiteRunningRooms : IMessage
		{
			/// <summary>
			/// The cache state belongs to this instance. It is compared by reference against the
			/// token given to CalculateSize.
			/// </summary>
			object cachedSizeId;
			int cachedSize;

			string textValue;
			public string identifier775
			{
				get {
					return textValue;
				}
				set {
					textValue = value;
				}
			}
			
			int numberValue;
			public int identifier776
			{
				get {
					return numberValue;
				}
				set {
					numberValue = value;
				}
			}
			
			List<KeyValuePair> messageItems;
			public List<KeyValuePair> identifier777
			{
				get {
					return messageItems;
				}
				set {
					messageItems = value;
				}
			}
			
			List<uint> numberItems;
			public List<uint> identifier778
			{
				get {
					return numberItems;
				}
				set {
					numberItems = value;
				}
			}
			
			List<string> textItems;
			public List<string> identifier779
			{
				get {
					return textItems;
				}
				set {
					textItems = value;
				}
			}
			
			/// <summary>
			/// Only non-default values are written. A null string, a zero number and a null or
			/// empty list each produce no bytes.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (identifier775 != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(identifier775);
				}
				if (identifier776 != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(identifier776);
				}
				if (identifier777 != null && identifier777.Count > 0)
				{
					foreach (KeyValuePair item in identifier777)
					{
						// Null entries are skipped, so the receiver sees a shorter list. Positions
						// are not kept.
						if (item != null) {
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
						}
					}
				}
				if (identifier778 != null && identifier778.Count > 0)
				{
					// Each number gets its own tag 4 varint rather than one packed
					// length-delimited block. Unlike the message and string lists beside it, there
					// is no null check, because the items are value types.
					foreach (uint number in identifier778)
					{
						{
							writer.WriteTag(4, WireType.Varint);
							writer.WriteUInt32(number);
						}
					}
				}
				if (identifier779 != null && identifier779.Count > 0)
				{
					foreach (string text in identifier779)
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
