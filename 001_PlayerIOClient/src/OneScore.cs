namespace PlayerIOClient {
	///<summary>
	///This is the main OneScore object used to access the OneScore functionality.
	///</summary>
	public abstract class OneScore {
		///<summary>
		///The result of the last Refresh call.
		///</summary>
		public abstract int Score { get; }
		///<summary>
		///The result of the last Refresh call.
		///</summary>
		public abstract float Percentile { get; }
		///<summary>
		///The result of the last Refresh call.
		///</summary>
		public abstract int TopRank { get; }
		
		///<summary>
		///Reads the current result of the user.
		///</summary>
		public abstract void Refresh();
		///<summary>
		///Reads the current result of the user.
		///</summary>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Sets the score result of the currently logged in user.
		///</summary>
		///<param name="score">The score value.</param>
		public abstract void Set(int score);
		///<summary>
		///Sets the score result of the currently logged in user.
		///</summary>
		///<param name="score">The score value.</param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void Set(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback);
		
		///<summary>
		///Adds a score result to the currently logged in player.
		///</summary>
		///<param name="score">The score value.</param>
		public abstract void Add(int score);
		///<summary>
		///Adds a score result to the currently logged in player.
		///</summary>
		///<param name="score">The score value.</param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void Add(int score, Callback<OneScoreValue> successCallback, Callback<PlayerIOError> errorCallback);
		
		///<summary>
		///Reads the score on one or more users. The requested userIds determines what data is returned, the order of the returned array matches the order of the userIds array. It can not be guranteed that the returned collection is complete if the the one score table contains duplicate userIds because such may occur because of a faulty data design before the feature was released. If reading a single users, then consider using the Refresh method instead.
		///The Load function requires the user to be logged in (not as a guest). The users needs to be provided as an array of the users userId string, currently the User.UserId value (same as UserContext.UserId) of each user to load is the only format supported.
		///<param name="userIds">The userIds of the users for the potential result.</param>
		public abstract OneScoreValue[] Load(string[] userIds);
		///<summary>
		///Reads the score on one or more users. The requested userIds determines what data is returned, the order of the returned array matches the order of the userIds array. It can not be guranteed that the returned collection is complete if the the one score table contains duplicate userIds because such may occur because of a faulty data design before the feature was released. If reading a single users, then consider using the Refresh method instead.
		///The Load function requires the user to be logged in (not as a guest). The users needs to be provided as an array of the users userId string, currently the User.UserId value (same as UserContext.UserId) of each user to load is the only format supported.:
		///</summary>
		///<param name="userIds">The userIds of the users for the potential result.</param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void Load(string[] userIds, Callback<OneScoreValue[]> successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Reads the current result of the user.
		///</summary>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		public void Refresh(Callback successCallback) {
			Refresh(successCallback, null);
		}

		///<summary>
		///Sets the score result of the currently logged in user.
		///</summary>
		///<param name="score">The score value.</param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		public void Set(int score, Callback<OneScoreValue> successCallback) {
			Set(score, successCallback, null);
		}

		///<summary>
		///Adds a score result to the currently logged in player.
		///</summary>
		///<param name="score">The score value.</param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		public void Add(int score, Callback<OneScoreValue> successCallback) {
			Add(score, successCallback, null);
		}

		///<summary>
		///Reads the score on one or more users. The requested userIds determines what data is returned, the order of the returned array matches the order of the userIds array. It can not be guranteed that the returned collection is complete if the the one score table contains duplicate userIds because such may occur because of a faulty data design before the feature was released. If reading a single users, then consider using the Refresh method instead.
		///The Load function requires the user to be logged in (not as a guest). The users needs to be provided as an array of the users userId string, currently the User.UserId value (same as UserContext.UserId) of each user to load is the only format supported.:
		///</summary>
		///<param name="userIds">The userIds of the users for the potential result.</param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		public void Load(string[] userIds, Callback<OneScoreValue[]> successCallback) {
			Load(userIds, successCallback, null);
		}
	}
	
	///<summary>
	///This is the main OneScore result object that is returned from reading one or more users one scores.
	///</summary>
	public abstract class OneScoreValue {
		///<summary>
		///The result of the last Refresh call.
		///</summary>
		public abstract int Score { get; }
		///<summary>
		///The result of the last Refresh call.
		///</summary>
		public abstract float Percentile { get; }
		///<summary>
		///The result of the last Refresh call.
		///</summary>
		public abstract int TopRank { get; }
	}
}
