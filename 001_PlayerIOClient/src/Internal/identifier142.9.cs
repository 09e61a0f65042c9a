namespace PlayerIOClient.Internal {
    public abstract partial class identifier142 {
        public partial class identifier702: IMessage {
            /// <summary>
            /// Caches by reference identity of sizeCacheId: a call with the same token returns the
            /// stored total even if fields changed since, so a fresh token is needed after any
            /// mutation. Each field adds one tag byte plus its encoded length.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if(cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int tot = 0;
                if(this.identifier703 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier703);
                }
                if(this.identifier704 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier704);
                }
                if(this.identifier705 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier705);
                }
                // Null list elements are skipped here, so the size counts only the strings that
                // are actually present.
                if(this.identifier706 != null && this.identifier706.Count > 0) {
                    foreach(string element in this.identifier706) {
                        if(element != null) {
                            tot += 1 + SizeCalculator.GetStringSize(element);
                        }
                    }
                }
                if(this.identifier707 != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.identifier707);
                }
                if(this.identifier708 != null && this.identifier708.Count > 0) {
                    foreach(identifier142.KeyValuePair element in this.identifier708) {
                        if(element != null) {
                            // Nested messages get the same token, so each element reuses its own
                            // cached size within one pass.
                            tot += 1 + SizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = tot;
                return tot;
            }
        }
    }
}
