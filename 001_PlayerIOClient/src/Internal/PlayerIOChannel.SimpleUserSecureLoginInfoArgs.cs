/*
 * Empty request message for call 424: it has no fields, so Serialize writes nothing and
 * CalculateSize yields zero.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class PlayerIOChannel {
        public class SimpleUserSecureLoginInfoArgs: IMessage {
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                ;
            }

            public void Deserialize(MessageReader reader) {
                int fieldNumber;
                WireType wireType;
                // Incoming fields are skipped rather than rejected, so reading consumes the input
                // without storing anything.
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch(fieldNumber) {
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }

            private object cachedSizeId;
            private int cachedSize;
            public int CalculateSize(object sizeCacheId) {
                // This uses the same reference-keyed size cache as the other messages, although
                // the total is zero in every case.
                if(cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int tot = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = tot;
                return tot;
            }
        }
    }
}
