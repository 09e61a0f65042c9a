using System;
using System.Text;
using System.Net.Sockets;
using System.Security.Cryptography;
#if UNITY
#endif

namespace PlayerIOClient.Internal
{
    public abstract partial class identifier142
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
                                    if (ExtraData == null) ExtraData = new global::System.Collections.Generic.List<identifier142.KeyValuePair>();
                                    ExtraData.Add(reader.ReadMessage<identifier142.KeyValuePair>(new identifier142.KeyValuePair()));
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
                                    if (ClientInfo == null) ClientInfo = new global::System.Collections.Generic.List<identifier142.KeyValuePair>();
                                    ClientInfo.Add(reader.ReadMessage<identifier142.KeyValuePair>(new identifier142.KeyValuePair()));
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
                
                if(ExtraData != null && ExtraData.Count > 0)foreach (identifier142.KeyValuePair value in ExtraData)
                    if (value != null) size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetMessageSize(value, sizeCacheId);
                
                if(PartnerId != null) size += SizeCalculator.GetTagSize(8) + SizeCalculator.GetStringSize(PartnerId);
                
                if(PlayerInsightSegments != null && PlayerInsightSegments.Count > 0)foreach (string value in PlayerInsightSegments)
                    if (value != null) size += SizeCalculator.GetTagSize(9) + SizeCalculator.GetStringSize(value);
                
                if(ClientAPI != null) size += SizeCalculator.GetTagSize(10) + SizeCalculator.GetStringSize(ClientAPI);
                
                if(ClientInfo != null && ClientInfo.Count > 0)foreach (identifier142.KeyValuePair value in ClientInfo)
                    if (value != null) size += SizeCalculator.GetTagSize(11) + SizeCalculator.GetMessageSize(value, sizeCacheId);
                cachedSize = size; cachedSizeId = sizeCacheId;
                return size;
            }
            
        }
        public class identifier644 : IMessage
        {
            private string rm;
            public string identifier645 {
                get { return rm; }
                set { rm = value; }
            }
            
            private string rn;
            public string identifier646 {
                get { return rn; }
                set { rn = value; }
            }
            
            private bool ro;
            public bool identifier647 {
                get { return ro; }
                set { ro = value; }
            }
            
            private string rp;
            public string identifier648 {
                get { return rp; }
                set { rp = value; }
            }
            
            private string rq;
            public string identifier649 {
                get { return rq; }
                set { rq = value; }
            }
            
            private identifier142.PlayerInsightState rr;
            public identifier142.PlayerInsightState identifier650 {
                get { return rr; }
                set { rr = value; }
            }
            
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if(identifier645 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(identifier645);
                }
                if(identifier646 != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(identifier646);
                }
                
                if(identifier647 != false)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(identifier647);
                }
                if(identifier648 != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(identifier648);
                }
                if(identifier649 != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(identifier649);
                }
                if(identifier650 != null)
                {
                    writer.WriteTag(6, WireType.LengthDelimited);
                    writer.WriteMessage(identifier650, sizeCacheId);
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
                                identifier645 = reader.ReadString();
                            else
                                throw new MessageParseException(1, "Token");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited)
                                identifier646 = reader.ReadString();
                            else
                                throw new MessageParseException(2, "UserId");
                            break;
                        case 3:
                            if (wireType == WireType.Varint)
                                identifier647 = reader.ReadBool();
                            else
                                throw new MessageParseException(3, "ShowBranding");
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited)
                                identifier648 = reader.ReadString();
                            else
                                throw new MessageParseException(4, "GameFSRedirectMap");
                            break;
                        case 5:
                            if (wireType == WireType.LengthDelimited)
                                identifier649 = reader.ReadString();
                            else
                                throw new MessageParseException(5, "PartnerId");
                            break;
                        case 6:
                            if (wireType == WireType.LengthDelimited)
                                identifier650 = reader.ReadMessage<identifier142.PlayerInsightState>(new identifier142.PlayerInsightState());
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
                
                if(identifier645 != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(identifier645);
                
                if(identifier646 != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(identifier646);
                
                
                if(identifier647 != false) size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(identifier647);
                
                if(identifier648 != null) size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(identifier648);
                
                if(identifier649 != null) size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(identifier649);
                
                if(identifier650 != null) size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(identifier650, sizeCacheId);
                cachedSize = size; cachedSizeId = sizeCacheId;
                return size;
            }
            
        }
        public class identifier651 : IMessage
        {
            private int rs;
            public int identifier652 {
                get { return rs; }
                set { rs = value; }
            }
            
            private string rt;
            public string identifier653 {
                get { return rt; }
                set { rt = value; }
            }
            
            private string ru;
            public string identifier654 {
                get { return ru; }
                set { ru = value; }
            }
            
            private string rv;
            public string identifier655 {
                get { return rv; }
                set { rv = value; }
            }
            
            private string rw;
            public string identifier656 {
                get { return rw; }
                set { rw = value; }
            }
            
            private string rx;
            public string identifier657 {
                get { return rx; }
                set { rx = value; }
            }
            
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if(identifier652 != 0)
                {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteInt32(identifier652);
                }
                if(identifier653 != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(identifier653);
                }
                if(identifier654 != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(identifier654);
                }
                if(identifier655 != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(identifier655);
                }
                if(identifier656 != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(identifier656);
                }
                if(identifier657 != null)
                {
                    writer.WriteTag(6, WireType.LengthDelimited);
                    writer.WriteString(identifier657);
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
                                identifier652 = reader.ReadInt32();
                            else
                                throw new MessageParseException(1, "ErrorCode");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited)
                                identifier653 = reader.ReadString();
                            else
                                throw new MessageParseException(2, "Message");
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited)
                                identifier654 = reader.ReadString();
                            else
                                throw new MessageParseException(3, "UsernameError");
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited)
                                identifier655 = reader.ReadString();
                            else
                                throw new MessageParseException(4, "PasswordError");
                            break;
                        case 5:
                            if (wireType == WireType.LengthDelimited)
                                identifier656 = reader.ReadString();
                            else
                                throw new MessageParseException(5, "EmailError");
                            break;
                        case 6:
                            if (wireType == WireType.LengthDelimited)
                                identifier657 = reader.ReadString();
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
                
                if(identifier652 != 0) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetInt32Size(identifier652);
                
                if(identifier653 != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(identifier653);
                
                if(identifier654 != null) size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(identifier654);
                
                if(identifier655 != null) size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(identifier655);
                
                if(identifier656 != null) size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(identifier656);
                
                if(identifier657 != null) size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetStringSize(identifier657);
                cachedSize = size; cachedSizeId = sizeCacheId;
                return size;
            }
            
        }

        public abstract class identifier658<T>
        {

            /// <summary>
            /// Assign the channel for this request.
            /// </summary>
            public identifier142 Channel;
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
            public abstract T Convert(identifier142.identifier644 output);

            /// <summary>
            /// Registers a new account and returns the converted reply.
            /// </summary>
            public T Call()
            {

                return Convert(Channel.Call<identifier142.RegisterInput, identifier142.identifier644, PlayerIORegistrationError>(403, new identifier142.RegisterInput(){GameId = GameId,Username = Username,Password = Password,Email = Email,CaptchaKey = CaptchaKey,CaptchaValue = CaptchaValue,ExtraData = Converter.Convert(ExtraData),PartnerId = PartnerId,PlayerInsightSegments = PlayerInsightSegments,ClientAPI = ClientAPI,ClientInfo = Converter.Convert(ClientInfo)}));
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
                Channel.Call<identifier142.RegisterInput, identifier142.identifier644, PlayerIORegistrationError>(403, new identifier142.RegisterInput(){GameId = GameId,Username = Username,Password = Password,Email = Email,CaptchaKey = CaptchaKey,CaptchaValue = CaptchaValue,ExtraData = Converter.Convert(ExtraData),PartnerId = PartnerId,PlayerInsightSegments = PlayerInsightSegments,ClientAPI = ClientAPI,ClientInfo = Converter.Convert(ClientInfo)}, new Callback<identifier142.identifier644>(success), onError);
            }

            private void success(identifier142.identifier644 output)
            {
                   T value = Convert(output);
                   if (onSuccess != null)
                   {
                       onSuccess(value);
                   }
            }
        }
        public class identifier659 : IMessage
        {
            private string ry;
            public string identifier660 {
                get { return ry; }
                set { ry = value; }
            }
            
            private string rz;
            public string identifier661 {
                get { return rz; }
                set { rz = value; }
            }
            
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if(identifier660 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(identifier660);
                }
                if(identifier661 != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(identifier661);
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
                                identifier660 = reader.ReadString();
                            else
                                throw new MessageParseException(1, "GameId");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited)
                                identifier661 = reader.ReadString();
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
                
                if(identifier660 != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(identifier660);
                
                if(identifier661 != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(identifier661);
                cachedSize = size; cachedSizeId = sizeCacheId;
                return size;
            }
            
        }
        public class identifier662 : IMessage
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

        public class identifier663
        {

            /// <summary>
            /// Assign the channel for this request.
            /// </summary>
            public identifier142 Channel;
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

                Channel.Call<identifier142.identifier659, identifier142.identifier662, PlayerIOError>(406, new identifier142.identifier659(){identifier660 = GameId,identifier661 = UsernameOrEmail});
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
                Channel.Call<identifier142.identifier659, identifier142.identifier662, PlayerIOError>(406, new identifier142.identifier659(){identifier660 = GameId,identifier661 = UsernameOrEmail}, new Callback<identifier142.identifier662>(success), onError);
            }

            private void success(identifier142.identifier662 output)
            {
                if (onSuccess != null) { onSuccess(); }
            }
        }
        public class identifier664 : IMessage
        {
            private string sa;
            public string identifier665 {
                get { return sa; }
                set { sa = value; }
            }
            
            private string sc;
            public string identifier666 {
                get { return sc; }
                set { sc = value; }
            }
            
            private string sd;
            public string identifier667 {
                get { return sd; }
                set { sd = value; }
            }
            
            private global::System.Collections.Generic.List<string> se;
            public global::System.Collections.Generic.List<string> identifier668 {
                get { return se; }
                set { se = value; }
            }
            
            private string sf;
            public string identifier669 {
                get { return sf; }
                set { sf = value; }
            }
            
            private global::System.Collections.Generic.List<identifier142.KeyValuePair> sg;
            public global::System.Collections.Generic.List<identifier142.KeyValuePair> identifier670 {
                get { return sg; }
                set { sg = value; }
            }
            
            public void Serialize(MessageWriter writer, object sizeCacheId)
            {
                if(identifier665 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(identifier665);
                }
                if(identifier666 != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(identifier666);
                }
                if(identifier667 != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(identifier667);
                }
                if(identifier668 != null)
                    foreach (string value in identifier668)
                    {
                        if (value != null)
                        {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteString(value);
                        }
                    }
                if(identifier669 != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(identifier669);
                }
                if(identifier670 != null)
                    foreach (identifier142.KeyValuePair value in identifier670)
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
                                identifier665 = reader.ReadString();
                            else
                                throw new MessageParseException(1, "GameId");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited)
                                identifier666 = reader.ReadString();
                            else
                                throw new MessageParseException(2, "UserId");
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited)
                                identifier667 = reader.ReadString();
                            else
                                throw new MessageParseException(3, "GameAuthToken");
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited)
                                {
                                    if (identifier668 == null) identifier668 = new global::System.Collections.Generic.List<string>();
                                    identifier668.Add(reader.ReadString());
                                }
                            else
                                throw new MessageParseException(4, "PlayerInsightSegments");
                            break;
                        case 5:
                            if (wireType == WireType.LengthDelimited)
                                identifier669 = reader.ReadString();
                            else
                                throw new MessageParseException(5, "ClientAPI");
                            break;
                        case 6:
                            if (wireType == WireType.LengthDelimited)
                                {
                                    if (identifier670 == null) identifier670 = new global::System.Collections.Generic.List<identifier142.KeyValuePair>();
                                    identifier670.Add(reader.ReadMessage<identifier142.KeyValuePair>(new identifier142.KeyValuePair()));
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
                
                if(identifier665 != null) size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(identifier665);
                
                if(identifier666 != null) size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(identifier666);
                
                if(identifier667 != null) size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetStringSize(identifier667);
                
                if(identifier668 != null && identifier668.Count > 0)foreach (string value in identifier668)
                    if (value != null) size += SizeCalculator.GetTagSize(4) + SizeCalculator.GetStringSize(value);
                
                if(identifier669 != null) size += SizeCalculator.GetTagSize(5) + SizeCalculator.GetStringSize(identifier669);
                
                if(identifier670 != null && identifier670.Count > 0)foreach (identifier142.KeyValuePair value in identifier670)
                    if (value != null) size += SizeCalculator.GetTagSize(6) + SizeCalculator.GetMessageSize(value, sizeCacheId);
                cachedSize = size; cachedSizeId = sizeCacheId;
                return size;
            }
            
        }
        public partial class GameAuthConnectOutput : IMessage
        {
            private object cachedSizeId = null;
            private int cachedSize = 0;

            private string sh;
            public string Token {
                get { return sh; }
                set { sh = value; }
            }
            
            private string si;
            public string UserId {
                get { return si; }
                set { si = value; }
            }
            
            private bool sj;
            public bool ShowBranding {
                get { return sj; }
                set { sj = value; }
            }
            
            private string sk;
            public string GameFSRedirectMap {
                get { return sk; }
                set { sk = value; }
            }
            
            private identifier142.PlayerInsightState sl;
            public identifier142.PlayerInsightState PlayerInsightState {
                get { return sl; }
                set { sl = value; }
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
