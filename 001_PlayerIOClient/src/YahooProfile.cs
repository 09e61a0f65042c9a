using System;

namespace PlayerIOClient
{
	/// <summary>
	/// Read-only profile of a community user. LastOnline is in UTC.
	/// </summary>
	public abstract class YahooProfile
	{
		/// <summary>
		/// Unique Id for the community user.
		/// </summary>
		public abstract string UserId { get; }

		/// <summary>
		/// Displayname for the community user.
		/// </summary>
		public abstract string DisplayName { get; }

		/// <summary>
		/// Avatar url for the profile
		/// </summary>
		public abstract string AvatarUrl { get; }

		/// <summary>
		/// Last time the user was online.
		/// </summary>
		public abstract DateTime LastOnline { get; }

		/// <summary>
		/// Countrycode for where the user lives.
		/// </summary>
		public abstract string CountryCode { get; }
	}
}
