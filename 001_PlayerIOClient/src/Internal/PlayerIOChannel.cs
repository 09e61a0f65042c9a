/*
 * Defines the wire messages for four connect-style requests (game auth, captcha creation, Facebook
 * OAuth and Steam) and the generic caller classes that send them over a PlayerIOChannel. Each
 * message writes its set fields as numbered tags with a protobuf-style wire type, reads them back
 * by field number, and works out its encoded size with a cache keyed by a caller-supplied object.
 * A caller class copies its public input fields into a fresh args message and passes it to
 * Channel.Call with a fixed call number, either blocking or with callbacks. The raw output is then
 * turned into the caller's result type T by the subclass's Convert.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {

		public partial class GameAuthConnectOutput : IMessage {
		    /// <summary>
		    /// Reads headers until ReadHeader reports none left and dispatches on the field number.
		    /// Each known field must arrive with its expected wire type, or a MessageParseException
		    /// naming that field is thrown. A field that appears twice keeps its last value. A
		    /// field that never appears leaves the property as it already was, since nothing is
		    /// reset first.
		    /// </summary>
		    public void Deserialize(MessageReader reader) {
		        int field;
		        WireType wireType;
		        // The loop condition is the only exit apart from a parse exception, so the reader
		        // alone decides where the message ends.
		        while (reader.ReadHeader(out field, out wireType)) {
		            switch (field) {
		                case 1:
		                    if (wireType == WireType.LengthDelimited) {
		                        Token = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(1, "Token");
		                    }
		                    break;
		                case 2:
		                    if (wireType == WireType.LengthDelimited) {
		                        UserId = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(2, "UserId");
		                    }
		                    break;
		                case 3:
		                    if (wireType == WireType.Varint) {
		                        // The bool is carried as a varint, which is why field 3 is checked
		                        // against WireType.Varint rather than LengthDelimited.
		                        ShowBranding = reader.ReadBool();
		                    }
		                    else {
		                        throw new MessageParseException(3, "ShowBranding");
		                    }
		                    break;
		                case 4:
		                    if (wireType == WireType.LengthDelimited) {
		                        GameFSRedirectMap = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(4, "GameFSRedirectMap");
		                    }
		                    break;
		                case 5:
		                    if (wireType == WireType.LengthDelimited) {
		                        // A new PlayerInsightState is filled from the length-delimited
		                        // payload. A repeated field 5 replaces the earlier object instead
		                        // of merging into it.
		                        PlayerInsightState = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
		                    }
		                    else {
		                        throw new MessageParseException(5, "PlayerInsightState");
		                    }
		                    break;
		                default:
		                    // Unknown field numbers are consumed by wire type rather than
		                    // rejected, so extra fields from a newer sender do not break parsing
		                    // and the reader stays aligned on the next header.
		                    reader.Skip(field, wireType);
		                    break;
		            }
		        }
		    }

		    /// <summary>
		    /// Adds tag size plus value size for every field the message would carry and remembers
		    /// the total against sizeCacheId. For example, sizing twice with key A walks the fields
		    /// once and then returns the cached number. Sizing next with key B recomputes, and B
		    /// becomes the remembered key.
		    /// </summary>
		    public int CalculateSize(object sizeCacheId) {
		        // The keys are typed object, so == compares references. Only the very same key
		        // object hits the cache, even if another object looks equal.
		        if (cachedSizeId == sizeCacheId) {
		            return cachedSize;
		        }
		        int size = 0;
		        if (Token != null) {
		            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Token);
		        }
		        if (UserId != null) {
		            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(UserId);
		        }
		        // A false ShowBranding adds nothing, exactly like an absent field. Only true costs
		        // a tag plus the bool's size.
		        if (ShowBranding) {
		            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(ShowBranding);
		        }
		        if (GameFSRedirectMap != null) {
		            size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(GameFSRedirectMap);
		        }
		        if (PlayerInsightState != null) {
		            // The nested message is sized under the same key, so its own cache is filled
		            // in the same pass as this one.
		            size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);
		        }
		        // The key and total are stored only after the full sum is known, so an exception
		        // part-way leaves the previous cache entry intact.
		        cachedSizeId = sizeCacheId;
		        cachedSize = size;
		        return size;
		    }
		}

		/// <summary>
		/// Base for the game-auth request. Callers fill the public fields, then use Call or
		/// CallAsync, and a subclass supplies Convert to shape the result.
		/// </summary>
		public abstract class GameAuthConnectCall<T> {
		    public PlayerIOChannel Channel;
		    /// <summary>
		    /// Set by the first CallAsync and never cleared in this class, so each instance serves
		    /// one asynchronous call. Call does not look at it.
		    /// </summary>
		    private bool inUse;
		    /// <summary>
		    /// Kept so that success, which the channel invokes later, can reach the caller's
		    /// callback.
		    /// </summary>
		    private Callback<T> onSuccess;
		    public string GameId;
		    public string UserId;
		    public string GameAuthToken;
		    public List<string> PlayerInsightSegments;
		    public string ClientAPI;
		    public Dictionary<string,string> ClientInfo;
		    
		    /// <summary>
		    /// Both the blocking and the callback path go through this, so any result shaping lives
		    /// in one place.
		    /// </summary>
		    public abstract T Convert(GameAuthConnectOutput output);

		    /// <summary>
		    /// Builds the args from the current field values, blocks on the channel, and converts
		    /// whatever output it returns. Repeated Call invocations on one instance are allowed.
		    /// </summary>
		    public T Call() {
		        // The call number 412 also appears in CallAsync, and the two must stay in step.
		        // ClientInfo is converted from the dictionary into the form the args message
		        // carries.
		        return Convert(Channel.Call<GameAuthConnectArgs, GameAuthConnectOutput, PlayerIOError>(412, new GameAuthConnectArgs() {
		            GameId = GameId,
		            UserId = UserId,
		            GameAuthToken = GameAuthToken,
		            PlayerInsightSegments = PlayerInsightSegments,
		            ClientAPI = ClientAPI,
		            ClientInfo = Converter.Convert(ClientInfo)
		        }));
		    }
		    
		    /// <summary>
		    /// On first use this claims the instance, stores onSuccess, and gives the channel the
		    /// private success method in its place. onError is handed to the channel unchanged, so
		    /// errors reach the caller without passing through Convert.
		    /// </summary>
		    public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
		        if (!inUse) {
		            // The flag is set before the request goes out, so even a nested CallAsync made
		            // while Channel.Call runs is refused.
		            inUse = true;
		            this.onSuccess = onSuccess;
		            Channel.Call<GameAuthConnectArgs, GameAuthConnectOutput, PlayerIOError>(
		                412,
		                new GameAuthConnectArgs() {
		                    GameId = GameId,
		                    UserId = UserId,
		                    GameAuthToken = GameAuthToken,
		                    PlayerInsightSegments = PlayerInsightSegments,
		                    ClientAPI = ClientAPI,
		                    ClientInfo = Converter.Convert(ClientInfo)
		                },
		                success,
		                onError
		            );
		        }
		        else {
		            // A second CallAsync on the same instance ends here before any request is
		            // built or sent.
		            throw new Exception("Caller already in use");
		        }
		    }
		    
		    /// <summary>
		    /// Converts first and checks for a callback second. Convert therefore runs even when
		    /// onSuccess was null, and its result is then dropped.
		    /// </summary>
		    private void success(GameAuthConnectOutput output) {
		        T converted = Convert(output);
		        if (onSuccess != null) {
		            onSuccess(converted);
		        }
		    }
		}

		/// <summary>
		/// Request message for a captcha, carrying GameId, Width and Height as fields 1 to 3.
		/// </summary>
		public class CreateCaptchaArgs : IMessage {
		    /// <summary>
		    /// Key of the last CalculateSize pass. It is paired with cachedSize and is null until
		    /// the first pass.
		    /// </summary>
		    private object cachedSizeId;
		    private int cachedSize;
		    public string GameId {get;set;}
		    public int Width {get;set;}
		    public int Height {get;set;}

		    /// <summary>
		    /// Writes each set field as tag then value in field-number order, leaving out null
		    /// strings and zero integers. CalculateSize applies the same rules, so its total
		    /// matches the bytes written here.
		    /// </summary>
		    public void Serialize(MessageWriter writer, object sizeCacheId) {
		        if (GameId != null) {
		            writer.WriteTag(1, WireType.LengthDelimited);
		            writer.WriteString(GameId);
		        }
		        // Zero is not written. A reader that gets no field 2 keeps its default of 0, so 0
		        // still round-trips. For example, with Width 0 and Height 48 only fields 1 (if
		        // GameId is set) and 3 go out.
		        if (Width != 0) {
		            writer.WriteTag(2, WireType.Varint);
		            writer.WriteInt32(Width);
		        }
		        if (Height != 0) {
		            writer.WriteTag(3, WireType.Varint);
		            writer.WriteInt32(Height);
		        }
		    }

		    /// <summary>
		    /// Same dispatch pattern as the other messages: the expected wire type is enforced per
		    /// field, unknown fields are skipped, and the last duplicate wins.
		    /// </summary>
		    public void Deserialize(MessageReader reader) {
		        int field;
		        WireType wireType;
		        while (reader.ReadHeader(out field, out wireType)) {
		            switch (field) {
		                case 1:
		                    if (wireType == WireType.LengthDelimited) {
		                        GameId = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(1, "GameId");
		                    }
		                    break;
		                case 2:
		                    if (wireType == WireType.Varint) {
		                        // Int32 values travel as varints, matching WriteInt32 in
		                        // Serialize.
		                        Width = reader.ReadInt32();
		                    }
		                    else {
		                        throw new MessageParseException(2, "Width");
		                    }
		                    break;
		                case 3:
		                    if (wireType == WireType.Varint) {
		                        Height = reader.ReadInt32();
		                    }
		                    else {
		                        throw new MessageParseException(3, "Height");
		                    }
		                    break;
		                default:
		                    reader.Skip(field, wireType);
		                    break;
		            }
		        }
		    }

		    /// <summary>
		    /// The null and zero checks mirror Serialize line for line. Changing one without the
		    /// other would make the computed size disagree with the bytes actually written.
		    /// </summary>
		    public int CalculateSize(object sizeCacheId) {
		        if (cachedSizeId == sizeCacheId) {
		            return cachedSize;
		        }
		        int size = 0;
		        if (GameId != null) {
		            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(GameId);
		        }
		        if (Width != 0) {
		            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetInt32Size(Width);
		        }
		        if (Height != 0) {
		            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetInt32Size(Height);
		        }
		        cachedSizeId = sizeCacheId;
		        cachedSize = size;
		        return size;
		    }
		}

		/// <summary>
		/// Response to a captcha request, carrying the key and the image URL as length-delimited
		/// strings in fields 1 and 2.
		/// </summary>
		public class CreateCaptchaOutput : IMessage {
		    private object cachedSizeId;
		    private int cachedSize;
		    public string CaptchaKey {get;set;}
		    public string CaptchaImageUrl {get;set;}

		    /// <summary>
		    /// A null string is simply not written. A reader then leaves its property unchanged, so
		    /// null and absent are the same on the wire.
		    /// </summary>
		    public void Serialize(MessageWriter writer, object sizeCacheId) {
		        if (CaptchaKey != null) {
		            writer.WriteTag(1, WireType.LengthDelimited);
		            writer.WriteString(CaptchaKey);
		        }
		        if (CaptchaImageUrl != null) {
		            writer.WriteTag(2, WireType.LengthDelimited);
		            writer.WriteString(CaptchaImageUrl);
		        }
		    }

		    /// <summary>
		    /// Only the two string fields are recognised. Any other number is skipped, and a
		    /// non-length-delimited field 1 or 2 throws.
		    /// </summary>
		    public void Deserialize(MessageReader reader) {
		        int field;
		        WireType wireType;
		        while (reader.ReadHeader(out field, out wireType)) {
		            switch (field) {
		                case 1:
		                    if (wireType == WireType.LengthDelimited) {
		                        CaptchaKey = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(1, "CaptchaKey");
		                    }
		                    break;
		                case 2:
		                    if (wireType == WireType.LengthDelimited) {
		                        CaptchaImageUrl = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(2, "CaptchaImageUrl");
		                    }
		                    break;
		                default:
		                    reader.Skip(field, wireType);
		                    break;
		            }
		        }
		    }

		    /// <summary>
		    /// Same caching scheme as the other messages, with the same null checks as Serialize.
		    /// </summary>
		    public int CalculateSize(object sizeCacheId) {
		        if (cachedSizeId == sizeCacheId) {
		            return cachedSize;
		        }
		        int size = 0;
		        if (CaptchaKey != null) {
		            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(CaptchaKey);
		        }
		        if (CaptchaImageUrl != null) {
		            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(CaptchaImageUrl);
		        }
		        cachedSizeId = sizeCacheId;
		        cachedSize = size;
		        return size;
		    }
		}

		/// <summary>
		/// Base for the captcha request. It has the same single-use async rule and Convert hook as
		/// the game-auth caller.
		/// </summary>
		public abstract class CreateCaptchaCall<T> {
		    public PlayerIOChannel Channel;
		    private bool inUse;
		    private Callback<T> onSuccess;
		    public string GameId;
		    public int Width;
		    public int Height;
		    
		    public abstract T Convert(CreateCaptchaOutput output);

		    /// <summary>
		    /// Uses call number 415, which is repeated in CallAsync and must match there.
		    /// </summary>
		    public T Call() {
		        return Convert(Channel.Call<CreateCaptchaArgs, CreateCaptchaOutput, PlayerIOError>(415, new CreateCaptchaArgs() {
		            GameId = GameId,
		            Width = Width,
		            Height = Height
		        }));
		    }
		    
		    /// <summary>
		    /// Claims the instance on first use and routes the channel's success through the
		    /// private success method. A second call on the same instance throws.
		    /// </summary>
		    public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
		        if (!inUse) {
		            inUse = true;
		            this.onSuccess = onSuccess;
		            Channel.Call<CreateCaptchaArgs, CreateCaptchaOutput, PlayerIOError>(
		                415,
		                new CreateCaptchaArgs() {
		                    GameId = GameId,
		                    Width = Width,
		                    Height = Height
		                },
		                success,
		                onError
		            );
		        }
		        else {
		            throw new Exception("Caller already in use");
		        }
		    }
		    
		    /// <summary>
		    /// Convert runs before the null check on onSuccess, as in the other callers.
		    /// </summary>
		    private void success(CreateCaptchaOutput output) {
		        T converted = Convert(output);
		        if (onSuccess != null) {
		            onSuccess(converted);
		        }
		    }
		}

		/// <summary>
		/// Request message for Facebook OAuth connect. PlayerInsightSegments (field 4) and
		/// ClientInfo (field 6) are repeated fields with one tag per element.
		/// </summary>
		public class FacebookOAuthConnectArgs : IMessage {
		    private object cachedSizeId;
		    private int cachedSize;
		    public string GameId {get;set;}
		    public string AccessToken {get;set;}
		    public string PartnerId {get;set;}
		    public List<string> PlayerInsightSegments {get;set;}
		    public string ClientAPI {get;set;}
		    /// <summary>
		    /// Each entry is written as its own nested KeyValuePair message under tag 6, not as one
		    /// combined map.
		    /// </summary>
		    public List<KeyValuePair> ClientInfo {get;set;}

		    /// <summary>
		    /// Writes the scalar fields once each and the list fields element by element, all in
		    /// field-number order.
		    /// </summary>
		    public void Serialize(MessageWriter writer, object sizeCacheId) {
		        if (GameId != null) {
		            writer.WriteTag(1, WireType.LengthDelimited);
		            writer.WriteString(GameId);
		        }
		        if (AccessToken != null) {
		            writer.WriteTag(2, WireType.LengthDelimited);
		            writer.WriteString(AccessToken);
		        }
		        if (PartnerId != null) {
		            writer.WriteTag(3, WireType.LengthDelimited);
		            writer.WriteString(PartnerId);
		        }
		        // Each non-null segment gets its own tag 4, and null entries are dropped. For
		        // example, the list a, null, b produces two field-4 entries, and a reader rebuilds
		        // the list a, b.
		        if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
		            foreach (string segment in PlayerInsightSegments) {
		                if (segment != null) {
		                    writer.WriteTag(4, WireType.LengthDelimited);
		                    writer.WriteString(segment);
		                }
		            }
		        }
		        if (ClientAPI != null) {
		            writer.WriteTag(5, WireType.LengthDelimited);
		            writer.WriteString(ClientAPI);
		        }
		        // The Count check only avoids an empty loop. An empty list and a null list both
		        // write nothing.
		        if (ClientInfo != null && ClientInfo.Count > 0) {
		            foreach (KeyValuePair entry in ClientInfo) {
		                if (entry != null) {
		                    writer.WriteTag(6, WireType.LengthDelimited);
		                    // The same sizeCacheId is passed on to each nested entry, as in
		                    // CalculateSize.
		                    writer.WriteMessage(entry, sizeCacheId);
		                }
		            }
		        }
		    }

		    /// <summary>
		    /// Scalars overwrite on repeat, while the two repeated fields append one element per
		    /// occurrence.
		    /// </summary>
		    public void Deserialize(MessageReader reader) {
		        int field;
		        WireType wireType;
		        while (reader.ReadHeader(out field, out wireType)) {
		            switch (field) {
		                case 1:
		                    if (wireType == WireType.LengthDelimited) {
		                        GameId = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(1, "GameId");
		                    }
		                    break;
		                case 2:
		                    if (wireType == WireType.LengthDelimited) {
		                        AccessToken = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(2, "AccessToken");
		                    }
		                    break;
		                case 3:
		                    if (wireType == WireType.LengthDelimited) {
		                        PartnerId = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(3, "PartnerId");
		                    }
		                    break;
		                case 4:
		                    if (wireType == WireType.LengthDelimited) {
		                        // The list is created on the first element only. When no field 4
		                        // arrives, a null property stays null rather than becoming empty,
		                        // and an existing list is appended to, not replaced.
		                        if (PlayerInsightSegments == null) {
		                            PlayerInsightSegments = new List<string>();
		                        }
		                        PlayerInsightSegments.Add(reader.ReadString());
		                    }
		                    else {
		                        throw new MessageParseException(4, "PlayerInsightSegments");
		                    }
		                    break;
		                case 5:
		                    if (wireType == WireType.LengthDelimited) {
		                        ClientAPI = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(5, "ClientAPI");
		                    }
		                    break;
		                case 6:
		                    if (wireType == WireType.LengthDelimited) {
		                        if (ClientInfo == null) {
		                            ClientInfo = new List<KeyValuePair>();
		                        }
		                        // Each field-6 payload becomes a new KeyValuePair appended in
		                        // arrival order. Duplicate keys are kept as separate entries.
		                        ClientInfo.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
		                    }
		                    else {
		                        throw new MessageParseException(6, "ClientInfo");
		                    }
		                    break;
		                default:
		                    reader.Skip(field, wireType);
		                    break;
		            }
		        }
		    }

		    /// <summary>
		    /// Counts one tag plus one value for each non-null list element, with the same skips as
		    /// Serialize, so three segments cost three tags.
		    /// </summary>
		    public int CalculateSize(object sizeCacheId) {
		        if (cachedSizeId == sizeCacheId) {
		            return cachedSize;
		        }
		        int size = 0;
		        if (GameId != null) {
		            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(GameId);
		        }
		        if (AccessToken != null) {
		            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(AccessToken);
		        }
		        if (PartnerId != null) {
		            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(PartnerId);
		        }
		        // Null elements are skipped here exactly as in Serialize, so they add no bytes to
		        // the total.
		        if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
		            foreach (string segment in PlayerInsightSegments) {
		                if (segment != null) {
		                    size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(segment);
		                }
		            }
		        }
		        if (ClientAPI != null) {
		            size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(ClientAPI);
		        }
		        if (ClientInfo != null && ClientInfo.Count > 0) {
		            foreach (KeyValuePair entry in ClientInfo) {
		                if (entry != null) {
		                    // Nested entries are sized under the same key as this message.
		                    size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(entry, sizeCacheId);
		                }
		            }
		        }
		        cachedSizeId = sizeCacheId;
		        cachedSize = size;
		        return size;
		    }
		}

		/// <summary>
		/// Response to Facebook OAuth connect. It carries the same first four fields as
		/// GameAuthConnectOutput, but PlayerInsightState is field 7 here rather than 5.
		/// </summary>
		public class FacebookOAuthConnectOutput : IMessage {
		    private object cachedSizeId;
		    private int cachedSize;
		    public string Token {get;set;}
		    public string UserId {get;set;}
		    public bool ShowBranding {get;set;}
		    public string GameFSRedirectMap {get;set;}
		    public string FacebookUserId {get;set;}
		    public string PartnerId {get;set;}
		    public PlayerInsightState PlayerInsightState {get;set;}

		    /// <summary>
		    /// Writes fields 1 to 7 in order, omitting null strings, a false ShowBranding and a
		    /// null PlayerInsightState.
		    /// </summary>
		    public void Serialize(MessageWriter writer, object sizeCacheId) {
		        if (Token != null) {
		            writer.WriteTag(1, WireType.LengthDelimited);
		            writer.WriteString(Token);
		        }
		        if (UserId != null) {
		            writer.WriteTag(2, WireType.LengthDelimited);
		            writer.WriteString(UserId);
		        }
		        // A false value is left off the wire. A reader then keeps its default of false, so
		        // both states survive a round trip.
		        if (ShowBranding) {
		            writer.WriteTag(3, WireType.Varint);
		            writer.WriteBool(ShowBranding);
		        }
		        if (GameFSRedirectMap != null) {
		            writer.WriteTag(4, WireType.LengthDelimited);
		            writer.WriteString(GameFSRedirectMap);
		        }
		        if (FacebookUserId != null) {
		            writer.WriteTag(5, WireType.LengthDelimited);
		            writer.WriteString(FacebookUserId);
		        }
		        if (PartnerId != null) {
		            writer.WriteTag(6, WireType.LengthDelimited);
		            writer.WriteString(PartnerId);
		        }
		        if (PlayerInsightState != null) {
		            writer.WriteTag(7, WireType.LengthDelimited);
		            writer.WriteMessage(PlayerInsightState, sizeCacheId);
		        }
		    }

		    /// <summary>
		    /// Field numbers here differ from GameAuthConnectOutput from 5 on, so the two outputs
		    /// cannot be parsed with each other's dispatch.
		    /// </summary>
		    public void Deserialize(MessageReader reader) {
		        int field;
		        WireType wireType;
		        while (reader.ReadHeader(out field, out wireType)) {
		            switch (field) {
		                case 1:
		                    if (wireType == WireType.LengthDelimited) {
		                        Token = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(1, "Token");
		                    }
		                    break;
		                case 2:
		                    if (wireType == WireType.LengthDelimited) {
		                        UserId = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(2, "UserId");
		                    }
		                    break;
		                case 3:
		                    if (wireType == WireType.Varint) {
		                        ShowBranding = reader.ReadBool();
		                    }
		                    else {
		                        throw new MessageParseException(3, "ShowBranding");
		                    }
		                    break;
		                case 4:
		                    if (wireType == WireType.LengthDelimited) {
		                        GameFSRedirectMap = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(4, "GameFSRedirectMap");
		                    }
		                    break;
		                case 5:
		                    if (wireType == WireType.LengthDelimited) {
		                        FacebookUserId = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(5, "FacebookUserId");
		                    }
		                    break;
		                case 6:
		                    if (wireType == WireType.LengthDelimited) {
		                        PartnerId = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(6, "PartnerId");
		                    }
		                    break;
		                case 7:
		                    if (wireType == WireType.LengthDelimited) {
		                        // A repeated field 7 replaces the earlier PlayerInsightState
		                        // object.
		                        PlayerInsightState = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
		                    }
		                    else {
		                        throw new MessageParseException(7, "PlayerInsightState");
		                    }
		                    break;
		                default:
		                    reader.Skip(field, wireType);
		                    break;
		            }
		        }
		    }

		    /// <summary>
		    /// Mirrors Serialize's conditions for all seven fields, including the ShowBranding
		    /// rule.
		    /// </summary>
		    public int CalculateSize(object sizeCacheId) {
		        if (cachedSizeId == sizeCacheId) {
		            return cachedSize;
		        }
		        int size = 0;
		        if (Token != null) {
		            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Token);
		        }
		        if (UserId != null) {
		            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(UserId);
		        }
		        if (ShowBranding) {
		            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(ShowBranding);
		        }
		        if (GameFSRedirectMap != null) {
		            size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(GameFSRedirectMap);
		        }
		        if (FacebookUserId != null) {
		            size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(FacebookUserId);
		        }
		        if (PartnerId != null) {
		            size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetStringSize(PartnerId);
		        }
		        if (PlayerInsightState != null) {
		            size += SizeCalculator.GetTagSize(7) + SizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);
		        }
		        cachedSizeId = sizeCacheId;
		        cachedSize = size;
		        return size;
		    }
		}

		/// <summary>
		/// Base for the Facebook OAuth request. It follows the same pattern as the other callers,
		/// with call number 418.
		/// </summary>
		public abstract class FacebookOAuthConnectCall<T> {
		    public PlayerIOChannel Channel;
		    private bool inUse;
		    private Callback<T> onSuccess;
		    public string GameId;
		    public string AccessToken;
		    public string PartnerId;
		    public List<string> PlayerInsightSegments;
		    public string ClientAPI;
		    public Dictionary<string,string> ClientInfo;

		    /// <summary>
		    /// Both call paths end here, so a subclass decides how the response fields map to T.
		    /// </summary>
		    public abstract T Convert(FacebookOAuthConnectOutput output);

		    /// <summary>
		    /// Blocking path. It does not check or set inUse, so it can run any number of times on
		    /// one instance.
		    /// </summary>
		    public T Call() {
		        // 418 is repeated in CallAsync, and the two must agree.
		        return Convert(Channel.Call<FacebookOAuthConnectArgs, FacebookOAuthConnectOutput, PlayerIOError>(418, new FacebookOAuthConnectArgs() {
		            GameId = GameId,
		            AccessToken = AccessToken,
		            PartnerId = PartnerId,
		            PlayerInsightSegments = PlayerInsightSegments,
		            ClientAPI = ClientAPI,
		            ClientInfo = Converter.Convert(ClientInfo)
		        }));
		    }
		    
		    /// <summary>
		    /// Single use per instance. The flag is set before the channel is called, and a second
		    /// call throws.
		    /// </summary>
		    public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
		        if (!inUse) {
		            inUse = true;
		            this.onSuccess = onSuccess;
		            Channel.Call<FacebookOAuthConnectArgs, FacebookOAuthConnectOutput, PlayerIOError>(
		                418,
		                new FacebookOAuthConnectArgs() {
		                    GameId = GameId,
		                    AccessToken = AccessToken,
		                    PartnerId = PartnerId,
		                    PlayerInsightSegments = PlayerInsightSegments,
		                    ClientAPI = ClientAPI,
		                    ClientInfo = Converter.Convert(ClientInfo)
		                },
		                success,
		                onError
		            );
		        }
		        else {
		            throw new Exception("Caller already in use");
		        }
		    }
		    
		    /// <summary>
		    /// The converted value is discarded when onSuccess is null.
		    /// </summary>
		    private void success(FacebookOAuthConnectOutput output) {
		        T converted = Convert(output);
		        if (onSuccess != null) {
		            onSuccess(converted);
		        }
		    }
		}

		public partial class SteamConnectArguments : IMessage {
		    /// <summary>
		    /// Key of the last size pass, used with cachedSize in the same scheme as the other
		    /// messages.
		    /// </summary>
		    private object cachedSizeId;
		    private int cachedSize;
		    public string GameId {get;set;}
		    public string SteamAppId {get;set;}
		    public string SteamSessionTicket {get;set;}
		    public List<string> PlayerInsightSegments {get;set;}
		    public string ClientAPI {get;set;}
		    public List<KeyValuePair> ClientInfo {get;set;}

		    /// <summary>
		    /// Same layout as FacebookOAuthConnectArgs, except that fields 2 and 3 carry the Steam
		    /// app id and session ticket.
		    /// </summary>
		    public void Serialize(MessageWriter writer, object sizeCacheId) {
		        if (GameId != null) {
		            writer.WriteTag(1, WireType.LengthDelimited);
		            writer.WriteString(GameId);
		        }
		        if (SteamAppId != null) {
		            writer.WriteTag(2, WireType.LengthDelimited);
		            writer.WriteString(SteamAppId);
		        }
		        if (SteamSessionTicket != null) {
		            writer.WriteTag(3, WireType.LengthDelimited);
		            writer.WriteString(SteamSessionTicket);
		        }
		        // One tag 4 per non-null segment. Empty and null lists write nothing.
		        if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
		            foreach (string segment in PlayerInsightSegments) {
		                if (segment != null) {
		                    writer.WriteTag(4, WireType.LengthDelimited);
		                    writer.WriteString(segment);
		                }
		            }
		        }
		        if (ClientAPI != null) {
		            writer.WriteTag(5, WireType.LengthDelimited);
		            writer.WriteString(ClientAPI);
		        }
		        // Each non-null entry is written as a nested message under tag 6, with the
		        // sizeCacheId handed on.
		        if (ClientInfo != null && ClientInfo.Count > 0) {
		            foreach (KeyValuePair entry in ClientInfo) {
		                if (entry != null) {
		                    writer.WriteTag(6, WireType.LengthDelimited);
		                    writer.WriteMessage(entry, sizeCacheId);
		                }
		            }
		        }
		    }

		    /// <summary>
		    /// Enforces the wire type per field, skips unknown numbers, and lets later duplicates
		    /// overwrite the scalar fields.
		    /// </summary>
		    public void Deserialize(MessageReader reader) {
		        int field;
		        WireType wireType;
		        while (reader.ReadHeader(out field, out wireType)) {
		            switch (field) {
		                case 1:
		                    if (wireType == WireType.LengthDelimited) {
		                        GameId = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(1, "GameId");
		                    }
		                    break;
		                case 2:
		                    if (wireType == WireType.LengthDelimited) {
		                        SteamAppId = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(2, "SteamAppId");
		                    }
		                    break;
		                case 3:
		                    if (wireType == WireType.LengthDelimited) {
		                        SteamSessionTicket = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(3, "SteamSessionTicket");
		                    }
		                    break;
		                case 4:
		                    if (wireType == WireType.LengthDelimited) {
		                        // Lazy creation keeps the property null when no segments arrive,
		                        // and appends to any list already present.
		                        if (PlayerInsightSegments == null) {
		                            PlayerInsightSegments = new List<string>();
		                        }
		                        PlayerInsightSegments.Add(reader.ReadString());
		                    }
		                    else {
		                        throw new MessageParseException(4, "PlayerInsightSegments");
		                    }
		                    break;
		                case 5:
		                    if (wireType == WireType.LengthDelimited) {
		                        ClientAPI = reader.ReadString();
		                    }
		                    else {
		                        throw new MessageParseException(5, "ClientAPI");
		                    }
		                    break;
		                case 6:
		                    if (wireType == WireType.LengthDelimited) {
		                        if (ClientInfo == null) {
		                            ClientInfo = new List<KeyValuePair>();
		                        }
		                        // Each field-6 payload is parsed into a fresh KeyValuePair and
		                        // added in arrival order.
		                        ClientInfo.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
		                    }
		                    else {
		                        throw new MessageParseException(6, "ClientInfo");
		                    }
		                    break;
		                default:
		                    reader.Skip(field, wireType);
		                    break;
		            }
		        }
		    }
		}
	}
}
