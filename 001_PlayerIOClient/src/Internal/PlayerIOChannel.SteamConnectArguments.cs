/*
 * Computes the encoded size of a SteamConnectArguments request. For each set field it adds a
 * one-byte tag plus the payload size, then caches the total under the given sizeCacheId. A later
 * call with the same key object returns that total without recounting.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class PlayerIOChannel {
        public partial class SteamConnectArguments: IMessage {
            public int CalculateSize(object sizeCacheId) {
                if(cachedSizeId == sizeCacheId) {
                    return this.cachedSize;
                }
                int tot = 0;
                if(this.GameId != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.GameId);
                }
                if(this.SteamAppId != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.SteamAppId);
                }
                if(this.SteamSessionTicket != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.SteamSessionTicket);
                }
                // Each list element is its own tagged entry, so the tag byte is counted once per
                // non-null element, while null elements and an empty list add nothing. For
                // example, the segments "a" and "bc" add (1 + GetStringSize("a")) + (1 +
                // GetStringSize("bc")).
                if(this.PlayerInsightSegments != null && this.PlayerInsightSegments.Count > 0) {
                    foreach(string element in this.PlayerInsightSegments) {
                        if(element != null) {
                            tot += 1 + SizeCalculator.GetStringSize(element);
                        }
                    }
                }
                if(this.ClientAPI != null) {
                    tot += 1 + SizeCalculator.GetStringSize(this.ClientAPI);
                }
                if(this.ClientInfo != null && this.ClientInfo.Count > 0) {
                    foreach(PlayerIOChannel.KeyValuePair element in this.ClientInfo) {
                        if(element != null) {
                            // Nested key/value messages are sized with the same sizeCacheId, so
                            // any size they cache for this pass is reused.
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
