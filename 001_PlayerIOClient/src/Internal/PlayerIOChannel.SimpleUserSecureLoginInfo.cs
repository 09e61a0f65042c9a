/*
 * Holds the reply to call 424, a byte array and a string, and moves it to and from a tagged wire
 * format. Serialize writes each set field as a tag plus a length-delimited payload. Deserialize
 * reads tags until the input ends. CalculateSize counts the bytes for the same fields and caches
 * the total for each size pass.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class PlayerIOChannel {
        public class SimpleUserSecureLoginInfo: IMessage {
            private byte[] publicKey;

            public byte[] PublicKey {
                get {return publicKey;}
                set {publicKey = value;}
            }

            private string nonce;

            public string Nonce {
                get {return nonce;}
                set {nonce = value;}
            }

            public void Serialize(MessageWriter writer, object sizeCacheId) {
                // A null field is left out of the output entirely, so it reads back as null.
                if(this.PublicKey != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteBytes(this.PublicKey);
                }
                if(this.Nonce != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.Nonce);
                }
            }

            public void Deserialize(MessageReader reader) {
                int fieldNumber;
                WireType wireType;
                // Fields may arrive in any order, and a repeated field number overwrites the
                // earlier value.
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch(fieldNumber) {
                    case 1:
                        // A known field with any wire type other than length-delimited stops
                        // parsing with a MessageParseException that carries its number and name.
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(1, "PublicKey");
                        }
                        this.PublicKey = reader.ReadBytes();
                        break;
                    case 2:
                        if(wireType != WireType.LengthDelimited) {
                            throw new MessageParseException(2, "Nonce");
                        }
                        this.Nonce = reader.ReadString();
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }

            private object cachedSizeId;
            private int cachedSize;
            public int CalculateSize(object sizeCacheId) {
                // The cache key is compared by reference: a pass that reuses the same sizeCacheId
                // object gets the stored total, and a different object forces a recount.
                if(cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int tot = 0;
                if(this.PublicKey != null) {
                    // Each tag is counted as one byte, so with only Nonce set the total is 1 plus
                    // GetStringSize(Nonce).
                    tot += 1 + SizeCalculator.GetBytesSize(this.PublicKey);
                }
                if(this.Nonce != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.Nonce);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = tot;
                return tot;
            }
        }
    }
}
