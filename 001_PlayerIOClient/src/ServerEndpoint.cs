namespace PlayerIOClient {
	/// <summary>
	/// Represents an address to a server.
	/// </summary>
	public sealed class ServerEndpoint {
		/// <summary>
		/// Constructs an endpoint.
		/// </summary>
		/// <param name="address">Address of the server.</param>
		/// <param name="port">Port where the server is listening for connections.</param>
		public ServerEndpoint(string address, int port) {
			// Neither the address nor the port is checked here. A null address or an out-of-range
			// port is stored as is.
			this.Address = address;
			this.Port = port;
		}

		/// <summary>
		/// Address of the server.
		/// </summary>
		public string Address { get; private set; }

		/// <summary>
		/// Port where the server is listening for connections.
		/// </summary>
		public int Port { get; private set; }
	}
}
