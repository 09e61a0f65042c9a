using System;
using System.Text;
using System.Net.Sockets;
using System.Security.Cryptography;
#if UNITY
#endif

namespace PlayerIOClient.Internal
{
    public abstract partial class PlayerIOChannel
    {
        public partial class RegisterInput : IMessage
        {
            public void Deserialize(MessageReader reader)
            {
                int tag; WireType wireType;
                while(reader.ReadHeader(out tag, out wireType))
                    switch (tag)
                    {
                        case 1:
                            if (wireType == WireType.LengthDelimited)
                                GameId = reader.ReadString();
                            else
                                throw new MessageParseException(1, "GameId");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited)
                                Username = reader.ReadString();
                            else
                                throw new MessageParseException(2, "Username");
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited)
                                Password = reader.ReadString();
                            else
                                throw new MessageParseException(3, "Password");
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited)
                                Email = reader.ReadString();
                            else
                                throw new MessageParseException(4, "Email");
                            break;
                        case 6:
                            if (wireType == WireType.LengthDelimited)
                                CaptchaKey = reader.ReadString();
                            else
                                throw new MessageParseException(6, "CaptchaKey");
                            break;
                        case 7:
                            if (wireType == WireType.LengthDelimited)
                                CaptchaValue = reader.ReadString();
                            else
                                throw new MessageParseException(7, "CaptchaValue");
                            break;
                        case 5:
                            if (wireType == WireType.LengthDelimited)
                                {
                                    if (ExtraData == null) ExtraData = new global::System.Collections.Generic.List<PlayerIOChannel.KeyValuePair>();
                                    ExtraData.Add(reader.ReadMessage<PlayerIOChannel.KeyValuePair>(new PlayerIOChannel.KeyValuePair()));
                                }
                            else
                                throw new MessageParseException(5, "ExtraData");
                            break;
                        case 8:
                            if (wireType == WireType.LengthDelimited)
                                PartnerId = reader.ReadString();
                            else
                                throw new MessageParseException(8, "PartnerId");
                            break;
                        case 9:
                            if (wireType == WireType.LengthDelimited)
                                {
                                    if (PlayerInsightSegments == null) PlayerInsightSegments = new global::System.Collections.Generic.List<string>();
                                    PlayerInsightSegments.Add(reader.ReadString());
                                }
                            else
                                throw new MessageParseException(9, "PlayerInsightSegments");
                            break;
                        case 10:
                            if (wireType == WireType.LengthDelimited)
                                ClientAPI = reader.ReadString();
                            else
                                throw new MessageParseException(10, "ClientAPI");
                            break;
                        case 11:
                            if (wireType == WireType.LengthDelimited)
                                {
                                    if (ClientInfo == null) ClientInfo = new global::System.Collections.Generic.List<PlayerIOChannel.KeyValuePair>();
                                    ClientInfo.Add(reader.ReadMessage<PlayerIOChannel.KeyValuePair>(new PlayerIOChannel.KeyValuePair()));
                                }
                            else
                                throw new MessageParseException(11, "ClientInfo");
                            break;
                        default:
                            reader.Skip(tag, wireType); break;
                    }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                
                if(GameId != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(GameId);
                
                if(Username != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Username);
                
                if(Password != null) size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(Password);
                
                if(Email != null) size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(Email);
                
                if(CaptchaKey != null) size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetStringSize(CaptchaKey);
                
                if(CaptchaValue != null) size += SizeCalculator.GetTagSize(7) + SizeCalculator.GetStringSize(CaptchaValue);
                
                if(ExtraData != null && ExtraData.Count > 0)foreach (PlayerIOChannel.KeyValuePair value in ExtraData)
                    if (value != null) size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetMessageSize(value, sizeCacheId);
                
                if(PartnerId != null) size += SizeCalculator.GetTagSize(8) + SizeCalculator.GetStringSize(PartnerId);
                
                if(PlayerInsightSegments != null && PlayerInsightSegments.Count > 0)foreach (string value in PlayerInsightSegments)
                    if (value != null) size += SizeCalculator.GetTagSize(9) + SizeCalculator.GetStringSize(value);
                
                if(ClientAPI != null) size += SizeCalculator.GetTagSize(10) + SizeCalculator.GetStringSize(ClientAPI);
                
                if(ClientInfo != null && ClientInfo.Count > 0)foreach (PlayerIOChannel.KeyValuePair value in ClientInfo)
                    if (value != null) size += SizeCalculator.GetTagSize(11) + SizeCalculator.GetMessageSize(value, sizeCacheId);
                cachedSize = size; cachedSizeId = sizeCacheId;
                return size;
            }
            
        }
        public class SimpleRegisterOutput : IMessage
        {
            private string token;
            public string Token {
                get { return token; }
                set { token = value; }
            }
            
            private string userId;
            public string UserId {
                get { return userId; }
                set { userId = value; }
            }
            
            private bool showBranding;
            public bool ShowBranding {
                get { return showBranding; }
                set { showBranding = value; }
            }
            
            private string gameFSRedirectMap;
            public string GameFSRedirectMap {
                get { return gameFSRedirectMap; }
                set { gameFSRedirectMap = value; }
            }
            
            private string partnerId;
            public string PartnerId {
                get { return partnerId; }
                set { partnerId = value; }
            }
            
            private PlayerIOChannel.PlayerInsightState playerInsightState;
            public PlayerIOChannel.PlayerInsightState PlayerInsightState {
                get { return playerInsightState; }
                set { playerInsightState = value; }
            }
            
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if(Token != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Token);
                }
                if(UserId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                
                if(ShowBranding != false)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(ShowBranding);
                }
                if(GameFSRedirectMap != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(GameFSRedirectMap);
                }
                if(PartnerId != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(PartnerId);
                }
                if(PlayerInsightState != null)
                {
                    writer.WriteTag(6, WireType.LengthDelimited);
                    writer.WriteMessage(PlayerInsightState, sizeCacheId);
                }
                
            }
            
            public void Deserialize(MessageReader reader)
            {
                int tag; WireType wireType;
                while(reader.ReadHeader(out tag, out wireType))
                    switch (tag)
                    {
                        case 1:
                            if (wireType == WireType.LengthDelimited)
                                Token = reader.ReadString();
                            else
                                throw new MessageParseException(1, "Token");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited)
                                UserId = reader.ReadString();
                            else
                                throw new MessageParseException(2, "UserId");
                            break;
                        case 3:
                            if (wireType == WireType.Varint)
                                ShowBranding = reader.ReadBool();
                            else
                                throw new MessageParseException(3, "ShowBranding");
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited)
                                GameFSRedirectMap = reader.ReadString();
                            else
                                throw new MessageParseException(4, "GameFSRedirectMap");
                            break;
                        case 5:
                            if (wireType == WireType.LengthDelimited)
                                PartnerId = reader.ReadString();
                            else
                                throw new MessageParseException(5, "PartnerId");
                            break;
                        case 6:
                            if (wireType == WireType.LengthDelimited)
                                PlayerInsightState = reader.ReadMessage<PlayerIOChannel.PlayerInsightState>(new PlayerIOChannel.PlayerInsightState());
                            else
                                throw new MessageParseException(6, "PlayerInsightState");
                            break;
                        default:
                            reader.Skip(tag, wireType); break;
                    }
            }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            public int CalculateSize(object sizeCacheId){
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                
                if(Token != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Token);
                
                if(UserId != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(UserId);
                
                
                if(ShowBranding != false) size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(ShowBranding);
                
                if(GameFSRedirectMap != null) size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(GameFSRedirectMap);
                
                if(PartnerId != null) size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(PartnerId);
                
                if(PlayerInsightState != null) size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(PlayerInsightState, sizeCacheId);
                cachedSize = size; cachedSizeId = sizeCacheId;
                return size;
            }
            
        }
        public class RegistrationErrorOutput : IMessage
        {
            private int errorCode;
            public int ErrorCode {
                get { return errorCode; }
                set { errorCode = value; }
            }
            
            private string message;
            public string Message {
                get { return message; }
                set { message = value; }
            }
            
            private string usernameError;
            public string UsernameError {
                get { return usernameError; }
                set { usernameError = value; }
            }
            
            private string passwordError;
            public string PasswordError {
                get { return passwordError; }
                set { passwordError = value; }
            }
            
            private string emailError;
            public string EmailError {
                get { return emailError; }
                set { emailError = value; }
            }
            
            private string captchaError;
            public string CaptchaError {
                get { return captchaError; }
                set { captchaError = value; }
            }
            
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if(ErrorCode != 0)
                {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteInt32(ErrorCode);
                }
                if(Message != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Message);
                }
                if(UsernameError != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(UsernameError);
                }
                if(PasswordError != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(PasswordError);
                }
                if(EmailError != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(EmailError);
                }
                if(CaptchaError != null)
                {
                    writer.WriteTag(6, WireType.LengthDelimited);
                    writer.WriteString(CaptchaError);
                }
                
            }
            
            public void Deserialize(MessageReader reader)
            {
                int tag; WireType wireType;
                while(reader.ReadHeader(out tag, out wireType))
                    switch (tag)
                    {
                        case 1:
                            if (wireType == WireType.Varint)
                                ErrorCode = reader.ReadInt32();
                            else
                                throw new MessageParseException(1, "ErrorCode");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited)
                                Message = reader.ReadString();
                            else
                                throw new MessageParseException(2, "Message");
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited)
                                UsernameError = reader.ReadString();
                            else
                                throw new MessageParseException(3, "UsernameError");
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited)
                                PasswordError = reader.ReadString();
                            else
                                throw new MessageParseException(4, "PasswordError");
                            break;
                        case 5:
                            if (wireType == WireType.LengthDelimited)
                                EmailError = reader.ReadString();
                            else
                                throw new MessageParseException(5, "EmailError");
                            break;
                        case 6:
                            if (wireType == WireType.LengthDelimited)
                                CaptchaError = reader.ReadString();
                            else
                                throw new MessageParseException(6, "CaptchaError");
                            break;
                        default:
                            reader.Skip(tag, wireType); break;
                    }
            }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            public int CalculateSize(object sizeCacheId){
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                
                if(ErrorCode != 0) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetInt32Size(ErrorCode);
                
                if(Message != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Message);
                
                if(UsernameError != null) size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(UsernameError);
                
                if(PasswordError != null) size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(PasswordError);
                
                if(EmailError != null) size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(EmailError);
                
                if(CaptchaError != null) size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetStringSize(CaptchaError);
                cachedSize = size; cachedSizeId = sizeCacheId;
                return size;
            }
            
        }

        public abstract class SimpleRegisterCaller<T>
        {

            /// <summary>
            /// Assign the channel for this request.
            /// </summary>
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;

            /// <summary>
            /// Sets the gameid parameter
            /// </summary>
            public string GameId;

            /// <summary>
            /// Sets the username parameter
            /// </summary>
            public string Username;

            /// <summary>
            /// Sets the password parameter
            /// </summary>
            public string Password;

            /// <summary>
            /// Sets an email address for the player.
            /// </summary>
            public string Email;

            /// <summary>
            /// The captcha key.
            /// </summary>
            public string CaptchaKey;

            /// <summary>
            /// The captcha value.
            /// </summary>
            public string CaptchaValue;

            /// <summary>
            /// Used to store extra optional information.
            /// </summary>
            public System.Collections.Generic.Dictionary<string,string> ExtraData;

            /// <summary>
            /// Used to associate a player with a partner account
            /// </summary>
            public string PartnerId;

            /// <summary>
            /// The segments that the player should be added to when creating the account.
            /// </summary>
            public System.Collections.Generic.List<string> PlayerInsightSegments;

            /// <summary>
            /// The client you are currently using (ex. &quot;flash&quot;, &quot;csharp&quot;, &quot;as3&quot;, &quot;html5&quot;, &quot;java&quot;)
            /// </summary>
            public string ClientAPI;

            /// <summary>
            /// Information about the actual machine that the client is running on.
            /// </summary>
            public System.Collections.Generic.Dictionary<string,string> ClientInfo;

            /// <summary>
            /// Intended to parse the reply message in the derived class.
            /// </summary>
            public abstract T Convert(PlayerIOChannel.SimpleRegisterOutput output);

            /// <summary>
            /// Registers a new account and returns the converted reply.
            /// </summary>
            public T Call()
            {

                return Convert(Channel.Call<PlayerIOChannel.RegisterInput, PlayerIOChannel.SimpleRegisterOutput, PlayerIORegistrationError>(403, new PlayerIOChannel.RegisterInput(){GameId = GameId,Username = Username,Password = Password,Email = Email,CaptchaKey = CaptchaKey,CaptchaValue = CaptchaValue,ExtraData = Converter.Convert(ExtraData),PartnerId = PartnerId,PlayerInsightSegments = PlayerInsightSegments,ClientAPI = ClientAPI,ClientInfo = Converter.Convert(ClientInfo)}));
            }

            /// <summary>
            /// Registers a new account and passes the converted reply to the callback.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIORegistrationError> onError)
            {

                if (inUse)
                    throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<PlayerIOChannel.RegisterInput, PlayerIOChannel.SimpleRegisterOutput, PlayerIORegistrationError>(403, new PlayerIOChannel.RegisterInput(){GameId = GameId,Username = Username,Password = Password,Email = Email,CaptchaKey = CaptchaKey,CaptchaValue = CaptchaValue,ExtraData = Converter.Convert(ExtraData),PartnerId = PartnerId,PlayerInsightSegments = PlayerInsightSegments,ClientAPI = ClientAPI,ClientInfo = Converter.Convert(ClientInfo)}, new Callback<PlayerIOChannel.SimpleRegisterOutput>(success), onError);
            }

            private void success(PlayerIOChannel.SimpleRegisterOutput output)
            {
                   T value = Convert(output);
                   if (onSuccess != null)
                   {
                       onSuccess(value);
                   }
            }
        }
        public class SimpleRecoverPasswordArguments : IMessage
        {
            private string gameId;
            public string GameId {
                get { return gameId; }
                set { gameId = value; }
            }
            
            private string usernameOrEmail;
            public string UsernameOrEmail {
                get { return usernameOrEmail; }
                set { usernameOrEmail = value; }
            }
            
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if(GameId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                if(UsernameOrEmail != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UsernameOrEmail);
                }
                
            }
            
            public void Deserialize(MessageReader reader)
            {
                int tag; WireType wireType;
                while(reader.ReadHeader(out tag, out wireType))
                    switch (tag)
                    {
                        case 1:
                            if (wireType == WireType.LengthDelimited)
                                GameId = reader.ReadString();
                            else
                                throw new MessageParseException(1, "GameId");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited)
                                UsernameOrEmail = reader.ReadString();
                            else
                                throw new MessageParseException(2, "UsernameOrEmail");
                            break;
                        default:
                            reader.Skip(tag, wireType); break;
                    }
            }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            public int CalculateSize(object sizeCacheId){
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                
                if(GameId != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(GameId);
                
                if(UsernameOrEmail != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(UsernameOrEmail);
                cachedSize = size; cachedSizeId = sizeCacheId;
                return size;
            }
            
        }
        public class SimpleRecoverPasswordResult : IMessage
        {
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
            
            }
            public void Deserialize(MessageReader reader)
            {
                int tag; WireType wireType;
                while(reader.ReadHeader(out tag, out wireType))
                    reader.Skip(tag, wireType);
            }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            public int CalculateSize(object sizeCacheId){
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                 cachedSize = size; cachedSizeId = sizeCacheId;
                return size;
            }
            
        }

        public class SimpleRecoverPasswordCaller
        {

            /// <summary>
            /// Assign the channel for this request.
            /// </summary>
            public PlayerIOChannel Channel;
            private bool inUse;
            private Callback onSuccess;

            /// <summary>
            /// The gameid of the game that should receive the password reset email
            /// </summary>
            public string GameId;

            /// <summary>
            /// The username or email address of the account that needs a password reset
            /// </summary>
            public string UsernameOrEmail;

            /// <summary>
            /// Requests a password reset email for the account.
            /// </summary>
            public void Call()
            {

                Channel.Call<PlayerIOChannel.SimpleRecoverPasswordArguments, PlayerIOChannel.SimpleRecoverPasswordResult, PlayerIOError>(406, new PlayerIOChannel.SimpleRecoverPasswordArguments(){GameId = GameId,UsernameOrEmail = UsernameOrEmail});
            }

            /// <summary>
            /// Requests a password reset email for the account.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {

                if (inUse)
                    throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<PlayerIOChannel.SimpleRecoverPasswordArguments, PlayerIOChannel.SimpleRecoverPasswordResult, PlayerIOError>(406, new PlayerIOChannel.SimpleRecoverPasswordArguments(){GameId = GameId,UsernameOrEmail = UsernameOrEmail}, new Callback<PlayerIOChannel.SimpleRecoverPasswordResult>(success), onError);
            }

            private void success(PlayerIOChannel.SimpleRecoverPasswordResult output)
            {
                if (onSuccess != null) { onSuccess(); }
            }
        }
        public class GameAuthConnectArgs : IMessage
        {
            private string gameId;
            public string GameId {
                get { return gameId; }
                set { gameId = value; }
            }
            
            private string userId;
            public string UserId {
                get { return userId; }
                set { userId = value; }
            }
            
            private string gameAuthToken;
            public string GameAuthToken {
                get { return gameAuthToken; }
                set { gameAuthToken = value; }
            }
            
            private global::System.Collections.Generic.List<string> playerInsightSegments;
            public global::System.Collections.Generic.List<string> PlayerInsightSegments {
                get { return playerInsightSegments; }
                set { playerInsightSegments = value; }
            }
            
            private string clientAPI;
            public string ClientAPI {
                get { return clientAPI; }
                set { clientAPI = value; }
            }
            
            private global::System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> clientInfo;
            public global::System.Collections.Generic.List<PlayerIOChannel.KeyValuePair> ClientInfo {
                get { return clientInfo; }
                set { clientInfo = value; }
            }
            
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if(GameId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                if(UserId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                if(GameAuthToken != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(GameAuthToken);
                }
                if(PlayerInsightSegments != null)
                    foreach (string value in PlayerInsightSegments)
                    {
                        if (value != null)
                        {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteString(value);
                        }
                    }
                if(ClientAPI != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(ClientAPI);
                }
                if(ClientInfo != null)
                    foreach (PlayerIOChannel.KeyValuePair value in ClientInfo)
                    {
                        if (value != null)
                        {
                            writer.WriteTag(6, WireType.LengthDelimited);
                            writer.WriteMessage(value, sizeCacheId);
                        }
                    }
                
            }
            
            public void Deserialize(MessageReader reader)
            {
                int tag; WireType wireType;
                while(reader.ReadHeader(out tag, out wireType))
                    switch (tag)
                    {
                        case 1:
                            if (wireType == WireType.LengthDelimited)
                                GameId = reader.ReadString();
                            else
                                throw new MessageParseException(1, "GameId");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited)
                                UserId = reader.ReadString();
                            else
                                throw new MessageParseException(2, "UserId");
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited)
                                GameAuthToken = reader.ReadString();
                            else
                                throw new MessageParseException(3, "GameAuthToken");
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited)
                                {
                                    if (PlayerInsightSegments == null) PlayerInsightSegments = new global::System.Collections.Generic.List<string>();
                                    PlayerInsightSegments.Add(reader.ReadString());
                                }
                            else
                                throw new MessageParseException(4, "PlayerInsightSegments");
                            break;
                        case 5:
                            if (wireType == WireType.LengthDelimited)
                                ClientAPI = reader.ReadString();
                            else
                                throw new MessageParseException(5, "ClientAPI");
                            break;
                        case 6:
                            if (wireType == WireType.LengthDelimited)
                                {
                                    if (ClientInfo == null) ClientInfo = new global::System.Collections.Generic.List<PlayerIOChannel.KeyValuePair>();
                                    ClientInfo.Add(reader.ReadMessage<PlayerIOChannel.KeyValuePair>(new PlayerIOChannel.KeyValuePair()));
                                }
                            else
                                throw new MessageParseException(6, "ClientInfo");
                            break;
                        default:
                            reader.Skip(tag, wireType); break;
                    }
            }
            private object cachedSizeId = null;
            private int cachedSize = 0;
            public int CalculateSize(object sizeCacheId){
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                
                if(GameId != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(GameId);
                
                if(UserId != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(UserId);
                
                if(GameAuthToken != null) size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(GameAuthToken);
                
                if(PlayerInsightSegments != null && PlayerInsightSegments.Count > 0)foreach (string value in PlayerInsightSegments)
                    if (value != null) size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(value);
                
                if(ClientAPI != null) size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(ClientAPI);
                
                if(ClientInfo != null && ClientInfo.Count > 0)foreach (PlayerIOChannel.KeyValuePair value in ClientInfo)
                    if (value != null) size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(value, sizeCacheId);
                cachedSize = size; cachedSizeId = sizeCacheId;
                return size;
            }
            
        }
        public partial class GameAuthConnectOutput : IMessage
        {
            private object cachedSizeId = null;
            private int cachedSize = 0;

            private string token;
            public string Token {
                get { return token; }
                set { token = value; }
            }
            
            private string userId;
            public string UserId {
                get { return userId; }
                set { userId = value; }
            }
            
            private bool showBranding;
            public bool ShowBranding {
                get { return showBranding; }
                set { showBranding = value; }
            }
            
            private string gameFSRedirectMap;
            public string GameFSRedirectMap {
                get { return gameFSRedirectMap; }
                set { gameFSRedirectMap = value; }
            }
            
            private PlayerIOChannel.PlayerInsightState playerInsightState;
            public PlayerIOChannel.PlayerInsightState PlayerInsightState {
                get { return playerInsightState; }
                set { playerInsightState = value; }
            }
            
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if(Token != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Token);
                }
                if(UserId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                
                if(ShowBranding != false)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(ShowBranding);
                }
                if(GameFSRedirectMap != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(GameFSRedirectMap);
                }
                if(PlayerInsightState != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteMessage(PlayerInsightState, sizeCacheId);
                }
                
            }
        }
    }
}
