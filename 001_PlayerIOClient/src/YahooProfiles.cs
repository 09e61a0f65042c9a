using PlayerIOClient.Internal;
using Message = PlayerIOClient.Internal.Message;

namespace PlayerIOClient
{
	/// <summary>
	/// Profile access for the social network. MyProfile depends on community data having been
	/// refreshed first.
	/// </summary>
	public abstract class YahooProfiles
	{

		/// <summary>
		/// Returns the Myprofile, so you can access userid, displayname, avatarurl, lastonline and countrycode for the user
		/// playing your game.
		/// </summary>
		public abstract YahooProfile MyProfile { get; }

		/// <summary>
		/// Shows the profile of the given user in a dialog.
		/// </summary>
		/// <param name="userId">Open the profile for this userId.</param>
		/// <param name="closedCallback">Callback for when the profile-dialog is closed.</param>
		public abstract void ShowProfile(string userId, Callback closedCallback);

		/// <summary>
		/// Load profiles for an array of userIds.
		/// 
		/// This operation requires an additional server call,
		/// and the result is not available until the request have finished (the call blocks the client).
		/// </summary>
		/// <param name="userIds">User ids of the persons to load profiles for.</param>
		/// <returns>A YahooProfile-array with an entry per user id; entries are null for profiles that were not found.</returns>
		public abstract YahooProfile[] LoadProfiles(string[] userIds);

		/// <summary>
		/// Load profiles for an array of userIds.
		/// 
		/// This operation requires an additional server call,
		/// and the result is not available until the request have finished.
		/// Remember to provide a callback method when calling this method, else you will have no idea of when the profiles have finished loading.
		/// </summary>
		/// <param name="userIds">User ids of the persons to load profiles for.</param>
		/// <param name="successCallback">When the user loads the profiles successfully this callback is called. The profiles can always
		/// be null or incomplete so check before continueing. the loaded profiles are passed along as an YahooProfile array object</param>
		public void LoadProfiles(string[] userIds, Callback<YahooProfile[]> successCallback)
		{
			// Forwards with no error callback; failures are not reported to this caller.
			LoadProfiles(userIds, successCallback, null);
		}

		/// <summary>
		/// Load profiles for an array of userIds.
		/// 
		/// This operation requires an additional server call,
		/// and the result is not available until the request have finished.
		/// Remember to provide a callback method when calling this method, else you will have no idea of when the profiles have finished loading.
		/// </summary>
		/// <param name="userIds">User ids of the persons to load profiles for.</param>
		/// <param name="successCallback">When the user loads the profiles successfully this callback is called. The profiles can always
		/// be null or incomplete so check before continueing. the loaded profiles are passed along as an YahooProfile array object</param>
		/// <param name="errorCallback">Callback for when an error has happened on the server</param>
		public abstract void LoadProfiles(string[] userIds, Callback<YahooProfile[]> successCallback, Callback<PlayerIOError> errorCallback);
	}
}
