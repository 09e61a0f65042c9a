/*
 * Forwards error reports to the channel unchanged: both WriteError overloads pass every argument
 * straight to the channel's matching overload, callbacks included, so this class keeps no state
 * beyond the channel reference.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// Hands each report to the session's channel (call 50).
	/// </summary>
	internal class ErrorLogImpl : ErrorLog {
		private PlayerIOChannel channel;

		public ErrorLogImpl(PlayerIOChannel channel) {
			this.channel = channel;
		}

		public override void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData) {
			channel.WriteError(source, error, details, stacktrace, extraData);
		}

		public override void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			channel.WriteError(source, error, details, stacktrace, extraData, successCallback, errorCallback);
		}
	}
}
