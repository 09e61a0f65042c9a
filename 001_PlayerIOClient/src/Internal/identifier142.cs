namespace PlayerIOClient.Internal {
    using System;
    using System.Collections.Generic;
    public abstract partial class identifier142 {
        public partial class identifier307 : IMessage {
            /// <summary>
            /// Reads fields until the reader reports no further header. Fields may come in any
            /// order, and a tag that appears again overwrites a scalar or appends to a list.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                // ReadHeader returning false ends the message. Each case must consume exactly its
                // own field, or the next header is read from the middle of a value.
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.Varint) {
                                // The enum is read as a plain Int32 and cast without a range
                                // check, so a number with no named member is stored as it is.
                                identifier308 = ((identifier142.identifier319) (reader.ReadInt32()));
                            }
                            else {
                                // A known tag with the wrong wire type is rejected rather than
                                // skipped, because its payload cannot be read as the expected
                                // type.
                                throw new MessageParseException(1, "LockType");
                            }
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) {
                                // The list is only created when missing. Deserializing into an
                                // instance that already holds changesets appends to them instead
                                // of replacing them.
                                if (identifier309 == null) {
                                    identifier309 = new global::System.Collections.Generic.List<identifier142.identifier311>();
                                }
                                identifier309.Add(reader.ReadMessage<identifier142.identifier311>(new identifier142.identifier311()));
                            }
                            else {
                                throw new MessageParseException(2, "Changesets");
                            }
                            break;
                        case 3:
                            if (wireType == WireType.Varint) {
                                identifier310 = reader.ReadBool();
                            }
                            else {
                                throw new MessageParseException(3, "CreateIfMissing");
                            }
                            break;
                        default:
                            // Unknown tags are skipped by wire type so that replies carrying newer
                            // fields still decode.
                            reader.Skip(tag, wireType);
                            break;
                    }
                }
            }
            /// <summary>
            /// The cached size is keyed on the reference identity of sizeCacheId. Changing a field
            /// and then asking again with the same key returns the old size, so callers need a
            /// fresh key object after any change.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                // A zero lock type adds nothing to the size, so zero must also be left out when
                // the message is written. The size and the written bytes have to agree field by
                // field.
                if (identifier308 != 0) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetInt32Size(((int) identifier308));
                }
                if ((identifier309 != null) && (identifier309.Count > 0)) {
                    foreach (identifier142.identifier311 changeset in identifier309) {
                        // Null entries add nothing here, and the writer has to skip the same
                        // entries, or the length prefix will not match the body.
                        if (changeset != null) {
                            // Nested sizes are computed with the same cache key, so one key covers
                            // the whole message tree for a single write.
                            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(changeset, sizeCacheId);
                        }
                    }
                }
                // A false flag is left out, so the receiver cannot tell false from absent.
                if (identifier310 != default(bool)) {
                    size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(identifier310);
                }
                // The key and the size are stored together only after the full sum, so a throw
                // part way through leaves the previous cache unchanged.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Reply that carries a repeated string field under tag 1.
        /// </summary>
        public class identifier317 : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private global::System.Collections.Generic.List<string> versions;

            public global::System.Collections.Generic.List<string> identifier318 {
                get {
                    return this.versions;
                }
                set {
                    this.versions = value;
                }
            }

            /// <summary>
            /// Writes one tag-1 entry per non-null string. The null check must stay in step with
            /// CalculateSize.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if ((identifier318 != null) && (identifier318.Count > 0)) {
                    foreach (string version in identifier318) {
                        // A null element is dropped silently, so the decoded list can be shorter
                        // than the list that was sent.
                        if (version != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteString(version);
                        }
                    }
                }
            }

            /// <summary>
            /// Repeated tag-1 strings are appended in arrival order. Other tags are skipped.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) {
                                // The list stays null when the reply has no entries, so readers
                                // must handle null as well as an empty list.
                                if (identifier318 == null) {
                                    identifier318 = new global::System.Collections.Generic.List<string>();
                                }
                                identifier318.Add(reader.ReadString());
                            }
                            else {
                                throw new MessageParseException(1, "Versions");
                            }
                            break;
                        default:
                            reader.Skip(tag, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Same rule as the writer: only non-null strings are counted, each with its own tag.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if ((identifier318 != null) && (identifier318.Count > 0)) {
                    foreach (string version in identifier318) {
                        if (version != null) {
                            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(version);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Wraps request 88 for blocking or callback use. Subclasses turn the raw reply into T
        /// through Convert.
        /// </summary>
        public abstract class identifier320<T> {
            public identifier142 Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public identifier142.identifier319 LockType;
            public global::System.Collections.Generic.List<identifier142.identifier311> Changesets;
            public bool CreateIfMissing;
            /// <summary>
            /// Convert runs on every successful reply, in both Call and the callback path.
            /// </summary>
            public abstract T Convert(global::PlayerIOClient.Internal.identifier142.identifier317 output);
            /// <summary>
            /// The request is built from the public fields at the moment of the call, so changes
            /// made afterwards do not affect a call already made.
            /// </summary>
            public T Call() {
                // Method number 88 and the request and reply types must match what the server
                // expects for this call.
                return Convert(Channel.Call<identifier142.identifier307, identifier142.identifier317, PlayerIOError>(88, new identifier142.identifier307() {identifier308 = LockType, identifier309 = Changesets, identifier310 = CreateIfMissing}));
            }
            /// <summary>
            /// Only one CallAsync is allowed per instance. inUse is set and never cleared in the
            /// shown code, so a second CallAsync on the same instance throws even after the first
            /// one has finished.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if(!inUse) {
                    // The flag is set before the call goes out, so a reentrant CallAsync made from
                    // inside the call also throws.
                    inUse = true;
                    // onSuccess is saved on the instance because success receives only the reply.
                    this.onSuccess = onSuccess;
                    // onError is handed straight to the channel, so errors skip Convert.
                    Channel.Call<identifier142.identifier307, identifier142.identifier317, PlayerIOError>(88, new identifier142.identifier307() {identifier308 = LockType, identifier309 = Changesets, identifier310 = CreateIfMissing}, success, onError);
                }
                else
                    throw new Exception("Caller already in use");
            }
            /// <summary>
            /// Convert runs even when no success callback was given, so any side effects of Convert
            /// still happen.
            /// </summary>
            void success(global::PlayerIOClient.Internal.identifier142.identifier317 output) {
                var ret = Convert(output);
                if(onSuccess != null)
                    onSuccess(ret);
            }
        }
        /// <summary>
        /// Request holding a repeated list of nested id messages under tag 1.
        /// </summary>
        public class identifier321 : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private global::System.Collections.Generic.List<identifier142.identifier301> objectIds;

            public global::System.Collections.Generic.List<identifier142.identifier301> identifier322 {
                get {
                    return this.objectIds;
                }
                set {
                    this.objectIds = value;
                }
            }

            /// <summary>
            /// Each non-null id is written as a length-delimited nested message. The same cache key
            /// is passed down so nested sizes match the prefixes.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if ((identifier322 != null) && (identifier322.Count > 0)) {
                    foreach (identifier142.identifier301 objectId in identifier322) {
                        // Null ids are dropped, and CalculateSize must skip exactly the same ones.
                        if (objectId != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(objectId, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) {
                                // Created lazily, so a request with no ids decodes to a null list.
                                if (identifier322 == null) {
                                    identifier322 = new global::System.Collections.Generic.List<identifier142.identifier301>();
                                }
                                identifier322.Add(reader.ReadMessage<identifier142.identifier301>(new identifier142.identifier301()));
                            }
                            else {
                                throw new MessageParseException(1, "ObjectIds");
                            }
                            break;
                        default:
                            reader.Skip(tag, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Sums the tag and nested size for each non-null id. The cache is keyed by reference,
            /// as in the other messages.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if ((identifier322 != null) && (identifier322.Count > 0)) {
                    foreach (identifier142.identifier301 objectId in identifier322) {
                        if (objectId != null) {
                            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(objectId, sizeCacheId);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Message with no fields. It writes nothing and has a size of zero.
        /// </summary>
        public class identifier323 : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(MessageWriter writer, object sizeCacheId) {
            }

            /// <summary>
            /// Every incoming field is skipped, so any payload is accepted and ignored.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    reader.Skip(tag, wireType);
                }
            }

            /// <summary>
            /// Always zero. The cache is kept only to match the shape of the other messages.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Query by index value: table, index, a list of values, and a limit.
        /// </summary>
        public partial class identifier325 : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string table;
            private string index;
            private global::System.Collections.Generic.List<identifier142.identifier274> indexValues;
            /// <summary>
            /// Zero is never written, so a limit of zero reads the same as no limit given.
            /// </summary>
            private int limit;

            public string identifier326 {
                get {
                    return this.table;
                }
                set {
                    this.table = value;
                }
            }

            public string identifier327 {
                get {
                    return this.index;
                }
                set {
                    this.index = value;
                }
            }

            public global::System.Collections.Generic.List<identifier142.identifier274> identifier328 {
                get {
                    return this.indexValues;
                }
                set {
                    this.indexValues = value;
                }
            }

            public int identifier329 {
                get {
                    return this.limit;
                }
                set {
                    this.limit = value;
                }
            }

            /// <summary>
            /// Fields are written in tag order 1 to 4. Each omission rule here must match
            /// CalculateSize.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                // Only null is skipped for strings.
                if (identifier326 != default(string)) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(identifier326);
                }
                if (identifier327 != default(string)) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(identifier327);
                }
                // Each value is a separate tag-3 entry, and their order in the list is the order
                // on the wire.
                if ((identifier328 != null) && (identifier328.Count > 0)) {
                    foreach (identifier142.identifier274 indexValue in identifier328) {
                        if (indexValue != null) {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(indexValue, sizeCacheId);
                        }
                    }
                }
                // Negative limits are not zero, so they are written as they are.
                if (identifier329 != default(int)) {
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteInt32(identifier329);
                }
            }

            /// <summary>
            /// Tags 1, 2 and 4 overwrite on repeat, and tag 3 appends.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) {
                                identifier326 = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(1, "Table");
                            }
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) {
                                identifier327 = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(2, "Index");
                            }
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited) {
                                // The list is created lazily, so it stays null when no tag-3 field
                                // arrives.
                                if (identifier328 == null) {
                                    identifier328 = new global::System.Collections.Generic.List<identifier142.identifier274>();
                                }
                                identifier328.Add(reader.ReadMessage<identifier142.identifier274>(new identifier142.identifier274()));
                            }
                            else {
                                throw new MessageParseException(3, "IndexValue");
                            }
                            break;
                        case 4:
                            if (wireType == WireType.Varint) {
                                identifier329 = reader.ReadInt32();
                            }
                            else {
                                throw new MessageParseException(4, "Limit");
                            }
                            break;
                        default:
                            reader.Skip(tag, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Must mirror Serialize: the same null and default checks, in the same order.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (identifier326 != default(string)) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(identifier326);
                }
                if (identifier327 != default(string)) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(identifier327);
                }
                if ((identifier328 != null) && (identifier328.Count > 0)) {
                    foreach (identifier142.identifier274 indexValue in identifier328) {
                        if (indexValue != null) {
                            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(indexValue, sizeCacheId);
                        }
                    }
                }
                if (identifier329 != default(int)) {
                    size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetInt32Size(identifier329);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Range query over an index. Start values use tag 3, stop values use tag 4, and the limit
        /// uses tag 5.
        /// </summary>
        public class identifier333 : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string table;
            private string index;
            private global::System.Collections.Generic.List<identifier142.identifier274> startIndexValues;
            private global::System.Collections.Generic.List<identifier142.identifier274> stopIndexValues;
            private int limit;

            public string identifier334 {
                get {
                    return this.table;
                }
                set {
                    this.table = value;
                }
            }

            public string identifier335 {
                get {
                    return this.index;
                }
                set {
                    this.index = value;
                }
            }

            public global::System.Collections.Generic.List<identifier142.identifier274> identifier336 {
                get {
                    return this.startIndexValues;
                }
                set {
                    this.startIndexValues = value;
                }
            }

            public global::System.Collections.Generic.List<identifier142.identifier274> identifier337 {
                get {
                    return this.stopIndexValues;
                }
                set {
                    this.stopIndexValues = value;
                }
            }

            public int identifier338 {
                get {
                    return this.limit;
                }
                set {
                    this.limit = value;
                }
            }

            /// <summary>
            /// The start and stop lists are written separately. Swapping their tags would swap the
            /// bounds of the range.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (identifier334 != default(string)) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(identifier334);
                }
                if (identifier335 != default(string)) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(identifier335);
                }
                if ((identifier336 != null) && (identifier336.Count > 0)) {
                    foreach (identifier142.identifier274 indexValue in identifier336) {
                        if (indexValue != null) {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(indexValue, sizeCacheId);
                        }
                    }
                }
                // An empty or null stop list writes nothing, so the receiver sees no upper bound
                // values at all.
                if ((identifier337 != null) && (identifier337.Count > 0)) {
                    foreach (identifier142.identifier274 indexValue in identifier337) {
                        if (indexValue != null) {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(indexValue, sizeCacheId);
                        }
                    }
                }
                // A zero limit is left out, as in the equality query.
                if (identifier338 != default(int)) {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteInt32(identifier338);
                }
            }

            /// <summary>
            /// Start and stop values are told apart only by tag, and each list keeps its arrival
            /// order.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) {
                                identifier334 = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(1, "Table");
                            }
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) {
                                identifier335 = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(2, "Index");
                            }
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited) {
                                if (identifier336 == null) {
                                    identifier336 = new global::System.Collections.Generic.List<identifier142.identifier274>();
                                }
                                identifier336.Add(reader.ReadMessage<identifier142.identifier274>(new identifier142.identifier274()));
                            }
                            else {
                                throw new MessageParseException(3, "StartIndexValue");
                            }
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited) {
                                if (identifier337 == null) {
                                    identifier337 = new global::System.Collections.Generic.List<identifier142.identifier274>();
                                }
                                identifier337.Add(reader.ReadMessage<identifier142.identifier274>(new identifier142.identifier274()));
                            }
                            else {
                                throw new MessageParseException(4, "StopIndexValue");
                            }
                            break;
                        case 5:
                            if (wireType == WireType.Varint) {
                                identifier338 = reader.ReadInt32();
                            }
                            else {
                                throw new MessageParseException(5, "Limit");
                            }
                            break;
                        default:
                            reader.Skip(tag, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Must mirror Serialize, counting tag 3 and tag 4 entries separately and skipping null
            /// entries.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (identifier334 != default(string)) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(identifier334);
                }
                if (identifier335 != default(string)) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(identifier335);
                }
                if ((identifier336 != null) && (identifier336.Count > 0)) {
                    foreach (identifier142.identifier274 indexValue in identifier336) {
                        if (indexValue != null) {
                            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(indexValue, sizeCacheId);
                        }
                    }
                }
                if ((identifier337 != null) && (identifier337.Count > 0)) {
                    foreach (identifier142.identifier274 indexValue in identifier337) {
                        if (indexValue != null) {
                            size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetMessageSize(indexValue, sizeCacheId);
                        }
                    }
                }
                if (identifier338 != default(int)) {
                    size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetInt32Size(identifier338);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Same range layout as the query with a limit, but without one: tags 1 to 4 only.
        /// </summary>
        public class identifier342 : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string table;
            private string index;
            private global::System.Collections.Generic.List<identifier142.identifier274> startIndexValues;
            private global::System.Collections.Generic.List<identifier142.identifier274> stopIndexValues;

            public string identifier343 {
                get {
                    return this.table;
                }
                set {
                    this.table = value;
                }
            }

            public string identifier344 {
                get {
                    return this.index;
                }
                set {
                    this.index = value;
                }
            }

            public global::System.Collections.Generic.List<identifier142.identifier274> identifier345 {
                get {
                    return this.startIndexValues;
                }
                set {
                    this.startIndexValues = value;
                }
            }

            public global::System.Collections.Generic.List<identifier142.identifier274> identifier346 {
                get {
                    return this.stopIndexValues;
                }
                set {
                    this.stopIndexValues = value;
                }
            }

            /// <summary>
            /// Tags 1 to 4, with null strings, null lists and null entries all left out.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (identifier343 != default(string)) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(identifier343);
                }
                if (identifier344 != default(string)) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(identifier344);
                }
                if ((identifier345 != null) && (identifier345.Count > 0)) {
                    foreach (identifier142.identifier274 indexValue in identifier345) {
                        if (indexValue != null) {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(indexValue, sizeCacheId);
                        }
                    }
                }
                if ((identifier346 != null) && (identifier346.Count > 0)) {
                    foreach (identifier142.identifier274 indexValue in identifier346) {
                        if (indexValue != null) {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(indexValue, sizeCacheId);
                        }
                    }
                }
            }

            /// <summary>
            /// Tag 5 is not known here, so a limit sent to this message is skipped and not
            /// rejected.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) {
                                identifier343 = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(1, "Table");
                            }
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) {
                                identifier344 = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(2, "Index");
                            }
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited) {
                                if (identifier345 == null) {
                                    identifier345 = new global::System.Collections.Generic.List<identifier142.identifier274>();
                                }
                                identifier345.Add(reader.ReadMessage<identifier142.identifier274>(new identifier142.identifier274()));
                            }
                            else {
                                throw new MessageParseException(3, "StartIndexValue");
                            }
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited) {
                                if (identifier346 == null) {
                                    identifier346 = new global::System.Collections.Generic.List<identifier142.identifier274>();
                                }
                                identifier346.Add(reader.ReadMessage<identifier142.identifier274>(new identifier142.identifier274()));
                            }
                            else {
                                throw new MessageParseException(4, "StopIndexValue");
                            }
                            break;
                        default:
                            reader.Skip(tag, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Must stay in step with Serialize.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (identifier343 != default(string)) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(identifier343);
                }
                if (identifier344 != default(string)) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(identifier344);
                }
                if ((identifier345 != null) && (identifier345.Count > 0)) {
                    foreach (identifier142.identifier274 indexValue in identifier345) {
                        if (indexValue != null) {
                            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(indexValue, sizeCacheId);
                        }
                    }
                }
                if ((identifier346 != null) && (identifier346.Count > 0)) {
                    foreach (identifier142.identifier274 indexValue in identifier346) {
                        if (indexValue != null) {
                            size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetMessageSize(indexValue, sizeCacheId);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Message with no fields. It writes nothing and skips everything it reads.
        /// </summary>
        public class identifier347 : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(MessageWriter writer, object sizeCacheId) {
            }

            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    reader.Skip(tag, wireType);
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Message with no fields, the same as the one above.
        /// </summary>
        public class identifier349 : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(MessageWriter writer, object sizeCacheId) {
            }

            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    reader.Skip(tag, wireType);
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Paging request. Page and size are unsigned, and zero values are not sent.
        /// </summary>
        public class identifier353 : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Unsigned, so a negative page cannot be set. Page 0 is omitted on the wire and is
            /// indistinguishable from a missing page.
            /// </summary>
            private uint page;
            private uint pageSize;
            private string targetUserId;

            public uint identifier354 {
                get {
                    return this.page;
                }
                set {
                    this.page = value;
                }
            }

            public uint identifier355 {
                get {
                    return this.pageSize;
                }
                set {
                    this.pageSize = value;
                }
            }

            public string identifier356 {
                get {
                    return this.targetUserId;
                }
                set {
                    this.targetUserId = value;
                }
            }

            /// <summary>
            /// Both numbers are written as unsigned varints. Switching them to Int32 would change
            /// how large values are encoded.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (identifier354 != default(uint)) {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteUInt32(identifier354);
                }
                if (identifier355 != default(uint)) {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteUInt32(identifier355);
                }
                // A null user id is omitted.
                if (identifier356 != default(string)) {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(identifier356);
                }
            }

            /// <summary>
            /// Page and size are read as UInt32, matching how they are written.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.Varint) {
                                identifier354 = reader.ReadUInt32();
                            }
                            else {
                                throw new MessageParseException(1, "Page");
                            }
                            break;
                        case 2:
                            if (wireType == WireType.Varint) {
                                identifier355 = reader.ReadUInt32();
                            }
                            else {
                                throw new MessageParseException(2, "PageSize");
                            }
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited) {
                                identifier356 = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(3, "TargetUserId");
                            }
                            break;
                        default:
                            reader.Skip(tag, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Uses the UInt32 size to match WriteUInt32. Using the Int32 size could give a
            /// different length for large values.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (identifier354 != default(uint)) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetUInt32Size(identifier354);
                }
                if (identifier355 != default(uint)) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetUInt32Size(identifier355);
                }
                if (identifier356 != default(string)) {
                    size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(identifier356);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Reply holding a repeated list of entries under tag 1.
        /// </summary>
        public class identifier357 : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private global::System.Collections.Generic.List<identifier142.identifier359> entries;

            public global::System.Collections.Generic.List<identifier142.identifier359> identifier358 {
                get {
                    return this.entries;
                }
                set {
                    this.entries = value;
                }
            }

            /// <summary>
            /// Null entries are dropped, matching CalculateSize.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if ((identifier358 != null) && (identifier358.Count > 0)) {
                    foreach (identifier142.identifier359 entry in identifier358) {
                        if (entry != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(entry, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) {
                                // Null when the reply has no entries, and appended to when the
                                // instance is reused.
                                if (identifier358 == null) {
                                    identifier358 = new global::System.Collections.Generic.List<identifier142.identifier359>();
                                }
                                identifier358.Add(reader.ReadMessage<identifier142.identifier359>(new identifier142.identifier359()));
                            }
                            else {
                                throw new MessageParseException(1, "Entries");
                            }
                            break;
                        default:
                            reader.Skip(tag, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Tag plus nested size for each non-null entry, under the same cache key.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if ((identifier358 != null) && (identifier358.Count > 0)) {
                    foreach (identifier142.identifier359 entry in identifier358) {
                        if (entry != null) {
                            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(entry, sizeCacheId);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Wraps request 160 for paging, with the same single-use rule for CallAsync as the wrapper
        /// for request 88.
        /// </summary>
        public abstract class identifier367<T> {
            public identifier142 Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public uint Page;
            public uint PageSize;
            public string TargetUserId;
            public abstract T Convert(global::PlayerIOClient.Internal.identifier142.identifier357 output);
            /// <summary>
            /// Page, PageSize and TargetUserId are copied into a new request on every call.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<identifier142.identifier353, identifier142.identifier357, PlayerIOError>(160, new identifier142.identifier353() {identifier354 = Page, identifier355 = PageSize, identifier356 = TargetUserId}));
            }
            /// <summary>
            /// A second CallAsync on the same instance throws, because inUse is never cleared here.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if(!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier142.identifier353, identifier142.identifier357, PlayerIOError>(160, new identifier142.identifier353() {identifier354 = Page, identifier355 = PageSize, identifier356 = TargetUserId}, success, onError);
                }
                else
                    throw new Exception("Caller already in use");
            }
            /// <summary>
            /// Convert runs before the optional callback, even when no callback was given.
            /// </summary>
            void success(global::PlayerIOClient.Internal.identifier142.identifier357 output) {
                var ret = Convert(output);
                if(onSuccess != null)
                    onSuccess(ret);
            }
        }
        public partial class identifier368 : IMessage {
            /// <summary>
            /// Only the fields are shown here. The methods that read and write them belong to the
            /// rest of this partial class.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string firstValue;
            private string secondValue;

            public string identifier369 {
                get {
                    return this.firstValue;
                }
                set {
                    this.firstValue = value;
                }
            }

            public string identifier370 {
                get {
                    return this.secondValue;
                }
                set {
                    this.secondValue = value;
                }
            }
        }
    }
}
