namespace PlayerIOClient
{
	/// <summary>
	/// A refused registration: the error of PlayerIOError with what was wrong with each field
	/// of the registration (null where the field was fine).
	/// </summary>
	public class PlayerIORegistrationError : PlayerIOError
	{
		public string UsernameError { get; private set; }
		public string PasswordError { get; private set; }
		public string EmailError { get; private set; }
		public string CaptchaError { get; private set; }

		public PlayerIORegistrationError(ErrorCode errorCode, string message, string usernameError, string passwordError, string emailError, string captchaError)
			: base(errorCode, message)
		{
			this.UsernameError = usernameError;
			this.PasswordError = passwordError;
			this.EmailError = emailError;
			this.CaptchaError = captchaError;
		}
	}
}
