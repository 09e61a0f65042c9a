/*
 * Defines request and response messages for BigDB and PayVault calls, plus generic caller classes
 * that send a request by numeric method id and map the response to a caller-chosen result. Each
 * message can write itself as tagged protobuf-style fields, read itself back, and report its
 * encoded size. Default-valued fields are omitted on write, and repeated fields emit one tag per
 * non-null element. On read, unknown tags are skipped and a known tag with the wrong wire type
 * throws MessageParseException. A caller copies its public fields into a fresh args object, passes
 * it to Channel.Call with the expected output type, and sends the decoded output through Convert.
 */
namespace PlayerIOClient.Internal {
    using System;
    using System.Collections.Generic;
    public abstract partial class PlayerIOChannel {
        public partial class SaveObjectChangesArgs : IMessage {
            /// <summary>
            /// Reads fields until ReadHeader returns false. Field 1 is a varint lock type, field 2
            /// appends one Changeset per occurrence, and field 3 is a varint boolean. A known tag
            /// with the wrong wire type throws MessageParseException with the field number and
            /// name. Any other tag is skipped, so a sender that adds fields does not break parsing.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.Varint) {
                                // Casting an int to an enum does no range check, so a number with
                                // no named LockType member is stored as a raw enum value.
                                LockType = ((PlayerIOChannel.LockType) (reader.ReadInt32()));
                            }
                            else {
                                throw new MessageParseException(1, "LockType");
                            }
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) {
                                // The list is created only when the first element arrives. If
                                // field 2 never appears, Changesets keeps its previous value,
                                // which is null on a new object. Reading into an object that
                                // already holds changesets appends to them rather than replacing
                                // them.
                                if (Changesets == null) {
                                    Changesets = new global::System.Collections.Generic.List<PlayerIOChannel.Changeset>();
                                }
                                // Each element is parsed into its own new Changeset instance, so
                                // list entries never share state.
                                Changesets.Add(reader.ReadMessage<PlayerIOChannel.Changeset>(new PlayerIOChannel.Changeset()));
                            }
                            else {
                                throw new MessageParseException(2, "Changesets");
                            }
                            break;
                        case 3:
                            if (wireType == WireType.Varint) {
                                // A later occurrence of field 3 overwrites an earlier one, so the
                                // last value in the stream wins.
                                CreateIfMissing = reader.ReadBool();
                            }
                            else {
                                throw new MessageParseException(3, "CreateIfMissing");
                            }
                            break;
                        default:
                            // Unknown tags are passed to Skip so the loop can continue past fields
                            // this class does not read.
                            reader.Skip(tag, wireType);
                            break;
                    }
                }
            }
            /// <summary>
            /// A second call with the same sizeCacheId object returns the stored size without
            /// recounting. The comparison is reference equality because both sides are typed
            /// object, so a new id object forces a fresh count. The id is passed down to
            /// GetMessageSize so nested changesets can reuse their own cached sizes in the same
            /// pass. A field changed after its size was cached under an id is not counted until a
            /// different id is used.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                // A LockType equal to 0 is the default and adds no bytes. C# lets an enum be
                // compared with the literal 0 without a cast.
                if (LockType != 0) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetInt32Size(((int) LockType));
                }
                // A null list, an empty list and null elements all add nothing. Each non-null
                // changeset pays its own tag. For example, three entries with one null cost 2 ×
                // (tag(2) + message size).
                if ((Changesets != null) && (Changesets.Count > 0)) {
                    foreach (PlayerIOChannel.Changeset changeset in Changesets) {
                        if (changeset != null) {
                            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(changeset, sizeCacheId);
                        }
                    }
                }
                // Only true adds bytes, because false is the default and is not encoded.
                if (CreateIfMissing != default(bool)) {
                    size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(CreateIfMissing);
                }
                // The id is stored with the size so a repeated call in the same pass takes the
                // early return above.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response to the save call: a single repeated string field 1 holding versions, kept in
        /// the order they were read.
        /// </summary>
        public class SaveObjectChangesOutput : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Stays null until a field 1 is read or the property is set. Serialize and
            /// CalculateSize both treat null the same as an empty list.
            /// </summary>
            private global::System.Collections.Generic.List<string> versions;

            public global::System.Collections.Generic.List<string> Versions {
                get {
                    return this.versions;
                }
                set {
                    this.versions = value;
                }
            }

            /// <summary>
            /// Writes one length-delimited field 1 per non-null version. A null entry is dropped,
            /// so a three-entry list with a null in the middle reads back as two entries, and the
            /// later entry moves up one position.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if ((Versions != null) && (Versions.Count > 0)) {
                    foreach (string version in Versions) {
                        if (version != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteString(version);
                        }
                    }
                }
            }

            /// <summary>
            /// Appends every field-1 string to Versions, creating the list on first use. Field 1
            /// with the wrong wire type throws; every other tag is skipped.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) {
                                if (Versions == null) {
                                    Versions = new global::System.Collections.Generic.List<string>();
                                }
                                Versions.Add(reader.ReadString());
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
            /// Counts the same entries Serialize writes: each non-null version adds its tag size
            /// plus its string size. The total is cached under sizeCacheId like the other messages.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if ((Versions != null) && (Versions.Count > 0)) {
                    foreach (string version in Versions) {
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
        /// Base class for invoking the save call. The caller sets Channel and the request fields,
        /// then uses Call for a blocking result or CallAsync for callbacks. A subclass supplies
        /// Convert to turn the raw output into T.
        /// </summary>
        public abstract class SaveObjectChangesCaller<T> {
            public PlayerIOChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and never cleared in this class, so a second CallAsync on
            /// the same instance throws. Call never checks this flag.
            /// </summary>
            private bool inUse;
            /// <summary>
            /// Stored by CallAsync so success can reach it when the channel delivers the output.
            /// </summary>
            private Callback<T> onSuccess;
            public PlayerIOChannel.LockType LockType;
            public global::System.Collections.Generic.List<PlayerIOChannel.Changeset> Changesets;
            public bool CreateIfMissing;
            /// <summary>
            /// Used by both Call and success, so the synchronous and asynchronous paths produce T
            /// the same way.
            /// </summary>
            public abstract T Convert(global::PlayerIOClient.Internal.PlayerIOChannel.SaveObjectChangesOutput output);
            /// <summary>
            /// Builds the args from the field values at the moment of the call, sends method id 88
            /// and converts the returned output. Error handling is left to Channel.Call and its
            /// PlayerIOError type.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<PlayerIOChannel.SaveObjectChangesArgs, PlayerIOChannel.SaveObjectChangesOutput, PlayerIOError>(88, new PlayerIOChannel.SaveObjectChangesArgs() {LockType = LockType, Changesets = Changesets, CreateIfMissing = CreateIfMissing}));
            }
            /// <summary>
            /// onSuccess is stored before the request goes out, so it is in place whenever success
            /// runs. onError goes to the channel unwrapped.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if(!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // Uses the same method id 88 and the same args shape as Call. The object
                    // initializer copies the Changesets reference, so the args share the caller's
                    // list rather than a copy.
                    Channel.Call<PlayerIOChannel.SaveObjectChangesArgs, PlayerIOChannel.SaveObjectChangesOutput, PlayerIOError>(88, new PlayerIOChannel.SaveObjectChangesArgs() {LockType = LockType, Changesets = Changesets, CreateIfMissing = CreateIfMissing}, success, onError);
                }
                else
                    throw new Exception("Caller already in use");
            }
            /// <summary>
            /// Convert runs before the null check, so it executes even when no success callback was
            /// given.
            /// </summary>
            void success(global::PlayerIOClient.Internal.PlayerIOChannel.SaveObjectChangesOutput output) {
                var ret = Convert(output);
                if(onSuccess != null)
                    onSuccess(ret);
            }
        }
        /// <summary>
        /// Request holding the ids of the objects to delete, as repeated message field 1.
        /// </summary>
        public class DeleteObjectsArgs : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private global::System.Collections.Generic.List<PlayerIOChannel.DatabaseObjectId> objectIds;

            public global::System.Collections.Generic.List<PlayerIOChannel.DatabaseObjectId> ObjectIds {
                get {
                    return this.objectIds;
                }
                set {
                    this.objectIds = value;
                }
            }

            /// <summary>
            /// Each non-null id becomes its own length-delimited field 1. The sizeCacheId is passed
            /// to WriteMessage, so it receives the same id CalculateSize used for that id's nested
            /// size.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if ((ObjectIds != null) && (ObjectIds.Count > 0)) {
                    foreach (PlayerIOChannel.DatabaseObjectId objectId in ObjectIds) {
                        if (objectId != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(objectId, sizeCacheId);
                        }
                    }
                }
            }

            /// <summary>
            /// Appends each field-1 message to ObjectIds as a new DatabaseObjectId, creating the
            /// list on first use. The wrong wire type on field 1 throws; other tags are skipped.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) {
                                if (ObjectIds == null) {
                                    ObjectIds = new global::System.Collections.Generic.List<PlayerIOChannel.DatabaseObjectId>();
                                }
                                ObjectIds.Add(reader.ReadMessage<PlayerIOChannel.DatabaseObjectId>(new PlayerIOChannel.DatabaseObjectId()));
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
            /// Example: two non-null ids cost tag(1) + size(first) + tag(1) + size(second). Null
            /// ids add nothing, and a null or empty list gives 0.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if ((ObjectIds != null) && (ObjectIds.Count > 0)) {
                    foreach (PlayerIOChannel.DatabaseObjectId objectId in ObjectIds) {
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
        /// Empty response to the delete call. Serialize writes nothing, Deserialize discards
        /// whatever arrives, and the size is always 0.
        /// </summary>
        public class DeleteObjectsOutput : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(MessageWriter writer, object sizeCacheId) {
            }

            /// <summary>
            /// Every field is skipped regardless of tag, so any payload is accepted and thrown away
            /// without error.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    reader.Skip(tag, wireType);
                }
            }

            /// <summary>
            /// The cache check still runs, but the only value it can return is 0.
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
        public partial class LoadMatchingObjectsArgs : IMessage {
            /// <summary>
            /// Per-instance cache for CalculateSize: the id of the last counting pass and the size
            /// computed in it.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Wire layout: table is field 1, index is field 2, each index value is one field 3,
            /// and limit is field 4.
            /// </summary>
            private string table;
            private string index;
            /// <summary>
            /// Backs the IndexValue property. The list order is the order the values go on the wire
            /// and the order a reader rebuilds them.
            /// </summary>
            private global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue> indexValues;
            /// <summary>
            /// A limit of 0 is the default and is never sent, so the receiver cannot tell 0 from an
            /// unset limit.
            /// </summary>
            private int limit;

            public string Table {
                get {
                    return this.table;
                }
                set {
                    this.table = value;
                }
            }

            public string Index {
                get {
                    return this.index;
                }
                set {
                    this.index = value;
                }
            }

            public global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue> IndexValue {
                get {
                    return this.indexValues;
                }
                set {
                    this.indexValues = value;
                }
            }

            public int Limit {
                get {
                    return this.limit;
                }
                set {
                    this.limit = value;
                }
            }

            /// <summary>
            /// Writes fields in tag order 1 to 4, each only when it differs from its default. A
            /// null string, a null or empty list, or a zero Limit produce no bytes.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Table != default(string)) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }
                if (Index != default(string)) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Index);
                }
                // Null values inside the list are dropped, so the receiver can see fewer values
                // than the list's Count.
                if ((IndexValue != null) && (IndexValue.Count > 0)) {
                    foreach (PlayerIOChannel.DatabaseValue indexValue in IndexValue) {
                        if (indexValue != null) {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(indexValue, sizeCacheId);
                        }
                    }
                }
                if (Limit != default(int)) {
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteInt32(Limit);
                }
            }

            /// <summary>
            /// Table, Index and Limit take the last value seen for their tag. IndexValue appends
            /// one new DatabaseValue per field 3, so reading into a populated object extends its
            /// list.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) {
                                Table = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(1, "Table");
                            }
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) {
                                Index = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(2, "Index");
                            }
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited) {
                                if (IndexValue == null) {
                                    IndexValue = new global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue>();
                                }
                                IndexValue.Add(reader.ReadMessage<PlayerIOChannel.DatabaseValue>(new PlayerIOChannel.DatabaseValue()));
                            }
                            else {
                                throw new MessageParseException(3, "IndexValue");
                            }
                            break;
                        case 4:
                            if (wireType == WireType.Varint) {
                                Limit = reader.ReadInt32();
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
            /// Counts the same fields Serialize writes. Example: Table and Index set, two non-null
            /// index values and Limit 0 give tag(1) + size(Table) + tag(2) + size(Index) + 2 ×
            /// (tag(3) + message size). The Limit term adds nothing.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (Table != default(string)) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Table);
                }
                if (Index != default(string)) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Index);
                }
                if ((IndexValue != null) && (IndexValue.Count > 0)) {
                    foreach (PlayerIOChannel.DatabaseValue indexValue in IndexValue) {
                        if (indexValue != null) {
                            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(indexValue, sizeCacheId);
                        }
                    }
                }
                if (Limit != default(int)) {
                    size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetInt32Size(Limit);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Request with a table (field 1) and index (field 2). It also carries two separate
        /// repeated DatabaseValue lists, start values on field 3 and stop values on field 4, and a
        /// limit on field 5.
        /// </summary>
        public class LoadIndexRangeArgs : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string table;
            private string index;
            /// <summary>
            /// The start and stop lists are independent: nothing here requires them to be non-null,
            /// non-empty or the same length.
            /// </summary>
            private global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue> startIndexValues;
            private global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue> stopIndexValues;
            private int limit;

            public string Table {
                get {
                    return this.table;
                }
                set {
                    this.table = value;
                }
            }

            public string Index {
                get {
                    return this.index;
                }
                set {
                    this.index = value;
                }
            }

            public global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue> StartIndexValue {
                get {
                    return this.startIndexValues;
                }
                set {
                    this.startIndexValues = value;
                }
            }

            public global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue> StopIndexValue {
                get {
                    return this.stopIndexValues;
                }
                set {
                    this.stopIndexValues = value;
                }
            }

            public int Limit {
                get {
                    return this.limit;
                }
                set {
                    this.limit = value;
                }
            }

            /// <summary>
            /// All start values are written before any stop value. Each list has its own tag, so a
            /// reader sends every value back to the list it came from.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Table != default(string)) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }
                if (Index != default(string)) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Index);
                }
                if ((StartIndexValue != null) && (StartIndexValue.Count > 0)) {
                    foreach (PlayerIOChannel.DatabaseValue indexValue in StartIndexValue) {
                        if (indexValue != null) {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(indexValue, sizeCacheId);
                        }
                    }
                }
                if ((StopIndexValue != null) && (StopIndexValue.Count > 0)) {
                    foreach (PlayerIOChannel.DatabaseValue indexValue in StopIndexValue) {
                        if (indexValue != null) {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(indexValue, sizeCacheId);
                        }
                    }
                }
                // Zero is skipped like the other defaults, so a limit is only sent when it is
                // non-zero.
                if (Limit != default(int)) {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteInt32(Limit);
                }
            }

            /// <summary>
            /// Tags 3 and 4 fill separate lists. Even if the two kinds arrive interleaved, each
            /// list is rebuilt in its own arrival order.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) {
                                Table = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(1, "Table");
                            }
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) {
                                Index = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(2, "Index");
                            }
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited) {
                                if (StartIndexValue == null) {
                                    StartIndexValue = new global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue>();
                                }
                                StartIndexValue.Add(reader.ReadMessage<PlayerIOChannel.DatabaseValue>(new PlayerIOChannel.DatabaseValue()));
                            }
                            else {
                                throw new MessageParseException(3, "StartIndexValue");
                            }
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited) {
                                if (StopIndexValue == null) {
                                    StopIndexValue = new global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue>();
                                }
                                StopIndexValue.Add(reader.ReadMessage<PlayerIOChannel.DatabaseValue>(new PlayerIOChannel.DatabaseValue()));
                            }
                            else {
                                throw new MessageParseException(4, "StopIndexValue");
                            }
                            break;
                        case 5:
                            if (wireType == WireType.Varint) {
                                Limit = reader.ReadInt32();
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
            /// Counts what Serialize writes: each non-null start value adds tag(3) + message size,
            /// and each non-null stop value adds tag(4) + message size. A non-zero Limit adds
            /// tag(5) plus its varint size.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (Table != default(string)) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Table);
                }
                if (Index != default(string)) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Index);
                }
                if ((StartIndexValue != null) && (StartIndexValue.Count > 0)) {
                    foreach (PlayerIOChannel.DatabaseValue indexValue in StartIndexValue) {
                        if (indexValue != null) {
                            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(indexValue, sizeCacheId);
                        }
                    }
                }
                if ((StopIndexValue != null) && (StopIndexValue.Count > 0)) {
                    foreach (PlayerIOChannel.DatabaseValue indexValue in StopIndexValue) {
                        if (indexValue != null) {
                            size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetMessageSize(indexValue, sizeCacheId);
                        }
                    }
                }
                if (Limit != default(int)) {
                    size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetInt32Size(Limit);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Same layout as LoadIndexRangeArgs for fields 1 to 4 but with no limit. A field 5
        /// arriving here falls to the default branch and is skipped, not rejected.
        /// </summary>
        public class DeleteIndexRangeArgs : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string table;
            private string index;
            private global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue> startIndexValues;
            private global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue> stopIndexValues;

            public string Table {
                get {
                    return this.table;
                }
                set {
                    this.table = value;
                }
            }

            public string Index {
                get {
                    return this.index;
                }
                set {
                    this.index = value;
                }
            }

            public global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue> StartIndexValue {
                get {
                    return this.startIndexValues;
                }
                set {
                    this.startIndexValues = value;
                }
            }

            public global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue> StopIndexValue {
                get {
                    return this.stopIndexValues;
                }
                set {
                    this.stopIndexValues = value;
                }
            }

            /// <summary>
            /// Writes table, index, then every non-null start value, then every non-null stop
            /// value. A null string or a null or empty list adds nothing.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Table != default(string)) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }
                if (Index != default(string)) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Index);
                }
                if ((StartIndexValue != null) && (StartIndexValue.Count > 0)) {
                    foreach (PlayerIOChannel.DatabaseValue indexValue in StartIndexValue) {
                        if (indexValue != null) {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(indexValue, sizeCacheId);
                        }
                    }
                }
                if ((StopIndexValue != null) && (StopIndexValue.Count > 0)) {
                    foreach (PlayerIOChannel.DatabaseValue indexValue in StopIndexValue) {
                        if (indexValue != null) {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(indexValue, sizeCacheId);
                        }
                    }
                }
            }

            /// <summary>
            /// Strings keep the last value seen, and the two range lists are created lazily and
            /// appended to. A known tag with the wrong wire type throws MessageParseException.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) {
                                Table = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(1, "Table");
                            }
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) {
                                Index = reader.ReadString();
                            }
                            else {
                                throw new MessageParseException(2, "Index");
                            }
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited) {
                                if (StartIndexValue == null) {
                                    StartIndexValue = new global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue>();
                                }
                                StartIndexValue.Add(reader.ReadMessage<PlayerIOChannel.DatabaseValue>(new PlayerIOChannel.DatabaseValue()));
                            }
                            else {
                                throw new MessageParseException(3, "StartIndexValue");
                            }
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited) {
                                if (StopIndexValue == null) {
                                    StopIndexValue = new global::System.Collections.Generic.List<PlayerIOChannel.DatabaseValue>();
                                }
                                StopIndexValue.Add(reader.ReadMessage<PlayerIOChannel.DatabaseValue>(new PlayerIOChannel.DatabaseValue()));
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
            /// Counts the same four fields and skip rules as Serialize. With only Table set, the
            /// result is tag(1) + size(Table).
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (Table != default(string)) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Table);
                }
                if (Index != default(string)) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Index);
                }
                if ((StartIndexValue != null) && (StartIndexValue.Count > 0)) {
                    foreach (PlayerIOChannel.DatabaseValue indexValue in StartIndexValue) {
                        if (indexValue != null) {
                            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(indexValue, sizeCacheId);
                        }
                    }
                }
                if ((StopIndexValue != null) && (StopIndexValue.Count > 0)) {
                    foreach (PlayerIOChannel.DatabaseValue indexValue in StopIndexValue) {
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
        /// Empty response to the index-range delete. No fields are written, any incoming fields are
        /// skipped, and the size is always 0.
        /// </summary>
        public class DeleteIndexRangeOutput : IMessage {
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
        /// Request with no fields. Its encoding is zero bytes and CalculateSize always returns 0.
        /// </summary>
        public class LoadMyPlayerObjectArgs : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(MessageWriter writer, object sizeCacheId) {
            }

            /// <summary>
            /// Incoming fields are skipped rather than rejected, so extra data in the payload is
            /// ignored.
            /// </summary>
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
        /// Request for a page of history: page (field 1) and page size (field 2) as unsigned
        /// varints, and a target user id string (field 3).
        /// </summary>
        public class PayVaultReadHistoryArgs : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Unsigned, so a negative page number cannot be stored. Page 0 is the default and is
            /// omitted on the wire.
            /// </summary>
            private uint page;
            private uint pageSize;
            private string targetUserId;

            public uint Page {
                get {
                    return this.page;
                }
                set {
                    this.page = value;
                }
            }

            public uint PageSize {
                get {
                    return this.pageSize;
                }
                set {
                    this.pageSize = value;
                }
            }

            public string TargetUserId {
                get {
                    return this.targetUserId;
                }
                set {
                    this.targetUserId = value;
                }
            }

            /// <summary>
            /// Page 0, PageSize 0 and a null TargetUserId are not written. A reader then leaves
            /// those properties at the same defaults, so the values survive a round trip.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Page != default(uint)) {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteUInt32(Page);
                }
                if (PageSize != default(uint)) {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteUInt32(PageSize);
                }
                if (TargetUserId != default(string)) {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(TargetUserId);
                }
            }

            /// <summary>
            /// A varint tag with a non-varint wire type, or field 3 with a non-length-delimited
            /// wire type, throws MessageParseException. Repeated scalar tags keep the last value
            /// read.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.Varint) {
                                Page = reader.ReadUInt32();
                            }
                            else {
                                throw new MessageParseException(1, "Page");
                            }
                            break;
                        case 2:
                            if (wireType == WireType.Varint) {
                                PageSize = reader.ReadUInt32();
                            }
                            else {
                                throw new MessageParseException(2, "PageSize");
                            }
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited) {
                                TargetUserId = reader.ReadString();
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
            /// Example: Page 2, PageSize 0 and TargetUserId null give tag(1) + GetUInt32Size(2).
            /// The other two fields add nothing.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (Page != default(uint)) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetUInt32Size(Page);
                }
                if (PageSize != default(uint)) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetUInt32Size(PageSize);
                }
                if (TargetUserId != default(string)) {
                    size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(TargetUserId);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// List of PayVaultCommand entries on repeated field 1. It is the output type the
        /// read-history caller decodes.
        /// </summary>
        public class PayVaultCommands : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private global::System.Collections.Generic.List<PlayerIOChannel.PayVaultCommand> entries;

            public global::System.Collections.Generic.List<PlayerIOChannel.PayVaultCommand> Entries {
                get {
                    return this.entries;
                }
                set {
                    this.entries = value;
                }
            }

            /// <summary>
            /// One length-delimited field 1 per non-null entry. Null entries disappear, so the
            /// reader's count can be lower than Entries.Count.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if ((Entries != null) && (Entries.Count > 0)) {
                    foreach (PlayerIOChannel.PayVaultCommand entry in Entries) {
                        if (entry != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(entry, sizeCacheId);
                        }
                    }
                }
            }

            /// <summary>
            /// Appends each field-1 message as a new PayVaultCommand, creating the list on first
            /// use. Entries stays null if no field 1 arrives.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int tag;
                WireType wireType;
                while (reader.ReadHeader(out tag, out wireType)) {
                    switch (tag) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) {
                                if (Entries == null) {
                                    Entries = new global::System.Collections.Generic.List<PlayerIOChannel.PayVaultCommand>();
                                }
                                Entries.Add(reader.ReadMessage<PlayerIOChannel.PayVaultCommand>(new PlayerIOChannel.PayVaultCommand()));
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
            /// Example: three non-null entries cost 3 × tag(1) plus their three message sizes, each
            /// measured under the same sizeCacheId.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (this.cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if ((Entries != null) && (Entries.Count > 0)) {
                    foreach (PlayerIOChannel.PayVaultCommand entry in Entries) {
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
        /// Caller for the history read, method id 160. It works like the save caller: set Channel,
        /// Page, PageSize and TargetUserId, then use Call or CallAsync, with Convert mapping
        /// PayVaultCommands to T.
        /// </summary>
        public abstract class PayVaultReadHistoryCaller<T> {
            public PlayerIOChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and not cleared in this class, so one instance allows a
            /// single asynchronous call; Call ignores it.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            public uint Page;
            public uint PageSize;
            public string TargetUserId;
            public abstract T Convert(global::PlayerIOClient.Internal.PlayerIOChannel.PayVaultCommands output);
            public T Call() {
                // Args are built from the field values at call time. Changing Page afterwards does
                // not affect a request already sent.
                return Convert(Channel.Call<PlayerIOChannel.PayVaultReadHistoryArgs, PlayerIOChannel.PayVaultCommands, PlayerIOError>(160, new PlayerIOChannel.PayVaultReadHistoryArgs() {Page = Page, PageSize = PageSize, TargetUserId = TargetUserId}));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if(!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // Sends the same method id 160 and args as Call, with success as the
                    // completion callback and onError passed through unchanged.
                    Channel.Call<PlayerIOChannel.PayVaultReadHistoryArgs, PlayerIOChannel.PayVaultCommands, PlayerIOError>(160, new PlayerIOChannel.PayVaultReadHistoryArgs() {Page = Page, PageSize = PageSize, TargetUserId = TargetUserId}, success, onError);
                }
                else
                    throw new Exception("Caller already in use");
            }
            /// <summary>
            /// Converts the commands first, then invokes onSuccess only if one was supplied.
            /// </summary>
            void success(global::PlayerIOClient.Internal.PlayerIOChannel.PayVaultCommands output) {
                var ret = Convert(output);
                if(onSuccess != null)
                    onSuccess(ret);
            }
        }
        public partial class PayVaultRefreshArgs : IMessage {
            /// <summary>
            /// Cache slots for CalculateSize, keyed by the id of the last counting pass.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Backing fields for LastVersion and TargetUserId. Both start null, and the properties
            /// below read and write them directly.
            /// </summary>
            private string lastVersion;
            private string targetUserId;

            public string LastVersion {
                get {
                    return this.lastVersion;
                }
                set {
                    this.lastVersion = value;
                }
            }

            public string TargetUserId {
                get {
                    return this.targetUserId;
                }
                set {
                    this.targetUserId = value;
                }
            }
        }
    }
}
