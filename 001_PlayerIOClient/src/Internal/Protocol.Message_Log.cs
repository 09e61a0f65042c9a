/*
 * Wraps one log call on a channel. Source, Error, Details, Stacktrace and ExtraData are copied
 * into a Message_LogRequest and sent under id 50, with ExtraData turned from a dictionary into the
 * request's key-value list by Converter.Convert. Call sends and ignores the reply, while CallAsync
 * passes only completion to onSuccess.
 */
using System;
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel {
		public class Message_Log {
			public PlayerIOChannel Channel;
			bool inUse;
			Callback onSuccess;
			public string Source;
			public string Error;
			public string Details;
			public string Stacktrace;
			public Dictionary<string, string> ExtraData;
			public void Call() {
				Channel.Call<Message_LogRequest, Message_LogResponse, PlayerIOError>(50, new Message_LogRequest{
					Source=Source,
					Error=Error,
					Details=Details,
					Stacktrace=Stacktrace,
					ExtraData=Converter.Convert(ExtraData),
				});
			}
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				// The guard is never reset here, so an instance serves at most one CallAsync.
				if (inUse) {
					throw new Exception("Caller already in use");
				} else {
					inUse=true;
					this.onSuccess=onSuccess;
					Channel.Call<Message_LogRequest, Message_LogResponse, PlayerIOError>(50, new Message_LogRequest{
						Source=Source,
						Error=Error,
						Details=Details,
						Stacktrace=Stacktrace,
						ExtraData=Converter.Convert(ExtraData),
					}, success, onError);
				}
			}
			void success(Message_LogResponse output) {
				if (onSuccess!=null) {
					onSuccess();
				}
			}
		}
	}
}
