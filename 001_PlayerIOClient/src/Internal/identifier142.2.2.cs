namespace PlayerIOClient.Internal {
    public abstract partial class identifier142 {
        /// <summary>
        /// Response message with six optional fields numbered 1 to 6; null strings and a false flag
        /// are left off the wire entirely.
        /// </summary>
        public class identifier709: IMessage {
            private string token;

            public string identifier710 {
                get {return token;}
                set {token = value;}
            }

            private string userId;

            public string identifier711 {
                get {return userId;}
                set {userId = value;}
            }

            private bool showBranding;

            public bool identifier712 {
                get {return showBranding;}
                set {showBranding = value;}
            }

            private string gameFSRedirectMap;

            public string identifier713 {
                get {return gameFSRedirectMap;}
                set {gameFSRedirectMap = value;}
            }

            private string partnerId;

            public string identifier714 {
                get {return partnerId;}
                set {partnerId = value;}
            }

            private identifier142.PlayerInsightState playerInsightState;

            public identifier142.PlayerInsightState identifier715 {
                get {return playerInsightState;}
                set {playerInsightState = value;}
            }

            /// <summary>
            /// Field order and numbers must match CalculateSize and Deserialize, or the size prefix
            /// computed for this message will disagree with the bytes written.
            /// </summary>
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if(this.identifier710 != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.identifier710);
                }
                if(this.identifier711 != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.identifier711);
                }
                // A false flag is never written, so a reader cannot tell false apart from absent;
                // both come back as the default false.
                if(this.identifier712) {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(this.identifier712);
                }
                if(this.identifier713 != null) {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(this.identifier713);
                }
                if(this.identifier714 != null) {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(this.identifier714);
                }
                // The nested message is written with the same token as its parent, so the length
                // prefix reuses the size cached by CalculateSize in the same pass.
                if(this.identifier715 != null) {
                    writer.WriteTag(6, WireType.LengthDelimited);
                    writer.WriteMessage(this.identifier715, sizeCacheId);
                }
            }

            /// <summary>
            /// Reads until the reader reports no more headers. A known field number with the wrong
            /// wire type throws; unknown numbers are skipped so newer senders stay readable. A
            /// repeated field number overwrites the earlier value.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch(fieldNumber) {
                    case 1:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(1, "Token");
                        }
                        this.identifier710 = reader.ReadString();
                        break;
                    case 2:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(2, "UserId");
                        }
                        this.identifier711 = reader.ReadString();
                        break;
                    case 3:
                        if(wireType != WireType.Varint) {
                            throw new MessageParseException(3, "ShowBranding");
                        }
                        this.identifier712 = reader.ReadBool();
                        break;
                    case 4:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(4, "GameFSRedirectMap");
                        }
                        this.identifier713 = reader.ReadString();
                        break;
                    case 5:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(5, "PartnerId");
                        }
                        this.identifier714 = reader.ReadString();
                        break;
                    case 6:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(6, "PlayerInsightState");
                        }
                        // A fresh instance is filled on each occurrence, so a second field 6
                        // replaces rather than merges.
                        this.identifier715 = reader.ReadMessage<identifier142.PlayerInsightState>(new identifier142.PlayerInsightState());
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }

            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Identity-keyed cache: the same token returns the old total even after a setter ran.
            /// Every tag here fits one byte because field numbers stay below 16.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if(cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int tot = 0;
                if(this.identifier710 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier710);
                }
                if(this.identifier711 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier711);
                }
                // Mirrors Serialize: false adds nothing, true adds the tag plus one varint byte.
                if(this.identifier712) {
                    tot += 1 + SizeCalculator.GetBoolSize(this.identifier712);
                }
                if(this.identifier713 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier713);
                }
                if(this.identifier714 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier714);
                }
                if(this.identifier715 != null) {
                    tot += 1 + SizeCalculator.GetMessageSize(this.identifier715, sizeCacheId);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = tot;
                return tot;
            }
        }
    }
}
