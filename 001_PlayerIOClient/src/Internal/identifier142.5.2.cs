namespace PlayerIOClient.Internal {
    public abstract partial class identifier142 {
        /// <summary>
        /// Reply carrying a public key as raw bytes in field 1 and a nonce string in field 2; null
        /// fields are omitted.
        /// </summary>
        public class identifier718: IMessage {
            private byte[] publicKey;

            public byte[] identifier719 {
                get {return publicKey;}
                set {publicKey = value;}
            }

            private string nonce;

            public string identifier720 {
                get {return nonce;}
                set {nonce = value;}
            }

            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if(this.identifier719 != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    // Bytes are length-prefixed like strings, so an empty array still writes a tag
                    // and a zero length, unlike null.
                    writer.WriteBytes(this.identifier719);
                }
                if(this.identifier720 != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.identifier720);
                }
            }

            /// <summary>
            /// A later occurrence of the same field replaces the earlier value; a wrong wire type
            /// for fields 1 or 2 throws.
            /// </summary>
            public void Deserialize(MessageReader reader) {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch(fieldNumber) {
                    case 1:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(1, "PublicKey");
                        }
                        this.identifier719 = reader.ReadBytes();
                        break;
                    case 2:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(2, "Nonce");
                        }
                        this.identifier720 = reader.ReadString();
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
            /// Must count exactly the fields Serialize writes, one tag byte each, or the enclosing
            /// length prefix goes wrong.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if(cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int tot = 0;
                if(this.identifier719 != null) {
                    tot += 1 + SizeCalculator.GetBytesSize(this.identifier719);
                }
                if(this.identifier720 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier720);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = tot;
                return tot;
            }
        }
    }
}
