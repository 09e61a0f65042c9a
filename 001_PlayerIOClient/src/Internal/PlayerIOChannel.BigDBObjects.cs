/*
 * Defines wire messages and request helpers for a remote object store and a payment vault, each
 * encoded as numbered, typed fields in a protobuf-style format. Every message class follows the
 * same three-step contract: Serialize writes only non-default fields in ascending field number
 * order, CalculateSize computes the matching byte total and caches it per size-cache id, and
 * Deserialize loops over field headers, checks each wire type and skips unknown numbers. The
 * abstract caller classes build an argument message from their public fields, send it through
 * Channel under a fixed call number, and pass the decoded output through an abstract Convert to
 * produce a typed result. A caller instance allows a single asynchronous call, guarded by a
 * private flag.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class PlayerIOChannel {
        public partial class PayVaultCommand : IMessage {
            /// <summary>
            /// Encoded as field 3 with a varint wire type, and only when nonzero, so a timestamp of
            /// 0 and an absent one read back identically: Deserialize leaves the field at its prior
            /// value.
            /// </summary>
            public long Timestamp {
                get {
                    return timestamp;
                }
                set {
                    timestamp = value;
                }
            }
            /// <summary>
            /// Repeated field 4: each non-null entry goes out as its own tagged string, null
            /// entries are dropped, and an empty or null list writes nothing at all.
            /// </summary>
            public System.Collections.Generic.List<string> ItemKeys {
                get {
                    return itemKeys;
                }
                set {
                    itemKeys = value;
                }
            }
            /// <summary>
            /// Field 5. Only null suppresses it, so an empty string is still written with its tag
            /// and a zero-length payload; the same holds for fields 6 and 7 below.
            /// </summary>
            public string Reason {
                get {
                    return reason;
                }
                set {
                    reason = value;
                }
            }
            public string ProviderTransactionId {
                get {
                    return providerTransactionId;
                }
                set {
                    providerTransactionId = value;
                }
            }
            public string ProviderPrice {
                get {
                    return providerPrice;
                }
                set {
                    providerPrice = value;
                }
            }
            /// <summary>
            /// Writes fields in ascending number order, each as a tag followed by its value. The
            /// skip conditions here must match CalculateSize exactly, or the cached total will
            /// disagree with the bytes actually written. The id is accepted but not used, since no
            /// field is a nested message.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                // Zero is the default and is omitted. For example, with Amount 5, Type "x" and
                // everything else default, only tag 1 with 5 and tag 2 with "x" are emitted.
                if (Amount != 0) {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteInt32(Amount);
                }
                if (Type != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Type);
                }
                if (Timestamp != 0L) {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteInt64(Timestamp);
                }
                // The Count check only avoids an empty loop. Null keys are skipped one by one, so
                // a list of ["a", null, "b"] produces two field-4 entries, and a reader gets back
                // ["a", "b"].
                if (ItemKeys != null && ItemKeys.Count > 0) {
                    foreach (string key in ItemKeys) {
                        if (key != null) {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteString(key);
                        }
                    }
                }
                if (Reason != null) {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(Reason);
                }
                if (ProviderTransactionId != null) {
                    writer.WriteTag(6, WireType.LengthDelimited);
                    writer.WriteString(ProviderTransactionId);
                }
                if (ProviderPrice != null) {
                    writer.WriteTag(7, WireType.LengthDelimited);
                    writer.WriteString(ProviderPrice);
                }
            }
            /// <summary>
            /// Reads until ReadHeader reports no more headers. It does not clear existing values
            /// first: scalar fields are overwritten by the last occurrence seen, and repeated
            /// fields append to whatever list is already present.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int num;
                WireType type;
                while (reader.ReadHeader(out num, out type)) {
                    switch (num) {
                    case 1:
                        // A known field number with the wrong wire type aborts the whole parse
                        // with MessageParseException carrying the field number and name, rather
                        // than skipping the field. Fields read before the error keep their new
                        // values.
                        if (type == WireType.Varint) {
                            Amount = reader.ReadInt32();
                        }
                        else {
                            throw new MessageParseException(1, "Amount");
                        }
                        break;
                    case 2:
                        if (type == WireType.LengthDelimited) {
                            Type = reader.ReadString();
                        }
                        else {
                            throw new MessageParseException(2, "Type");
                        }
                        break;
                    case 3:
                        if (type == WireType.Varint) {
                            Timestamp = reader.ReadInt64();
                        }
                        else {
                            throw new MessageParseException(3, "Timestamp");
                        }
                        break;
                    case 4:
                        if (type == WireType.LengthDelimited) {
                            // The list is created lazily on the first field-4 entry, so a message
                            // with no keys leaves ItemKeys null on a fresh object instead of an
                            // empty list.
                            if (ItemKeys == null) {
                                ItemKeys = new System.Collections.Generic.List<string>();
                            }
                            ItemKeys.Add(reader.ReadString());
                        }
                        else {
                            throw new MessageParseException(4, "ItemKeys");
                        }
                        break;
                    case 5:
                        if (type == WireType.LengthDelimited) {
                            Reason = reader.ReadString();
                        }
                        else {
                            throw new MessageParseException(5, "Reason");
                        }
                        break;
                    case 6:
                        if (type == WireType.LengthDelimited) {
                            ProviderTransactionId = reader.ReadString();
                        }
                        else {
                            throw new MessageParseException(6, "ProviderTransactionId");
                        }
                        break;
                    case 7:
                        if (type == WireType.LengthDelimited) {
                            ProviderPrice = reader.ReadString();
                        }
                        else {
                            throw new MessageParseException(7, "ProviderPrice");
                        }
                        break;
                    // Unknown field numbers are passed to Skip with their wire type, so messages
                    // carrying extra fields still parse.
                    default:
                        reader.Skip(num, type);
                        break;
                    }
                }
            }
            /// <summary>
            /// Returns the encoded size Serialize would write for this id. The sum covers only tags
            /// and values; no outer length prefix for this message is added here.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                // The cache key is compared by reference. Reusing an id returns the stored total
                // even if fields have changed since then, so a new id object is needed after any
                // change.
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int num = 0;
                if (Amount != 0) {
                    num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetInt32Size(Amount);
                }
                if (Type != null) {
                    num += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Type);
                }
                if (Timestamp != 0L) {
                    num += SizeCalculator.GetTagSize(3) + SizeCalculator.GetInt64Size(Timestamp);
                }
                // Mirrors the Serialize loop: each non-null key adds one tag size plus its string
                // size, and null keys add nothing, so both methods agree on the same list.
                if (ItemKeys != null && ItemKeys.Count > 0) {
                    foreach (string key in ItemKeys) {
                        if (key != null) {
                            num += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(key);
                        }
                    }
                }
                if (Reason != null) {
                    num += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(Reason);
                }
                if (ProviderTransactionId != null) {
                    num += SizeCalculator.GetTagSize(6) + SizeCalculator.GetStringSize(ProviderTransactionId);
                }
                if (ProviderPrice != null) {
                    num += SizeCalculator.GetTagSize(7) + SizeCalculator.GetStringSize(ProviderPrice);
                }
                // Both cache fields are written only after the full sum is computed, so the early
                // return above never sees a partial total.
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }
        /// <summary>
        /// Reply message with repeated field 1 for the provider key/value results and single field
        /// 2 for the vault contents, both carried as nested length-delimited messages.
        /// </summary>
        public class PayVaultUsePaymentInfoOutput : IMessage {
            /// <summary>
            /// The id object from the last CalculateSize call, kept so a repeated call with the
            /// same id can return cachedSize without walking the nested messages again.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<KeyValuePair> providerResults;
            private PayVaultContents vaultContents;
            public System.Collections.Generic.List<KeyValuePair> ProviderResults {
                get {
                    return providerResults;
                }
                set {
                    providerResults = value;
                }
            }
            public PayVaultContents VaultContents {
                get {
                    return vaultContents;
                }
                set {
                    vaultContents = value;
                }
            }
            /// <summary>
            /// Nested messages are written through WriteMessage. The same sizeCacheId is handed
            /// down so each nested message's own size cache is keyed on the same pass as this one.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (ProviderResults != null && ProviderResults.Count > 0) {
                    foreach (KeyValuePair item in ProviderResults) {
                        if (item != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            // Each non-null pair becomes its own field-1 entry, so the list order
                            // is preserved on the wire and null entries are dropped.
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
                if (VaultContents != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteMessage(VaultContents, sizeCacheId);
                }
            }
            /// <summary>
            /// Same loop as the other messages: repeated field 1 appends, field 2 replaces, a wrong
            /// wire type throws, and unknown numbers are skipped.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int num;
                WireType type;
                while (reader.ReadHeader(out num, out type)) {
                    switch (num) {
                    case 1:
                        if (type == WireType.LengthDelimited) {
                            if (ProviderResults == null) {
                                ProviderResults = new System.Collections.Generic.List<KeyValuePair>();
                            }
                            // A new KeyValuePair is created for every field-1 entry and filled by
                            // ReadMessage, so each list element is a separate instance.
                            ProviderResults.Add(reader.ReadMessage(new KeyValuePair()));
                        }
                        else {
                            throw new MessageParseException(1, "ProviderResults");
                        }
                        break;
                    case 2:
                        if (type == WireType.LengthDelimited) {
                            // A second field-2 entry replaces the first object rather than merging
                            // into it, because a fresh PayVaultContents is read each time.
                            VaultContents = reader.ReadMessage(new PayVaultContents());
                        }
                        else {
                            throw new MessageParseException(2, "VaultContents");
                        }
                        break;
                    default:
                        reader.Skip(num, type);
                        break;
                    }
                }
            }
            /// <summary>
            /// Each nested message's size comes from GetMessageSize with the same id, and null list
            /// items are skipped, matching the Serialize loop.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int num = 0;
                if (ProviderResults != null && ProviderResults.Count > 0) {
                    foreach (KeyValuePair item in ProviderResults) {
                        if (item != null) {
                            num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(item, sizeCacheId);
                        }
                    }
                }
                if (VaultContents != null) {
                    num += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(VaultContents, sizeCacheId);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }
        /// <summary>
        /// One vault entry: string fields 1 and 2, a 64-bit varint field 3 for the purchase date,
        /// and repeated nested DatabaseProperty messages as field 4.
        /// </summary>
        public class VaultItem : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string id;
            private string itemKey;
            /// <summary>
            /// Stored as a raw long. A value of 0 is not written and cannot be told apart from a
            /// missing date after decoding.
            /// </summary>
            private long purchaseDate;
            private System.Collections.Generic.List<DatabaseProperty> properties;
            public string Id {
                get {
                    return id;
                }
                set {
                    id = value;
                }
            }
            public string ItemKey {
                get {
                    return itemKey;
                }
                set {
                    itemKey = value;
                }
            }
            public long PurchaseDate {
                get {
                    return purchaseDate;
                }
                set {
                    purchaseDate = value;
                }
            }
            public System.Collections.Generic.List<DatabaseProperty> Properties {
                get {
                    return properties;
                }
                set {
                    properties = value;
                }
            }
            /// <summary>
            /// Field order on the wire is 1 to 4. Null strings, a zero date and null property
            /// entries are all omitted.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Id != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Id);
                }
                if (ItemKey != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(ItemKey);
                }
                if (PurchaseDate != 0L) {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteInt64(PurchaseDate);
                }
                // Each non-null property is written as a separate field-4 nested message under the
                // shared sizeCacheId.
                if (Properties != null && Properties.Count > 0) {
                    foreach (DatabaseProperty item in Properties) {
                        if (item != null) {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Properties accumulate across repeated field-4 entries. Decoding into an object that
            /// already has properties appends to them rather than replacing them.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int num;
                WireType type;
                while (reader.ReadHeader(out num, out type)) {
                    switch (num) {
                    case 1:
                        if (type == WireType.LengthDelimited) {
                            Id = reader.ReadString();
                        }
                        else {
                            throw new MessageParseException(1, "Id");
                        }
                        break;
                    case 2:
                        if (type == WireType.LengthDelimited) {
                            ItemKey = reader.ReadString();
                        }
                        else {
                            throw new MessageParseException(2, "ItemKey");
                        }
                        break;
                    case 3:
                        if (type == WireType.Varint) {
                            PurchaseDate = reader.ReadInt64();
                        }
                        else {
                            throw new MessageParseException(3, "PurchaseDate");
                        }
                        break;
                    case 4:
                        if (type == WireType.LengthDelimited) {
                            if (Properties == null) {
                                Properties = new System.Collections.Generic.List<DatabaseProperty>();
                            }
                            // Each entry is decoded into a fresh DatabaseProperty before being
                            // added to the list.
                            Properties.Add(reader.ReadMessage(new DatabaseProperty()));
                        }
                        else {
                            throw new MessageParseException(4, "Properties");
                        }
                        break;
                    default:
                        reader.Skip(num, type);
                        break;
                    }
                }
            }
            /// <summary>
            /// Sums the same four fields under the same skip rules as Serialize, then caches the
            /// result against this id.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int num = 0;
                if (Id != null) {
                    num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Id);
                }
                if (ItemKey != null) {
                    num += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(ItemKey);
                }
                if (PurchaseDate != 0L) {
                    num += SizeCalculator.GetTagSize(3) + SizeCalculator.GetInt64Size(PurchaseDate);
                }
                if (Properties != null && Properties.Count > 0) {
                    foreach (DatabaseProperty item in Properties) {
                        if (item != null) {
                            num += SizeCalculator.GetTagSize(4) + SizeCalculator.GetMessageSize(item, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }
        /// <summary>
        /// Base for callers that create objects. A subclass supplies Convert; the caller sends
        /// Objects and LoadExisting as call 82 and returns the converted output.
        /// </summary>
        public abstract class CreateObjectsCaller<T> {
            public PlayerIOChannel Channel;
            /// <summary>
            /// Set on the first CallAsync and not cleared anywhere in this class, so each instance
            /// can start exactly one asynchronous call. The synchronous Call does not check or set
            /// it.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            public System.Collections.Generic.List<NewDatabaseObject> Objects;
            public bool LoadExisting;
            /// <summary>
            /// Turns the decoded reply into the caller's result type. It runs in both Call and the
            /// asynchronous success path, so it must handle the same output in either case.
            /// </summary>
            public abstract T Convert(CreateObjectsOutput output);
            /// <summary>
            /// Blocks on Channel.Call and converts its result. The args object holds the same
            /// Objects list reference, not a copy. Call number 82 is shared with CallAsync, so both
            /// must change together.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<CreateObjectsArgs, CreateObjectsOutput, PlayerIOError>(82, new CreateObjectsArgs
                {
                    Objects = Objects,
                    LoadExisting = LoadExisting
                }));
            }
            /// <summary>
            /// Starts the request and returns immediately. The result later flows through success
            /// and then onSuccess; errors go directly to onError without passing through Convert.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                // A second CallAsync on the same instance falls through to the exception below,
                // even after the first call has finished.
                if (!inUse) {
                    inUse = true;
                    // Stored before the request is sent, so the callback is already in place if
                    // the channel completes the call synchronously.
                    this.onSuccess = onSuccess;
                    Channel.Call<CreateObjectsArgs, CreateObjectsOutput, PlayerIOError>(82, new CreateObjectsArgs
                    {
                        Objects = Objects,
                        LoadExisting = LoadExisting
                    }, new Callback<CreateObjectsOutput>(success), onError);
                    return;
                }
                // Thrown only when inUse is already true. No request is sent and the earlier
                // callbacks are left unchanged.
                throw new System.Exception("Caller already in use");
            }
            /// <summary>
            /// Convert always runs, even when no success callback was supplied. Its result is
            /// simply dropped if onSuccess is null.
            /// </summary>
            private void success(CreateObjectsOutput output) {
                T val = Convert(output);
                if (onSuccess != null) {
                    onSuccess(val);
                }
            }
        }
        public partial class CreateObjectsOutput : IMessage {
            /// <summary>
            /// Reply to the create call: repeated field 1 holding one PlayerObject per returned
            /// object. The two cache fields follow the same per-id rule as the other messages.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<PlayerObject> objects;
            public System.Collections.Generic.List<PlayerObject> Objects {
                get {
                    return objects;
                }
                set {
                    objects = value;
                }
            }
            /// <summary>
            /// Writes each non-null object as a separate field-1 nested message. A null or empty
            /// list produces zero bytes.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Objects != null && Objects.Count > 0) {
                    foreach (PlayerObject item in Objects) {
                        if (item != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
            }
            public void Deserialize(MessageReader reader) {
                int num;
                WireType type;
                while (reader.ReadHeader(out num, out type)) {
                    // Written as an if/else instead of a switch because there is a single known
                    // field. The behavior is the same: a wrong wire type throws, and any other
                    // number is skipped.
                    if (num == 1) {
                        if (type == WireType.LengthDelimited) {
                            if (Objects == null) {
                                Objects = new System.Collections.Generic.List<PlayerObject>();
                            }
                            Objects.Add(reader.ReadMessage(new PlayerObject()));
                        }
                        else {
                            throw new MessageParseException(1, "Objects");
                        }
                    }
                    else {
                        reader.Skip(num, type);
                    }
                }
            }
            /// <summary>
            /// The total is the sum of the tag size plus nested size for each non-null object,
            /// computed once per id.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int num = 0;
                if (Objects != null && Objects.Count > 0) {
                    foreach (PlayerObject item in Objects) {
                        if (item != null) {
                            num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(item, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }
        public partial class PlayerObject : IMessage {
            /// <summary>
            /// Stored object: key as field 1, version as field 2, repeated properties as field 3,
            /// and an unsigned creator as field 4. The wire order follows field numbers, not the
            /// order these members are declared.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string key;
            private string version;
            /// <summary>
            /// An unsigned 32-bit value written as a varint. A creator of 0 is never sent, so 0
            /// means "not set" after a round trip.
            /// </summary>
            private uint creator;
            private System.Collections.Generic.List<DatabaseProperty> properties;
            public string Key {
                get {
                    return key;
                }
                set {
                    key = value;
                }
            }
            public string Version {
                get {
                    return version;
                }
                set {
                    version = value;
                }
            }
            public System.Collections.Generic.List<DatabaseProperty> Properties {
                get {
                    return properties;
                }
                set {
                    properties = value;
                }
            }
            public uint Creator {
                get {
                    return creator;
                }
                set {
                    creator = value;
                }
            }
            /// <summary>
            /// Properties (field 3) are written before Creator (field 4), although the Creator
            /// property is declared last, because output follows ascending field numbers.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Key != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Key);
                }
                if (Version != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Version);
                }
                if (Properties != null && Properties.Count > 0) {
                    foreach (DatabaseProperty item in Properties) {
                        if (item != null) {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
                // Uses the unsigned writer to match ReadUInt32 in Deserialize and GetUInt32Size in
                // CalculateSize. Changing one of the three requires changing all of them.
                if (Creator != 0) {
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteUInt32(Creator);
                }
            }
            /// <summary>
            /// Key and Version are overwritten by the last occurrence; properties append. An
            /// unexpected wire type for any of the four fields aborts the parse.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int num;
                WireType type;
                while (reader.ReadHeader(out num, out type)) {
                    switch (num) {
                    case 1:
                        if (type == WireType.LengthDelimited) {
                            Key = reader.ReadString();
                        }
                        else {
                            throw new MessageParseException(1, "Key");
                        }
                        break;
                    case 2:
                        if (type == WireType.LengthDelimited) {
                            Version = reader.ReadString();
                        }
                        else {
                            throw new MessageParseException(2, "Version");
                        }
                        break;
                    case 3:
                        if (type == WireType.LengthDelimited) {
                            if (Properties == null) {
                                Properties = new System.Collections.Generic.List<DatabaseProperty>();
                            }
                            Properties.Add(reader.ReadMessage(new DatabaseProperty()));
                        }
                        else {
                            throw new MessageParseException(3, "Properties");
                        }
                        break;
                    case 4:
                        if (type == WireType.Varint) {
                            Creator = reader.ReadUInt32();
                        }
                        else {
                            throw new MessageParseException(4, "Creator");
                        }
                        break;
                    default:
                        reader.Skip(num, type);
                        break;
                    }
                }
            }
            /// <summary>
            /// Key, version, each non-null property and a nonzero creator each add a tag plus a
            /// value. For example, Key "a" with everything else default gives GetTagSize(1) plus
            /// GetStringSize("a").
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int num = 0;
                if (Key != null) {
                    num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Key);
                }
                if (Version != null) {
                    num += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Version);
                }
                if (Properties != null && Properties.Count > 0) {
                    foreach (DatabaseProperty item in Properties) {
                        if (item != null) {
                            num += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(item, sizeCacheId);
                        }
                    }
                }
                if (Creator != 0) {
                    num += SizeCalculator.GetTagSize(4) + SizeCalculator.GetUInt32Size(Creator);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }
        /// <summary>
        /// Caller with no inputs: it sends an empty LoadMyPlayerObjectArgs as call 103 and converts
        /// the single returned object. It uses the same one-shot asynchronous guard as the other
        /// callers.
        /// </summary>
        public abstract class LoadMyPlayerObjectCaller<T> {
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public abstract T Convert(LoadMyPlayerObjectOutput output);
            public T Call() {
                // A fresh empty args object is built on every call, so nothing on the caller
                // affects the request beyond Channel.
                return Convert(Channel.Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, new LoadMyPlayerObjectArgs()));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // Call number 103 here must stay in step with the synchronous Call above.
                    Channel.Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, new LoadMyPlayerObjectArgs(), new Callback<LoadMyPlayerObjectOutput>(success), onError);
                    return;
                }
                throw new System.Exception("Caller already in use");
            }
            /// <summary>
            /// Converts first and then invokes onSuccess only if one was given. Convert must accept
            /// an output whose PlayerObject may be null, since that field is optional on the wire.
            /// </summary>
            private void success(LoadMyPlayerObjectOutput output) {
                T val = Convert(output);
                if (onSuccess != null) {
                    onSuccess(val);
                }
            }
        }
        public partial class LoadMyPlayerObjectOutput : IMessage {
            /// <summary>
            /// Reply holding a single optional nested PlayerObject as field 1. A missing field
            /// leaves PlayerObject null.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private PlayerObject playerObject;
            public PlayerObject PlayerObject {
                get {
                    return playerObject;
                }
                set {
                    playerObject = value;
                }
            }
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (PlayerObject != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteMessage(PlayerObject, sizeCacheId);
                }
            }
            public void Deserialize(MessageReader reader) {
                int num;
                WireType type;
                while (reader.ReadHeader(out num, out type)) {
                    switch (num) {
                    case 1:
                        if (type == WireType.LengthDelimited) {
                            // Each field-1 entry is decoded into a new PlayerObject, so a repeated
                            // field 1 keeps only the last one.
                            PlayerObject = reader.ReadMessage(new PlayerObject());
                        }
                        else {
                            throw new MessageParseException(1, "PlayerObject");
                        }
                        break;
                    default:
                        reader.Skip(num, type);
                        break;
                    }
                }
            }
            /// <summary>
            /// Returns zero for a message with no PlayerObject. Otherwise the total is one tag plus
            /// the nested size, cached under this id.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int num = 0;
                if (PlayerObject != null) {
                    num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(PlayerObject, sizeCacheId);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }
        /// <summary>
        /// Caller that loads objects by id: it sends ObjectIds as call 85 and converts the list of
        /// returned objects.
        /// </summary>
        public abstract class LoadObjectsCaller<T> {
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            /// <summary>
            /// Each entry names a table and its keys. The list reference itself, not a copy, is
            /// placed into the request arguments.
            /// </summary>
            public System.Collections.Generic.List<DatabaseObjectId> ObjectIds;
            public abstract T Convert(LoadObjectsOutput output);
            public T Call() {
                // Call 85 is used here and in CallAsync; the two must change together.
                return Convert(Channel.Call<LoadObjectsArgs, LoadObjectsOutput, PlayerIOError>(85, new LoadObjectsArgs(){ObjectIds = ObjectIds}));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<LoadObjectsArgs, LoadObjectsOutput, PlayerIOError>(85, new LoadObjectsArgs
                    {
                        ObjectIds = ObjectIds
                    }, new Callback<LoadObjectsOutput>(success), onError);
                    return;
                }
                throw new System.Exception("Caller already in use");
            }
            /// <summary>
            /// Same success path as the other callers: Convert runs whether or not onSuccess is
            /// set.
            /// </summary>
            private void success(LoadObjectsOutput output) {
                T val = Convert(output);
                if (onSuccess != null) {
                    onSuccess(val);
                }
            }
        }
        public partial class DatabaseObjectId : IMessage {
            /// <summary>
            /// Identifies a group of objects: table name as field 1 and each key as a repeated
            /// string in field 2.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string table;
            private System.Collections.Generic.List<string> keys;
            public string Table {
                get {
                    return table;
                }
                set {
                    table = value;
                }
            }
            public System.Collections.Generic.List<string> Keys {
                get {
                    return keys;
                }
                set {
                    keys = value;
                }
            }
            /// <summary>
            /// The table is written once, before any keys. An object with a null table and no keys
            /// serializes to zero bytes.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Table != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }
                // Null keys are dropped individually, so ["k1", null] sends only "k1", and
                // CalculateSize applies the same rule.
                if (Keys != null && Keys.Count > 0) {
                    foreach (string key in Keys) {
                        if (key != null) {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteString(key);
                        }
                    }
                }
            }
            public void Deserialize(MessageReader reader) {
                int num;
                WireType type;
                while (reader.ReadHeader(out num, out type)) {
                    switch (num) {
                    case 1:
                        if (type == WireType.LengthDelimited) {
                            Table = reader.ReadString();
                        }
                        else {
                            throw new MessageParseException(1, "Table");
                        }
                        break;
                    case 2:
                        if (type == WireType.LengthDelimited) {
                            if (Keys == null) {
                                Keys = new System.Collections.Generic.List<string>();
                            }
                            // Keys append in wire order onto the lazily created list, so decoding
                            // keeps the order the keys arrived in.
                            Keys.Add(reader.ReadString());
                        }
                        else {
                            throw new MessageParseException(2, "Keys");
                        }
                        break;
                    default:
                        reader.Skip(num, type);
                        break;
                    }
                }
            }
            /// <summary>
            /// Table plus each non-null key, cached per id. For example, Table "t" and keys ["a",
            /// "b"] give three tag-plus-string terms.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int num = 0;
                if (Table != null) {
                    num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Table);
                }
                if (Keys != null && Keys.Count > 0) {
                    foreach (string key in Keys) {
                        if (key != null) {
                            num += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(key);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }
        public partial class LoadObjectsOutput : IMessage {
            /// <summary>
            /// Reply to the load-by-id call: repeated nested PlayerObject messages in field 1,
            /// encoded the same way as the create reply.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<PlayerObject> objects;
            public System.Collections.Generic.List<PlayerObject> Objects {
                get {
                    return objects;
                }
                set {
                    objects = value;
                }
            }
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Objects != null && Objects.Count > 0) {
                    foreach (PlayerObject item in Objects) {
                        if (item != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
            }
            public void Deserialize(MessageReader reader) {
                int num;
                WireType type;
                while (reader.ReadHeader(out num, out type)) {
                    switch (num) {
                    case 1:
                        if (type == WireType.LengthDelimited) {
                            if (Objects == null) {
                                Objects = new System.Collections.Generic.List<PlayerObject>();
                            }
                            // Each entry becomes a new PlayerObject appended to the list. On empty
                            // input, Objects stays null on a fresh instance.
                            Objects.Add(reader.ReadMessage(new PlayerObject()));
                        }
                        else {
                            throw new MessageParseException(1, "Objects");
                        }
                        break;
                    default:
                        reader.Skip(num, type);
                        break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int num = 0;
                if (Objects != null && Objects.Count > 0) {
                    foreach (PlayerObject item in Objects) {
                        if (item != null) {
                            num += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(item, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }
        /// <summary>
        /// Caller that queries by index: it sends Table, Index, IndexValue and Limit as call 94 and
        /// converts the matching objects.
        /// </summary>
        public abstract class LoadMatchingObjectsCaller<T> {
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string Table;
            public string Index;
            public System.Collections.Generic.List<DatabaseValue> IndexValue;
            /// <summary>
            /// Copied into the request unchanged. Its meaning, including what 0 does, depends on
            /// how LoadMatchingObjectsArgs encodes it and on the remote side.
            /// </summary>
            public int Limit;
            public abstract T Convert(LoadMatchingObjectsOutput output);
            public T Call() {
                // Builds the args from the public fields at the moment of the call, so changing
                // them afterwards does not affect a request already built. IndexValue is passed by
                // reference, though.
                return Convert(Channel.Call<LoadMatchingObjectsArgs, LoadMatchingObjectsOutput, PlayerIOError>(94, new LoadMatchingObjectsArgs
                {
                    Table = Table,
                    Index = Index,
                    IndexValue = IndexValue,
                    Limit = Limit
                }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // Same argument construction and call number as Call. Keep the two
                    // initializers identical when adding fields.
                    Channel.Call<LoadMatchingObjectsArgs, LoadMatchingObjectsOutput, PlayerIOError>(94, new LoadMatchingObjectsArgs
                    {
                        Table = Table,
                        Index = Index,
                        IndexValue = IndexValue,
                        Limit = Limit
                    }, new Callback<LoadMatchingObjectsOutput>(success), onError);
                    return;
                }
                throw new System.Exception("Caller already in use");
            }
            /// <summary>
            /// Converts the reply and forwards it to onSuccess if one is set; onError is handled by
            /// the channel, not here.
            /// </summary>
            private void success(LoadMatchingObjectsOutput output) {
                T val = Convert(output);
                if (onSuccess != null) {
                    onSuccess(val);
                }
            }
        }
        public partial class LoadMatchingObjectsOutput : IMessage {
            /// <summary>
            /// Reply to the index query, carrying repeated PlayerObject messages in field 1 with
            /// the same per-id size cache rule.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<PlayerObject> objects;
            public System.Collections.Generic.List<PlayerObject> Objects {
                get {
                    return objects;
                }
                set {
                    objects = value;
                }
            }
            /// <summary>
            /// Writes each non-null object as its own field-1 nested message, passing the shared
            /// sizeCacheId down.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Objects != null && Objects.Count > 0) {
                    foreach (PlayerObject item in Objects) {
                        if (item != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(item, sizeCacheId);
                        }
                    }
                }
            }
        }
    }
}
