using System;

namespace PlayerIOClient
{
	/// <summary>
	/// Encapsulates a PlayerIO exception.
	/// </summary>
	public class PlayerIOError : Exception {
		/// <summary>
		/// Identifies what type of error was returned.
		/// </summary>
		public ErrorCode ErrorCode { get; private set; }

		/// <summary>
		/// Constructs a new PlayerIO error.
		/// </summary>
		/// <param name="errorCode">Identifies what kind of error was returned.</param>
		/// <param name="message">A message describing the error.</param>
		public PlayerIOError(ErrorCode errorCode, string message) : base(message) {
			// The setter is private, so the code is fixed at construction and always travels with
			// the message passed to the base Exception.
			this.ErrorCode = errorCode;
		}
	}
}
