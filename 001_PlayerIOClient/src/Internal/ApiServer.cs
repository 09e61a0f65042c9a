/*
 * Defines protobuf-style message classes for the login and connect exchanges, plus two caller
 * classes that send those messages over a PlayerIOChannel. A caller copies its public fields into
 * a request message and passes it to Channel.Call under a numeric method id: 13 for
 * AuthenticateArgs, 10 for Identification. The reply (LoginResponse or UserInformation) goes
 * through the subclass's Convert to produce the result. Each message class writes only the fields
 * that differ from their defaults or nulls, reads fields back by number, and caches its encoded
 * size against a caller-supplied token. Serialize and CalculateSize must test the same conditions
 * so that the computed size matches the bytes written.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class PlayerIOChannel
    {
        public partial class UserInformation : IMessage
        {
            /// <summary>
            /// Adds up the encoded size of every field that Serialize would emit, as tag bytes plus
            /// value bytes. The nested PlayerInsightState is measured by GetMessageSize with the
            /// same token, so one pass can share cached sizes across the whole message tree.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // The token is compared by reference. Passing the same object again returns the
                // stored size without recounting, so a caller that changes fields between passes
                // must supply a new token to get a fresh size.
                if (cachedSizeId == sizeCacheId) return cachedSize;

                int size = 0;

                // A null string adds nothing. An empty string still costs a tag and a zero length
                // prefix, so null and empty encode differently.
                if (Token != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Token);
                if (UserId != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(UserId);
                // ShowBranding is counted only when true, matching proto3-style default omission: a
                // false flag adds zero bytes, a true one adds one tag byte plus one value byte.
                if (ShowBranding) size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(ShowBranding);
                if (GameFSRedirectMap != null) size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(GameFSRedirectMap);
                if (PartnerId != null) size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(PartnerId);
                // Here PlayerInsightState is field 6, while LoginResponse uses field 5 for the
                // same type. Field numbers belong to each message and must not be copied between
                // them.
                if (PlayerInsightState != null) size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);

                // The size and token are stored together, so the next call with this token takes
                // the early return above.
                cachedSize = size;
                cachedSizeId = sizeCacheId;

                return size;
            }
        }

        /// <summary>
        /// Error payload with a numeric code in field 1 and a text message in field 2. Both are
        /// optional on the wire.
        /// </summary>
        public class GeneralError : IMessage
        {
            /// <summary>
            /// Size cache for CalculateSize. cachedSizeId starts as null.
            /// </summary>
            object cachedSizeId;
            int cachedSize;

            /// <summary>
            /// A zero code and a null message are the "absent" values. Neither is written, and both
            /// are what Deserialize leaves when the field is missing.
            /// </summary>
            int fieldErrorCode = default(int);
            string fieldMessage = null;

            public int ErrorCode
            {
                get { return fieldErrorCode; }
                set { fieldErrorCode = value; }
            }
            public string Message
            {
                get { return fieldMessage; }
                set { fieldMessage = value; }
            }

            /// <summary>
            /// Writes field 1 and then field 2, each as a tag followed by its value. sizeCacheId
            /// goes unused here because this message has no nested messages.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                // An ErrorCode of 0 is never sent. A reader therefore cannot tell an explicit 0
                // from a missing code.
                if (ErrorCode != default(int))
                {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteInt32(ErrorCode);
                }
                if (Message != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Message);
                }
            }

            /// <summary>
            /// Reads header/value pairs until ReadHeader reports the end. The object is not cleared
            /// first, so any field absent from the input keeps whatever value it already had.
            /// </summary>
            public void Deserialize(MessageReader reader)
            {
                int fieldNumber;
                WireType wireType;

                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            // A known field number arriving with the wrong wire type is rejected
                            // by throwing MessageParseException, which carries the number and
                            // field name, instead of being skipped.
                            if (wireType == WireType.Varint) ErrorCode = reader.ReadInt32();
                            else throw new MessageParseException(1, "ErrorCode");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) Message = reader.ReadString();
                            else throw new MessageParseException(2, "Message");
                            break;
                        default:
                            // Unknown field numbers are skipped using their wire type. This lets
                            // the message accept input that contains fields it does not define.
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }


            /// <summary>
            /// Example under protobuf encoding: ErrorCode 5 and Message "abc" give 1 tag byte plus
            /// 1 varint byte for field 1, then 1 tag byte, 1 length byte and 3 characters for field
            /// 2, for a total of 7.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // Because cachedSizeId starts as null, a null token on a fresh instance matches at
                // once and returns cachedSize, which is still 0.
                if (cachedSizeId == sizeCacheId) return cachedSize;

                int size = 0;

                if (ErrorCode != default(int)) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetInt32Size(ErrorCode);
                if (Message != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Message);

                cachedSize = size;
                cachedSizeId = sizeCacheId;

                return size;
            }
        }

        /// <summary>
        /// Base for sending the authenticate request, method 13, and turning its LoginResponse into
        /// a caller-defined T. Set the public fields first, then call Call or CallAsync.
        /// </summary>
        public abstract class AuthenticateCaller<T>
        {
            /// <summary>
            /// Must be assigned before Call or CallAsync, because both dereference it directly.
            /// </summary>
            public PlayerIOChannel Channel;

            /// <summary>
            /// Set by CallAsync and never cleared in this class, so each instance can make at most
            /// one asynchronous call. Call neither checks nor sets it.
            /// </summary>
            bool inUse = false;
            Callback<T> onSuccess;

            public string GameId;
            public string ConnectionId;
            /// <summary>
            /// The dictionaries are passed through Converter.Convert because AuthenticateArgs holds
            /// them as List&lt;KeyValuePair&gt;. The string lists go into the message as the same
            /// list objects, not as copies.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> AuthenticationArguments;
            public System.Collections.Generic.List<string> PlayerInsightSegments;
            public string ClientAPI;
            public System.Collections.Generic.Dictionary<string, string> ClientInfo;
            public System.Collections.Generic.List<string> PlayCodes;

            /// <summary>
            /// Implemented by subclasses to map the raw LoginResponse to the result type. Both Call
            /// and the async success path rely on it.
            /// </summary>
            public abstract T Convert(LoginResponse output);

            /// <summary>
            /// Blocking variant. It builds the request from the current field values, waits for
            /// Channel.Call to return the LoginResponse, and returns Convert of that response.
            /// </summary>
            public T Call()
            {
                // 13 is the method id under which the channel sends the request. It must stay
                // paired with AuthenticateArgs and LoginResponse.
                return Convert(Channel.Call<AuthenticateArgs, LoginResponse, PlayerIOError>(
                    13,
                    new AuthenticateArgs
                    {
                        GameId = GameId,
                        ConnectionId = ConnectionId,
                        AuthenticationArguments = Converter.Convert(AuthenticationArguments),
                        PlayerInsightSegments = PlayerInsightSegments,
                        ClientAPI = ClientAPI,
                        ClientInfo = Converter.Convert(ClientInfo),
                        PlayCodes = PlayCodes,
                    }
                ));
            }

            /// <summary>
            /// Non-blocking variant. It records onSuccess and hands the request, the private
            /// success wrapper and onError to the channel. Errors go straight to onError and never
            /// pass through Convert.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // Guard against reuse. A second CallAsync on the same instance throws, even after
                // the first call has finished.
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;

                // Stored before the request is sent, so success can find it whenever the channel
                // invokes it.
                this.onSuccess = onSuccess;

                Channel.Call<AuthenticateArgs, LoginResponse, PlayerIOError>(
                    13,
                    new AuthenticateArgs
                    {
                        GameId = GameId,
                        ConnectionId = ConnectionId,
                        AuthenticationArguments = Converter.Convert(AuthenticationArguments),
                        PlayerInsightSegments = PlayerInsightSegments,
                        ClientAPI = ClientAPI,
                        ClientInfo = Converter.Convert(ClientInfo),
                        PlayCodes = PlayCodes,
                    },
                    success,
                    onError
                );
            }

            /// <summary>
            /// Receives the raw response from the channel, converts it, and forwards the result.
            /// Convert runs even when no success callback was supplied.
            /// </summary>
            void success(LoginResponse output)
            {
                T t = Convert(output);
                // A null onSuccess is allowed. The converted value is then simply discarded.
                if (this.onSuccess != null) onSuccess(t);
            }
        }

        /// <summary>
        /// Base for the connect request, method 10. It sends an Identification built from the
        /// fields below and converts the returned UserInformation into T. It follows the same
        /// one-shot CallAsync rule as AuthenticateCaller.
        /// </summary>
        public abstract class ConnectCaller<T>
        {
            public PlayerIOChannel Channel;

            bool inUse = false;
            Callback<T> onSuccess;

            public string GameId;
            public string ConnectionId;
            public string UserId;
            public string Auth;
            public string PartnerId;
            public List<string> PlayerInsightSegments;
            public string ClientAPI;
            public Dictionary<string, string> ClientInfo;

            /// <summary>
            /// Subclass hook that maps the UserInformation reply to the result type for both the
            /// blocking and async paths.
            /// </summary>
            public abstract T Convert(UserInformation output);

            /// <summary>
            /// Blocking connect. Only ClientInfo needs conversion. PlayerInsightSegments is passed
            /// as the same list.
            /// </summary>
            public T Call()
            {
                // 10 is the channel method id for the Identification → UserInformation exchange.
                return Convert(Channel.Call<Identification, UserInformation, PlayerIOError>(
                    10,
                    new Identification
                    {
                        GameId = GameId,
                        ConnectionId = ConnectionId,
                        UserId = UserId,
                        Auth = Auth,
                        PartnerId = PartnerId,
                        PlayerInsightSegments = PlayerInsightSegments,
                        ClientAPI = ClientAPI,
                        ClientInfo = Converter.Convert(ClientInfo),
                    }
                ));
            }

            /// <summary>
            /// Like AuthenticateCaller.CallAsync: it throws if already used, stores onSuccess, and
            /// gives the channel the success wrapper and the unchanged onError.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;

                this.onSuccess = onSuccess;

                Channel.Call<Identification, UserInformation, PlayerIOError>(
                    10,
                    new Identification
                    {
                        GameId = GameId,
                        ConnectionId = ConnectionId,
                        UserId = UserId,
                        Auth = Auth,
                        PartnerId = PartnerId,
                        PlayerInsightSegments = PlayerInsightSegments,
                        ClientAPI = ClientAPI,
                        ClientInfo = Converter.Convert(ClientInfo),
                    },
                    success,
                    onError
                );
            }

            /// <summary>
            /// Converts the reply, then invokes onSuccess only when one was provided.
            /// </summary>
            void success(UserInformation output)
            {
                T t = Convert(output);
                if (this.onSuccess != null) onSuccess(t);
            }
        }

        /// <summary>
        /// Request body for method 13. It has three single strings (fields 1, 2, 5) and four
        /// repeated fields (3, 4, 6, 7), each written as one tag per element.
        /// </summary>
        public class AuthenticateArgs : IMessage
        {
            object cachedSizeId;
            int cachedSize;

            string fieldGameId = null;
            string fieldConnectionId = null;
            /// <summary>
            /// The repeated fields start as null. Deserialize creates a list only when it meets the
            /// first matching element.
            /// </summary>
            List<KeyValuePair> fieldAuthenticationArguments = null;
            List<string> fieldPlayerInsightSegments = null;
            string fieldClientAPI = null;
            List<KeyValuePair> fieldClientInfo = null;
            List<string> fieldPlayCodes = null;

            public string GameId
            {
                get { return fieldGameId; }
                set { fieldGameId = value; }
            }
            public string ConnectionId
            {
                get { return fieldConnectionId; }
                set { fieldConnectionId = value; }
            }
            public List<KeyValuePair> AuthenticationArguments
            {
                get { return fieldAuthenticationArguments; }
                set { fieldAuthenticationArguments = value; }
            }
            public List<string> PlayerInsightSegments
            {
                get { return fieldPlayerInsightSegments; }
                set { fieldPlayerInsightSegments = value; }
            }
            public string ClientAPI
            {
                get { return fieldClientAPI; }
                set { fieldClientAPI = value; }
            }
            public List<KeyValuePair> ClientInfo
            {
                get { return fieldClientInfo; }
                set { fieldClientInfo = value; }
            }
            public List<string> PlayCodes
            {
                get { return fieldPlayCodes; }
                set { fieldPlayCodes = value; }
            }

            /// <summary>
            /// Writes fields in number order. sizeCacheId is passed down to WriteMessage, so nested
            /// KeyValuePair entries use the same size-cache pass as their parent.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if (GameId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                if (ConnectionId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(ConnectionId);
                }
                // A null list and an empty list both produce no bytes. After a round trip both
                // therefore come back as null.
                if (AuthenticationArguments != null && AuthenticationArguments.Count > 0)
                {
                    foreach (var field in AuthenticationArguments)
                    {
                        // Null elements are dropped. CalculateSize drops them too, so the counted
                        // size still matches. Example: PlayCodes ["a", null, "bc"] sends two
                        // field-7 entries.
                        if (field == null) continue;
                        writer.WriteTag(3, WireType.LengthDelimited);
                        // Each argument is written as its own length-delimited sub-message under
                        // field 3, not packed into one block.
                        writer.WriteMessage(field, sizeCacheId);
                    }
                }
                if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0)
                {
                    foreach (var field in PlayerInsightSegments)
                    {
                        if (field == null) continue;
                        writer.WriteTag(4, WireType.LengthDelimited);
                        writer.WriteString(field);
                    }
                }
                if (ClientAPI != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(ClientAPI);
                }
                if (ClientInfo != null && ClientInfo.Count > 0)
                {
                    foreach (var field in ClientInfo)
                    {
                        if (field == null) continue;
                        writer.WriteTag(6, WireType.LengthDelimited);
                        writer.WriteMessage(field, sizeCacheId);
                    }
                }
                if (PlayCodes != null && PlayCodes.Count > 0)
                {
                    foreach (var field in PlayCodes)
                    {
                        if (field == null) continue;
                        writer.WriteTag(7, WireType.LengthDelimited);
                        writer.WriteString(field);
                    }
                }
            }

            /// <summary>
            /// Reads until the input ends. Single fields are overwritten, so the last occurrence
            /// wins, and repeated fields are appended in the order received.
            /// </summary>
            public void Deserialize(MessageReader reader)
            {
                int fieldNumber;
                WireType wireType;

                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            // A repeated GameId tag replaces the earlier value and does not raise
                            // an error.
                            if (wireType == WireType.LengthDelimited) GameId = reader.ReadString();
                            else throw new MessageParseException(1, "GameId");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) ConnectionId = reader.ReadString();
                            else throw new MessageParseException(2, "ConnectionId");
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited)
                            {
                                // The list is created on first use. Calling Deserialize on an
                                // instance that already has this list appends to its existing
                                // entries.
                                if (fieldAuthenticationArguments == null) fieldAuthenticationArguments = new List<KeyValuePair>();
                                // Each entry is decoded into a new KeyValuePair through
                                // ReadMessage.
                                fieldAuthenticationArguments.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            }
                            else throw new MessageParseException(3, "AuthenticationArguments");
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited)
                            {
                                if (fieldPlayerInsightSegments == null) fieldPlayerInsightSegments = new List<string>();
                                fieldPlayerInsightSegments.Add(reader.ReadString());
                            }
                            else throw new MessageParseException(4, "PlayerInsightSegments");
                            break;
                        case 5:
                            if (wireType == WireType.LengthDelimited) ClientAPI = reader.ReadString();
                            else throw new MessageParseException(5, "ClientAPI");
                            break;
                        case 6:
                            if (wireType == WireType.LengthDelimited)
                            {
                                if (fieldClientInfo == null) fieldClientInfo = new List<KeyValuePair>();
                                fieldClientInfo.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            }
                            else throw new MessageParseException(6, "ClientInfo");
                            break;
                        case 7:
                            if (wireType == WireType.LengthDelimited)
                            {
                                if (fieldPlayCodes == null) fieldPlayCodes = new List<string>();
                                fieldPlayCodes.Add(reader.ReadString());
                            }
                            else throw new MessageParseException(7, "PlayCodes");
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }


            /// <summary>
            /// Mirrors Serialize field by field, including skipping nulls and empty lists. Example:
            /// ConnectionId "ab" plus PlayCodes ["a", null, "bc"] gives (1+1+2) + (1+1+1) + (1+1+2)
            /// = 11 bytes, with one-byte tags and length prefixes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;

                int size = 0;

                if (GameId != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(GameId);
                if (ConnectionId != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(ConnectionId);
                // Every non-null argument adds its own tag plus its message size. GetMessageSize
                // receives the token so nested sizes are cached for the same pass.
                if (AuthenticationArguments != null && AuthenticationArguments.Count > 0)
                {
                    foreach (var field in AuthenticationArguments)
                    {
                        if (field == null) continue;
                        size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(field, sizeCacheId);
                    }
                }
                if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0)
                {
                    foreach (var field in PlayerInsightSegments)
                    {
                        if (field == null) continue;
                        size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(field);
                    }
                }
                if (ClientAPI != null) size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(ClientAPI);
                if (ClientInfo != null && ClientInfo.Count > 0)
                {
                    foreach (var field in ClientInfo)
                    {
                        if (field == null) continue;
                        size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(field, sizeCacheId);
                    }
                }
                if (PlayCodes != null && PlayCodes.Count > 0)
                {
                    foreach (var field in PlayCodes)
                    {
                        if (field == null) continue;
                        size += SizeCalculator.GetTagSize(7) + SizeCalculator.GetStringSize(field);
                    }
                }

                cachedSize = size;
                cachedSizeId = sizeCacheId;

                return size;
            }
        }

        /// <summary>
        /// Reply to method 13, with thirteen fields. It mixes strings, flags, an enum, one nested
        /// PlayerInsightState and repeated lists of strings and StartDialog messages.
        /// </summary>
        public class LoginResponse : IMessage
        {
            object cachedSizeId;
            int cachedSize;

            string fieldToken = null;
            string fieldUserId = null;
            /// <summary>
            /// All three bool fields default to false and are sent only when true, so false and
            /// missing read back the same.
            /// </summary>
            bool fieldShowBranding = default(bool);
            string fieldGameFSRedirectMap = null;
            PlayerInsightState fieldPlayerInsightState = null;
            List<StartDialog> fieldStartDialogs = null;
            bool fieldIsSocialNetworkUser = default(bool);
            List<string> fieldNewPlayCodes = null;
            string fieldNotificationClickPayload = null;
            bool fieldIsInstalledByYahoo = default(bool);
            List<string> fieldDeprecated1 = null;
            /// <summary>
            /// Starts at the enum's default value, which is never written. A reply without field 12
            /// therefore leaves this default.
            /// </summary>
            HttpsMode fieldApiSecurity = default(HttpsMode);
            List<string> fieldApiServerHosts = null;

            public string Token
            {
                get { return fieldToken; }
                set { fieldToken = value; }
            }
            public string UserId
            {
                get { return fieldUserId; }
                set { fieldUserId = value; }
            }
            public bool ShowBranding
            {
                get { return fieldShowBranding; }
                set { fieldShowBranding = value; }
            }
            public string GameFSRedirectMap
            {
                get { return fieldGameFSRedirectMap; }
                set { fieldGameFSRedirectMap = value; }
            }
            public PlayerInsightState PlayerInsightState
            {
                get { return fieldPlayerInsightState; }
                set { fieldPlayerInsightState = value; }
            }
            public List<StartDialog> StartDialogs
            {
                get { return fieldStartDialogs; }
                set { fieldStartDialogs = value; }
            }
            public bool IsSocialNetworkUser
            {
                get { return fieldIsSocialNetworkUser; }
                set { fieldIsSocialNetworkUser = value; }
            }
            public List<string> NewPlayCodes
            {
                get { return fieldNewPlayCodes; }
                set { fieldNewPlayCodes = value; }
            }
            public string NotificationClickPayload
            {
                get { return fieldNotificationClickPayload; }
                set { fieldNotificationClickPayload = value; }
            }
            public bool IsInstalledByYahoo
            {
                get { return fieldIsInstalledByYahoo; }
                set { fieldIsInstalledByYahoo = value; }
            }
            public List<string> Deprecated1
            {
                get { return fieldDeprecated1; }
                set { fieldDeprecated1 = value; }
            }
            public HttpsMode ApiSecurity
            {
                get { return fieldApiSecurity; }
                set { fieldApiSecurity = value; }
            }
            public List<string> ApiServerHosts
            {
                get { return fieldApiServerHosts; }
                set { fieldApiServerHosts = value; }
            }

            /// <summary>
            /// Writes fields 1 through 13 in order, skipping nulls, false flags, the default
            /// ApiSecurity and null or empty lists. Each list element gets its own tag.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if (Token != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Token);
                }
                if (UserId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                // The same rule as the earlier comment on ShowBranding applies to fields 7 and 10
                // below.
                if (ShowBranding)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(ShowBranding);
                }
                if (GameFSRedirectMap != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(GameFSRedirectMap);
                }
                if (PlayerInsightState != null)
                {
                    // sizeCacheId is passed so the nested state uses the size computed in the same
                    // CalculateSize pass.
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteMessage(PlayerInsightState, sizeCacheId);
                }
                if (StartDialogs != null && StartDialogs.Count > 0)
                {
                    foreach (var field in StartDialogs)
                    {
                        if (field == null) continue;
                        writer.WriteTag(6, WireType.LengthDelimited);
                        writer.WriteMessage(field, sizeCacheId);
                    }
                }
                if (IsSocialNetworkUser)
                {
                    writer.WriteTag(7, WireType.Varint);
                    writer.WriteBool(IsSocialNetworkUser);
                }
                if (NewPlayCodes != null && NewPlayCodes.Count > 0)
                {
                    foreach (var field in NewPlayCodes)
                    {
                        if (field == null) continue;
                        writer.WriteTag(8, WireType.LengthDelimited);
                        writer.WriteString(field);
                    }
                }
                if (NotificationClickPayload != null)
                {
                    writer.WriteTag(9, WireType.LengthDelimited);
                    writer.WriteString(NotificationClickPayload);
                }
                if (IsInstalledByYahoo)
                {
                    writer.WriteTag(10, WireType.Varint);
                    writer.WriteBool(IsInstalledByYahoo);
                }
                if (Deprecated1 != null && Deprecated1.Count > 0)
                {
                    foreach (var field in Deprecated1)
                    {
                        if (field == null) continue;
                        writer.WriteTag(11, WireType.LengthDelimited);
                        writer.WriteString(field);
                    }
                }
                // The enum is written as its int32 value through a varint. Only values other than
                // the enum's default are sent.
                if (ApiSecurity != default(HttpsMode))
                {
                    writer.WriteTag(12, WireType.Varint);
                    writer.WriteInt32((int)ApiSecurity);
                }
                if (ApiServerHosts != null && ApiServerHosts.Count > 0)
                {
                    foreach (var field in ApiServerHosts)
                    {
                        if (field == null) continue;
                        writer.WriteTag(13, WireType.LengthDelimited);
                        writer.WriteString(field);
                    }
                }
            }

            /// <summary>
            /// Single fields take the last value seen, repeated fields append, and unknown numbers
            /// are skipped. A known number with an unexpected wire type throws
            /// MessageParseException.
            /// </summary>
            public void Deserialize(MessageReader reader)
            {
                int fieldNumber;
                WireType wireType;

                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == WireType.LengthDelimited) Token = reader.ReadString();
                            else throw new MessageParseException(1, "Token");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) UserId = reader.ReadString();
                            else throw new MessageParseException(2, "UserId");
                            break;
                        case 3:
                            if (wireType == WireType.Varint) ShowBranding = reader.ReadBool();
                            else throw new MessageParseException(3, "ShowBranding");
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited) GameFSRedirectMap = reader.ReadString();
                            else throw new MessageParseException(4, "GameFSRedirectMap");
                            break;
                        case 5:
                            // A second field-5 entry replaces the earlier PlayerInsightState
                            // entirely instead of merging into it.
                            if (wireType == WireType.LengthDelimited) PlayerInsightState = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
                            else throw new MessageParseException(5, "PlayerInsightState");
                            break;
                        case 6:
                            if (wireType == WireType.LengthDelimited)
                            {
                                if (fieldStartDialogs == null) fieldStartDialogs = new List<StartDialog>();
                                fieldStartDialogs.Add(reader.ReadMessage<StartDialog>(new StartDialog()));
                            }
                            else throw new MessageParseException(6, "StartDialogs");
                            break;
                        case 7:
                            if (wireType == WireType.Varint) IsSocialNetworkUser = reader.ReadBool();
                            else throw new MessageParseException(7, "IsSocialNetworkUser");
                            break;
                        case 8:
                            if (wireType == WireType.LengthDelimited)
                            {
                                if (fieldNewPlayCodes == null) fieldNewPlayCodes = new List<string>();
                                fieldNewPlayCodes.Add(reader.ReadString());
                            }
                            else throw new MessageParseException(8, "NewPlayCodes");
                            break;
                        case 9:
                            if (wireType == WireType.LengthDelimited) NotificationClickPayload = reader.ReadString();
                            else throw new MessageParseException(9, "NotificationClickPayload");
                            break;
                        case 10:
                            if (wireType == WireType.Varint) IsInstalledByYahoo = reader.ReadBool();
                            else throw new MessageParseException(10, "IsInstalledByYahoo");
                            break;
                        case 11:
                            if (wireType == WireType.LengthDelimited)
                            {
                                if (fieldDeprecated1 == null) fieldDeprecated1 = new List<string>();
                                fieldDeprecated1.Add(reader.ReadString());
                            }
                            else throw new MessageParseException(11, "Deprecated1");
                            break;
                        case 12:
                            // The int is cast straight to HttpsMode. C# does not check enum casts,
                            // so a number outside the declared members is kept as is.
                            if (wireType == WireType.Varint) ApiSecurity = (HttpsMode)reader.ReadInt32();
                            else throw new MessageParseException(12, "ApiSecurity");
                            break;
                        case 13:
                            if (wireType == WireType.LengthDelimited)
                            {
                                if (fieldApiServerHosts == null) fieldApiServerHosts = new List<string>();
                                fieldApiServerHosts.Add(reader.ReadString());
                            }
                            else throw new MessageParseException(13, "ApiServerHosts");
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }


            /// <summary>
            /// Sums exactly what Serialize emits for this response. Repeated entries each add their
            /// own tag, and nested messages are measured with the shared token.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;

                int size = 0;

                if (Token != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Token);
                if (UserId != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(UserId);
                if (ShowBranding) size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(ShowBranding);
                if (GameFSRedirectMap != null) size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(GameFSRedirectMap);
                if (PlayerInsightState != null) size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);
                if (StartDialogs != null && StartDialogs.Count > 0)
                {
                    foreach (var field in StartDialogs)
                    {
                        if (field == null) continue;
                        size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(field, sizeCacheId);
                    }
                }
                if (IsSocialNetworkUser) size += SizeCalculator.GetTagSize(7) + SizeCalculator.GetBoolSize(IsSocialNetworkUser);
                if (NewPlayCodes != null && NewPlayCodes.Count > 0)
                {
                    foreach (var field in NewPlayCodes)
                    {
                        if (field == null) continue;
                        size += SizeCalculator.GetTagSize(8) + SizeCalculator.GetStringSize(field);
                    }
                }
                if (NotificationClickPayload != null) size += SizeCalculator.GetTagSize(9) + SizeCalculator.GetStringSize(NotificationClickPayload);
                if (IsInstalledByYahoo) size += SizeCalculator.GetTagSize(10) + SizeCalculator.GetBoolSize(IsInstalledByYahoo);
                if (Deprecated1 != null && Deprecated1.Count > 0)
                {
                    foreach (var field in Deprecated1)
                    {
                        if (field == null) continue;
                        size += SizeCalculator.GetTagSize(11) + SizeCalculator.GetStringSize(field);
                    }
                }
                // The size is computed from the enum's int value, matching the WriteInt32 call in
                // Serialize.
                if (ApiSecurity != default(HttpsMode)) size += SizeCalculator.GetTagSize(12) + SizeCalculator.GetInt32Size((int)ApiSecurity);
                if (ApiServerHosts != null && ApiServerHosts.Count > 0)
                {
                    foreach (var field in ApiServerHosts)
                    {
                        if (field == null) continue;
                        size += SizeCalculator.GetTagSize(13) + SizeCalculator.GetStringSize(field);
                    }
                }

                cachedSize = size;
                cachedSizeId = sizeCacheId;

                return size;
            }
        }

        /// <summary>
        /// A named entry with a list of KeyValuePair arguments. It travels as repeated field 6
        /// inside LoginResponse.
        /// </summary>
        public class StartDialog : IMessage
        {
            object cachedSizeId;
            int cachedSize;

            string fieldName = null;
            List<KeyValuePair> fieldArguments = null;

            public string Name
            {
                get { return fieldName; }
                set { fieldName = value; }
            }
            public List<KeyValuePair> Arguments
            {
                get { return fieldArguments; }
                set { fieldArguments = value; }
            }

            /// <summary>
            /// Writes Name as field 1, then one field-2 sub-message for each non-null argument.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if (Name != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Name);
                }
                if (Arguments != null && Arguments.Count > 0)
                {
                    foreach (var field in Arguments)
                    {
                        if (field == null) continue;
                        writer.WriteTag(2, WireType.LengthDelimited);
                        writer.WriteMessage(field, sizeCacheId);
                    }
                }
            }

            /// <summary>
            /// Reads Name (the last value wins) and appends each argument. Unknown fields are
            /// skipped, and wrong wire types throw.
            /// </summary>
            public void Deserialize(MessageReader reader)
            {
                int fieldNumber;
                WireType wireType;

                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == WireType.LengthDelimited) Name = reader.ReadString();
                            else throw new MessageParseException(1, "Name");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited)
                            {
                                if (fieldArguments == null) fieldArguments = new List<KeyValuePair>();
                                // Entries are appended to any list already present, so reusing an
                                // instance accumulates arguments.
                                fieldArguments.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            }
                            else throw new MessageParseException(2, "Arguments");
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }


            /// <summary>
            /// Example with one-byte tags and prefixes: Name "go" and no arguments gives 1 + 1 + 2
            /// = 4 bytes. Each argument adds a tag plus its GetMessageSize.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;

                int size = 0;

                if (Name != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Name);
                if (Arguments != null && Arguments.Count > 0)
                {
                    foreach (var field in Arguments)
                    {
                        if (field == null) continue;
                        size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(field, sizeCacheId);
                    }
                }

                cachedSize = size;
                cachedSizeId = sizeCacheId;

                return size;
            }
        }

    }
}
