/*
 * Caches the current user's OneScore result and answers Score, Percentile and TopRank from that
 * cache. Each property throws OneScoreNotLoaded until Refresh, Set or Add has stored a value. Set
 * and Add store the record the server returns, so they also update the cached values. Load reads
 * other users and lines the results up with the requested ids without touching the cache.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	internal class OneScoreManager : OneScore {
		internal PlayerIOChannel Channel;
		private OneScoreValueEntry value;
		public OneScoreManager(PlayerIOChannel channel) {
			Channel = channel;
		}

		public override int Score {
			get {
				if (value == null)
					throw new PlayerIOError(ErrorCode.OneScoreNotLoaded, "Cannot access Score before Refresh() has been called.");
				return value.Score;
			}
		}

		public override float Percentile {
			get {
				if (value == null)
					throw new PlayerIOError(ErrorCode.OneScoreNotLoaded, "Cannot access Percentile before Refresh() has been called.");
				return value.Percentile;
			}
		}

		public override int TopRank {
			get {
				if (value == null)
					throw new PlayerIOError(ErrorCode.OneScoreNotLoaded, "Cannot access TopRank before Refresh() has been called.");
				return value.TopRank;
			}
		}

		public override void Refresh() {
			value = new OneScoreValueEntry(Channel.OneScoreRefresh());
		}

		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback) {
			Channel.OneScoreRefresh(delegate (PlayerIOChannel.OneScore item) {
				value = new OneScoreValueEntry(item);
				if (successCallback != null)
					successCallback();
			}, errorCallback);
		}

		public override void Set(int score) {
			PlayerIOChannel.OneScore item = Channel.OneScoreSet(score);
			value = new OneScoreValueEntry(item); //set the result, so one score can give us updated data for free
		}

		public override void Set(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback) {
			Channel.OneScoreSet(score, delegate (PlayerIOChannel.OneScore item) {
				OneScoreValueEntry result = new OneScoreValueEntry(item);
				value = result;
				if (successCallback != null)
					successCallback(result);
			}, errorCallback);
		}

		public override void Add(int score) {
			PlayerIOChannel.OneScore item = Channel.OneScoreAdd(score);
			value = new OneScoreValueEntry(item); //set the result, so one score can give us updated data for free
		}

		public override void Add(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback) {
			Channel.OneScoreAdd(score, delegate (PlayerIOChannel.OneScore item) {
				OneScoreValueEntry result = new OneScoreValueEntry(item);
				value = result; //set the result, so one score can give us updated data for free
				if (successCallback != null)
					successCallback(result);
			}, errorCallback);
		}

		public override OneScoreValue[] Load(string[] userIds) {
			// A null userIds throws while the list is built, before any request is made.
			List<PlayerIOChannel.OneScore> items = Channel.OneScoreLoad(new List<string>(userIds));
			return loadOneScoreArray(userIds, items);
		}

		public override void Load(string[] userIds, Callback<OneScoreValue[]> successCallback, Callback<PlayerIOError> errorCallback) {
			// With a null successCallback the request is still sent, but the result is discarded.
			Channel.OneScoreLoad(new List<string>(userIds), delegate(List<PlayerIOChannel.OneScore> items) {
				if (successCallback != null)
					successCallback(loadOneScoreArray(userIds, items));
			}, errorCallback);
		}
		
		/// <summary>
		/// Walks userIds and the returned items together and advances j only on a match, so items
		/// must arrive in request order with missing users skipped; unmatched ids stay null. Ids
		/// [a,b,c] with items [a,c] give [A,null,C], while items in the order [c,a] give
		/// [null,null,C].
		/// </summary>
		private OneScoreValue[] loadOneScoreArray(string[] userIds, List<PlayerIOChannel.OneScore> items) {
			OneScoreValue[] result = new OneScoreValue[userIds.Length];
			int j = 0;
			for (int i = 0; i < userIds.Length; i++)
				if (items != null && j < items.Count && userIds[i] == items[j].UserId)
					result[i] = new OneScoreValueEntry(items[j++]);
			return result;
		}
	}
}
