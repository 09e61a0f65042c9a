// One key/value message, under the names the messages use.
global using DictionaryEntryMessage = PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair;
global using Message_KeyValuePair = PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair;
global using KeyValueEntry = PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair;
global using ClientInfoKV = PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The channel that carries the calls over a transport; HttpChannel is the one transport.
	/// </summary>
	public abstract partial class Channel : PlayerIOChannel
	{
		/// <summary>
		/// The web API's base address; a call posts to EndpointUrl + "/" + its method id.
		/// </summary>
		public string EndpointUrl { get; protected set; }
	}
}
