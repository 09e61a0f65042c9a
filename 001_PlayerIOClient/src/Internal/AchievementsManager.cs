/*
 * Implements achievements on top of the channel and keeps a cached array of the current user's
 * achievements. Refresh fills that cache, but replaces it only when the server reports a new
 * version. MyAchievements throws AchievementsNotLoaded until a refresh has stored a list. Every
 * progress call passes the server's updated record through done, which updates or appends the
 * matching cached entry and raises OnComplete when the server says this call completed the
 * achievement. Load reads other users' achievements and leaves the cache untouched.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	internal class AchievementsManager : Achievements {
		private PlayerIOChannel channel;
		/// <summary>
		/// Version string of the cached list. It is sent with each refresh and compared with the
		/// reply to decide whether to rebuild the array, and it is null before the first refresh.
		/// </summary>
		private string version;
		private Achievement[] myAchievements;
		private AchievementCompletedEventHandler onComplete;

		public AchievementsManager(PlayerIOChannel channel) {
			this.channel = channel;
		}
		
		/// <summary>
		/// Handlers are added and removed under a lock on this manager, and done invokes them.
		/// </summary>
		public override event AchievementCompletedEventHandler OnComplete {
			add { lock (this) { onComplete += value; } }
			remove { lock (this) { onComplete -= value; } }
		}

		public override void AddOnComplete(AchievementCompletedEventHandler onCompleteHandler) {
			onComplete += onCompleteHandler;
		}
		
		internal class AchievementEntry : Achievement {
			private string id;
			private string title;
			private string description;
			private string imageUrl;
			private int progress;
			private int progressGoal;
			private DateTime lastUpdated;
			
			public override string Id { get { return id; } }
			public override string Title { get { return title; } }
			public override string Description { get { return description; } }
			public override string ImageUrl { get { return imageUrl; } }
			public override int Progress { get { return progress; } }
			public override int ProgressGoal { get { return progressGoal; } }
			public override DateTime LastUpdated { get { return lastUpdated; } }
			
			/// <summary>
			/// Zero when the goal is zero, otherwise a fraction: progress 3 of goal 4 gives 0.75.
			/// </summary>
			public override double ProgressRatio { get { return progressGoal == 0 ? 0 : progress / (double)progressGoal; } }
			
			/// <summary>
			/// True only when progress equals the goal exactly, so progress 5 with goal 4 reads as
			/// false.
			/// </summary>
			public override bool Completed { get { return progress == progressGoal; } }
			
			private static DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			/// <summary>
			/// Converts seconds since the Unix epoch to a UTC DateTime: 86400 gives one day after
			/// the epoch.
			/// </summary>
			private static DateTime fromUnixTime(long unixtime) { return epoch.AddSeconds(unixtime); }
			
			public AchievementEntry(PlayerIOChannel.Achievement achievement) {
				Read(achievement);
			}

			/// <summary>
			/// Overwrites every field in place, so done can update an entry object that callers
			/// already hold from MyAchievements.
			/// </summary>
			public void Read(PlayerIOChannel.Achievement achievement) {
				id = achievement.Identifier; //Id;	
				title = achievement.Title; //Title;
				description = achievement.Description; //Description;
				imageUrl = achievement.ImageUrl; //ImageUrl;
				// The server's unsigned progress values are cast to int here and on the next
				// line.
				progress = (int)(achievement.Progress); //Progress;
				progressGoal = (int)(achievement.ProgressGoal); //ProgressGoal;
				lastUpdated = fromUnixTime(achievement.LastUpdated);
			}
		}
		
		public override Achievement[] MyAchievements {
			get {
				if (myAchievements == null)
					throw new PlayerIOError(ErrorCode.AchievementsNotLoaded, "Cannot access achievements before refresh is called. Please call client.Achievements.Refresh() first");
				return myAchievements;
			}
		}
		
		public override void Refresh() {
			refreshed(channel.AchievementsRefresh(version));
		}

		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback) {
			channel.AchievementsRefresh(version, delegate(PlayerIOChannel.AchievementsRefreshResult output) {
				refreshed(output);
				if (successCallback != null)
					successCallback();
			}, errorCallback);
		}
		
		private void refreshed(PlayerIOChannel.AchievementsRefreshResult output) {
			// If the version is unchanged, the existing array and its entries are kept. A null
			// achievement list from the server becomes an empty array.
			if (version != output.Version) {
				version = output.Version;
				myAchievements = (output.Achievements ?? new System.Collections.Generic.List<PlayerIOChannel.Achievement>()).ConvertAll(ach => new AchievementEntry(ach)).ToArray();
			}
		}
		
		public override Dictionary<string, Achievement[]> Load(string[] userIds) {
			// Results are keyed by UserId, so a user who appears twice keeps the later list. A
			// null response gives an empty dictionary, and a null achievement list gives an empty
			// array.
			List<PlayerIOChannel.LoadPlayerAchievements> list = channel.AchievementsLoad(new List<string>(userIds));
			Dictionary<string, Achievement[]> result = new Dictionary<string, Achievement[]>();
			if (list != null)
				foreach (var item in list) {
					result[item.UserId] /*UserId*/ = item.Achievements == null ? new AchievementEntry[0] //list of achievements for the user
									: item.Achievements.ConvertAll(ach => new AchievementEntry(ach)).ToArray();
				}
			return result;
		}
		
		public override void Load(string[] userIds, Callback<Dictionary<string, Achievement[]>> successCallback, Callback<PlayerIOError> errorCallback) {
			// Without a successCallback the request is never sent.
			if (successCallback != null)
				channel.AchievementsLoad(new List<string>(userIds), delegate(List<PlayerIOChannel.LoadPlayerAchievements> userAchievements) {
					Dictionary<string, Achievement[]> result = new Dictionary<string, Achievement[]>();
					if (userAchievements != null)
						foreach (var item in userAchievements) {
							result[item.UserId] /*UserId*/ = item.Achievements == null ? new AchievementEntry[0] //list of achievements for the user
											: item.Achievements.ConvertAll(ach => new AchievementEntry(ach)).ToArray();
						}
					successCallback(result);
				}, errorCallback);
		}
		
		/// <summary>
		/// Each synchronous progress call returns the entry produced by done, which may be the
		/// cached object itself.
		/// </summary>
		public override Achievement ProgressSet(string achievementId, int progress) {
			var result = channel.AchievementsProgressSet(achievementId, progress);
			return done(result.Achievement, result.CompletedNow);
		}
		
		public override void ProgressSet(string achievementId, int progress, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback) {
			// The asynchronous progress calls share done with the synchronous ones, so the cache
			// and OnComplete behave the same either way.
			channel.AchievementsProgressSet(achievementId, progress, delegate(PlayerIOChannel.UpdateAchievementProgress r) { done(r.Achievement, r.CompletedNow, successCallback); }, errorCallback);
		}
		
		public override Achievement ProgressAdd(string achievementId, int progressDelta) {
			var result = channel.AchievementsProgressAdd(achievementId, progressDelta); 
			return done(result.Achievement, result.CompletedNow);			
		}
		
		public override void ProgressAdd(string achievementId, int progressDelta, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback) {
			channel.AchievementsProgressAdd(achievementId, progressDelta, delegate(PlayerIOChannel.IncrementAchievementProgress r) { done(r.Achievement, r.CompletedNow, successCallback); }, errorCallback);
		}
		
		public override Achievement ProgressMax(string achievementId, int progress) {
			var result = channel.AchievementsProgressMax(achievementId, progress); 
			return done(result.Achievement, result.CompletedNow);			
		}
		
		public override void ProgressMax(string achievementId, int progress, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback) {
			channel.AchievementsProgressMax(achievementId, progress, delegate(PlayerIOChannel.AchievementsProgressMaxResult r) { done(r.Achievement, r.CompletedNow, successCallback); }, errorCallback);  
		}
		
		public override Achievement ProgressComplete(string achievementId) {
			var result = channel.AchievementsProgressComplete(achievementId);
			return done(result.Achievement, result.CompletedNow);
		}
		
		public override void ProgressComplete(string achievementId, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback) {
			channel.AchievementsProgressComplete(achievementId, delegate(PlayerIOChannel.CompleteAchievement r) { done(r.Achievement, r.CompletedNow, successCallback); }, errorCallback);
		}
		
		private void done(PlayerIOChannel.Achievement achievement, bool completedNow, Callback<Achievement> successCallback) {
			Achievement achievement2 = done(achievement, completedNow); 
			if (successCallback != null)
				successCallback(achievement2);
		}

		/// <summary>
		/// Finds the cached entry by Id and refreshes it in place, or appends a new entry by
		/// copying the array. If nothing has been refreshed yet, the entry is returned but not
		/// cached, so MyAchievements still throws.
		/// </summary>
		private Achievement done(PlayerIOChannel.Achievement achievement, bool completedNow) {
			AchievementEntry found = null;
			if (myAchievements != null) {
				for (int i = 0; i != myAchievements.Length; i++)
					if (myAchievements[i].Id == achievement.Identifier) {
						// The cast holds because the cache is only ever filled with
						// AchievementEntry objects.
						found = (AchievementEntry) myAchievements[i];
						found.Read(achievement);
						break;
					}
				if (found == null) {
					found = new AchievementEntry(achievement);
					List<Achievement> list = new List<Achievement>(myAchievements);
					list.Add(found);
					myAchievements = list.ToArray();
				}
			} else
				found = new AchievementEntry(achievement);

			// The event fires after the cache is updated, so handlers see the new state.
			if (completedNow && onComplete != null)
				onComplete(this, found);

			return found;
		}
	}
}
