using System.Collections.Generic;

namespace PlayerIOClient {
	///<summary>
	///Writes error reports to the game's error log on the server.
	///</summary>
	public abstract class ErrorLog {
		///<summary>
		///Writes an error report.
		///</summary>
		///<param name="source">Where the error happened.</param>
		///<param name="error">A short text of the error.</param>
		///<param name="details">The details of the error.</param>
		///<param name="stacktrace">The stack trace.</param>
		///<param name="extraData">Further values to keep with the report.</param>
		public abstract void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData);
		///<summary>
		///Writes an error report.
		///</summary>
		///<param name="source">Where the error happened.</param>
		///<param name="error">A short text of the error.</param>
		///<param name="details">The details of the error.</param>
		///<param name="stacktrace">The stack trace.</param>
		///<param name="extraData">Further values to keep with the report.</param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData, Callback successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Writes an error report.
		///</summary>
		public void WriteError(string source, string error, string details, string stacktrace, Dictionary<string, string> extraData, Callback successCallback) {
			WriteError(source, error, details, stacktrace, extraData, successCallback, null);
		}
	}
}
