using PlayerIOClient.Internal;
using Message = PlayerIOClient.Internal.Message;

namespace PlayerIOClient
{
	/// <summary>
	/// Entry point to the social network features. Profiles, payments and relations are split into
	/// separate objects, which refresh together through Refresh.
	/// </summary>
	public abstract class Yahoo
	{
		public abstract YahooProfiles Profiles { get; }

		/// <summary>
		/// Returns an object for interacting with Yahoo payments
		/// </summary>
		public abstract YahooPayments Payments
		{
			get;
		}

		/// <summary>
		/// Returns an object for interfacing with user relations
		/// </summary>
		public abstract YahooRelations Relations
		{
			get;
		}

		/// <summary>
		/// Returns the user token for the community user playing your game.
		/// </summary>
		public abstract string UserToken { get; }

		/// <summary>
		/// Refreshes the community data. You can refresh here if someone added a friend or
		/// if you need an updated user token.
		/// This operation requires an additional server call,
		/// and the result is not available until the request have finished (the call blocks the client).
		/// </summary>
		public abstract void Refresh();

		/// <summary>
		/// Refreshes the community data. You can refresh here if someone added a friend or
		/// if you need an updated user token.
		/// This operation requires an additional server call,
		/// and the result is not available until the request have finished.
		/// </summary>
		/// <param name="successCallback">The callback to call when the community data has been refreshed</param>
		public void Refresh(Callback successCallback)
		{
			// A null error callback means a failed refresh is not reported through this overload.
			Refresh(successCallback, null);
		}

		/// <summary>
		/// Refreshes the community data. You can refresh here if someone added a friend or
		/// if you need an updated user token.
		/// This operation requires an additional server call,
		/// and the result is not available until the request have finished.
		/// </summary>
		/// <param name="successCallback">The callback to call when the community data has been refreshed</param>
		/// <param name="errorCallback">The callback to call when an error has happened on the server</param>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);
	}
}
