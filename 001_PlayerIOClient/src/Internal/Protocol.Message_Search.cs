/*
 * Runs a room search on a channel and turns the reply into a caller-chosen type T. The public
 * filter fields become a Message_SearchRequest sent under id 30, and each subclass supplies
 * Convert to map the Message_SearchResponse. Call returns the converted result directly, while
 * CallAsync converts inside success before handing the result to onSuccess.
 */
using System;
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public abstract class Message_Search<T> {
			public PlayerIOChannel Channel;
			bool inUse;
			public string RoomType;
			public System.Collections.Generic.Dictionary<string, string> SearchCriteria;
			public int ResultLimit;
			public int ResultOffset;
			public bool OnlyDevRooms;
			Callback<T> onSuccess;
			public T Call() {
				return Convert(Channel.Call<Message_SearchRequest, Message_SearchResponse, PlayerIOError>(30, new Message_SearchRequest{
					RoomType=RoomType,
					SearchCriteria=Converter.Convert(SearchCriteria),
					ResultLimit=ResultLimit,
					ResultOffset=ResultOffset,
					OnlyDevRooms=OnlyDevRooms,
				}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				} else {
					inUse=true;
					this.onSuccess=onSuccess;
					Channel.Call<Message_SearchRequest, Message_SearchResponse, PlayerIOError>(30, new Message_SearchRequest{
						RoomType=RoomType,
						SearchCriteria=Converter.Convert(SearchCriteria),
						ResultLimit=ResultLimit,
						ResultOffset=ResultOffset,
						OnlyDevRooms=OnlyDevRooms,
					}, success, onError);
				}
			}
			void success(Message_SearchResponse output) {
				// Conversion runs even when onSuccess is null, so any work or exception in Convert
				// happens whether or not a callback was given.
				T result=Convert(output);
				if (onSuccess!=null) {
					onSuccess(result);
				}
			}
			public abstract T Convert(Message_SearchResponse output);
		}
	}
}
