namespace PlayerIOClient
{
	/// <summary>
	/// Handles the end of a connection; message tells why it ended.
	/// </summary>
	public delegate void DisconnectEventHandler(object sender, string message);
}
