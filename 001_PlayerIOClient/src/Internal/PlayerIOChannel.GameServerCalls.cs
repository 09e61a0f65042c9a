/*
 * Defines the wire messages and call helpers used between a game server and the web API. They
 * cover room and resource reports sent with a status update, the request and reply for cluster
 * routing file locations, and a development login request. Each message class writes its fields in
 * Serialize, reads them back in Deserialize by matching field number and wire type, and gives its
 * encoded length in CalculateSize, so all three must agree on tags and on the conditions for
 * leaving a field out. The caller classes copy their public fields into a fresh argument message,
 * send it through the channel under a fixed request type, and hand the reply to an abstract
 * Convert.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class PlayerIOChannel
    {
        public partial class HeartbeatRunningRoom : IMessage
        {
            /// <summary>
            /// Field numbers here must stay in step with the serializer for this type; each known
            /// field rejects an unexpected wire type rather than guessing.
            /// </summary>
            public void Deserialize(MessageReader reader)
            {
                // Both are filled through out parameters on every pass of the loop, which ends
                // when ReadHeader returns false.
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader (out fieldNumber, out wireType))
                {
                    switch (fieldNumber) {
                    case 1:
                        // A repeated tag 1 overwrites the earlier value, so the last
                        // ExtendedRoomId on the wire wins.
                        if (wireType == WireType.LengthDelimited)
                            ExtendedRoomId = reader.ReadString();
                        else
                            throw new MessageParseException(1, "ExtendedRoomId");
                        break;
                    case 2:
                        // Read as a signed 32-bit value; if tag 2 never appears, OnlineCount keeps
                        // whatever value the object already had, because Deserialize resets
                        // nothing.
                        if (wireType == WireType.Varint)
                            OnlineCount = reader.ReadInt32();
                        else
                            throw new MessageParseException(2, "OnlineCount");
                        break;
                    case 3:
                        if (wireType == WireType.LengthDelimited) {
                            // The list is created only when the first entry arrives, so a message
                            // with no tag-3 fields leaves RoomData null rather than empty.
                            if (RoomData == null)
                                RoomData = new List<KeyValuePair>();
                            // Each tag-3 field is one whole nested room message; repeated tags
                            // append rather than merge, so order on the wire is the list order.
                            RoomData.Add(reader.ReadMessage(new KeyValuePair()));
                        } else
                            throw new MessageParseException(3, "RoomData");
                        break;
                    case 4:
                        // Only the unpacked varint form is accepted for the user ids; a packed
                        // length-delimited run under tag 4 throws.
                        if (wireType == WireType.Varint) {
                            // Same lazy creation as RoomData: a room with no user ids on the wire
                            // keeps OnlineUserIds null.
                            if (OnlineUserIds == null)
                                OnlineUserIds = new List<uint>();
                            OnlineUserIds.Add(reader.ReadUInt32());
                        } else
                            throw new MessageParseException(4, "OnlineUserIds");
                        break;
                    case 5:
                        if (wireType == WireType.LengthDelimited) {
                            if (OnlinePlayerTokens == null)
                                OnlinePlayerTokens = new List<string>();
                            // Each tag-5 string becomes one token, appended in wire order, with
                            // the same lazy list creation as the other lists.
                            OnlinePlayerTokens.Add(reader.ReadString());
                        } else
                            throw new MessageParseException(5, "OnlinePlayerTokens");
                        break;
                    default:
                        // Unknown field numbers are skipped according to their wire type, so a
                        // message that carries extra fields can still be read without error.
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }

            /// <summary>
            /// Sizes are summed in the same skip rules the writer uses: zero counts, null strings
            /// and null list entries contribute nothing.
            /// </summary>
            public int CalculateSize (object sizeCacheId)
            {
                // The cache matches by reference: a second call with the same object returns the
                // stored size without counting again, so fields changed between two calls that
                // share one id are not reflected.
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                
                // Only null is skipped; an empty string still costs a tag byte and a zero length
                // byte.
                if (ExtendedRoomId != null)
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(ExtendedRoomId); 
                // OnlineCount of zero is omitted, so a reader sees zero whether the field was sent
                // as zero or not sent at all.
                if (OnlineCount != 0)
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt32Size(OnlineCount); 
                // A null list and an empty list both add nothing; each non-null room adds one tag
                // plus its nested size with its length prefix.
                if (RoomData != null && RoomData.Count != 0) {
                    // The same sizeCacheId is passed down, so each nested room caches its own size
                    // for this pass and is not counted again when it is written.
                    foreach (KeyValuePair message in RoomData)
                        if (message != null)
                            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(message, sizeCacheId); 
                } 
                // Unlike the other lists, ids have no null check because uint entries cannot be
                // null; a zero id is still counted and sent.
                if (OnlineUserIds != null && OnlineUserIds.Count != 0) {
                    // Each id is its own tag plus varint: ids 1, 2 and 300 under tag 4 cost (1 +
                    // 1) + (1 + 1) + (1 + 2) = 7 bytes.
                    foreach (uint userIdses in OnlineUserIds)
                        size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetUInt32Size(userIdses);
                } 
                // Null tokens add nothing; a token of four ASCII characters adds 1 tag byte + 1
                // length byte + 4 = 6.
                if (OnlinePlayerTokens != null && OnlinePlayerTokens.Count != 0) {
                    foreach (string tokens in OnlinePlayerTokens)
                        if (tokens != null)
                            size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(tokens);
                } 
                
                // The size is stored with its id only after the full count, so an exception
                // partway through leaves the previous cache as it was.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    
        /// <summary>
        /// Per-game usage counters reported with a status update; every field is a varint and every
        /// zero value is left off the wire.
        /// </summary>
        public class HeartbeatResourceUsage : IMessage
        {
            /// <summary>
            /// cachedSize is valid only while cachedSizeId holds the same object the caller passes
            /// to CalculateSize; a new object forces a recount.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;

            /// <summary>
            /// Declaration order does not follow tag numbers; the counters use tags 3 to 17 in a
            /// mixed order, so look up each tag in Serialize rather than assuming it from position.
            /// </summary>
            public uint GameId { get; set; }
            public long CodeTicks { get; set; }
            public uint ServerToClientBytesSent { get; set; }
            public uint ServerToClientBytesReceived { get; set; }
            public uint ServerToClientMessagesSent { get; set; }
            public uint ServerToClientMessagesReceived { get; set; }
            public uint ServerToWebserviceBytesSent { get; set; }
            public uint ServerToWebserviceBytesReceived { get; set; }
            public uint ServerToWebserviceRequests { get; set; }
            public uint ServerToWebserviceRequestsError { get; set; }
            public uint ServerToWebserviceRequestsFailed { get; set; }
            public uint ServerToWebserviceRequestsTime { get; set; }
            public uint ServerToExternalSiteBytesSent { get; set; }
            public uint ServerToExternalSiteBytesReceived { get; set; }
            public uint ServerToExternalSiteRequests { get; set; }
            public uint ServerCPUAborts { get; set; }
            
            /// <summary>
            /// Fields are written in this order rather than tag order; readers match by tag, so the
            /// order only matters if byte-for-byte output must stay stable.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                // Zero is the default for every field, so a freshly constructed instance
                // serializes to no bytes at all.
                if (GameId != 0) {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteUInt32(GameId);
                }

                // CodeTicks is signed 64-bit, so a negative value still serializes but takes the
                // longest varint form.
                if (CodeTicks != 0) {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteInt64(CodeTicks);
                }

                if (ServerToClientBytesSent != 0) {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteUInt32(ServerToClientBytesSent);
                }

                if (ServerToClientBytesReceived != 0) {
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteUInt32(ServerToClientBytesReceived);
                }

                if (ServerToClientMessagesSent != 0) {
                    // Tag 10 comes right after tag 4 here: the client message counters sit under
                    // 10 and 11, while the client byte counters use 3 and 4.
                    writer.WriteTag(10, WireType.Varint);
                    writer.WriteUInt32(ServerToClientMessagesSent);
                }

                if (ServerToClientMessagesReceived != 0) {
                    writer.WriteTag(11, WireType.Varint);
                    writer.WriteUInt32(ServerToClientMessagesReceived);
                }

                if (ServerToWebserviceBytesSent != 0) {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteUInt32(ServerToWebserviceBytesSent);
                }

                if (ServerToWebserviceBytesReceived != 0) {
                    writer.WriteTag(6, WireType.Varint);
                    writer.WriteUInt32(ServerToWebserviceBytesReceived);
                }

                if (ServerToWebserviceRequests != 0) {
                    writer.WriteTag(14, WireType.Varint);
                    writer.WriteUInt32(ServerToWebserviceRequests);
                }

                if (ServerToWebserviceRequestsError != 0) {
                    writer.WriteTag(15, WireType.Varint);
                    writer.WriteUInt32(ServerToWebserviceRequestsError);
                }

                // Fields 14 and 15 fit in a one-byte tag, but 16 and 17 need two bytes, since
                // under the usual varint tag encoding field numbers above 15 overflow the first
                // tag byte.
                if (ServerToWebserviceRequestsFailed != 0) {
                    writer.WriteTag(16, WireType.Varint);
                    writer.WriteUInt32(ServerToWebserviceRequestsFailed);
                }

                if (ServerToWebserviceRequestsTime != 0) {
                    writer.WriteTag(17, WireType.Varint);
                    writer.WriteUInt32(ServerToWebserviceRequestsTime);
                }

                if (ServerToExternalSiteBytesSent != 0) {
                    writer.WriteTag(7, WireType.Varint);
                    writer.WriteUInt32(ServerToExternalSiteBytesSent);
                }

                if (ServerToExternalSiteBytesReceived != 0) {
                    writer.WriteTag(8, WireType.Varint);
                    writer.WriteUInt32(ServerToExternalSiteBytesReceived);
                }

                if (ServerToExternalSiteRequests != 0) {
                    writer.WriteTag(12, WireType.Varint);
                    writer.WriteUInt32(ServerToExternalSiteRequests);
                }

                if (ServerCPUAborts != 0) {
                    // ServerCPUAborts is written last even though its tag, 9, is lower than most
                    // of the others.
                    writer.WriteTag(9, WireType.Varint);
                    writer.WriteUInt32(ServerCPUAborts);
                }
            }
        
            /// <summary>
            /// Field numbers must stay in step with Serialize and CalculateSize; changing a tag in
            /// one place only breaks round-tripping without any error.
            /// </summary>
            public void Deserialize(MessageReader reader)
            {
                int fieldNumber;
                WireType wireType;
                // Fields may arrive in any order; each case is keyed by its tag, so the order of
                // the cases, which mirrors Serialize, has no effect on reading.
                while (reader.ReadHeader (out fieldNumber, out wireType))
                {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireType.Varint)
                            GameId = reader.ReadUInt32();
                        else
                            throw new MessageParseException(1, "GameId");
                        break;
                    case 2:
                        // A counter sent as a wider varint than 32 bits is read through ReadUInt32
                        // for the uint fields, so only CodeTicks may carry 64-bit values.
                        if (wireType == WireType.Varint)
                            CodeTicks = reader.ReadInt64();
                        else
                            throw new MessageParseException(2, "CodeTicks");
                        break;
                    case 3:
                        if (wireType == WireType.Varint)
                            ServerToClientBytesSent = reader.ReadUInt32();
                        else
                            throw new MessageParseException(3, "ServerToClientBytesSent");
                        break;
                    case 4:
                        if (wireType == WireType.Varint)
                            ServerToClientBytesReceived = reader.ReadUInt32();
                        else
                            throw new MessageParseException(4, "ServerToClientBytesReceived");
                        break;
                    case 10:
                        if (wireType == WireType.Varint)
                            ServerToClientMessagesSent = reader.ReadUInt32();
                        else
                            throw new MessageParseException(10, "ServerToClientMessagesSent");
                        break;
                    case 11:
                        if (wireType == WireType.Varint)
                            ServerToClientMessagesReceived = reader.ReadUInt32();
                        else
                            throw new MessageParseException(11, "ServerToClientMessagesReceived");
                        break;
                    case 5:
                        if (wireType == WireType.Varint)
                            ServerToWebserviceBytesSent = reader.ReadUInt32();
                        else
                            throw new MessageParseException(5, "ServerToWebserviceBytesSent");
                        break;
                    case 6:
                        if (wireType == WireType.Varint)
                            ServerToWebserviceBytesReceived = reader.ReadUInt32();
                        else
                            throw new MessageParseException(6, "ServerToWebserviceBytesReceived");
                        break;
                    case 14:
                        if (wireType == WireType.Varint)
                            ServerToWebserviceRequests = reader.ReadUInt32();
                        else
                            throw new MessageParseException(14, "ServerToWebserviceRequests");
                        break;
                    case 15:
                        if (wireType == WireType.Varint)
                            ServerToWebserviceRequestsError = reader.ReadUInt32();
                        else
                            throw new MessageParseException(15, "ServerToWebserviceRequestsError");
                        break;
                    case 16:
                        if (wireType == WireType.Varint)
                            ServerToWebserviceRequestsFailed = reader.ReadUInt32();
                        else
                            throw new MessageParseException(16, "ServerToWebserviceRequestsFailed");
                        break;
                    case 17:
                        if (wireType == WireType.Varint)
                            ServerToWebserviceRequestsTime = reader.ReadUInt32();
                        else
                            throw new MessageParseException(17, "ServerToWebserviceRequestsTime");
                        break;
                    case 7:
                        if (wireType == WireType.Varint)
                            ServerToExternalSiteBytesSent = reader.ReadUInt32();
                        else
                            throw new MessageParseException(7, "ServerToExternalSiteBytesSent");
                        break;
                    case 8:
                        if (wireType == WireType.Varint)
                            ServerToExternalSiteBytesReceived = reader.ReadUInt32();
                        else
                            throw new MessageParseException(8, "ServerToExternalSiteBytesReceived");
                        break;
                    case 12:
                        if (wireType == WireType.Varint)
                            ServerToExternalSiteRequests = reader.ReadUInt32();
                        else
                            throw new MessageParseException(12, "ServerToExternalSiteRequests");
                        break;
                    case 9:
                        if (wireType == WireType.Varint)
                            ServerCPUAborts = reader.ReadUInt32();
                        else
                            throw new MessageParseException(9, "ServerCPUAborts");
                        break;
                    default:
                        // Any other tag is skipped, so field numbers outside this set do not stop
                        // the rest of the message from being read.
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }

            /// <summary>
            /// Every property contributes its tag plus varint length only when nonzero, matching
            /// the conditions in Serialize exactly.
            /// </summary>
            public int CalculateSize (object sizeCacheId)
            {
                // Reference match on the pass object, as in the other messages; within one pass
                // the sum is computed once and then reused.
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                
                // For example a GameId of 300 adds one tag byte plus two varint bytes, so this
                // entry contributes 3.
                if (GameId != 0)
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetUInt32Size(GameId); 

                // CodeTicks uses the 64-bit size: a value of 200 costs 1 tag byte plus 2 varint
                // bytes, 3 in all, the same as a uint counter of 200.
                if (CodeTicks != 0)
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt64Size(CodeTicks); 
                if (ServerToClientBytesSent != 0)
                    size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetUInt32Size(ServerToClientBytesSent); 
                if (ServerToClientBytesReceived != 0)
                    size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetUInt32Size(ServerToClientBytesReceived); 
                if (ServerToClientMessagesSent != 0)
                    size += SizeCalculator.GetTagSize(10) + SizeCalculator.GetUInt32Size(ServerToClientMessagesSent); 
                if (ServerToClientMessagesReceived != 0)
                    size += SizeCalculator.GetTagSize(11) + SizeCalculator.GetUInt32Size(ServerToClientMessagesReceived); 
                if (ServerToWebserviceBytesSent != 0)
                    size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetUInt32Size(ServerToWebserviceBytesSent); 
                if (ServerToWebserviceBytesReceived != 0)
                    size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetUInt32Size(ServerToWebserviceBytesReceived); 
                if (ServerToWebserviceRequests != 0)
                    size += SizeCalculator.GetTagSize(14) + SizeCalculator.GetUInt32Size(ServerToWebserviceRequests); 
                if (ServerToWebserviceRequestsError != 0)
                    size += SizeCalculator.GetTagSize(15) + SizeCalculator.GetUInt32Size(ServerToWebserviceRequestsError); 
                if (ServerToWebserviceRequestsFailed != 0)
                    size += SizeCalculator.GetTagSize(16) + SizeCalculator.GetUInt32Size(ServerToWebserviceRequestsFailed); 
                // Tag 17 takes a two-byte tag, so a ServerToWebserviceRequestsTime of 5 adds 2 + 1
                // = 3.
                if (ServerToWebserviceRequestsTime != 0)
                    size += SizeCalculator.GetTagSize(17) + SizeCalculator.GetUInt32Size(ServerToWebserviceRequestsTime); 
                if (ServerToExternalSiteBytesSent != 0)
                    size += SizeCalculator.GetTagSize(7) + SizeCalculator.GetUInt32Size(ServerToExternalSiteBytesSent); 
                if (ServerToExternalSiteBytesReceived != 0)
                    size += SizeCalculator.GetTagSize(8) + SizeCalculator.GetUInt32Size(ServerToExternalSiteBytesReceived); 
                if (ServerToExternalSiteRequests != 0)
                    size += SizeCalculator.GetTagSize(12) + SizeCalculator.GetUInt32Size(ServerToExternalSiteRequests); 
                if (ServerCPUAborts != 0)
                    size += SizeCalculator.GetTagSize(9) + SizeCalculator.GetUInt32Size(ServerCPUAborts); 
                
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    
        /// <summary>
        /// Base for sending a self-notify status report under request type 510 and turning the
        /// StatusReportOutput reply into T through Convert.
        /// </summary>
        public abstract class ServerHeartbeatCaller<T> {
            /// <summary>
            /// Must be set before Call or CallAsync; both use it directly, with no null check.
            /// </summary>
            public PlayerIOChannel Channel;
            /// <summary>
            /// Guards against a second CallAsync on the same instance, since onSuccess is stored in
            /// a single field and would be overwritten.
            /// </summary>
            private bool inUse = false;
            Callback<T> onSuccess;
            
            /// <summary>
            /// These public fields are read at the moment Call or CallAsync builds the request. Set
            /// them first: later changes do not alter a request already built, except through the
            /// two shared lists.
            /// </summary>
            public string ServerId;
            public int AppDomains;
            public int ServerTypes;
            public int MachineCPU;
            public int ProcessCPU;
            public int MemoryUsage;
            public int AvaliableMemory;
            public int FreeMemory;
            /// <summary>
            /// These lists are passed into the request by reference, so changes to them before the
            /// request is serialized change what is sent.
            /// </summary>
            public List<HeartbeatRunningRoom> RunningRooms;
            public List<HeartbeatResourceUsage> UsedResources;
            public uint APIRequests;
            public uint APIRequestsError;
            public uint APIRequestsFailed;
            public uint APIRequestsExecuting;
            public uint APIRequestsQueued;
            public uint APIRequestsTime;
            /// <summary>
            /// Sent exactly as given; this class never fills in the current time.
            /// </summary>
            public long ServerUnixTimeUtc;
            
            /// <summary>
            /// Implemented by each subclass to shape the status reply into T; it runs for both the
            /// blocking form and the callback form.
            /// </summary>
            abstract public T Convert (PlayerIOChannel.StatusReportOutput output);
            
            /// <summary>
            /// The blocking form does not touch inUse, so it can be called repeatedly and alongside
            /// an async call.
            /// </summary>
            public T Call () {
                // Request type 510 with a new args object built from the current field values; the
                // reply from Channel.Call goes straight to Convert, and Convert's result is
                // returned.
                return Convert (Channel.Call<PlayerIOChannel.ServerHeartbeatArgs, PlayerIOChannel.StatusReportOutput, PlayerIOError> (510, new PlayerIOChannel.ServerHeartbeatArgs {
                    ServerId = ServerId,
                    AppDomains = AppDomains,
                    ServerTypes = ServerTypes,
                    MachineCPU = MachineCPU,
                    ProcessCPU = ProcessCPU,
                    MemoryUsage = MemoryUsage,
                    AvaliableMemory = AvaliableMemory,
                    FreeMemory = FreeMemory,
                    RunningRooms = RunningRooms,
                    UsedResources = UsedResources,
                    APIRequests = APIRequests,
                    APIRequestsError = APIRequestsError,
                    APIRequestsFailed = APIRequestsFailed,
                    APIRequestsExecuting = APIRequestsExecuting,
                    APIRequestsQueued = APIRequestsQueued,
                    APIRequestsTime = APIRequestsTime,
                    ServerUnixTimeUtc = ServerUnixTimeUtc
                }));
            }
            
            /// <summary>
            /// Each instance allows one CallAsync only; inUse is set and never cleared in this
            /// class, so a second call always throws.
            /// </summary>
            public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse)
                    throw new Exception("Caller already in use");
                // The flag is set before the callback is stored and the request sent, so a
                // rejected second call leaves the first one's callback intact.
                inUse = true;
                
                this.onSuccess = onSuccess;
                // Same request as Call, but the reply goes to success, which converts it and then
                // reaches the stored onSuccess, while errors go directly to onError.
                Channel.Call<PlayerIOChannel.ServerHeartbeatArgs, PlayerIOChannel.StatusReportOutput, PlayerIOError> (510, new PlayerIOChannel.ServerHeartbeatArgs {
                    ServerId = ServerId,
                    AppDomains = AppDomains,
                    ServerTypes = ServerTypes,
                    MachineCPU = MachineCPU,
                    ProcessCPU = ProcessCPU,
                    MemoryUsage = MemoryUsage,
                    AvaliableMemory = AvaliableMemory,
                    FreeMemory = FreeMemory,
                    RunningRooms = RunningRooms,
                    UsedResources = UsedResources,
                    APIRequests = APIRequests,
                    APIRequestsError = APIRequestsError,
                    APIRequestsFailed = APIRequestsFailed,
                    APIRequestsExecuting = APIRequestsExecuting,
                    APIRequestsQueued = APIRequestsQueued,
                    APIRequestsTime = APIRequestsTime,
                    ServerUnixTimeUtc = ServerUnixTimeUtc
                }, success, onError);
            }
    
            /// <summary>
            /// Convert runs before the null check, so it is called even when no success callback
            /// was given; an exception from Convert propagates to the channel.
            /// </summary>
            void success (PlayerIOChannel.StatusReportOutput output)
            {
                T converted = Convert (output);
                if (onSuccess != null)
                    onSuccess(converted);
            }
        }
    
        /// <summary>
        /// Request for the routing file locations of a cluster; all three strings are optional on
        /// the wire and omitted when null.
        /// </summary>
        public class GetGameAssemblyUrlArgs : IMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string ClusterAccessKey { get; set; }
            public string GameCodeId { get; set; }
            public string MachineId { get; set; }
            
            /// <summary>
            /// Strings are written in tag order, 1 to 3. An empty string is not null, so it still
            /// produces a tag followed by a zero length, 2 bytes in all.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if (ClusterAccessKey != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(ClusterAccessKey);
                }

                if (GameCodeId != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(GameCodeId);
                }

                if (MachineId != null) {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(MachineId);
                }
            }

            public void Deserialize(MessageReader reader)
            {
                int fieldNumber;
                WireType wireType;
                // A repeated tag replaces the earlier string, and any string absent from the wire
                // leaves its property as it was before reading.
                while (reader.ReadHeader (out fieldNumber, out wireType))
                {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireType.LengthDelimited)
                            ClusterAccessKey = reader.ReadString();
                        else
                            throw new MessageParseException(1, "ClusterAccessKey");
                        break;
                    case 2:
                        if (wireType == WireType.LengthDelimited)
                            GameCodeId = reader.ReadString();
                        else
                            throw new MessageParseException(2, "GameCodeId");
                        break;
                    case 3:
                        if (wireType == WireType.LengthDelimited)
                            MachineId = reader.ReadString();
                        else
                            throw new MessageParseException(3, "MachineId");
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            
            /// <summary>
            /// Counts the same non-null strings as Serialize; a GameCodeId of ten ASCII characters
            /// adds 1 + 1 + 10 = 12.
            /// </summary>
            public int CalculateSize (object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                
                if (ClusterAccessKey != null)
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(ClusterAccessKey); 
                if (GameCodeId != null)
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(GameCodeId); 
                if (MachineId != null)
                    size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(MachineId); 
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    
        /// <summary>
        /// Reply holding only the list of file locations, all under tag 1.
        /// </summary>
        public class GetGameAssemblyUrlResult : IMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            /// <summary>
            /// The list order matches the order of the locations on the wire, both when writing and
            /// when reading.
            /// </summary>
            public List<string> FileUrls { get; set; }
            
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                // Null and empty lists both serialize to nothing, and null entries are dropped, so
                // a reader gets only the non-null locations in order.
                if (FileUrls != null && FileUrls.Count != 0) {
                    foreach (string urls in FileUrls)
                        if (urls != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteString(urls);
                        }
                } 
            }
    
            public void Deserialize(MessageReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader (out fieldNumber, out wireType))
                {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireType.LengthDelimited) {
                            // The list is created on the first location, so a reply with none
                            // leaves FileUrls null rather than empty, and Convert implementations
                            // must allow for that.
                            if (FileUrls == null)
                                FileUrls = new List<string>();
                            FileUrls.Add(reader.ReadString());
                        } else
                            throw new MessageParseException(1, "FileUrls");
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
    
            /// <summary>
            /// Mirrors Serialize, where null entries add nothing: two locations of 20 and 30 ASCII
            /// characters add (1 + 1 + 20) + (1 + 1 + 30) = 54.
            /// </summary>
            public int CalculateSize (object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                
                if (FileUrls != null && FileUrls.Count != 0) {
                    foreach (string urls in FileUrls)
                        if (urls != null)
                            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(urls);
                } 
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Base for the cluster routing request under type 513; same single-use CallAsync rule as
        /// the status caller.
        /// </summary>
        public abstract class GetGameAssemblyUrlCaller<T> {
            /// <summary>
            /// Set before calling, as with the status caller; both call forms use it directly.
            /// </summary>
            public PlayerIOChannel Channel;
            private bool inUse = false;
            Callback<T> onSuccess;
            /// <summary>
            /// Copied into a new GetGameAssemblyUrlArgs on every call, so any value left null here
            /// is simply omitted from the request.
            /// </summary>
            public string ClusterAccessKey;
            public string GameCodeId;
            public string MachineId;
            
            /// <summary>
            /// Receives the raw reply, in which FileUrls may be null if the server sent no
            /// locations.
            /// </summary>
            abstract public T Convert (PlayerIOChannel.GetGameAssemblyUrlResult output);
            
            public T Call () {
                // Request type 513, blocking; this form neither checks nor sets inUse.
                return Convert (Channel.Call<PlayerIOChannel.GetGameAssemblyUrlArgs, PlayerIOChannel.GetGameAssemblyUrlResult, PlayerIOError> (513, new PlayerIOChannel.GetGameAssemblyUrlArgs {
                    ClusterAccessKey = ClusterAccessKey,
                    GameCodeId = GameCodeId,
                    MachineId = MachineId
                }));
            }
            
            /// <summary>
            /// One async call per instance: the guard is never reset, so a retry needs a new
            /// caller.
            /// </summary>
            public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse)
                    throw new Exception("Caller already in use");
                inUse = true;
                
                this.onSuccess = onSuccess;
                // The reply goes to success and errors go to onError, through the same channel
                // call and the same request the blocking form builds.
                Channel.Call<PlayerIOChannel.GetGameAssemblyUrlArgs, PlayerIOChannel.GetGameAssemblyUrlResult, PlayerIOError> (513, new PlayerIOChannel.GetGameAssemblyUrlArgs {
                    ClusterAccessKey = ClusterAccessKey,
                    GameCodeId = GameCodeId,
                    MachineId = MachineId
                }, success, onError);
            }
    
            /// <summary>
            /// Convert always runs on the reply, even when onSuccess is null.
            /// </summary>
            void success (PlayerIOChannel.GetGameAssemblyUrlResult output)
            {
                T converted = Convert (output);
                if (onSuccess != null)
                    onSuccess(converted);
            }
        }
        
        /// <summary>
        /// Login request with username and password as optional strings; a null value is omitted,
        /// while an empty string is still written as a tag with zero length.
        /// </summary>
        public class DevServerLoginArgs : IMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            public string Username { get; set; }
            public string Password { get; set; }

            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if (Username != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Username);
                }

                if (Password != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Password);
                }
            }
        
            /// <summary>
            /// Reads both strings by tag; a repeated tag keeps the last value, and unknown tags are
            /// skipped.
            /// </summary>
            public void Deserialize(MessageReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader (out fieldNumber, out wireType))
                {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireType.LengthDelimited)
                            Username = reader.ReadString();
                        else
                            throw new MessageParseException(1, "Username");
                        break;
                    case 2:
                        if (wireType == WireType.LengthDelimited)
                            Password = reader.ReadString();
                        else
                            throw new MessageParseException(2, "Password");
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }

            /// <summary>
            /// Each present string adds its tag byte plus length prefix and bytes, so a
            /// five-character ASCII username adds 1 + 1 + 5 = 7.
            /// </summary>
            public int CalculateSize (object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                
                if (Username != null)
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Username); 

                // With both present, a three-character username and an eight-character password
                // total (1 + 1 + 3) + (1 + 1 + 8) = 15.
                if (Password != null)
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Password); 
                
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }

    public abstract partial class Channel
    {
        public partial class DevServerLoginResult : IMessage
        {
            /// <summary>
            /// Size cache fields follow the same rule as the other messages: keyed by reference to
            /// the caller's size pass object.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string clusterAccessKey;
            private string username;

            /// <summary>
            /// Plain accessors over the backing field, with no check for null or empty values.
            /// </summary>
            public string ClusterAccessKey {
                get { return clusterAccessKey; }
                set { clusterAccessKey = value; }
            }
        }
    }
}
