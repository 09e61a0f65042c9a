namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Builds the Client of a session from a sign-in reply.
	/// </summary>
	internal delegate Client ClientFactory(string gameId, string token, string userId, bool showBranding, string gameFSRedirectMap, string partnerId, PlayerIOChannel.PlayerInsightState playerInsightState);
}
