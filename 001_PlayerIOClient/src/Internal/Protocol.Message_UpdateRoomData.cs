/*
 * Wraps one update-room-data call on a channel. ExtendedRoomId, Visible and the RoomData
 * dictionary, converted to a key-value list by Converter.Convert, go into a
 * Message_UpdateRoomDataRequest sent under id 53. Call ignores the reply, and CallAsync reports
 * only completion through onSuccess.
 */
using System;
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public class Message_UpdateRoomData {
			public PlayerIOChannel Channel;
			bool inUse;
			Callback onSuccess;
			public string ExtendedRoomId;
			/// <summary>
			/// Visible is an int rather than a bool and is passed on as-is; the request leaves zero
			/// off the wire.
			/// </summary>
			public int Visible;
			public Dictionary<string, string> RoomData;
			public void Call() {
				Channel.Call<Message_UpdateRoomDataRequest, Message_UpdateRoomDataResponse, PlayerIOError>(53, new Message_UpdateRoomDataRequest{
					ExtendedRoomId=ExtendedRoomId,
					Visible=Visible,
					RoomData=Converter.Convert(RoomData),
				});
			}
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				} else {
					inUse=true;
					this.onSuccess=onSuccess;
					Channel.Call<Message_UpdateRoomDataRequest, Message_UpdateRoomDataResponse, PlayerIOError>(53, new Message_UpdateRoomDataRequest{
						ExtendedRoomId=ExtendedRoomId,
						Visible=Visible,
						RoomData=Converter.Convert(RoomData),
					}, success, onError);
				}
			}
			void success(Message_UpdateRoomDataResponse output) {
				if (onSuccess!=null) {
					onSuccess();
				}
			}
		}
	}
}
