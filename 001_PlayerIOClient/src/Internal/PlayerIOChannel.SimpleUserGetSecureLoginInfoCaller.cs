/*
 * Wraps remote call 424, which sends an empty SimpleUserSecureLoginInfoArgs and gets back a
 * SimpleUserSecureLoginInfo that subclasses turn into T through Convert. Call blocks and returns
 * the converted reply. CallAsync gives the channel the private success handler, which converts the
 * reply and passes it to the stored onSuccess.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class PlayerIOChannel {
        public abstract class SimpleUserGetSecureLoginInfoCaller<T> {
            public PlayerIOChannel Channel;
            public abstract T Convert(PlayerIOChannel.SimpleUserSecureLoginInfo output);

            public T Call() {
                return Convert(Channel.Call<PlayerIOChannel.SimpleUserSecureLoginInfoArgs, PlayerIOChannel.SimpleUserSecureLoginInfo, PlayerIOError>(424, new PlayerIOChannel.SimpleUserSecureLoginInfoArgs { }));
            }

            private bool inUse;
            private Callback<T> onSuccess;
            
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                // Once CallAsync has run, any later CallAsync on this instance throws; Call does
                // not check this flag.
                if(inUse)throw new System.Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<PlayerIOChannel.SimpleUserSecureLoginInfoArgs, PlayerIOChannel.SimpleUserSecureLoginInfo, PlayerIOError>(424, new PlayerIOChannel.SimpleUserSecureLoginInfoArgs { }, success, onError);
            }

            private void success(PlayerIOChannel.SimpleUserSecureLoginInfo output) {
                T result = Convert(output);
                if(onSuccess != null) onSuccess(result);
            }
        }
    }
}
