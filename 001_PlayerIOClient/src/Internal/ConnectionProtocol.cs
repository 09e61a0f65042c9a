namespace PlayerIOClient.Internal
{
	/// <summary>
	/// How a realtime connection carries messages. A client sends the value as the first byte after
	/// connecting; a server connection starts in Auto and takes that byte as its choice. Http is 'G',
	/// the first letter of a browser's GET, which leads to a websocket handshake or an HTTP reply.
	/// </summary>
	enum ConnectionProtocol : byte
	{
		Binary = 0,
		WebsocketRfc6544Binary = 1,
		WebsocketV76Base64 = 2,
		Http = (byte)'G',
		Auto = 0xFF
	}
}
