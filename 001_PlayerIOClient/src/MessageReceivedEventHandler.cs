namespace PlayerIOClient
{
	/// <summary>
	/// Handles a message the server sent on a connection.
	/// </summary>
	public delegate void MessageReceivedEventHandler(object sender, Message e);
}
