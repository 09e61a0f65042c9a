namespace PlayerIOClient
{
	/// <summary>
	/// What kind of error a PlayerIOError is. The numbers are the codes the backend sends in its
	/// error replies and in a refused join.
	/// </summary>
	public enum ErrorCode
	{
		GeneralError = 0,
		InternalError = 1,
		AccessDenied = 2,
		ArgumentOutOfRange = 3,
		NetworkIssue = 4,
		CircularReference = 5,
		AchievementsNotLoaded = 6,
		GameRequestsNotLoaded = 7,
		OneScoreNotLoaded = 8,
		YahooNotLoaded = 9
	}
}
