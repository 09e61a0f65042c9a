using System;

namespace PlayerIOClient
{
	/// <summary>
	/// Public face of player analytics for one connection. Callers get segment and online-count
	/// values through it, while tracking calls go to the server. The overloads with fewer callbacks
	/// forward to the full ones with null for the missing ones.
	/// </summary>
	public abstract class PlayerInsight
	{
		/// <summary>
		/// Count of online players in the game when the insight state was last updated.
		/// </summary>
		public abstract int PlayersOnline { get; }

		/// <summary>
		/// Tell Playerinsight to associate the given segments with the player. Segments has to be of the form
		/// "group:segment".
		/// 
		/// The change will not be visible from this insight object until the operation has finished.
		/// </summary>
		/// <param name="segments"></param>
		public abstract void SetSegments(string[] segments);

		/// <summary>
		/// Tell Playerinsight to associate the given segments with the player. Segments has to be of the form
		/// "group:segment".
		/// 
		/// This operation requires an additional server call, and the result is not available until the request have finished.
		/// If your want take action based upon the result of this operation, you may provide are callback function.
		/// </summary>
		/// <param name="segments"></param>
		/// <param name="successCallback"></param>
		public void SetSegments(string[] segments, Callback successCallback)
		{
			// Passing null as the error callback means failures are not reported to the caller
			// through this overload.
			SetSegments(segments, successCallback, null);
		}

		/// <summary>
		/// Tell Playerinsight to associate the given segments with the player. Segments has to be of the form
		/// "group:segment".
		/// 
		/// This operation requires an additional server call, and the result is not available until the request have finished.
		/// If your want take action based upon the result of this operation, you may provide are callback functions.
		/// </summary>
		/// <param name="segments"></param>
		/// <param name="successCallback"></param>
		/// <param name="errorCallback"></param>
		public abstract void SetSegments(string[] segments, Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Gets the segment for the given segment group as set or refreshed for this insight object.
		/// </summary>
		/// <param name="segmentGroup"></param>
		/// <returns>Name of the segment for the specified group or null if player don't have a matching segment</returns>
		public abstract string GetSegment(string segmentGroup);

		/// <summary>
		/// Refreshes to newest segments, and poll the server for the current number of online
		/// players in the game. This operation requires an additional server call,
		/// and the result is not available until the request have finished.
		/// </summary>
		public abstract void Refresh();

		/// <summary>
		/// Refreshes to newest segments, and poll the server for the current number of online
		/// players in the game. This operation requires an additional server call,
		/// and the result is not available until the request have finished.
		/// </summary>
		/// <param name="successCallback">Callback for when the player insight values has been refreshed</param>
		public void Refresh(Callback successCallback)
		{
			// Only a success callback is given here, so the error callback is null and a failed
			// refresh goes unreported through this path.
			Refresh(successCallback, null);
		}

		/// <summary>
		/// Refreshes to newest segments, and poll the server for the current number of online
		/// players in the game. This operation requires an additional server call,
		/// and the result is not available until the request have finished.
		/// </summary>
		/// <param name="successCallback">Callback for when the player insight values has been refreshed</param>
		/// <param name="errorCallback">Callback for when an error has happened</param>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// This method tells Player Insight who invited the user to your game. This information is collected
		/// to be able to provide virality analytics.
		/// </summary>
		/// <param name="invitingUserId">User Id of the player that invited the player</param>
		/// <param name="invitationChannel">The service or channel the player was invited with</param>
		public abstract void TrackInvitedBy(string invitingUserId, string invitationChannel);

		/// <summary>
		/// This method tells Player Insight who invited the user to your game. This information is collected
		/// to be able to provide virality analytics.
		/// </summary>
		/// <param name="invitingUserId">User Id of the player that invited the player</param>
		/// <param name="invitationChannel">The service or channel the player was invited with</param>
		/// <param name="successCallback">Callback for when the TrackInvitedBy call has completed successfully</param>
		public void TrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback)
		{
			// Forwards with no error callback, so a failed track call is silent to this caller.
			TrackInvitedBy(invitingUserId, invitationChannel, successCallback, null);
		}

		/// <summary>
		/// This method tells Player Insight who invited the user to your game. This information is collected
		/// to be able to provide virality analytics.
		/// </summary>
		/// <param name="invitingUserId">User Id of the player that invited the player</param>
		/// <param name="invitationChannel">The service or channel the player was invited with</param>
		/// <param name="successCallback">Callback for when the TrackInvitedBy call has completed successfully</param>
		/// <param name="errorCallback">Callback for when an error has happened on the server</param>
		public abstract void TrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback,
			Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Track custom events that are being triggered by the player in your game.
		/// Events can be viewed in Player Insight.
		/// </summary>
		/// <param name="eventType">Type of the event</param>
		/// <param name="value">The numerical value of the event.</param>
		public abstract void TrackEvent(string eventType, int value);

		/// <summary>
		/// Track custom events that are being triggered by the player in your game.
		/// Events can be viewed in Player Insight.
		/// </summary>
		/// <param name="eventType">Type of the event</param>
		/// <param name="value">The numerical value of the event.</param>
		/// <param name="successCallback">Callback for when the TrackEvent call has completed successfully</param>
		public void TrackEvent(string eventType, int value, Callback successCallback)
		{
			// Forwards with a null error callback; the event still goes as a single-item batch in
			// the implementation.
			TrackEvent(eventType, value, successCallback, null);
		}

		/// <summary>
		/// Track custom events that are being triggered by the player in your game.
		/// Events can be viewed in Player Insight.
		/// </summary>
		/// <param name="eventType">Type of the event</param>
		/// <param name="value">The numerical value of the event.</param>
		/// <param name="successCallback">Callback for when the TrackEvent call has completed successfully</param>
		/// <param name="errorCallback">Callback for when an error has happened on the server</param>
		public abstract void TrackEvent(string eventType, int value, Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Tell Player Insight that the player has paid real money through a payment service outside PlayerIO.
		/// </summary>
		/// <param name="currency">Currency code like USD, EUR or DKK</param>
		/// <param name="amount">The amount the player paid</param>
		public abstract void TrackExternalPayment(string currency, int amount);

		/// <summary>
		/// Tell Player Insight that the player has paid real money through a payment service outside PlayerIO.
		/// </summary>
		/// <param name="currency">Currency code like USD, EUR or DKK</param>
		/// <param name="amount">The amount the player paid</param>
		/// <param name="successCallback">Callback for when the TrackExternalPayment call has completed successfully</param>
		public void TrackExternalPayment(string currency, int amount, Callback successCallback)
		{
			// Forwards with a null error callback. The amount is an int, so fractional amounts
			// cannot be passed.
			TrackExternalPayment(currency, amount, successCallback, null);
		}

		/// <summary>
		/// Tell Player Insight that the player has paid real money through a payment service outside PlayerIO.
		/// </summary>
		/// <param name="currency">Currency code like USD, EUR or DKK</param>
		/// <param name="amount">The amount the player paid</param>
		/// <param name="successCallback">Callback for when the TrackExternalPayment call has completed successfully</param>
		/// <param name="errorCallback">Callback for when an error has happened on the server</param>
		public abstract void TrackExternalPayment(string currency, int amount, Callback successCallback, Callback<PlayerIOError> errorCallback);
	}
}
