/*
 * Defines request and result messages and typed callers for several numbered web-service methods,
 * plus an HTTP transport that sends them. Each message class writes its non-null fields as tagged
 * values and reads them back, skipping unknown tags. It also caches its computed size per
 * sizeCacheId object. Each caller builds a fresh args message from its public fields and passes
 * it, with a method number, to Channel.Call; it then runs the abstract Convert on the result and
 * either returns it or hands it to a success callback. HttpChannel carries out that Call by
 * POSTing the serialized args to EndpointUrl/method, reading an optional token header and a status
 * byte from the response, and then deserializing either the result or an error. Any token it reads
 * goes into the per-instance headers dictionary, which every later request from that channel
 * sends.
 */
using System.Threading;

namespace PlayerIOClient.Internal {
    public abstract partial class Channel {
        public partial class DevServerLoginResult : IMessage {
            /// <summary>
            /// Serialize, Deserialize and CalculateSize all go through this property, so a null
            /// value means field 2 is neither written nor counted.
            /// </summary>
            public string Username {
                get { return username; }
                set { username = value; }
            }
            /// <summary>
            /// Writes field 1 and then field 2, each as a length-delimited string, and omits any
            /// null field. A result with only Username set produces just the field-2 tag and
            /// string.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (ClusterAccessKey != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(ClusterAccessKey);
                }
                if (Username != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Username);
                }
            }
            /// <summary>
            /// Reads tagged fields until ReadHeader reports no more. A repeated tag overwrites the
            /// earlier value. A known tag with the wrong wire type throws MessageParseException.
            /// Any other tag goes to Skip, so its bytes are consumed without being stored.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    int field = tag;
                    switch (field) {
                        case 1: {
                            if (type == WireType.LengthDelimited) {
                                ClusterAccessKey = reader.ReadString();
                            } else {
                                throw new MessageParseException(1, "ClusterAccessKey");
                            }
                            break;
                        }
                        case 2: {
                            if (type == WireType.LengthDelimited) {
                                Username = reader.ReadString();
                            } else {
                                throw new MessageParseException(2, "Username");
                            }
                            break;
                        }
                        default: {
                            reader.Skip(tag, type);
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the cached size when sizeCacheId is the same object as last time, because ==
            /// on object compares references. Otherwise it sums tag plus string size for each
            /// non-null field and caches the total. Two calls with one token do the work once; a
            /// new token forces a recount after fields change.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int size = 0;
                if (ClusterAccessKey != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(ClusterAccessKey);
                }
                if (Username != null) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Username);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Typed wrapper for method 524. A subclass supplies Convert to turn the raw result into T,
        /// and the user sets Channel, Username and Password before calling.
        /// </summary>
        public abstract class DevServerLoginCaller<T> {
            public Channel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string Username;
            public string Password;
            public abstract T Convert(DevServerLoginResult output);
            /// <summary>
            /// The args are built from Username and Password at call time, so changing those fields
            /// affects only later calls. Any exception from Channel.Call propagates, and Convert is
            /// not reached.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<DevServerLoginArgs, DevServerLoginResult, PlayerIOError>(524, new DevServerLoginArgs {
                    Username = Username,
                    Password = Password
                }));
            }
            /// <summary>
            /// Only the first CallAsync on an instance proceeds, because inUse is set before the
            /// request starts and any later CallAsync on the same instance throws. Use one caller
            /// per asynchronous request. Errors go straight to onError without passing through
            /// Convert.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<DevServerLoginArgs, DevServerLoginResult, PlayerIOError>(524, new DevServerLoginArgs {
                        Username = Username,
                        Password = Password
                    }, new Callback<DevServerLoginResult>(success), onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            /// <summary>
            /// Convert runs on every result, even when onSuccess is null. Any exception Convert
            /// throws escapes into whatever invoked this callback.
            /// </summary>
            private void success(DevServerLoginResult output) {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
        /// <summary>
        /// Has no fields: Serialize writes nothing and CalculateSize is always zero, so the request
        /// body for method 533 is empty.
        /// </summary>
        public class WebserviceOnlineTestArgs : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(MessageWriter writer, object sizeCacheId) {
            }
            /// <summary>
            /// Consumes and skips every field a sender includes, leaving the object unchanged.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    reader.Skip(tag, type);
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int size = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        public class WebserviceOnlineTestResult : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string message;
            public string Message {
                get { return message; }
                set { message = value; }
            }
            /// <summary>
            /// Writes Message as field 1 only when it is non-null; an empty string is still
            /// written, as a zero-length value.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Message != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Message);
                }
            }
            /// <summary>
            /// Tag 1 must be length-delimited or MessageParseException is thrown; any other tag is
            /// skipped.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    int field = tag;
                    if (field == 1) {
                        if (type == WireType.LengthDelimited) {
                            Message = reader.ReadString();
                        } else {
                            throw new MessageParseException(1, "Message");
                        }
                    } else {
                        reader.Skip(tag, type);
                    }
                }
            }
            /// <summary>
            /// Uses the same per-token cache as the other messages; the size is zero when Message
            /// is null.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int size = 0;
                if (Message != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Message);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for method 533, which takes no arguments. It follows the same Call and single-use
        /// CallAsync rules as the other callers here.
        /// </summary>
        public abstract class WebserviceOnlineTestCaller<T> {
            public Channel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public abstract T Convert(WebserviceOnlineTestResult output);
            public T Call() {
                return Convert(Channel.Call<WebserviceOnlineTestArgs, WebserviceOnlineTestResult, PlayerIOError>(533, new WebserviceOnlineTestArgs()));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<WebserviceOnlineTestArgs, WebserviceOnlineTestResult, PlayerIOError>(533, new WebserviceOnlineTestArgs(), new Callback<WebserviceOnlineTestResult>(success), onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            private void success(WebserviceOnlineTestResult output) {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
        public class GetServerInfoArgs : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string machineId;
            public string MachineId {
                get { return machineId; }
                set { machineId = value; }
            }
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (MachineId != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(MachineId);
                }
            }
            /// <summary>
            /// Tag 1 must be length-delimited or MessageParseException is thrown. If tag 1 appears
            /// more than once, the last MachineId wins.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    int field = tag;
                    if (field == 1) {
                        if (type == WireType.LengthDelimited) {
                            MachineId = reader.ReadString();
                        } else {
                            throw new MessageParseException(1, "MachineId");
                        }
                    } else {
                        reader.Skip(tag, type);
                    }
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int size = 0;
                if (MachineId != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(MachineId);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Holds the repeated ListenPorts field; a null list and an empty list both serialize to
        /// nothing.
        /// </summary>
        public class GetServerInfoResult : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<int> listenPorts;
            public System.Collections.Generic.List<int> ListenPorts {
                get { return listenPorts; }
                set { listenPorts = value; }
            }
            /// <summary>
            /// Each port is written as its own field-1 varint entry rather than as one packed
            /// block. Ports [80, 443] therefore produce two tag and varint pairs.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (ListenPorts != null && ListenPorts.Count > 0) {
                    foreach (int port in ListenPorts) {
                        writer.WriteTag(1, WireType.Varint);
                        writer.WriteInt32(port);
                    }
                }
            }
            /// <summary>
            /// The list is created on the first field-1 entry, so a message with no ports leaves
            /// ListenPorts null rather than empty. Entries are appended in arrival order. Reading
            /// again into the same object appends to the existing list.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    int field = tag;
                    if (field == 1) {
                        if (type == WireType.Varint) {
                            if (ListenPorts == null) {
                                ListenPorts = new System.Collections.Generic.List<int>();
                            }
                            ListenPorts.Add(reader.ReadInt32());
                        } else {
                            throw new MessageParseException(1, "ListenPorts");
                        }
                    } else {
                        reader.Skip(tag, type);
                    }
                }
            }
            /// <summary>
            /// Adds one tag size plus one Int32 size per port, matching Serialize entry for entry;
            /// three ports give three tag sizes plus three varint sizes.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int size = 0;
                if (ListenPorts != null && ListenPorts.Count > 0) {
                    foreach (int port in ListenPorts) {
                        size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetInt32Size(port);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for method 540. MachineId is read into fresh args on each Call or CallAsync;
        /// CallAsync is single-use per instance.
        /// </summary>
        public abstract class GetServerInfoCaller<T> {
            public Channel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string MachineId;
            public abstract T Convert(GetServerInfoResult output);
            public T Call() {
                return Convert(Channel.Call<GetServerInfoArgs, GetServerInfoResult, PlayerIOError>(540, new GetServerInfoArgs {
                    MachineId = MachineId
                }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<GetServerInfoArgs, GetServerInfoResult, PlayerIOError>(540, new GetServerInfoArgs {
                        MachineId = MachineId
                    }, new Callback<GetServerInfoResult>(success), onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            private void success(GetServerInfoResult output) {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
        /// <summary>
        /// Empty message: nothing is written, every incoming field is skipped, and the size is
        /// always zero.
        /// </summary>
        public class SocialRefreshArgs : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(MessageWriter writer, object sizeCacheId) {
            }
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    reader.Skip(tag, type);
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int size = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for method 601. It sends an empty SocialRefreshArgs and converts a
        /// SocialResponse; the single-use CallAsync rule applies.
        /// </summary>
        public abstract class SocialRefreshCaller<T> {
            public Channel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public abstract T Convert(SocialResponse output);
            public T Call() {
                return Convert(Channel.Call<SocialRefreshArgs, SocialResponse, PlayerIOError>(601, new SocialRefreshArgs()));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<SocialRefreshArgs, SocialResponse, PlayerIOError>(601, new SocialRefreshArgs(), new Callback<SocialResponse>(success), onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            private void success(SocialResponse output) {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
        public class SocialLoadProfilesArgs : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<string> userIds;
            public System.Collections.Generic.List<string> UserIds {
                get { return userIds; }
                set { userIds = value; }
            }
            /// <summary>
            /// Null entries are skipped, so ["a", null, "b"] writes two field-1 strings and the
            /// receiver sees two ids. CalculateSize skips the same entries, so size and output
            /// agree.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (UserIds != null && UserIds.Count > 0) {
                    foreach (string elem in UserIds) {
                        if (elem != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteString(elem);
                        }
                    }
                }
            }
            /// <summary>
            /// The list is created on the first field-1 entry and is otherwise left null. Ids are
            /// appended in wire order, and duplicates are kept.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    int field = tag;
                    if (field == 1) {
                        if (type == WireType.LengthDelimited) {
                            if (UserIds == null) {
                                UserIds = new System.Collections.Generic.List<string>();
                            }
                            UserIds.Add(reader.ReadString());
                        } else {
                            throw new MessageParseException(1, "UserIds");
                        }
                    } else {
                        reader.Skip(tag, type);
                    }
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int size = 0;
                if (UserIds != null && UserIds.Count > 0) {
                    foreach (string elem in UserIds) {
                        if (elem != null) {
                            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(elem);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        public class SocialLoadProfilesResult : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<UserProfile> profiles;
            public System.Collections.Generic.List<UserProfile> Profiles {
                get { return profiles; }
                set { profiles = value; }
            }
            /// <summary>
            /// Null profiles are skipped both here and in CalculateSize, keeping the bytes written
            /// equal to the size computed.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Profiles != null && Profiles.Count > 0) {
                    foreach (UserProfile elem in Profiles) {
                        if (elem != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            // The nested messages reuse the same sizeCacheId, so each UserProfile's
                            // cached size belongs to this pass.
                            writer.WriteMessage(elem, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Each field-1 entry must be length-delimited and is read as a nested UserProfile; any
            /// other tag is skipped.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType type;
                while (reader.ReadHeader(out tag, out type)) {
                    int field = tag;
                    if (field == 1) {
                        if (type == WireType.LengthDelimited) {
                            if (Profiles == null) {
                                Profiles = new System.Collections.Generic.List<UserProfile>();
                            }
                            // Each profile is decoded into a fresh UserProfile, so entries never
                            // share state.
                            Profiles.Add(reader.ReadMessage<UserProfile>(new UserProfile()));
                        } else {
                            throw new MessageParseException(1, "Profiles");
                        }
                    } else {
                        reader.Skip(tag, type);
                    }
                }
            }
            /// <summary>
            /// Each nested profile is sized with the same sizeCacheId, which fills that profile's
            /// own cache during this pass so the later write can reuse it.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int size = 0;
                if (Profiles != null && Profiles.Count > 0) {
                    foreach (UserProfile elem in Profiles) {
                        if (elem != null) {
                            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(elem, sizeCacheId);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for method 604. The UserIds list object is shared with the args rather than
        /// copied. Changes to it before HttpChannel serializes the request alter what is sent, and
        /// for CallAsync that serialization happens later, in the request-stream callback.
        /// </summary>
        public abstract class SocialLoadProfilesCaller<T> {
            public Channel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public System.Collections.Generic.List<string> UserIds;
            public abstract T Convert(SocialLoadProfilesResult output);
            public T Call() {
                return Convert(Channel.Call<SocialLoadProfilesArgs, SocialLoadProfilesResult, PlayerIOError>(604, new SocialLoadProfilesArgs {
                    UserIds = this.UserIds
                }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<SocialLoadProfilesArgs, SocialLoadProfilesResult, PlayerIOError>(604, new SocialLoadProfilesArgs {
                        UserIds = this.UserIds
                    }, new Callback<SocialLoadProfilesResult>(success), onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            private void success(SocialLoadProfilesResult output) {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
        /// <summary>
        /// Carries out each Call as an HTTP POST. The headers dictionary belongs to the instance:
        /// it is sent with every request and updated from token headers in responses. The debug
        /// counters are static and shared by all instances.
        /// </summary>
        public class HttpChannel : Channel {
            private bool isDebugEnabled;
            private System.Collections.Generic.Dictionary<string, string> headers;
            /// <summary>
            /// Static across all instances; while debug logging is on, Interlocked.Increment hands
            /// out ids 1, 2, 3 and so on to requests.
            /// </summary>
            private static int debugRequestId;
            /// <summary>
            /// Shared count of debug-logged requests in flight. It is raised when a request starts
            /// and lowered when that request's response arrives.
            /// </summary>
            private static int executingRequests;
            /// <summary>
            /// Shared count of debug-logged requests that have not yet reached their request
            /// stream. It is raised at start and lowered when the stream is being obtained or
            /// written.
            /// </summary>
            private static int waitingToStart;
            private void logDebug(string message) {
            }
            private void logDebug(string message, System.Exception e) {
            }
            public HttpChannel(string endpointUrl) : this(endpointUrl, null) {
            }
            /// <summary>
            /// A null headers argument becomes an empty dictionary, which getRequest and readHeader
            /// lock on. A given dictionary is kept by reference, so tokens that readHeader stores
            /// also appear in the caller's dictionary.
            /// </summary>
            public HttpChannel(string endpointUrl, System.Collections.Generic.Dictionary<string, string> headers) {
                this.EndpointUrl = endpointUrl;
                this.headers = headers ?? new System.Collections.Generic.Dictionary<string, string>();
            }
            /// <summary>
            /// Setting the token swaps in a new dictionary that holds only the token, so any other
            /// headers passed to the constructor are dropped. Reading the token throws if headers
            /// has no "playertoken" entry.
            /// </summary>
            public override string Token {
                get { return headers["playertoken"]; }
                set {
                    System.Collections.Generic.Dictionary<string, string> dictionary = new System.Collections.Generic.Dictionary<string, string>();
                    dictionary["playertoken"] = value;
                    this.headers = dictionary;
                }
            }
            /// <summary>
            /// Builds a fresh POST request for each call to EndpointUrl + "/" + method, so method
            /// 540 on endpoint E gives E/540. Proxy is null, so no proxy is used. The timeout is
            /// 40000 ms normally and 600000 ms while a debugger is attached.
            /// </summary>
            private System.Net.WebRequest getRequest(int method) {
                System.Net.WebRequest request = System.Net.WebRequest.Create(this.EndpointUrl + "/" + method);
                request.Proxy = null;
                request.Timeout = (!System.Diagnostics.Debugger.IsAttached) ? 40000 : 600000;
                request.Method = "POST";
                // The constructor makes an empty dictionary where none is given, so readHeader
                // always has one to lock and store a token in.
                if (this.headers != null) {
                    System.Collections.Generic.Dictionary<string, string> obj;
                    // The dictionary reference is captured in obj so that Monitor.Exit releases
                    // the object that was entered, even if the Token setter replaces headers in
                    // the meantime. readHeader locks the same way.
                    Monitor.Enter(obj = this.headers);
                    try {
                        using (System.Collections.Generic.Dictionary<string, string>.Enumerator enumerator = this.headers.GetEnumerator()) {
                            while (enumerator.MoveNext()) {
                                System.Collections.Generic.KeyValuePair<string, string> header = enumerator.Current;
                                // Indexer assignment overwrites any header of the same name
                                // already on the request.
                                request.Headers[header.Key] = header.Value;
                            }
                        }
                    }
                    finally {
                        Monitor.Exit(obj);
                    }
                }
                return request;
            }
            public override O Call<A, O, E>(int method, A args) {
                return this.Call_<A, O, E>(method, args);
            }
            /// <summary>
            /// Writes the serialized args as the request body, then blocks for the response.
            /// readHeader decides the outcome: on success the rest of the stream is deserialized as
            /// O; otherwise the error that Channel.GetError builds is thrown. Only WebException is
            /// turned into a PlayerIOError here, and every other exception passes through
            /// unchanged.
            /// </summary>
            private O Call_<A, O, E>(int method, A args) where A : IMessage, new() where O : IMessage, new() where E : System.Exception {
                int requestId = 0;
                // TickCount is in milliseconds and is used only to report elapsed time in debug
                // logs.
                int startTime = System.Environment.TickCount;
                System.Net.WebRequest request = this.getRequest(method);
                O result;
                try {
                    if (this.isDebugEnabled) {
                        requestId = Interlocked.Increment(ref HttpChannel.debugRequestId);
                        this.logDebug(string.Concat(new object[]{
                            "Getting request stream for request #", 
                            requestId, 
                            " to method #", 
                            method, 
                            ", Executing length is: ", 
                            Interlocked.Increment(ref HttpChannel.executingRequests), 
                            ", Waiting to start: ", 
                            Interlocked.Increment(ref HttpChannel.waitingToStart)
                        }));
                    }
                    // The request stream is disposed before GetResponse, which completes the
                    // request body.
                    using (System.IO.Stream stream = request.GetRequestStream()) {
                        Serializer.Serialize<A>(stream, args);
                    }
                    this.countBandwidth(request);
                    if (this.isDebugEnabled) {
                        this.logDebug(string.Concat(new object[]{
                            "Getting response stream for request #", 
                            requestId, 
                            " to method #", 
                            method, 
                            ". Executing length is: ", 
                            HttpChannel.executingRequests, 
                            ", Waiting to start: ", 
                            Interlocked.Decrement(ref HttpChannel.waitingToStart), 
                            ", Elapsed=", 
                            this.elapsed(startTime)
                        }));
                    }
                    System.Net.WebResponse response = request.GetResponse();
                    using (System.IO.Stream responseStream = response.GetResponseStream()) {
                        if (this.isDebugEnabled) {
                            this.logDebug(string.Concat(new object[]{
                                "Got http response for request #", 
                                requestId, 
                                " to method #", 
                                method, 
                                ". Executing length is: ", 
                                Interlocked.Decrement(ref HttpChannel.executingRequests), 
                                ", Waiting to start: ", 
                                HttpChannel.waitingToStart, 
                                ", Elapsed=", 
                                this.elapsed(startTime)
                            }));
                        }
                        this.countBandwidth(response);
                        // readHeader must run first. It consumes the optional token header and the
                        // status byte, leaving the stream positioned at the message body.
                        if (this.readHeader(responseStream)) {
                            result = Serializer.Deserialize<O>(responseStream);
                        } else {
                            throw Channel.GetError<E>(responseStream);
                        }
                    }
                }
                catch (System.Net.WebException e) {
                    // The WebException is logged and replaced by a PlayerIOError with NetworkIssue
                    // and the best message available.
                    this.logAndCount(e, "sync Call", requestId, method, request, startTime);
                    throw this.getPlayerIOException(e);
                }
                return result;
            }
            /// <summary>
            /// Returns the difference of two TickCount readings with an ms suffix. A start of 1000
            /// and a current value of 1250 give "250ms".
            /// </summary>
            private string elapsed(int tstart) {
                return System.Environment.TickCount - tstart + "ms";
            }
            public override void Call<A, O, E>(int method, A args, Callback<O> success, Callback<E> error) {
                this.Call_<A, O, E>(method, args, success, error);
            }
            /// <summary>
            /// Runs the request as a chain of callbacks. BeginGetRequestStream writes the
            /// serialized args, then BeginGetResponse reads the header, status byte and body and
            /// calls success or error. Nothing is returned, and results arrive on whichever thread
            /// runs those callbacks.
            /// </summary>
            private void Call_<A, O, E>(int method, A args, Callback<O> success, Callback<E> error) where A : IMessage, new() where O : IMessage, new() where E : System.Exception {
                int startTime = System.Environment.TickCount;
                int requestId = 0;
                System.Net.WebRequest request = this.getRequest(method);
                System.Text.StringBuilder debug = null;
                // DebugLog is thread-static, so only a builder set on the calling thread is seen.
                // It is taken and cleared here, so it captures exactly one request. The args are
                // serialized an extra time to append them as Base64, and the builder is then
                // passed to the response step.
                if (DebugLog != null) {
                    debug = DebugLog;
                    DebugLog = null;
                    debug.AppendLine("Request:");
                    using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream()) {
                        Serializer.Serialize<A>(memoryStream, args);
                        debug.AppendLine(System.Convert.ToBase64String(memoryStream.ToArray()));
                    }
                }
                try {
                    if (this.isDebugEnabled) {
                        requestId = Interlocked.Increment(ref HttpChannel.debugRequestId);
                        this.logDebug(string.Concat(new object[]{
                            "Starting HttpRequest #", 
                            requestId, 
                            " to method #", 
                            method, 
                            ", Executing length is: ", 
                            Interlocked.Increment(ref HttpChannel.executingRequests), 
                            ", Waiting to start: ", 
                            Interlocked.Increment(ref HttpChannel.waitingToStart)
                        }));
                    }
                    // Exceptions inside this callback are caught at its end and reported through
                    // handleException on the callback's own thread.
                    request.BeginGetRequestStream(delegate(System.IAsyncResult res) {
                        try {
                            if (this.isDebugEnabled) {
                                this.logDebug(string.Concat(new object[]{
                                    "Writing request stream for request #", 
                                    requestId, 
                                    " to method #", 
                                    method, 
                                    ". Executing length is: ", 
                                    HttpChannel.executingRequests, 
                                    ", Waiting to start: ", 
                                    Interlocked.Decrement(ref HttpChannel.waitingToStart), 
                                    ", Elapsed=", 
                                    this.elapsed(startTime)
                                }));
                            }
                            using (System.IO.Stream stream = request.EndGetRequestStream(res)) {
                                Serializer.Serialize<A>(stream, args);
                            }
                            this.countBandwidth(request);
                            // The response is requested only after the request stream has been
                            // written and disposed.
                            request.BeginGetResponse(delegate(System.IAsyncResult res2) {
                                if (this.isDebugEnabled) {
                                    this.logDebug(string.Concat(new object[]{
                                        "Got http response for request #", 
                                        requestId, 
                                        " to method #", 
                                        method, 
                                        ". Executing length is: ", 
                                        Interlocked.Decrement(ref HttpChannel.executingRequests), 
                                        ", Waiting to start: ", 
                                        HttpChannel.waitingToStart, 
                                        ", Elapsed=", 
                                        this.elapsed(startTime)
                                    }));
                                }
                                try {
                                    // EndGetResponse sits inside the try, so an HTTP error status
                                    // or network failure raised here reaches handleException and
                                    // then the error callback.
                                    System.Net.WebResponse response = request.EndGetResponse(res2);
                                    using (System.IO.Stream responseStream = this.debugGetResponseStream(debug, response)) {
                                        this.countBandwidth(response);
                                        // A null success or error callback drops that outcome, but
                                        // the response stream is still disposed.
                                        if (this.readHeader(responseStream)) {
                                            if (success != null) {
                                                // An exception thrown by success itself is caught by
                                                // the handler below and reported to error as an
                                                // InternalError.
                                                success(Serializer.Deserialize<O>(responseStream));
                                            }
                                        }
                                        else if (error != null) {
                                            error(Channel.GetError<E>(responseStream));
                                        }
                                    }
                                }
                                catch (System.Exception e) {
                                    this.handleException<E>(error, e, "BeginGetResponse callback", requestId, method, request, startTime, false);
                                }
                            }, null);
                        }
                        catch (System.Exception e) {
                            this.handleException<E>(error, e, "BeginGetRequestStream callback", requestId, method, request, startTime, false);
                        }
                    }, null);
                }
                catch (System.Exception e) {
                    // This catch covers only failures raised synchronously while starting the
                    // request. It is the only path that passes true, which queues the error
                    // callback instead of running it on the caller's thread.
                    this.handleException<E>(error, e, "Calling BeginGetRequestStream", requestId, method, request, startTime, true);
                }
            }
            /// <summary>
            /// Logs the exception, converts it to a PlayerIOError and calls error with it cast to
            /// E. When inClientCallThread is true the call is queued on PlayerIOThreadPool;
            /// otherwise it runs directly on the I/O callback thread. Every shown caller uses
            /// PlayerIOError for E, so the cast keeps the error. When error is null, the exception
            /// is only logged.
            /// </summary>
            private void handleException<E>(Callback<E> error, System.Exception e, string funcName, int requestId, int method, System.Net.WebRequest request, int startTime, bool inClientCallThread) where E : System.Exception {
                this.logAndCount(e, funcName, requestId, method, request, startTime);
                if (error != null) {
                    PlayerIOError pioError = this.getPlayerIOException(e);
                    if (inClientCallThread) {
                        PlayerIOThreadPool.QueueUserWorkItem(delegate(object state) {
                            error(pioError as E);
                        }, null);
                    } else {
                        error(pioError as E);
                    }
                }
            }
            /// <summary>
            /// Logs only while debug logging is on. The message names the stage, request id, method
            /// number and target host.
            /// </summary>
            private void logAndCount(System.Exception e, string funcName, int requestId, int method, System.Net.WebRequest request, int startTime) {
                if (this.isDebugEnabled) {
                    this.logDebug(string.Concat(new object[]{
                        "WebRequest exception (", 
                        funcName, 
                        ") ", 
                        e.Message, 
                        "  Details: in request #", 
                        requestId, 
                        " to method #", 
                        method, 
                        " on server: ", 
                        request.RequestUri.Host
                    }), e);
                }
            }
            /// <summary>
            /// Maps a WebException to NetworkIssue and picks its message in this order: the
            /// server's response body after a fixed prefix, then a fixed timeout text when Status
            /// is Timeout, then the exception's own message. If reading the body throws, that
            /// failure is swallowed and the message stays empty. Any other exception becomes
            /// InternalError with its own message.
            /// </summary>
            private PlayerIOError getPlayerIOException(System.Exception e) {
                System.Net.WebException ex = e as System.Net.WebException;
                if (ex != null) {
                    string message = string.Empty;
                    try {
                        if (ex.Response != null) {
                            using (System.IO.Stream stream = ex.Response.GetResponseStream()) {
                                using (System.IO.StreamReader reader = new System.IO.StreamReader(stream)) {
                                    message = "Error communicating with Player.IO WebService: " + reader.ReadToEnd();
                                }
                            }
                        } else if (ex.Status == System.Net.WebExceptionStatus.Timeout) {
                            message = "The request timed out";
                        } else {
                            message = e.Message;
                        }
                    }
                    catch (System.Exception) {
                    }
                    return new PlayerIOError(ErrorCode.NetworkIssue, message);
                }
                return new PlayerIOError(ErrorCode.InternalError, e.Message);
            }
            /// <summary>
            /// With a debug builder, copies the whole body into memory in 10240-byte chunks. It
            /// appends the body as Base64 and each response header as "key: value$", then rewinds
            /// the copy to position 0 so readHeader starts at the first byte. Without a builder it
            /// returns the live network stream.
            /// </summary>
            private System.IO.Stream debugGetResponseStream(System.Text.StringBuilder debug, System.Net.WebResponse response) {
                if (debug != null) {
                    System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                    byte[] buffer = new byte[10240];
                    using (System.IO.Stream stream = response.GetResponseStream()) {
                        int read;
                        while ((read = stream.Read(buffer, 0, buffer.Length)) > 0) {
                            memoryStream.Write(buffer, 0, read);
                        }
                    }
                    debug.AppendLine("");
                    debug.AppendLine("Response:");
                    debug.AppendLine(System.Convert.ToBase64String(memoryStream.ToArray()));
                    foreach (object obj in response.Headers) {
                        string headerKey = (string)obj;
                        debug.AppendLine(headerKey + ": " + response.Headers[headerKey] + "$");
                    }
                    memoryStream.Position = 0L;
                    return memoryStream;
                }
                return response.GetResponseStream();
            }
            /// <summary>
            /// Parses the response prefix. A first byte of 1 means a token follows: a two-byte
            /// length, then that many UTF-8 bytes, stored as headers["playertoken"] for later
            /// requests from this channel. The next byte must then be 1 for success; any other
            /// value, including -1 at end of stream, means an error body follows.
            /// </summary>
            private bool readHeader(System.IO.Stream responseStream) {
                bool header = responseStream.ReadByte() == 1;
                if (header) {
                    // The high byte comes first, so bytes 0x01 0x02 give 1 << 8 | 2 = 258.
                    ushort headerLength = (ushort)(responseStream.ReadByte() << 8 | responseStream.ReadByte());
                    byte[] headerData = new byte[headerLength];
                    // ReadExactly throws EndOfStreamException if the stream ends before
                    // headerLength bytes arrive. The async path reports this through error; the
                    // sync path lets it propagate.
                    responseStream.ReadExactly(headerData, 0, headerData.Length);
                    System.Collections.Generic.Dictionary<string, string> obj;
                    Monitor.Enter(obj = this.headers);
                    try {
                        // The token is stored under the lock on the current dictionary, so it does
                        // not race getRequest copying headers onto another request.
                        this.headers["playertoken"] = System.Text.Encoding.UTF8.GetString(headerData, 0, headerData.Length);
                    }
                    finally {
                        Monitor.Exit(obj);
                    }
                }
                return responseStream.ReadByte() == 1;
            }
            private void countBandwidth(System.Net.WebRequest request) {
            }
            private void countBandwidth(System.Net.WebResponse response) {
            }
            /// <summary>
            /// Estimates a request's size by adding fixed amounts to string lengths. With method
            /// POST, path /524, no headers, a 10-character host and ContentLength 0, the request
            /// line gives 4 + 1 + 4 + 1 + 8 + 2 = 20 and the host gives 6 + 10 + 2 = 18. Adding 24
            /// brings the total to 62.
            /// </summary>
            public static int GetBandwidth(System.Net.WebRequest request) {
                int num = request.Method.Length + 1 + request.RequestUri.PathAndQuery.Length + 1 + 8 + 2;
                foreach (object key in request.Headers) {
                    string headerKey = (string)key;
                    // Each header adds its key and value lengths plus 4; key "a" with value "bc"
                    // adds 1 + 2 + 2 + 2 = 7.
                    num += headerKey.Length + 2 + request.Headers[headerKey].Length + 2;
                }
                num += 6 + request.RequestUri.Host.Length + 2;
                num += 12 + 12;
                // A ContentLength of -1 means it was never set, and then the body adds nothing.
                if (request.ContentLength > -1L) {
                    num += (int)request.ContentLength;
                }
                return num;
            }
            /// <summary>
            /// Estimates a response's size the same way: 17, plus key and value lengths plus 4 per
            /// header, plus 4, plus ContentLength when known, plus 40. One header "A": "B" with a
            /// 100-byte body gives 17 + 6 + 4 + 100 + 40 = 167. A null response counts as 0.
            /// </summary>
            public static int GetBandwidth(System.Net.WebResponse response) {
                if (response != null) {
                    int num = 17;
                    if (response.Headers != null) {
                        foreach (object key in response.Headers) {
                            string headerKey = (string)key;
                            num += headerKey.Length + 2 + response.Headers[headerKey].Length + 2;
                        }
                    }
                    num += 4;
                    if (response.ContentLength > -1L) {
                        num += (int)response.ContentLength;
                    }
                    return num + 40;
                }
                return 0;
            }
            /// <summary>
            /// Compiled once and shared by all instances. It matches api, up to two digits, then
            /// .playerio.com. So api.playerio.com and api12.playerio.com match, and
            /// api123.playerio.com does not.
            /// </summary>
            private static System.Text.RegularExpressions.Regex apiRegex = new System.Text.RegularExpressions.Regex("^api[0-9]{0,2}\\.playerio\\.com$", System.Text.RegularExpressions.RegexOptions.Compiled);
            /// <summary>
            /// Each thread sees its own value. Assign a StringBuilder on the thread that calls
            /// CallAsync to have that next request and its response appended; Call_ then clears the
            /// field, so later calls are not logged.
            /// </summary>
            [System.ThreadStatic]
            public static System.Text.StringBuilder DebugLog = null;
        }
    }
}
