using System.Collections.Generic;
using PlayerIOClient.Internal;
using Message = PlayerIOClient.Internal.Message;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Keeps the last insight state returned by the channel and swaps it whole after each refresh
	/// or segment call. Readers therefore always see one consistent snapshot.
	/// </summary>
	internal class PlayerInsightInternal : PlayerInsight
	{
		internal PlayerIOChannel Channel;
		PlayerIOChannel.PlayerInsightState state;

		/// <summary>
		/// A null array maps to null rather than an empty list, so the channel can tell "no
		/// segments given" apart from an empty set.
		/// </summary>
		internal static List<string> GetSegments(string[] playerInsightSegments)
		{
			return playerInsightSegments != null ? new List<string>(playerInsightSegments) : null;
		}

		public PlayerInsightInternal(PlayerIOChannel channel, PlayerIOChannel.PlayerInsightState state)
		{
			Channel = channel;
			this.state = state;
		}

		/// <summary>
		/// Count of online players in the game when the insight state was last updated.
		/// </summary>
		public override int PlayersOnline
		{
			get {
				// A count of -1 marks a connection without rights to read the online count. It is
				// turned into an AccessDenied error instead of being returned as a number.
				if (state.PlayersOnline == -1) throw new PlayerIOError(ErrorCode.AccessDenied, "The current connection does not have the rights required to read the playersonline variable.");
				return state.PlayersOnline;
			}
		}
		/// <summary>
		/// Gets the segment for the given segment group as set or refreshed for this insight object.
		/// </summary>
		/// <param name="segmentGroup"></param>
		/// <returns>Name of the segment for the specified group or null if player don't have a matching segment</returns>
		public override string GetSegment(string segmentGroup)
		{
			// The state may carry no segment list at all, and that case returns null like an
			// unmatched group. The first segment whose group matches wins.
			if (state.Segments != null)
			{
				foreach (PlayerIOChannel.KeyValuePair s in state.Segments)
				{
					if (s.Key == segmentGroup) return s.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Refreshes to newest segments, and poll the server for the current number of online
		/// players in the game. This operation requires an additional server call,
		/// and the result is not available until the request have finished.
		/// </summary>
		public override void Refresh()
		{
			// This is the blocking form. The new state replaces the old one only if the call
			// returns; if it throws, the previous snapshot stays.
			state = Channel.PlayerInsightRefresh();
		}

		/// <summary>
		/// Refreshes to newest segments, and poll the server for the current number of online
		/// players in the game. This operation requires an additional server call,
		/// and the result is not available until the request have finished.
		/// </summary>
		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			Channel.PlayerInsightRefresh(delegate(PlayerIOChannel.PlayerInsightState state)
			{
				// The state is stored before the success callback runs, so the callback already
				// sees the refreshed values through this object. On error the old state is kept.
				this.state = state;
				if (successCallback != null) successCallback();
			}, errorCallback);
		}

		public override void SetSegments(string[] playerInsightSegments)
		{
			// Segment changes only become visible here once the server returns the new state,
			// which replaces the cached snapshot.
			state = Channel.PlayerInsightSetSegments(GetSegments(playerInsightSegments));
		}

		public override void SetSegments(string[] playerInsightSegments, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			Channel.PlayerInsightSetSegments(GetSegments(playerInsightSegments), delegate(PlayerIOChannel.PlayerInsightState state)
			{
				// The server's returned state replaces the cache before the caller is told,
				// matching the refresh path.
				this.state = state;
				if (successCallback != null) successCallback();
			}, errorCallback);
		}

		public override void TrackInvitedBy(string invitingUserId, string invitationChannel)
		{
			Channel.PlayerInsightTrackInvitedBy(invitingUserId, invitationChannel);
		}

		public override void TrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			Channel.PlayerInsightTrackInvitedBy(invitingUserId, invitationChannel, successCallback, errorCallback);
		}

		public override void TrackEvent(string eventType, int value)
		{
			// The channel takes a list of events, so a single event is wrapped in a one-element
			// batch.
			Channel.PlayerInsightTrackEvents(new List<PlayerIOChannel.PlayerInsightEvent> { new PlayerIOChannel.PlayerInsightEvent { EventType = eventType, Value = value } });
		}

		public override void TrackEvent(string eventType, int value, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			Channel.PlayerInsightTrackEvents(new List<PlayerIOChannel.PlayerInsightEvent> { new PlayerIOChannel.PlayerInsightEvent { EventType = eventType, Value = value } }, successCallback, errorCallback);
		}

		public override void TrackExternalPayment(string currency, int amount)
		{
			Channel.PlayerInsightTrackExternalPayment(currency, amount);
		}

		public override void TrackExternalPayment(string currency, int amount, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			Channel.PlayerInsightTrackExternalPayment(currency, amount, successCallback, errorCallback);
		}
	}
}
