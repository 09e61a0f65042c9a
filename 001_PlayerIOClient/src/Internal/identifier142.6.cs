namespace PlayerIOClient.Internal {
    public abstract partial class identifier142 {
        /// <summary>
        /// Caller for request 424, which sends the empty message and converts the key and nonce
        /// reply through Convert.
        /// </summary>
        public abstract class SimpleUserGetSecureLoginInfoCaller<T> {
            public identifier142 Channel;
            public abstract T Convert(identifier142.SimpleUserSecureLoginInfo output);

            public T Call() {
                // Blocking call; it ignores inUse, so it can be repeated on one instance.
                return Convert(Channel.Call<identifier142.SimpleUserSecureLoginInfoArgs, identifier142.SimpleUserSecureLoginInfo, PlayerIOError>(424, new identifier142.SimpleUserSecureLoginInfoArgs { }));
            }

            private bool inUse;
            private Callback<T> onSuccess;
            
            /// <summary>
            /// One-shot: inUse is never reset, so a second call throws even after the first
            /// finishes or fails.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if(inUse)throw new System.Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<identifier142.SimpleUserSecureLoginInfoArgs, identifier142.SimpleUserSecureLoginInfo, PlayerIOError>(424, new identifier142.SimpleUserSecureLoginInfoArgs { }, success, onError);
            }

            /// <summary>
            /// A null onSuccess still invokes Convert but drops the result.
            /// </summary>
            private void success(identifier142.SimpleUserSecureLoginInfo output) {
                T result = Convert(output);
                if(onSuccess != null) onSuccess(result);
            }
        }
    }
}
