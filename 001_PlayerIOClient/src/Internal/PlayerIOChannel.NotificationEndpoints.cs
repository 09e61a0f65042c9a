/*
 * Defines the request and reply messages for the channel's notification methods (registering,
 * toggling and deleting endpoints, and sending notifications), along with caller classes that
 * issue those methods. Each message class writes its properties as numbered, tagged fields in
 * Serialize and reads them back in Deserialize. CalculateSize reports the encoded length and
 * stores one result per size-cache id object. A caller copies its public fields into a new Args
 * message and passes it to Channel.Call with a method id from MethodIds.NotificationMethod. It
 * then either returns the converted Output directly or hands it to a success callback. Serialize
 * and CalculateSize test the same null and empty conditions field by field, so a change to one
 * must be mirrored in the other.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class PlayerIOChannel {
        /// <summary>
        /// Request for the register-endpoints method. It carries an optional LastVersion string in
        /// field 1 and any number of NotificationsEndpoint messages, each written as its own
        /// field-2 entry.
        /// </summary>
        public class RegisterEndpointsArgs : IMessage {
            /// <summary>
            /// Key of the last CalculateSize call. It is compared by reference, so only the very
            /// same id object reuses cachedSize.
            /// </summary>
            private object cachedSizeId;
            /// <summary>
            /// Size computed under cachedSizeId. It is not recomputed when properties change, only
            /// when a different id is passed.
            /// </summary>
            private int cachedSize;
            /// <summary>
            /// These backing fields are internal rather than private, so code elsewhere in the
            /// assembly can set them without going through the properties. Both routes change the
            /// same storage.
            /// </summary>
            internal string lastVersion;
            internal System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint> endpoints;
            public string LastVersion {
                get { return lastVersion; }
                set { lastVersion = value; }
            }
            public System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint> Endpoints {
                get { return endpoints; }
                set { endpoints = value; }
            }
            /// <summary>
            /// Writes field 1 only when LastVersion is set, then one tag-and-message pair per
            /// endpoint. The same sizeCacheId is handed to WriteMessage, so nested endpoints are
            /// sized under the key this pass uses.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (LastVersion != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(LastVersion);
                }
                // A null or empty list writes nothing, and null entries are skipped. For example,
                // a list of three endpoints whose middle one is null produces two field-2 entries.
                if (Endpoints != null && Endpoints.Count > 0) {
                    foreach (var endpoints in Endpoints) {
                        if (endpoints != null) {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(endpoints, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Reads headers until ReadHeader reports no more. Each known field must arrive with
            /// its expected wire type, or a MessageParseException naming the field is thrown.
            /// Unknown field numbers are skipped, so extra fields do not stop parsing.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag, fieldNumber;
                WireType wire;
                while(reader.ReadHeader(out tag, out wire)) {
                    // The header's tag value is used directly as the field number.
                    fieldNumber=tag;
                    switch(fieldNumber) {
                    case 1:
                        if(wire==WireType.LengthDelimited) {
                            // A repeated field 1 overwrites the earlier value, so the last one
                            // read wins.
                            LastVersion=reader.ReadString();
                            continue;
                        }
                        throw new MessageParseException(1, "LastVersion");
                    case 2:
                        if(wire==WireType.LengthDelimited) {
                            // The list is created on first use and then appended to. An existing
                            // list is not cleared first, so deserializing into a reused object
                            // adds to its old entries.
                            if(Endpoints==null) Endpoints=new System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint>();
                            Endpoints.Add(reader.ReadMessage(new PlayerIOChannel.NotificationsEndpoint()));
                            continue;
                        }
                        throw new MessageParseException(2, "Endpoints");
                    default:
                    // The break leaves only the switch; the while loop goes on to the next header.
                    reader.Skip(tag, wire); break;
                    }
                }
            }
            /// <summary>
            /// Sums tag size plus payload size for each field Serialize would write, using the same
            /// null and empty checks, and stores the total under sizeCacheId. For example, a call
            /// with id A computes and stores the size, and a second call with A returns the stored
            /// value. A later call with B recomputes and replaces it.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                // This is a reference comparison on object. A match returns the stored size even
                // if LastVersion or Endpoints have changed since it was computed.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (LastVersion != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(LastVersion);
                }
                if (Endpoints != null && Endpoints.Count > 0) {
                    foreach (var endpoint in Endpoints) {
                        if (endpoint != null) {
                            // Each nested endpoint is sized with the same id, so it can keep its
                            // own stored size for this pass.
                            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(endpoint, sizeCacheId);
                        }
                    }
                }
                // Both fields are updated together, so the stored size always belongs to the
                // stored id.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            public RegisterEndpointsArgs() { }
        }
        /// <summary>
        /// Reply of the register-endpoints method. It carries a Version string in field 1 and the
        /// resulting endpoints as repeated field-2 entries, with the same encoding and caching
        /// rules as RegisterEndpointsArgs.
        /// </summary>
        public class RegisterEndpointsOutput : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string version;
            private System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint> endpoints;
            public string Version {
                get { return version; }
                set { version = value; }
            }
            public System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint> Endpoints {
                get { return endpoints; }
                set { endpoints = value; }
            }
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Version != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Version);
                }
                if (Endpoints != null && Endpoints.Count > 0) {
                    foreach (var element in Endpoints) {
                        if (element != null) {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Parses the reply the same way as the request parser. Field 1 goes into Version and
            /// each field-2 entry is appended to Endpoints. Wrong wire types raise
            /// MessageParseException and unknown fields are skipped.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag, fieldNumber;
                WireType wire;
                while(reader.ReadHeader(out tag, out wire)) {
                    fieldNumber=tag;
                    switch(fieldNumber) {
                    case 1:
                        if(wire==WireType.LengthDelimited) {
                            Version=reader.ReadString();
                            continue;
                        }
                        throw new MessageParseException(1, "Version");
                    case 2:
                        if(wire==WireType.LengthDelimited) {
                            if(Endpoints==null) Endpoints=new System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint>();
                            Endpoints.Add(reader.ReadMessage(new PlayerIOChannel.NotificationsEndpoint()));
                            continue;
                        }
                        throw new MessageParseException(2, "Endpoints");
                    default:
                    reader.Skip(tag, wire); break;
                    }
                }
            }
            /// <summary>
            /// Mirrors Serialize field by field. When adding fields, keep the two in step, or the
            /// reported size will differ from what is written.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Version != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Version);
                }
                if (Endpoints != null && Endpoints.Count > 0) {
                    foreach (var endpoint in Endpoints) {
                        if (endpoint != null) {
                            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(endpoint, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            public RegisterEndpointsOutput() { }
        }
        /// <summary>
        /// Issues the register-endpoints method and turns its reply into T through the subclass's
        /// Convert. Channel, LastVersion and Endpoints must be set before calling.
        /// </summary>
        public abstract class RegisterEndpointsCall<T> {
            public PlayerIOChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and not cleared anywhere in this class, so each instance
            /// can start only one asynchronous call. Call does not check it.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            public string LastVersion;
            public System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint> Endpoints;
            /// <summary>
            /// Maps the raw reply to the caller's result type. Both Call and the async success path
            /// use it.
            /// </summary>
            public abstract T Convert(PlayerIOChannel.RegisterEndpointsOutput output);
            /// <summary>
            /// Blocking form: builds a new Args from the current fields, calls the channel with the
            /// RegisterEndpoints method id and converts the reply. The Endpoints list is passed by
            /// reference, not copied.
            /// </summary>
            public T Call() {
                var output=Channel.Call<PlayerIOChannel.RegisterEndpointsArgs, PlayerIOChannel.RegisterEndpointsOutput, PlayerIOError>((int)global::PlayerIOClient.Internal.PlayerIOChannel.MethodIds.NotificationMethod.RegisterEndpoints, new PlayerIOChannel.RegisterEndpointsArgs { LastVersion=LastVersion, Endpoints=Endpoints });
                return Convert(output);
            }
            /// <summary>
            /// Asynchronous form. A second call on the same instance throws before anything is
            /// sent.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if(inUse) throw new System.Exception("Caller already in use");
                inUse=true;
                // The callback is stored because the channel is given the private success method
                // instead, which converts the reply first.
                this.onSuccess=onSuccess;
                // Errors go straight to onError without conversion.
                Channel.Call<PlayerIOChannel.RegisterEndpointsArgs, PlayerIOChannel.RegisterEndpointsOutput, PlayerIOError>((int)global::PlayerIOClient.Internal.PlayerIOChannel.MethodIds.NotificationMethod.RegisterEndpoints, new PlayerIOChannel.RegisterEndpointsArgs { LastVersion=LastVersion, Endpoints=Endpoints }, success, onError);
            }
            /// <summary>
            /// Converts the reply, then calls onSuccess if one was given. With a null onSuccess,
            /// Convert still runs and its result is dropped.
            /// </summary>
            private void success(PlayerIOChannel.RegisterEndpointsOutput output) {
                var success=Convert(output);
                if(onSuccess!=null) onSuccess(success);
            }
        }
        /// <summary>
        /// Request for the send-notifications method. Each non-null Notification is written as its
        /// own field-1 message.
        /// </summary>
        public class SendNotificationsArgs : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            internal System.Collections.Generic.List<PlayerIOChannel.Notification> notifications;
            public System.Collections.Generic.List<PlayerIOChannel.Notification> Notifications {
                get { return notifications; }
                set { notifications = value; }
            }
            /// <summary>
            /// Nothing is written when Notifications is null or empty, which gives an empty
            /// message.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Notifications != null && Notifications.Count > 0) {
                    foreach (var notifications in Notifications) {
                        if (notifications != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(notifications, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Collects each field-1 entry into Notifications, creating the list on first use. Any
            /// other wire type for field 1 throws, and other fields are skipped.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag, fieldNumber;
                WireType wire;
                while(reader.ReadHeader(out tag, out wire)) {
                    fieldNumber=tag;
                    switch(fieldNumber) {
                    case 1:
                        if(wire==WireType.LengthDelimited) {
                            if(Notifications==null) Notifications=new System.Collections.Generic.List<PlayerIOChannel.Notification>();
                            Notifications.Add(reader.ReadMessage(new PlayerIOChannel.Notification()));
                            continue;
                        }
                        throw new MessageParseException(1, "Notifications");
                    default:
                    reader.Skip(tag, wire); break;
                    }
                }
            }
            /// <summary>
            /// Returns 0 for a null or empty list. Otherwise it adds the tag size and nested size
            /// for each non-null notification.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Notifications != null && Notifications.Count > 0) {
                    foreach (var notification in Notifications) {
                        if (notification != null) {
                            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(notification, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            public SendNotificationsArgs() { }
        }
        /// <summary>
        /// A single notification: Recipient is field 1 and EndpointType is field 2. OldKeyValueData
        /// is repeated field 3 and Data is repeated field 4.
        /// </summary>
        public class Notification : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string recipient;
            private string endpointType;
            private System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> oldKeyValueData;
            private System.Collections.Generic.List<PlayerIOChannel.DatabaseProperty> data;
            public string Recipient {
                get { return recipient; }
                set { recipient = value; }
            }
            public string EndpointType {
                get { return endpointType; }
                set { endpointType = value; }
            }
            public System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> OldKeyValueData {
                get { return oldKeyValueData; }
                set { oldKeyValueData = value; }
            }
            public System.Collections.Generic.List<PlayerIOChannel.DatabaseProperty> Data {
                get { return data; }
                set { data = value; }
            }
            /// <summary>
            /// Writes the fields in ascending number order. Null strings and null or empty lists
            /// are left out, and null list entries are skipped.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Recipient != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Recipient);
                }
                if (EndpointType != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(EndpointType);
                }
                // Each KeyValuePair gets its own field-3 tag, so two pairs give two field-3
                // entries.
                if (OldKeyValueData != null && OldKeyValueData.Count > 0) {
                    foreach (var notifications in OldKeyValueData) {
                        if (notifications != null) {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(notifications, sizeCacheId);
                        }
                    }
                }
                // Each DatabaseProperty gets its own field-4 tag, written after all field-3
                // entries.
                if (Data != null && Data.Count > 0) {
                    foreach (var notifications in Data) {
                        if (notifications != null) {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(notifications, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Strings are read into Recipient and EndpointType, with the last value winning.
            /// Fields 3 and 4 are appended to lists created on first use. A field that arrives with
            /// the wrong wire type throws MessageParseException.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag, fieldNumber;
                WireType wire;
                while(reader.ReadHeader(out tag, out wire)) {
                    fieldNumber=tag;
                    switch(fieldNumber) {
                    case 1:
                        if(wire==WireType.LengthDelimited) {
                            Recipient=reader.ReadString();
                            continue;
                        }
                        throw new MessageParseException(1, "Recipient");
                    case 2:
                        if(wire==WireType.LengthDelimited) {
                            EndpointType=reader.ReadString();
                            continue;
                        }
                        throw new MessageParseException(2, "EndpointType");
                    case 3:
                        if(wire==WireType.LengthDelimited) {
                            if(OldKeyValueData==null) OldKeyValueData=new System.Collections.Generic.List<PlayerIOChannel.KeyValuePair>();
                            OldKeyValueData.Add(reader.ReadMessage(new PlayerIOChannel.KeyValuePair()));
                            continue;
                        }
                        throw new MessageParseException(3, "OldKeyValueData");
                    case 4:
                        if(wire==WireType.LengthDelimited) {
                            if(Data==null) Data=new System.Collections.Generic.List<PlayerIOChannel.DatabaseProperty>();
                            Data.Add(reader.ReadMessage(new PlayerIOChannel.DatabaseProperty()));
                            continue;
                        }
                        throw new MessageParseException(4, "Data");
                    default:
                    reader.Skip(tag, wire); break;
                    }
                }
            }
            /// <summary>
            /// Adds up to four groups: the two string fields and the two repeated message fields,
            /// each checked exactly as Serialize checks it.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Recipient != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Recipient);
                }
                if (EndpointType != null) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(EndpointType);
                }
                if (OldKeyValueData != null && OldKeyValueData.Count > 0) {
                    foreach (var keyValue in OldKeyValueData) {
                        if (keyValue != null) {
                            // Nested sizes use the same id, so each KeyValuePair and
                            // DatabaseProperty can reuse its own stored size during this pass.
                            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(keyValue, sizeCacheId);
                        }
                    }
                }
                if (Data != null && Data.Count > 0) {
                    foreach (var dataItem in Data) {
                        if (dataItem != null) {
                            size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetMessageSize(dataItem, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            public Notification() { }
        }
        /// <summary>
        /// Reply of the send-notifications method. It has no fields of its own.
        /// </summary>
        public class SendNotificationsOutput : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Writes nothing, so the encoded message is empty.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
            }
            /// <summary>
            /// Every field in the input is skipped, so any content the reply carries is read past
            /// and discarded.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag, fieldNumber;
                WireType wire;
                while(reader.ReadHeader(out tag, out wire)) {
                    fieldNumber=tag;
                    switch(fieldNumber) {
                    default:
                    reader.Skip(tag, wire); break;
                    }
                }
            }
            /// <summary>
            /// Always returns 0. The id is still stored, keeping the same caching pattern as the
            /// other messages.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            public SendNotificationsOutput() { }
        }
        /// <summary>
        /// Issues the send-notifications method. Unlike the other callers it has no result type and
        /// no Convert, so success only signals completion.
        /// </summary>
        public class SendNotificationsCall {
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback onSuccess;
            public System.Collections.Generic.List<PlayerIOChannel.Notification> Notifications;
            /// <summary>
            /// The reply returned by Channel.Call is discarded.
            /// </summary>
            public void Call() {
                Channel.Call<PlayerIOChannel.SendNotificationsArgs, PlayerIOChannel.SendNotificationsOutput, PlayerIOError>((int)global::PlayerIOClient.Internal.PlayerIOChannel.MethodIds.NotificationMethod.Send, new PlayerIOChannel.SendNotificationsArgs { Notifications=Notifications });
            }
            /// <summary>
            /// Follows the same single-use rule as the other callers: inUse is never reset here, so
            /// a second call on the same instance throws.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
                if(inUse) throw new System.Exception("Caller already in use");
                inUse=true;
                this.onSuccess=onSuccess;
                Channel.Call<PlayerIOChannel.SendNotificationsArgs, PlayerIOChannel.SendNotificationsOutput, PlayerIOError>((int)global::PlayerIOClient.Internal.PlayerIOChannel.MethodIds.NotificationMethod.Send, new PlayerIOChannel.SendNotificationsArgs { Notifications=Notifications }, success, onError);
            }
            /// <summary>
            /// The output is ignored, and onSuccess, if given, is called with no arguments.
            /// </summary>
            private void success(PlayerIOChannel.SendNotificationsOutput output) {
                if(onSuccess!=null) onSuccess();
            }
        }
        /// <summary>
        /// Request for the toggle-endpoints method. It carries an optional LastVersion in field 1,
        /// EndpointId entries as repeated field 2 and the Enabled flag as a varint in field 3.
        /// </summary>
        public class ToggleEndpointsArgs : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            internal string lastVersion;
            internal System.Collections.Generic.List<PlayerIOChannel.EndpointId> endpoints;
            /// <summary>
            /// False is the default and is never written, so a reader that sees no field 3 leaves
            /// Enabled false.
            /// </summary>
            internal bool enabled;
            public string LastVersion {
                get { return lastVersion; }
                set { lastVersion = value; }
            }
            public System.Collections.Generic.List<PlayerIOChannel.EndpointId> Endpoints {
                get { return endpoints; }
                set { endpoints = value; }
            }
            public bool Enabled {
                get { return enabled; }
                set { enabled = value; }
            }
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (LastVersion != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(LastVersion);
                }
                if (Endpoints != null && Endpoints.Count > 0) {
                    foreach (var endpoints in Endpoints) {
                        if (endpoints != null) {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(endpoints, sizeCacheId);
                        }
                    }
                }
                // Only true is sent. Enabled=false writes nothing, and CalculateSize adds nothing
                // for it.
                if (Enabled) {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(Enabled);
                }
            }
            public void Deserialize(MessageReader reader) {
                int tag, fieldNumber;
                WireType wire;
                while(reader.ReadHeader(out tag, out wire)) {
                    fieldNumber=tag;
                    switch(fieldNumber) {
                    case 1:
                        if(wire==WireType.LengthDelimited) {
                            LastVersion=reader.ReadString();
                            continue;
                        }
                        throw new MessageParseException(1, "LastVersion");
                    case 2:
                        if(wire==WireType.LengthDelimited) {
                            if(Endpoints==null) Endpoints=new System.Collections.Generic.List<PlayerIOChannel.EndpointId>();
                            Endpoints.Add(reader.ReadMessage(new PlayerIOChannel.EndpointId()));
                            continue;
                        }
                        throw new MessageParseException(2, "Endpoints");
                    case 3:
                        // Field 3 must arrive as a varint; a length-delimited field 3 throws
                        // MessageParseException.
                        if(wire==WireType.Varint) {
                            Enabled=reader.ReadBool();
                            continue;
                        }
                        throw new MessageParseException(3, "Enabled");
                    default:
                    reader.Skip(tag, wire); break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (LastVersion != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(LastVersion);
                }
                if (Endpoints != null && Endpoints.Count > 0) {
                    foreach (var endpoint in Endpoints) {
                        if (endpoint != null) {
                            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(endpoint, sizeCacheId);
                        }
                    }
                }
                // This is the same condition as in Serialize, written another way. If one changes,
                // the other must change too.
                if (Enabled != false) {
                    size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(Enabled);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            public ToggleEndpointsArgs() { }
        }
        /// <summary>
        /// Identifies an endpoint by two strings: Type in field 1 and Identifier in field 2. Either
        /// may be null, and a null string is left out.
        /// </summary>
        public class EndpointId : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string type;
            private string identifier;
            public string Type {
                get { return type; }
                set { type = value; }
            }
            public string Identifier {
                get { return identifier; }
                set { identifier = value; }
            }
            /// <summary>
            /// An instance with both strings null serializes to nothing.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Type != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Type);
                }
                if (Identifier != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Identifier);
                }
            }
            /// <summary>
            /// Reads Type and Identifier, with the last value winning. Wrong wire types throw and
            /// unknown fields are skipped.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag, fieldNumber;
                WireType wire;
                while(reader.ReadHeader(out tag, out wire)) {
                    fieldNumber=tag;
                    switch(fieldNumber) {
                    case 1:
                        if(wire==WireType.LengthDelimited) {
                            Type=reader.ReadString();
                            continue;
                        }
                        throw new MessageParseException(1, "Type");
                    case 2:
                        if(wire==WireType.LengthDelimited) {
                            Identifier=reader.ReadString();
                            continue;
                        }
                        throw new MessageParseException(2, "Identifier");
                    default:
                    reader.Skip(tag, wire); break;
                    }
                }
            }
            /// <summary>
            /// The size is the tag size plus string size for each non-null string, and 0 when both
            /// are null.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Type != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Type);
                }
                if (Identifier != null) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Identifier);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            public EndpointId() { }
        }
        /// <summary>
        /// Reply of the toggle-endpoints method, shaped like RegisterEndpointsOutput: Version in
        /// field 1 and NotificationsEndpoint entries in field 2.
        /// </summary>
        public class ToggleEndpointsOutput : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string version;
            private System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint> endpoints;
            public string Version {
                get { return version; }
                set { version = value; }
            }
            public System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint> Endpoints {
                get { return endpoints; }
                set { endpoints = value; }
            }
            /// <summary>
            /// Writes Version if set, then each non-null endpoint as its own field-2 message.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Version != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Version);
                }
                if (Endpoints != null && Endpoints.Count > 0) {
                    foreach (var endpoints in Endpoints) {
                        if (endpoints != null) {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(endpoints, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Field 1 fills Version and field 2 appends to Endpoints. Mismatched wire types throw,
            /// and unknown fields are skipped.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag, fieldNumber;
                WireType wire;
                while(reader.ReadHeader(out tag, out wire)) {
                    fieldNumber=tag;
                    switch(fieldNumber) {
                    case 1:
                        if(wire==WireType.LengthDelimited) {
                            Version=reader.ReadString();
                            continue;
                        }
                        throw new MessageParseException(1, "Version");
                    case 2:
                        if(wire==WireType.LengthDelimited) {
                            if(Endpoints==null) Endpoints=new System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint>();
                            Endpoints.Add(reader.ReadMessage(new PlayerIOChannel.NotificationsEndpoint()));
                            continue;
                        }
                        throw new MessageParseException(2, "Endpoints");
                    default:
                    reader.Skip(tag, wire); break;
                    }
                }
            }
            /// <summary>
            /// Follows the checks in Serialize and stores the result under sizeCacheId, like every
            /// message here.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Version != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Version);
                }
                if (Endpoints != null && Endpoints.Count > 0) {
                    foreach (var endpoint in Endpoints) {
                        if (endpoint != null) {
                            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(endpoint, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            public ToggleEndpointsOutput() { }
        }
        /// <summary>
        /// Issues the toggle-endpoints method with LastVersion, Endpoints and Enabled, and converts
        /// the reply with Convert.
        /// </summary>
        public abstract class ToggleEndpointsCall<T> {
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string LastVersion;
            public System.Collections.Generic.List<PlayerIOChannel.EndpointId> Endpoints;
            /// <summary>
            /// Copied into the request on each call; only true reaches the wire.
            /// </summary>
            public bool Enabled;
            /// <summary>
            /// Subclass hook that shapes the reply into T for both Call and CallAsync.
            /// </summary>
            public abstract T Convert(PlayerIOChannel.ToggleEndpointsOutput output);
            public T Call() {
                // A new Args object is built on each call, so changing the fields between calls
                // changes what the next call sends.
                var output=Channel.Call<PlayerIOChannel.ToggleEndpointsArgs, PlayerIOChannel.ToggleEndpointsOutput, PlayerIOError>((int)global::PlayerIOClient.Internal.PlayerIOChannel.MethodIds.NotificationMethod.ToggleEndpoints, new PlayerIOChannel.ToggleEndpointsArgs { LastVersion=LastVersion, Endpoints=Endpoints, Enabled=Enabled });
                return Convert(output);
            }
            /// <summary>
            /// Throws if this instance has already started an async call. Otherwise it passes the
            /// private success method and the given onError to the channel.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if(inUse) throw new System.Exception("Caller already in use");
                inUse=true;
                this.onSuccess=onSuccess;
                Channel.Call<PlayerIOChannel.ToggleEndpointsArgs, PlayerIOChannel.ToggleEndpointsOutput, PlayerIOError>((int)global::PlayerIOClient.Internal.PlayerIOChannel.MethodIds.NotificationMethod.ToggleEndpoints, new PlayerIOChannel.ToggleEndpointsArgs { LastVersion=LastVersion, Endpoints=Endpoints, Enabled=Enabled }, success, onError);
            }
            /// <summary>
            /// Converts before calling onSuccess, so an exception thrown by Convert prevents the
            /// callback from running.
            /// </summary>
            private void success(PlayerIOChannel.ToggleEndpointsOutput output) {
                var success=Convert(output);
                if(onSuccess!=null) onSuccess(success);
            }
        }
        /// <summary>
        /// Request for the delete-endpoints method. It carries an optional LastVersion in field 1
        /// and EndpointId entries as repeated field 2, with no Enabled flag.
        /// </summary>
        public class DeleteEndpointsArgs : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            internal string lastVersion;
            internal System.Collections.Generic.List<PlayerIOChannel.EndpointId> endpoints;
            public string LastVersion {
                get { return lastVersion; }
                set { lastVersion = value; }
            }
            public System.Collections.Generic.List<PlayerIOChannel.EndpointId> Endpoints {
                get { return endpoints; }
                set { endpoints = value; }
            }
            /// <summary>
            /// Same layout as ToggleEndpointsArgs, without field 3.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (LastVersion != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(LastVersion);
                }
                if (Endpoints != null && Endpoints.Count > 0) {
                    foreach (var endpoints in Endpoints) {
                        if (endpoints != null) {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(endpoints, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Appends each field-2 EndpointId to Endpoints, creating the list if needed. Wire-type
            /// checks and skipping of unknown fields match the other parsers here.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag, fieldNumber;
                WireType wire;
                while(reader.ReadHeader(out tag, out wire)) {
                    fieldNumber=tag;
                    switch(fieldNumber) {
                    case 1:
                        if(wire==WireType.LengthDelimited) {
                            LastVersion=reader.ReadString();
                            continue;
                        }
                        throw new MessageParseException(1, "LastVersion");
                    case 2:
                        if(wire==WireType.LengthDelimited) {
                            if(Endpoints==null) Endpoints=new System.Collections.Generic.List<PlayerIOChannel.EndpointId>();
                            Endpoints.Add(reader.ReadMessage(new PlayerIOChannel.EndpointId()));
                            continue;
                        }
                        throw new MessageParseException(2, "Endpoints");
                    default:
                    reader.Skip(tag, wire); break;
                    }
                }
            }
            /// <summary>
            /// Sums field 1 and each non-null EndpointId, and stores the total under sizeCacheId.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (LastVersion != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(LastVersion);
                }
                if (Endpoints != null && Endpoints.Count > 0) {
                    foreach (var endpoint in Endpoints) {
                        if (endpoint != null) {
                            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(endpoint, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            public DeleteEndpointsArgs() { }
        }
        /// <summary>
        /// Reply of the delete-endpoints method, encoded like the other endpoint replies: Version
        /// in field 1 and NotificationsEndpoint entries in field 2.
        /// </summary>
        public class DeleteEndpointsOutput : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string version;
            private System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint> endpoints;
            public string Version {
                get { return version; }
                set { version = value; }
            }
            public System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint> Endpoints {
                get { return endpoints; }
                set { endpoints = value; }
            }
            /// <summary>
            /// Nothing is written for a null Version or for a null or empty Endpoints list.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Version != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Version);
                }
                if (Endpoints != null && Endpoints.Count > 0) {
                    foreach (var endpoints in Endpoints) {
                        if (endpoints != null) {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(endpoints, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Parses Version and the repeated endpoints. A field arriving with the wrong wire type
            /// throws MessageParseException.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag, fieldNumber;
                WireType wire;
                while(reader.ReadHeader(out tag, out wire)) {
                    fieldNumber=tag;
                    switch(fieldNumber) {
                    case 1:
                        if(wire==WireType.LengthDelimited) {
                            Version=reader.ReadString();
                            continue;
                        }
                        throw new MessageParseException(1, "Version");
                    case 2:
                        if(wire==WireType.LengthDelimited) {
                            if(Endpoints==null) Endpoints=new System.Collections.Generic.List<PlayerIOChannel.NotificationsEndpoint>();
                            Endpoints.Add(reader.ReadMessage(new PlayerIOChannel.NotificationsEndpoint()));
                            continue;
                        }
                        throw new MessageParseException(2, "Endpoints");
                    default:
                    reader.Skip(tag, wire); break;
                    }
                }
            }
            /// <summary>
            /// Returns the stored size when the same id is passed again. Otherwise it recomputes
            /// the size from Version and the non-null endpoints.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Version != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Version);
                }
                if (Endpoints != null && Endpoints.Count > 0) {
                    foreach (var endpoint in Endpoints) {
                        if (endpoint != null) {
                            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(endpoint, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            public DeleteEndpointsOutput() { }
        }
    }
}
