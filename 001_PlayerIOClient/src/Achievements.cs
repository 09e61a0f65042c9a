using System;
using System.Collections.Generic;

namespace PlayerIOClient {

	/// <summary>
	/// Handles Achievements.OnComplete: sender is the Achievements object, achievement the one just completed.
	/// </summary>
	public delegate void AchievementCompletedEventHandler(object sender, Achievement achievement);

	/// <summary>
	/// Provides access to your achievements.
	/// </summary>
	public abstract class Achievements {

		/// <summary>
		/// Represents the players own achievements.
		/// </summary>
		public abstract Achievement[] MyAchievements { get; }

		/// <summary>
		/// Gets an achievement based on achievement id.
		/// </summary>
		/// <param name="achievementId">The achievement to find.</param>
		public Achievement Get(string achievementId) {
			// MyAchievements is read again on every pass and every comparison, so a derived class
			// that builds a new array per call pays that cost each time. The comparison is exact
			// string equality, so ids differing only in case do not match.
			for (int a = 0; a != MyAchievements.Length; a++)
				if (MyAchievements[a].Id == achievementId)
					return MyAchievements[a];
			// Returns null rather than throwing when no achievement has the id, and also when
			// MyAchievements is empty. Callers must check for null.
			return null;
		}

		/// <summary>
		/// Event issued when one or more of your achievements have been completed.
		/// </summary>
		public abstract event AchievementCompletedEventHandler OnComplete;
		/// <summary>
		/// Adds a handler to OnComplete.
		/// </summary>
		/// <param name="onCompleteHandler">The handler to add, mustn't be null.</param>
		public abstract void AddOnComplete(AchievementCompletedEventHandler onCompleteHandler);

		/// <summary>
		/// Re-fetches your achievements from the PlayerIO Achievements API.
		/// </summary>
		public abstract void Refresh();
		/// <summary>
		/// Re-fetches your achievements from the PlayerIO Achievements API.
		/// </summary>
		public void Refresh(Callback successCallback){ Refresh(successCallback, null); }
		/// <summary>
		/// Re-fetches your achievements from the PlayerIO Achievements API.
		/// </summary>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Loads the specified users achievements.
		/// </summary>
		/// <param name="userIds">Id(s) of the user(s) to retrieve achievements for.</param>
		public abstract Dictionary<string, Achievement[]> Load(string[] userIds);
		/// <summary>
		/// Loads the specified users achievements.
		/// </summary>
		/// <param name="userIds">Id(s) of the user(s) to retrieve achievements for.</param>
		/// <param name="successCallback">A callback to call when achievements has been retrieved, achievements are passed as arguments in the callback.</param>
		public void Load(string[] userIds, Callback<Dictionary<string, Achievement[]>> successCallback) {
			// Passes a null error callback, so how failures are reported is left entirely to the
			// derived class's four-argument overload.
			Load(userIds, successCallback, null);
		}
		/// <summary>
		/// Loads the specified users achievements.
		/// </summary>
		/// <param name="userIds">Id(s) of the user(s) to retrieve achievements for.</param>
		/// <param name="successCallback">A callback to call when achievements has been retrieved, achievements are passed as arguments in the callback.</param>
		/// <param name="errorCallback">A callback to call on error.</param>
		public abstract void Load(string[] userIds, Callback<Dictionary<string, Achievement[]>> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Sets the specified achievements progress, progress is the number of actions performed towards gaining the achievement, if the set progress is equal or greater than the progress goal the achievement is marked as completed.
		/// </summary>
		/// <exception cref="Exception">The achievement was not found.</exception>
		public abstract Achievement ProgressSet(string achievementId, int progress);
		/// <summary>
		/// Sets the specified achievements progress, progress is the number of actions performed towards gaining the achievement, if the set progress is equal or greater than the progress goal the achievement is marked as completed.
		/// </summary>
		/// <param name="achievementId">The id of the achievement to progress.</param>
		/// <param name="progress">How much the specified achievement should progress.</param>
		/// <param name="successCallback">A callback to call when progress has succesfully been reported.</param>
		public void ProgressSet(string achievementId, int progress, Callback<Achievement> successCallback) {
			// Passes a null error callback. How a failure surfaces then depends on the derived
			// implementation, not on this overload.
			ProgressSet(achievementId, progress, successCallback, null);
		}
		/// <summary>
		/// Sets the specified achievements progress, progress is the number of actions performed towards gaining the achievement, if the set progress is equal or greater than the progress goal the achievement is marked as completed.
		/// </summary>
		/// <param name="achievementId">The id of the achievement to progress.</param>
		/// <param name="progress">How much the specified achievement should progress.</param>
		/// <param name="successCallback">A callback to call when progress has succesfully been reported.</param>
		/// <param name="errorCallback">A callback to call on error.</param>
		public abstract void ProgressSet(string achievementId, int progress, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Adds to the achievements progress, progress is the number of actions performed towards gaining the achievement, if the added progress is equal or greater than the progress goal the achievement is marked as completed.
		/// </summary>
		/// <exception cref="Exception">The achievement with the passed id was not found.</exception>
		public abstract Achievement ProgressAdd(string achievementId, int progressDelta);
		/// <summary>
		/// Adds to the achievements progress, progress is the number of actions performed towards gaining the achievement, if the added progress is equal or greater than the progress goal the achievement is marked as completed.
		/// </summary>
		/// <param name="achievementId">The id of the achievement to progress.</param>
		/// <param name="progressDelta">How much the specified achievement should progress.</param>
		/// <param name="successCallback">A callback to call when progress has succesfully been reported.</param>
		public void ProgressAdd(string achievementId, int progressDelta, Callback<Achievement> successCallback) {
			// Passes a null error callback. The delta is forwarded unchanged, so zero or a
			// negative value reaches the derived implementation as given.
			ProgressAdd(achievementId, progressDelta, successCallback, null);
		}
		/// <summary>
		/// Adds to the achievements progress, progress is the number of actions performed towards gaining the achievement, if the added progress is equal or greater than the progress goal the achievement is marked as completed.
		/// </summary>
		/// <param name="achievementId">The id of the achievement to progress.</param>
		/// <param name="progressDelta">How much the specified achievement should progress.</param>
		/// <param name="successCallback">A callback to call when progress has succesfully been reported.</param>
		/// <param name="errorCallback">A callback to call on error.</param>
		public abstract void ProgressAdd(string achievementId, int progressDelta, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Sets the specified achievements progress if the reported progress exceeds the current progress, progress is the number of actions performed towards gaining the achievement, if the set progress is equal or greater than the progress goal the achievement is marked as completed.
		/// </summary>
		/// <exception cref="Exception">The achievement was not found.</exception>
		public abstract Achievement ProgressMax(string achievementId, int progress);
		/// <summary>
		/// Sets the specified achievements progress if the reported progress exceeds the current progress, progress is the number of actions performed towards gaining the achievement, if the set progress is equal or greater than the progress goal the achievement is marked as completed.
		/// </summary>
		/// <param name="achievementId">The id of the achievement to progress.</param>
		/// <param name="progress">How much the specified achievement should progress.</param>
		/// <param name="successCallback">A callback to call when progress has succesfully been reported.</param>
		public void ProgressMax(string achievementId, int progress, Callback<Achievement> successCallback) {
			// Passes a null error callback. Whether progress actually changes is decided by the
			// derived implementation, which compares it against the current value.
			ProgressMax(achievementId, progress, successCallback, null);
		}
		/// <summary>
		/// Sets the specified achievements progress if the reported progress exceeds the current progress, progress is the number of actions performed towards gaining the achievement, if the set progress is equal or greater than the progress goal the achievement is marked as completed.
		/// </summary>
		/// <param name="achievementId">The id of the achievement to progress.</param>
		/// <param name="progress">How much the specified achievement should progress.</param>
		/// <param name="successCallback">A callback to call when progress has succesfully been reported.</param>
		/// <param name="errorCallback">A callback to call on error.</param>
		public abstract void ProgressMax(string achievementId, int progress, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Sets an achievement as completed.
		/// </summary>
		public abstract Achievement ProgressComplete(string achievementId);
		/// <summary>
		/// Sets an achievement as completed.
		/// </summary>
		/// <param name="achievementId">The id of the achievement to set to completed.</param>
		/// <param name="successCallback">A callback to call when the achievement has successfully been set to complete, the achievement is passed as arguments in the callback</param>
		public void ProgressComplete(string achievementId, Callback<Achievement> successCallback) {
			// Passes a null error callback, so errors are handled however the derived class treats
			// a missing error handler.
			ProgressComplete(achievementId, successCallback, null);
		}
		/// <summary>
		/// Sets an achievement as completed.
		/// </summary>
		/// <param name="achievementId">The id of the achievement to set to completed.</param>
		/// <param name="successCallback">A callback to call when the achievement has successfully been set to complete, the achievement is passed as arguments in the callback</param>
		/// <param name="errorCallback">A callback to call on error.</param>
		public abstract void ProgressComplete(string achievementId, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback);
	}

	/// <summary>
	/// Represents an achievement.
	/// </summary>
	public abstract class Achievement {
		/// <summary>
		/// The achievements id.
		/// </summary>
		public abstract string Id { get; }
		/// <summary>
		/// The achievements title.
		/// </summary>
		public abstract string Title { get; }
		/// <summary>
		/// The achievements description.
		/// </summary>
		public abstract string Description { get; }
		/// <summary>
		/// The url of a picture of this achievement.
		/// </summary>
		public abstract string ImageUrl { get; }
		/// <summary>
		/// How far the player has progressed towards the goal.
		/// </summary>
		public abstract int Progress { get; }
		/// <summary>
		/// How far from the goal the player must be to unlock this achievement.
		/// </summary>
		public abstract int ProgressGoal { get; }
		/// <summary>
		/// When progress was last updated for this achievement.
		/// </summary>
		public abstract DateTime LastUpdated { get; }
		/// <summary>
		/// How far the player has progressed towards the goal in the form of a 0.0 to 1.0 ratio where 1.0 equals goal.
		/// </summary>
		public abstract double ProgressRatio { get; }
		/// <summary>
		/// If the achievement has been completed this is truthy.
		/// </summary>
		public abstract bool Completed { get; }
	}
}
