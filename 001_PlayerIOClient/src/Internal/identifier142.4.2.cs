namespace PlayerIOClient.Internal {
    public abstract partial class identifier142 {
        /// <summary>
        /// Request with no fields; it serializes to zero bytes, and anything received is skipped.
        /// </summary>
        public class identifier717: identifier1026 {
            public void Serialize(identifier1052 writer, object sizeCacheId) {
                ;
            }

            /// <summary>
            /// Every field number goes to Skip, so any payload is accepted and dropped.
            /// </summary>
            public void Deserialize(identifier1050 reader) {
                int fieldNumber;
                identifier1030 wireType;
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
            /// <summary>
            /// Always zero; the cache only avoids repeating this trivial result for the same token.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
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
