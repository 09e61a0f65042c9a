/*
 * Defines the request and response messages and the typed callers for three score operations and
 * for login, plus the serializer for the registration request. Each message implements IMessage:
 * CalculateSize works out the encoded byte count, Serialize writes tagged protobuf-style fields,
 * and Deserialize reads headers until the reader runs out, filling properties as it goes. A caller
 * class holds plain input fields, builds a new input message at call time, sends it through
 * Channel.Call with a numeric method id, and passes the typed output through its abstract Convert
 * to produce its result type. Sizes are cached in each message against a caller-supplied token
 * object, and the same token is handed down to nested messages during one sizing and write.
 */
namespace PlayerIOClient.Internal
{
    public abstract partial class PlayerIOChannel
    {
        #region Messages
        public partial class SubmitScoreInput : IMessage
        {
            /// <summary>
            /// Writes Score as varint field 1 only when it is nonzero. A score of 0 produces an
            /// empty body, and Deserialize then leaves Score at its default of 0, so both cases
            /// read back as the same value.
            /// </summary>
            public void Serialize(MessageWriter output, object sizeCacheId)
            {
                if (Score != default(global::System.Int32)) {
                    output.WriteTag(1, WireType.Varint);
                    output.WriteInt32(Score);
                }
            }

            /// <summary>
            /// Reads field headers until ReadHeader reports no more input. A repeated field 1
            /// overwrites the earlier value, so the last one wins.
            /// </summary>
            public void Deserialize(MessageReader input)
            {
                global::System.Int32 tag;
                WireType type;
                while (input.ReadHeader(out tag, out type)) {
                    switch (tag) {
                        case 1:
                            // Field 1 must arrive as a varint; any other wire type stops parsing
                            // with MessageParseException naming field 1 and Score.
                            if (type == WireType.Varint) {
                                Score = input.ReadInt32();
                            }
                            else {
                                throw new MessageParseException(1, "Score");
                            }
                            break;

                        default:
                            // Unknown tags are skipped by their wire type, so a body that carries
                            // extra fields still parses.
                            input.Skip(tag, type);
                            break;
                    }
                }
            }

            /// <summary>
            /// Returns the encoded length, which must agree with what Serialize writes. For
            /// example, Score = 300 costs one tag byte plus a two-byte varint under protobuf varint
            /// rules, giving 3. Score = 0 gives 0.
            /// </summary>
            public global::System.Int32 CalculateSize(object sizeCacheId)
            {
                // Both sides are typed object, so this is a reference comparison. A second call
                // with the same token returns the stored size without re-summing, so after
                // changing Score a new token is needed or the old size comes back.
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }

                var size = 0;
                // Uses the same default-value check as Serialize. Counting a field that Serialize
                // skips would make the declared length disagree with the bytes written.
                if (Score != default(global::System.Int32)) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetInt32Size(Score);
                }

                // The token is recorded with the size so the check at the top can reuse it. A null
                // token on a fresh instance already matches the unset cachedSizeId and returns the
                // initial zero without summing.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Response to the submit-score call. It carries one nested OneScore message as field 1,
        /// and OneScore stays null when field 1 is absent.
        /// </summary>
        public class SubmitScoreOutput : IMessage
        {
            /// <summary>
            /// Token from the last CalculateSize call, compared by reference rather than by value.
            /// </summary>
            private object cachedSizeId;
            private global::System.Int32 cachedSize;
            private PlayerIOChannel.OneScore _oneScore;

            public PlayerIOChannel.OneScore OneScore
            {
                get { return _oneScore; }
                set { _oneScore = value; }
            }

            /// <summary>
            /// Writes OneScore as length-delimited field 1 only when it is set. The same
            /// sizeCacheId is passed on, matching the token CalculateSize gave to GetMessageSize,
            /// so the nested size cached under it belongs to this write.
            /// </summary>
            public void Serialize(MessageWriter output, object sizeCacheId)
            {
                if (OneScore != null) {
                    output.WriteTag(1, WireType.LengthDelimited);
                    output.WriteMessage(OneScore, sizeCacheId);
                }
            }

            /// <summary>
            /// A length-delimited field 1 is parsed into a newly created OneScore. A second field 1
            /// replaces the first object rather than merging into it. Any other wire type for field
            /// 1 throws MessageParseException.
            /// </summary>
            public void Deserialize(MessageReader input)
            {
                global::System.Int32 tag;
                WireType type;
                while (input.ReadHeader(out tag, out type)) {
                    switch (tag) {
                        case 1:
                            if (type == WireType.LengthDelimited) {
                                OneScore = input.ReadMessage<PlayerIOChannel.OneScore>(new PlayerIOChannel.OneScore());
                            }
                            else {
                                throw new MessageParseException(1, "OneScore");
                            }
                            break;

                        default:
                            input.Skip(tag, type);
                            break;
                    }
                }
            }

            public global::System.Int32 CalculateSize(object sizeCacheId)
            {
                // Reference comparison of tokens, as in the input message; a stale token returns
                // the old size even if OneScore was swapped since.
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }

                var size = 0;
                // The nested message is sized with the same token, so its own cache is filled too.
                // The total is one tag plus whatever GetMessageSize reports, and a null OneScore
                // gives 0.
                if (OneScore != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(OneScore, sizeCacheId);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Holds the Score to send and the Channel to send it on; subclasses supply Convert to turn
        /// the response into T. Channel must be set before either call, since both dereference it.
        /// </summary>
        public abstract class SubmitScoreCaller<T>
        {
            public PlayerIOChannel Channel;
            /// <summary>
            /// Set by CallAsync and never cleared anywhere in this class, so each instance can
            /// start at most one asynchronous call. Call does not check it.
            /// </summary>
            private bool inUse;
            /// <summary>
            /// Handler from the single CallAsync, read later by success when the channel reports a
            /// result.
            /// </summary>
            private Callback<T> onSuccess;
            public global::System.Int32 Score;

            public abstract T Convert(PlayerIOChannel.SubmitScoreOutput output);

            /// <summary>
            /// Synchronous path using method id 354. It sends a new SubmitScoreInput built from
            /// Score and converts the returned SubmitScoreOutput; Convert runs only if Channel.Call
            /// returns normally.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<PlayerIOChannel.SubmitScoreInput, PlayerIOChannel.SubmitScoreOutput, PlayerIOError>(354, new PlayerIOChannel.SubmitScoreInput() { Score = Score }));
            }

            /// <summary>
            /// Asynchronous path with the same method id 354. onError goes straight to the channel,
            /// while results are routed through the private success method so Convert runs before
            /// the user's handler.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // A second CallAsync on the same instance throws here, even after the first call
                // has finished, because the flag is never reset.
                if (inUse) {
                    throw new global::System.Exception("Caller already in use");
                }
                inUse = true;
                // Stored before the channel is called, so the handler is already in place even if
                // the channel invokes success before Channel.Call returns.
                this.onSuccess = onSuccess;
                Channel.Call<PlayerIOChannel.SubmitScoreInput, PlayerIOChannel.SubmitScoreOutput, PlayerIOError>(354, new PlayerIOChannel.SubmitScoreInput() { Score = Score }, new Callback<PlayerIOChannel.SubmitScoreOutput>(success), onError);
            }

            /// <summary>
            /// Convert always runs, even when no onSuccess was given; its result is passed on only
            /// if a handler exists. An exception thrown by Convert propagates out of this callback
            /// to whatever invoked it.
            /// </summary>
            private void success(PlayerIOChannel.SubmitScoreOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }

        /// <summary>
        /// Same layout as SubmitScoreInput: Score as varint field 1, omitted when zero.
        /// </summary>
        public class AddScoreInput : IMessage
        {
            private object cachedSizeId;
            private global::System.Int32 cachedSize;
            /// <summary>
            /// Backing value for Score; 0 is the default and is never written to the wire.
            /// </summary>
            private global::System.Int32 _score;

            public global::System.Int32 Score
            {
                get { return _score; }
                set { _score = value; }
            }

            /// <summary>
            /// A zero Score writes no bytes at all, so an empty body and a zero score cannot be
            /// told apart.
            /// </summary>
            public void Serialize(MessageWriter output, object sizeCacheId)
            {
                if (Score != default(global::System.Int32)) {
                    output.WriteTag(1, WireType.Varint);
                    output.WriteInt32(Score);
                }
            }

            public void Deserialize(MessageReader input)
            {
                global::System.Int32 tag;
                WireType type;
                // Loops until ReadHeader reports the end; the last field 1 seen sets Score.
                while (input.ReadHeader(out tag, out type)) {
                    switch (tag) {
                        case 1:
                            // A field 1 with a non-varint wire type throws MessageParseException
                            // rather than being skipped.
                            if (type == WireType.Varint) {
                                Score = input.ReadInt32();
                            }
                            else {
                                throw new MessageParseException(1, "Score");
                            }
                            break;

                        default:
                            // Unknown tags are skipped so extra fields do not break parsing.
                            input.Skip(tag, type);
                            break;
                    }
                }
            }

            public global::System.Int32 CalculateSize(object sizeCacheId)
            {
                // Reference comparison: reuse the size only for the exact token object seen last.
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }

                var size = 0;
                // Must use the same zero check as Serialize so the length matches the bytes
                // written.
                if (Score != default(global::System.Int32)) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetInt32Size(Score);
                }

                // Records the token with the result; the next call with that token returns without
                // re-summing.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Same shape as SubmitScoreOutput: one optional nested OneScore at field 1.
        /// </summary>
        public class AddScoreOutput : IMessage
        {
            private object cachedSizeId;
            private global::System.Int32 cachedSize;
            private PlayerIOChannel.OneScore _oneScore;

            public PlayerIOChannel.OneScore OneScore
            {
                get { return _oneScore; }
                set { _oneScore = value; }
            }

            public void Serialize(MessageWriter output, object sizeCacheId)
            {
                // Nothing is written for a null OneScore, so the body may be empty.
                if (OneScore != null) {
                    output.WriteTag(1, WireType.LengthDelimited);
                    output.WriteMessage(OneScore, sizeCacheId);
                }
            }

            public void Deserialize(MessageReader input)
            {
                global::System.Int32 tag;
                WireType type;
                while (input.ReadHeader(out tag, out type)) {
                    switch (tag) {
                        case 1:
                            // Each field 1 is parsed into a new OneScore that replaces any earlier
                            // one.
                            if (type == WireType.LengthDelimited) {
                                OneScore = input.ReadMessage<PlayerIOChannel.OneScore>(new PlayerIOChannel.OneScore());
                            }
                            else {
                                // A wrong wire type for field 1 aborts parsing here.
                                throw new MessageParseException(1, "OneScore");
                            }
                            break;

                        default:
                            input.Skip(tag, type);
                            break;
                    }
                }
            }

            public global::System.Int32 CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }

                var size = 0;
                // Sizing the nested message with the same token fills its cache for the following
                // Serialize.
                if (OneScore != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(OneScore, sizeCacheId);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Same design as SubmitScoreCaller but targets method id 357 and converts AddScoreOutput;
        /// the one-shot rule for CallAsync applies in the same way.
        /// </summary>
        public abstract class AddScoreCaller<T>
        {
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            /// <summary>
            /// Read when a call starts and copied into a new AddScoreInput, so later changes do not
            /// affect a call already sent.
            /// </summary>
            public global::System.Int32 Score;

            public abstract T Convert(PlayerIOChannel.AddScoreOutput output);

            public T Call()
            {
                // Synchronous variant; it does not consult or set inUse, so it can be called any
                // number of times.
                return Convert(Channel.Call<PlayerIOChannel.AddScoreInput, PlayerIOChannel.AddScoreOutput, PlayerIOError>(357, new PlayerIOChannel.AddScoreInput() { Score = Score }));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // Rejects reuse of this instance for a second asynchronous call.
                if (inUse) {
                    throw new global::System.Exception("Caller already in use");
                }
                inUse = true;
                this.onSuccess = onSuccess;
                // onError is forwarded unchanged; only successful results pass through success and
                // Convert.
                Channel.Call<PlayerIOChannel.AddScoreInput, PlayerIOChannel.AddScoreOutput, PlayerIOError>(357, new PlayerIOChannel.AddScoreInput() { Score = Score }, new Callback<PlayerIOChannel.AddScoreOutput>(success), onError);
            }

            /// <summary>
            /// Converts the output and hands the result to onSuccess when one was supplied.
            /// </summary>
            private void success(PlayerIOChannel.AddScoreOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }

        /// <summary>
        /// Request with no fields: Serialize writes nothing, Deserialize discards every field, and
        /// the size is always 0.
        /// </summary>
        public class GetMyScoreInput : IMessage
        {
            private object cachedSizeId;
            private global::System.Int32 cachedSize;

            /// <summary>
            /// Intentionally writes no bytes, so the body on the wire is empty.
            /// </summary>
            public void Serialize(MessageWriter output, object sizeCacheId)
            {
            }

            /// <summary>
            /// Every incoming field is skipped by its wire type, so any body that the reader can
            /// skip parses without error.
            /// </summary>
            public void Deserialize(MessageReader input)
            {
                global::System.Int32 tag;
                WireType type;
                while (input.ReadHeader(out tag, out type)) {
                    input.Skip(tag, type);
                }
            }

            /// <summary>
            /// The token is still recorded, though the result is 0 whatever the token.
            /// </summary>
            public global::System.Int32 CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }

                var size = 0;

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Response for the get-my-score call: one optional nested OneScore at field 1.
        /// </summary>
        public class GetMyScoreOutput : IMessage
        {
            private object cachedSizeId;
            private global::System.Int32 cachedSize;
            private PlayerIOChannel.OneScore _oneScore;

            public PlayerIOChannel.OneScore OneScore
            {
                get { return _oneScore; }
                set { _oneScore = value; }
            }

            public void Serialize(MessageWriter output, object sizeCacheId)
            {
                // A null OneScore writes nothing, and Deserialize then leaves it null.
                if (OneScore != null) {
                    output.WriteTag(1, WireType.LengthDelimited);
                    output.WriteMessage(OneScore, sizeCacheId);
                }
            }

            public void Deserialize(MessageReader input)
            {
                global::System.Int32 tag;
                WireType type;
                while (input.ReadHeader(out tag, out type)) {
                    switch (tag) {
                        case 1:
                            if (type == WireType.LengthDelimited) {
                                // A new OneScore instance is created for each field 1, replacing
                                // any earlier value.
                                OneScore = input.ReadMessage<PlayerIOChannel.OneScore>(new PlayerIOChannel.OneScore());
                            }
                            else {
                                throw new MessageParseException(1, "OneScore");
                            }
                            break;

                        default:
                            input.Skip(tag, type);
                            break;
                    }
                }
            }

            public global::System.Int32 CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }

                var size = 0;
                // Counted only when present, matching Serialize.
                if (OneScore != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(OneScore, sizeCacheId);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Has no input fields; each call sends a new empty GetMyScoreInput under method id 360.
        /// </summary>
        public abstract class GetMyScoreCaller<T>
        {
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;

            public abstract T Convert(PlayerIOChannel.GetMyScoreOutput output);

            public T Call()
            {
                // Synchronous call: the response is converted directly, and it does not check
                // inUse.
                return Convert(Channel.Call<PlayerIOChannel.GetMyScoreInput, PlayerIOChannel.GetMyScoreOutput, PlayerIOError>(360, new PlayerIOChannel.GetMyScoreInput()));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // Each instance allows only one CallAsync; a second attempt throws.
                if (inUse) {
                    throw new global::System.Exception("Caller already in use");
                }
                inUse = true;
                this.onSuccess = onSuccess;
                // The empty input is built here, and success wraps the user's handler so Convert
                // runs first.
                Channel.Call<PlayerIOChannel.GetMyScoreInput, PlayerIOChannel.GetMyScoreOutput, PlayerIOError>(360, new PlayerIOChannel.GetMyScoreInput(), new Callback<PlayerIOChannel.GetMyScoreOutput>(success), onError);
            }

            /// <summary>
            /// Convert runs even without an onSuccess handler; the result is only delivered when
            /// one exists.
            /// </summary>
            private void success(PlayerIOChannel.GetMyScoreOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }

        /// <summary>
        /// Login request with four single strings (GameId at field 1, UsernameOrEmail at 2,
        /// Password at 3, ClientAPI at 5) and two repeated fields: PlayerInsightSegments as strings
        /// at field 4 and ClientInfo as KeyValuePair messages at field 6.
        /// </summary>
        public class LoginInput : IMessage
        {
            private object cachedSizeId;
            private global::System.Int32 cachedSize;
            private global::System.String _gameId;
            private global::System.String _usernameOrEmail;
            private global::System.String _password;
            /// <summary>
            /// Null and empty both mean nothing is written; after Deserialize an absent field
            /// leaves this null, not an empty list.
            /// </summary>
            private global::System.Collections.Generic.List<global::System.String> _playerInsightSegments;
            private global::System.String _clientAPI;
            private global::System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> _clientInfo;

            public global::System.String GameId
            {
                get { return _gameId; }
                set { _gameId = value; }
            }

            public global::System.String UsernameOrEmail
            {
                get { return _usernameOrEmail; }
                set { _usernameOrEmail = value; }
            }

            public global::System.String Password
            {
                get { return _password; }
                set { _password = value; }
            }

            public global::System.Collections.Generic.List<global::System.String> PlayerInsightSegments
            {
                get { return _playerInsightSegments; }
                set { _playerInsightSegments = value; }
            }

            public global::System.String ClientAPI
            {
                get { return _clientAPI; }
                set { _clientAPI = value; }
            }

            public global::System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> ClientInfo
            {
                get { return _clientInfo; }
                set { _clientInfo = value; }
            }

            /// <summary>
            /// Writes fields in tag order. A null string is omitted, but an empty string is still
            /// written as a zero-length value, so null and empty stay distinct on the wire.
            /// </summary>
            public void Serialize(MessageWriter output, object sizeCacheId)
            {
                if (GameId != null) {
                    output.WriteTag(1, WireType.LengthDelimited);
                    output.WriteString(GameId);
                }
                if (UsernameOrEmail != null) {
                    output.WriteTag(2, WireType.LengthDelimited);
                    output.WriteString(UsernameOrEmail);
                }
                if (Password != null) {
                    output.WriteTag(3, WireType.LengthDelimited);
                    output.WriteString(Password);
                }
                // Each element gets its own tag 4 entry. Null entries are dropped, so a list of
                // "a", null, "b" goes out as two entries and reads back as a two-element list.
                if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
                    foreach (var elem in PlayerInsightSegments) {
                        if (elem != null) {
                            output.WriteTag(4, WireType.LengthDelimited);
                            output.WriteString(elem);
                        }
                    }
                }
                if (ClientAPI != null) {
                    output.WriteTag(5, WireType.LengthDelimited);
                    output.WriteString(ClientAPI);
                }
                // Each KeyValuePair is written as its own length-delimited message under tag 6,
                // passing the shared token so the size cached during CalculateSize matches; null
                // entries are skipped as with the segments.
                if (ClientInfo != null && ClientInfo.Count > 0) {
                    foreach (var elem in ClientInfo) {
                        if (elem != null) {
                            output.WriteTag(6, WireType.LengthDelimited);
                            output.WriteMessage(elem, sizeCacheId);
                        }
                    }
                }
            }

            /// <summary>
            /// Repeated tags 4 and 6 append to their lists. If this instance already holds lists,
            /// new elements are added after the existing ones rather than replacing them.
            /// </summary>
            public void Deserialize(MessageReader input)
            {
                global::System.Int32 tag;
                WireType type;
                while (input.ReadHeader(out tag, out type)) {
                    switch (tag) {
                        case 1:
                            if (type == WireType.LengthDelimited) {
                                GameId = input.ReadString();
                            }
                            else {
                                throw new MessageParseException(1, "GameId");
                            }
                            break;
                        case 2:
                            if (type == WireType.LengthDelimited) {
                                UsernameOrEmail = input.ReadString();
                            }
                            else {
                                throw new MessageParseException(2, "UsernameOrEmail");
                            }
                            break;
                        case 3:
                            if (type == WireType.LengthDelimited) {
                                Password = input.ReadString();
                            }
                            else {
                                throw new MessageParseException(3, "Password");
                            }
                            break;
                        case 4:
                            if (type == WireType.LengthDelimited) {
                                // Created on first use, so a message without any tag 4 leaves the
                                // property null.
                                if (PlayerInsightSegments == null) {
                                    PlayerInsightSegments = new global::System.Collections.Generic.List<global::System.String>();
                                }
                                PlayerInsightSegments.Add(input.ReadString());
                            }
                            else {
                                throw new MessageParseException(4, "PlayerInsightSegments");
                            }
                            break;
                        case 5:
                            if (type == WireType.LengthDelimited) {
                                ClientAPI = input.ReadString();
                            }
                            else {
                                throw new MessageParseException(5, "ClientAPI");
                            }
                            break;
                        case 6:
                            if (type == WireType.LengthDelimited) {
                                // Same lazy creation for ClientInfo; no tag 6 means the list stays
                                // null.
                                if (ClientInfo == null) {
                                    ClientInfo = new global::System.Collections.Generic.List<PlayerIOChannel.KeyValuePair>();
                                }
                                // Each tag 6 entry is parsed into a new KeyValuePair and appended
                                // in arrival order.
                                ClientInfo.Add(input.ReadMessage<PlayerIOChannel.KeyValuePair>(new PlayerIOChannel.KeyValuePair()));
                            }
                            else {
                                throw new MessageParseException(6, "ClientInfo");
                            }
                            break;

                        default:
                            // Unknown tags are skipped, so a sender with extra fields does not
                            // break this reader.
                            input.Skip(tag, type);
                            break;
                    }
                }
            }

            /// <summary>
            /// Sums exactly what Serialize writes, including the per-element null checks, so the
            /// reported length matches the bytes. Each repeated element pays its own tag: three
            /// segments under field 4 cost three tags plus three string sizes.
            /// </summary>
            public global::System.Int32 CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }

                var size = 0;
                if (GameId != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(GameId);
                }
                if (UsernameOrEmail != null) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(UsernameOrEmail);
                }
                if (Password != null) {
                    size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(Password);
                }
                // The null-element check must mirror Serialize; counting a null entry that is
                // never written would overstate the length.
                if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
                    foreach (var elem in PlayerInsightSegments) {
                        if (elem != null) {
                            size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(elem);
                        }
                    }
                }
                if (ClientAPI != null) {
                    size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(ClientAPI);
                }
                if (ClientInfo != null && ClientInfo.Count > 0) {
                    foreach (var elem in ClientInfo) {
                        if (elem != null) {
                            // Nested pairs are sized with the same token, so their caches line up
                            // with the following Serialize.
                            size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(elem, sizeCacheId);
                        }
                    }
                }

                // Cached against the token; changing any field afterwards needs a new token to get
                // a fresh size.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Login response: Token (1), UserId (2), ShowBranding (3, varint bool), GameFSRedirectMap
        /// (4), PartnerId (5) and a nested PlayerInsightState (6).
        /// </summary>
        public class SimpleLoginOutput : IMessage
        {
            private object cachedSizeId;
            private global::System.Int32 cachedSize;
            private global::System.String _token;
            private global::System.String _userId;
            private global::System.Boolean _showBranding;
            private global::System.String _gameFSRedirectMap;
            private global::System.String _partnerId;
            private PlayerIOChannel.PlayerInsightState _playerInsightState;

            public global::System.String Token
            {
                get { return _token; }
                set { _token = value; }
            }

            public global::System.String UserId
            {
                get { return _userId; }
                set { _userId = value; }
            }

            public global::System.Boolean ShowBranding
            {
                get { return _showBranding; }
                set { _showBranding = value; }
            }

            public global::System.String GameFSRedirectMap
            {
                get { return _gameFSRedirectMap; }
                set { _gameFSRedirectMap = value; }
            }

            public global::System.String PartnerId
            {
                get { return _partnerId; }
                set { _partnerId = value; }
            }

            public PlayerIOChannel.PlayerInsightState PlayerInsightState
            {
                get { return _playerInsightState; }
                set { _playerInsightState = value; }
            }

            public void Serialize(MessageWriter output, object sizeCacheId)
            {
                if (Token != null) {
                    output.WriteTag(1, WireType.LengthDelimited);
                    output.WriteString(Token);
                }
                if (UserId != null) {
                    output.WriteTag(2, WireType.LengthDelimited);
                    output.WriteString(UserId);
                }
                // A false ShowBranding is omitted like any default value, and reads back as false
                // because Deserialize only sets it when tag 3 is present.
                if (ShowBranding) {
                    output.WriteTag(3, WireType.Varint);
                    output.WriteBool(ShowBranding);
                }
                if (GameFSRedirectMap != null) {
                    output.WriteTag(4, WireType.LengthDelimited);
                    output.WriteString(GameFSRedirectMap);
                }
                if (PartnerId != null) {
                    output.WriteTag(5, WireType.LengthDelimited);
                    output.WriteString(PartnerId);
                }
                // The nested state is written with the shared token, so its size from
                // CalculateSize is the one used here.
                if (PlayerInsightState != null) {
                    output.WriteTag(6, WireType.LengthDelimited);
                    output.WriteMessage(PlayerInsightState, sizeCacheId);
                }
            }

            /// <summary>
            /// Fields may arrive in any order; each known tag checks its wire type and throws
            /// MessageParseException on a mismatch, while unknown tags are skipped.
            /// </summary>
            public void Deserialize(MessageReader input)
            {
                global::System.Int32 tag;
                WireType type;
                while (input.ReadHeader(out tag, out type)) {
                    switch (tag) {
                        case 1:
                            if (type == WireType.LengthDelimited) {
                                Token = input.ReadString();
                            }
                            else {
                                throw new MessageParseException(1, "Token");
                            }
                            break;
                        case 2:
                            if (type == WireType.LengthDelimited) {
                                UserId = input.ReadString();
                            }
                            else {
                                throw new MessageParseException(2, "UserId");
                            }
                            break;
                        case 3:
                            if (type == WireType.Varint) {
                                // Tag 3 must be a varint; a repeated tag 3 overwrites the earlier
                                // value.
                                ShowBranding = input.ReadBool();
                            }
                            else {
                                throw new MessageParseException(3, "ShowBranding");
                            }
                            break;
                        case 4:
                            if (type == WireType.LengthDelimited) {
                                GameFSRedirectMap = input.ReadString();
                            }
                            else {
                                throw new MessageParseException(4, "GameFSRedirectMap");
                            }
                            break;
                        case 5:
                            if (type == WireType.LengthDelimited) {
                                PartnerId = input.ReadString();
                            }
                            else {
                                throw new MessageParseException(5, "PartnerId");
                            }
                            break;
                        case 6:
                            if (type == WireType.LengthDelimited) {
                                // A new PlayerInsightState is parsed for each tag 6 and replaces
                                // any earlier one.
                                PlayerInsightState = input.ReadMessage<PlayerIOChannel.PlayerInsightState>(new PlayerIOChannel.PlayerInsightState());
                            }
                            else {
                                throw new MessageParseException(6, "PlayerInsightState");
                            }
                            break;

                        default:
                            input.Skip(tag, type);
                            break;
                    }
                }
            }

            /// <summary>
            /// Sizing must follow the same presence rules as Serialize or the length prefix would
            /// be wrong.
            /// </summary>
            public global::System.Int32 CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }

                var size = 0;
                if (Token != null) {
                    size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Token);
                }
                if (UserId != null) {
                    size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(UserId);
                }
                // Counted only when true, matching Serialize's omission of false.
                if (ShowBranding) {
                    size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(ShowBranding);
                }
                if (GameFSRedirectMap != null) {
                    size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(GameFSRedirectMap);
                }
                if (PartnerId != null) {
                    size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(PartnerId);
                }
                // Sizing with the same token fills PlayerInsightState's own cache for the
                // following Serialize.
                if (PlayerInsightState != null) {
                    size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Collects login parameters as public fields and sends them as a LoginInput under method
        /// id 400, converting the SimpleLoginOutput into T. ClientInfo is kept as a dictionary here
        /// and turned into the message's list form by Converter.Convert when the input is built.
        /// </summary>
        public abstract class LoginCaller<T>
        {
            public PlayerIOChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and never reset, so each instance supports one
            /// asynchronous login.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            public global::System.String GameId;
            public global::System.String UsernameOrEmail;
            public global::System.String Password;
            public global::System.Collections.Generic.List<global::System.String> PlayerInsightSegments;
            public global::System.String ClientAPI;
            /// <summary>
            /// Dictionary form of the client info; it only reaches the wire after conversion in
            /// CreateInput.
            /// </summary>
            public global::System.Collections.Generic.Dictionary<global::System.String, global::System.String> ClientInfo;

            public abstract T Convert(PlayerIOChannel.SimpleLoginOutput output);

            public T Call()
            {
                // CreateInput runs per call, so the request reflects the field values at that
                // moment.
                return Convert(Channel.Call<PlayerIOChannel.LoginInput, PlayerIOChannel.SimpleLoginOutput, PlayerIOError>(400, CreateInput()));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // Throws on a second asynchronous use of the same caller.
                if (inUse) {
                    throw new global::System.Exception("Caller already in use");
                }
                inUse = true;
                this.onSuccess = onSuccess;
                // Builds a new input for this call and routes success through the private handler
                // so Convert runs first.
                Channel.Call<PlayerIOChannel.LoginInput, PlayerIOChannel.SimpleLoginOutput, PlayerIOError>(400, CreateInput(), new Callback<PlayerIOChannel.SimpleLoginOutput>(success), onError);
            }

            /// <summary>
            /// PlayerInsightSegments is assigned by reference, not copied, so changing that list
            /// before the message is serialized changes what is sent.
            /// </summary>
            private PlayerIOChannel.LoginInput CreateInput()
            {
                return new PlayerIOChannel.LoginInput() {
                    GameId = GameId,
                    UsernameOrEmail = UsernameOrEmail,
                    Password = Password,
                    PlayerInsightSegments = PlayerInsightSegments,
                    ClientAPI = ClientAPI,
                    ClientInfo = Converter.Convert(ClientInfo)
                };
            }

            /// <summary>
            /// Converts the login output and passes the result to onSuccess only when a handler was
            /// supplied.
            /// </summary>
            private void success(PlayerIOChannel.SimpleLoginOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }

        public partial class RegisterInput : IMessage
        {
            /// <summary>
            /// Token object against which a size is cached, compared by reference.
            /// </summary>
            private object cachedSizeId;
            private global::System.Int32 cachedSize;
            private global::System.String _gameId;
            private global::System.String _username;
            private global::System.String _password;
            private global::System.String _email;
            private global::System.String _captchaKey;
            private global::System.String _captchaValue;
            /// <summary>
            /// List of KeyValuePair messages, written under tag 5.
            /// </summary>
            private global::System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> _extraData;
            private global::System.String _partnerId;
            /// <summary>
            /// Repeated string field, written under tag 9 in this message.
            /// </summary>
            private global::System.Collections.Generic.List<global::System.String> _playerInsightSegments;
            private global::System.String _clientAPI;
            private global::System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> _clientInfo;

            public global::System.String GameId
            {
                get { return _gameId; }
                set { _gameId = value; }
            }

            public global::System.String Username
            {
                get { return _username; }
                set { _username = value; }
            }

            public global::System.String Password
            {
                get { return _password; }
                set { _password = value; }
            }

            public global::System.String Email
            {
                get { return _email; }
                set { _email = value; }
            }

            public global::System.String CaptchaKey
            {
                get { return _captchaKey; }
                set { _captchaKey = value; }
            }

            public global::System.String CaptchaValue
            {
                get { return _captchaValue; }
                set { _captchaValue = value; }
            }

            public global::System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> ExtraData
            {
                get { return _extraData; }
                set { _extraData = value; }
            }

            public global::System.String PartnerId
            {
                get { return _partnerId; }
                set { _partnerId = value; }
            }

            public global::System.Collections.Generic.List<global::System.String> PlayerInsightSegments
            {
                get { return _playerInsightSegments; }
                set { _playerInsightSegments = value; }
            }

            public global::System.String ClientAPI
            {
                get { return _clientAPI; }
                set { _clientAPI = value; }
            }

            public global::System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> ClientInfo
            {
                get { return _clientInfo; }
                set { _clientInfo = value; }
            }

            /// <summary>
            /// Writes tags in the order 1, 2, 3, 4, 6, 7, 5, 8, 9, 10, 11, so ExtraData (tag 5)
            /// follows the captcha fields. A tag-driven reader matches fields by number, so the
            /// order does not change what is decoded, but it should be kept if the output must stay
            /// byte-identical.
            /// </summary>
            public void Serialize(MessageWriter output, object sizeCacheId)
            {
                // Every string field is omitted when null and written when empty, as in
                // LoginInput.
                if (GameId != null) {
                    output.WriteTag(1, WireType.LengthDelimited);
                    output.WriteString(GameId);
                }
                if (Username != null) {
                    output.WriteTag(2, WireType.LengthDelimited);
                    output.WriteString(Username);
                }
                if (Password != null) {
                    output.WriteTag(3, WireType.LengthDelimited);
                    output.WriteString(Password);
                }
                if (Email != null) {
                    output.WriteTag(4, WireType.LengthDelimited);
                    output.WriteString(Email);
                }
                // CaptchaKey and CaptchaValue use tags 6 and 7; the numbers must match the
                // receiver's definition, not the order of the properties.
                if (CaptchaKey != null) {
                    output.WriteTag(6, WireType.LengthDelimited);
                    output.WriteString(CaptchaKey);
                }
                if (CaptchaValue != null) {
                    output.WriteTag(7, WireType.LengthDelimited);
                    output.WriteString(CaptchaValue);
                }
                // Each non-null ExtraData pair is written as its own tag 5 message with the shared
                // token; a null or empty list writes nothing.
                if (ExtraData != null && ExtraData.Count > 0) {
                    foreach (var elem in ExtraData) {
                        if (elem != null) {
                            output.WriteTag(5, WireType.LengthDelimited);
                            output.WriteMessage(elem, sizeCacheId);
                        }
                    }
                }
                // PartnerId uses tag 8 here, while SimpleLoginOutput carries its PartnerId at tag
                // 5.
                if (PartnerId != null) {
                    output.WriteTag(8, WireType.LengthDelimited);
                    output.WriteString(PartnerId);
                }
                // Segments use tag 9 here, unlike tag 4 in LoginInput, so the two messages cannot
                // be decoded as each other.
                if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
                    foreach (var elem in PlayerInsightSegments) {
                        if (elem != null) {
                            output.WriteTag(9, WireType.LengthDelimited);
                            output.WriteString(elem);
                        }
                    }
                }
                // ClientAPI is tag 10 here and tag 5 in LoginInput.
                if (ClientAPI != null) {
                    output.WriteTag(10, WireType.LengthDelimited);
                    output.WriteString(ClientAPI);
                }
                // ClientInfo is tag 11 here and tag 6 in LoginInput; null entries are skipped as
                // elsewhere.
                if (ClientInfo != null && ClientInfo.Count > 0) {
                    foreach (var elem in ClientInfo) {
                        if (elem != null) {
                            output.WriteTag(11, WireType.LengthDelimited);
                            output.WriteMessage(elem, sizeCacheId);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
