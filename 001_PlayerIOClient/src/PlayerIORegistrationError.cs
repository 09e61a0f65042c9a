namespace PlayerIOClient
{
	/// <summary>
	/// A refused registration: the error of PlayerIOError with what the backend says about the
	/// account.
	/// </summary>
	public class PlayerIORegistrationError : PlayerIOError
	{
		public string Email { get; private set; }
		public bool IsFromSocialNetwork { get; private set; }
		public bool WasEmailSent { get; private set; }
		public string RecoverPasswordUrl { get; private set; }

		public PlayerIORegistrationError(ErrorCode errorCode, string message, string email, bool isFromSocialNetwork, bool wasEmailSent, string recoverPasswordUrl)
			: base(errorCode, message)
		{
			this.Email = email;
			this.IsFromSocialNetwork = isFromSocialNetwork;
			this.WasEmailSent = wasEmailSent;
			this.RecoverPasswordUrl = recoverPasswordUrl;
		}
	}
}
