namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The message as a connection sends it; every PlayerIOClient.Message is one. A connection
	/// keeps the bytes it serialized the message to, one set per protocol, so a message sent on
	/// many connections is serialized once per protocol. Adding a value drops them.
	/// </summary>
	internal class Message : PlayerIOClient.Message
	{
		internal Bytes SerializedCache_Binary;
		internal Bytes SerializedCache_Websocket6455Binary;
		internal Bytes SerializedCache_WebsocketV76Base64;

		internal Message(string type) : base(type)
		{
		}

		internal override void Changed()
		{
			SerializedCache_Binary = SerializedCache_Websocket6455Binary = SerializedCache_WebsocketV76Base64 = null;
		}

		/// <summary>
		/// Count bytes of Array, starting at Start.
		/// </summary>
		internal class Bytes
		{
			public readonly byte[] Array;
			public readonly int Start;
			public readonly int Count;

			public Bytes(byte[] array) : this(array, 0, array.Length)
			{
			}

			public Bytes(byte[] array, int start, int count)
			{
				Array = array;
				Start = start;
				Count = count;
			}
		}
	}
}
