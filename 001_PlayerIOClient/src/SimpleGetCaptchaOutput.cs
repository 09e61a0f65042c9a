/*
 * Holds a captcha's key and image URL, which can be set only through the internal constructor.
 */
namespace PlayerIOClient
{
	public class SimpleGetCaptchaOutput
	{
		public string CaptchaKey { get; private set; }
		public string CaptchaImageUrl { get; private set; }

		internal SimpleGetCaptchaOutput(string captchaKey, string captchaImageUrl)
		{
			CaptchaKey = captchaKey;
			CaptchaImageUrl = captchaImageUrl;
		}
	}
}
