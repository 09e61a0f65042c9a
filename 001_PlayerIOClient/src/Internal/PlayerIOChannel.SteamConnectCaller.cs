/*
 * Wraps remote call 421, a Steam connect. On every call the caller's public fields are copied into
 * a fresh SteamConnectArguments, with ClientInfo passed through Converter.Convert. The subclass's
 * Convert turns the SteamConnectResult reply into T. Call blocks and returns the converted reply.
 * CallAsync gives the channel the private success handler together with the caller's onError.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class PlayerIOChannel {
        public abstract class SteamConnectCaller<T> {
            public PlayerIOChannel Channel;
            public abstract T Convert(PlayerIOChannel.SteamConnectResult output);

            public T Call() {
                // The fields are read when the call is made, so they must be set beforehand; the
                // PlayerInsightSegments list is passed by reference, not copied.
                return Convert(Channel.Call<PlayerIOChannel.SteamConnectArguments, PlayerIOChannel.SteamConnectResult, PlayerIOError>(421, new PlayerIOChannel.SteamConnectArguments {
                    GameId = GameId,
                    SteamAppId = SteamAppId,
                    SteamSessionTicket = SteamSessionTicket,
                    PlayerInsightSegments = PlayerInsightSegments,
                    ClientAPI = ClientAPI,
                    ClientInfo = Converter.Convert(ClientInfo)
                }));
            }

            private bool inUse;
            private Callback<T> onSuccess;
            
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                // Once CallAsync has run, any later CallAsync on this instance throws; Call is not
                // guarded.
                if(inUse)throw new System.Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<PlayerIOChannel.SteamConnectArguments, PlayerIOChannel.SteamConnectResult, PlayerIOError>(421, new PlayerIOChannel.SteamConnectArguments {
                    GameId = GameId,
                    SteamAppId = SteamAppId,
                    SteamSessionTicket = SteamSessionTicket,
                    PlayerInsightSegments = PlayerInsightSegments,
                    ClientAPI = ClientAPI,
                    ClientInfo = Converter.Convert(ClientInfo)
                }, success, onError);
            }

            private void success(PlayerIOChannel.SteamConnectResult output) {
                T result = Convert(output);
                // Convert runs even when onSuccess is null, and its result is then discarded.
                if(onSuccess != null) onSuccess(result);
            }

            public string GameId;

            public string SteamAppId;

            public string SteamSessionTicket;

            public System.Collections.Generic.List<string> PlayerInsightSegments;

            public string ClientAPI;

            public System.Collections.Generic.Dictionary<string, string> ClientInfo;
        }
    }
}
