/*
 * Wraps one joined call on a channel. Its public fields are copied into a Message_JoinedRequest
 * and sent under id 40, either through Call, which discards the reply, or through CallAsync, which
 * reports only completion to onSuccess.
 */
using System;
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public class Message_Joined {
			public PlayerIOChannel Channel;
			bool inUse;
			Callback onSuccess;
			public string ExtendedRoomId;
			public int NewPlayerCount;
			public bool Closed;
			public void Call() {
				Channel.Call<Message_JoinedRequest, Message_JoinedResponse, PlayerIOError>(40, new Message_JoinedRequest{
					ExtendedRoomId=ExtendedRoomId,
					NewPlayerCount=NewPlayerCount,
					Closed=Closed,
				});
			}
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				// inUse is only ever set, so each instance accepts one CallAsync; a second call
				// throws even after the first has finished.
				if (inUse) {
					throw new Exception("Caller already in use");
				} else {
					inUse=true;
					this.onSuccess=onSuccess;
					Channel.Call<Message_JoinedRequest, Message_JoinedResponse, PlayerIOError>(40, new Message_JoinedRequest{
						ExtendedRoomId=ExtendedRoomId,
						NewPlayerCount=NewPlayerCount,
						Closed=Closed,
					}, success, onError);
				}
			}
			void success(Message_JoinedResponse output) {
				if (onSuccess!=null) {
					onSuccess();
				}
			}
		}
	}
}
