/*
 * Holds the reply to the Steam connect call: four strings, a bool and a nested PlayerInsightState
 * message. It converts these to and from the tagged wire format. Serialize writes fields 1 to 6 in
 * order and leaves out unset ones. Deserialize fills the properties from tags in whatever order
 * they arrive. CalculateSize sums the bytes for the same fields. The nested PlayerInsightState is
 * written, read and sized through its own IMessage methods and gets the same sizeCacheId.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class PlayerIOChannel {
        public class SteamConnectResult: IMessage {
            private string token;

            public string Token {
                get {return token;}
                set {token = value;}
            }

            private string userId;

            public string UserId {
                get {return userId;}
                set {userId = value;}
            }

            private bool showBranding;

            public bool ShowBranding {
                get {return showBranding;}
                set {showBranding = value;}
            }

            private string gameFSRedirectMap;

            public string GameFSRedirectMap {
                get {return gameFSRedirectMap;}
                set {gameFSRedirectMap = value;}
            }

            private string partnerId;

            public string PartnerId {
                get {return partnerId;}
                set {partnerId = value;}
            }

            private PlayerIOChannel.PlayerInsightState playerInsightState;

            public PlayerIOChannel.PlayerInsightState PlayerInsightState {
                get {return playerInsightState;}
                set {playerInsightState = value;}
            }

            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if(this.Token != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.Token);
                }
                if(this.UserId != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.UserId);
                }
                // Only true is written; false is the default, so an absent field 3 deserializes to
                // false and the value still round-trips.
                if(this.ShowBranding) {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(this.ShowBranding);
                }
                if(this.GameFSRedirectMap != null) {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(this.GameFSRedirectMap);
                }
                if(this.PartnerId != null) {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(this.PartnerId);
                }
                // The nested message goes out as a length-delimited field, and WriteMessage
                // receives the same sizeCacheId that CalculateSize uses for this message.
                if(this.PlayerInsightState != null) {
                    writer.WriteTag(6, WireType.LengthDelimited);
                    writer.WriteMessage(this.PlayerInsightState, sizeCacheId);
                }
            }

            public void Deserialize(MessageReader reader) {
                int fieldNumber;
                WireType wireType;
                // ReadHeader returning false at the end of input ends the loop, and properties
                // with no matching tag keep their current values because the object is filled in
                // place.
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch(fieldNumber) {
                    case 1:
                        // Each known field checks its wire type first, so a varint on field 1, for
                        // example, throws MessageParseException with the field number and name
                        // instead of misreading the payload.
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(1, "Token");
                        }
                        this.Token = reader.ReadString();
                        break;
                    case 2:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(2, "UserId");
                        }
                        this.UserId = reader.ReadString();
                        break;
                    case 3:
                        // ShowBranding is the only varint field here; every other known field must
                        // be length-delimited.
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(3, "ShowBranding");
                        }
                        this.ShowBranding = reader.ReadBool();
                        break;
                    case 4:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(4, "GameFSRedirectMap");
                        }
                        this.GameFSRedirectMap = reader.ReadString();
                        break;
                    case 5:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(5, "PartnerId");
                        }
                        this.PartnerId = reader.ReadString();
                        break;
                    case 6:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(6, "PlayerInsightState");
                        }
                        // ReadMessage creates and fills a fresh PlayerInsightState, so if field 6
                        // appears twice the second one replaces the first instead of merging with
                        // it.
                        this.PlayerInsightState = reader.ReadMessage<PlayerIOChannel.PlayerInsightState>(new PlayerIOChannel.PlayerInsightState());
                        break;
                    default:
                        // Unknown field numbers are skipped by wire type, so extra fields from the
                        // sender do not make parsing fail.
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }

            private object cachedSizeId;
            private int cachedSize;
            public int CalculateSize(object sizeCacheId) {
                // The key is compared by reference: a pass that reuses the same sizeCacheId object
                // gets the stored total, and a different key recomputes.
                if(cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int tot = 0;
                if(this.Token != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.Token);
                }
                if(this.UserId != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.UserId);
                }
                // This mirrors Serialize, so the bool counts only when true. With Token, UserId
                // and ShowBranding = true set and everything else unset, tot = (1 +
                // GetStringSize(Token)) + (1 + GetStringSize(UserId)) + (1 + GetBoolSize(true)).
                if(this.ShowBranding) {
                    tot += 1 + SizeCalculator.GetBoolSize(this.ShowBranding);
                }
                if(this.GameFSRedirectMap != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.GameFSRedirectMap);
                }
                if(this.PartnerId != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.PartnerId);
                }
                if(this.PlayerInsightState != null) {
                    // The nested size is computed with the same sizeCacheId, so the nested message
                    // caches its own total for this pass too.
                    tot += 1 + SizeCalculator.GetMessageSize(this.PlayerInsightState, sizeCacheId);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = tot;
                return tot;
            }
        }
    }
}
