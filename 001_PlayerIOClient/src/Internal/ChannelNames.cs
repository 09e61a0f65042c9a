// The web-API channel is one class, identifier142, written in many files under many names. The
// names its callers still use stand for it here.
global using API = PlayerIOClient.Internal.identifier142;
global using ApiServer = PlayerIOClient.Internal.identifier142;
global using Protocol = PlayerIOClient.Internal.identifier142;
global using Messages = PlayerIOClient.Internal.identifier142;
global using PlayerIOChannel = PlayerIOClient.Internal.identifier142;
global using ServiceChannel = PlayerIOClient.Internal.identifier142;
global using RealtimeChannel = PlayerIOClient.Internal.identifier142;
global using API_MPApi = PlayerIOClient.Internal.identifier142;
// One key/value message, under the names the messages use.
global using DictionaryEntryMessage = PlayerIOClient.Internal.identifier142.KeyValuePair;
global using Message_KeyValuePair = PlayerIOClient.Internal.identifier142.KeyValuePair;
global using KeyValueEntry = PlayerIOClient.Internal.identifier142.KeyValuePair;
global using ClientInfoKV = PlayerIOClient.Internal.identifier142.KeyValuePair;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The channel that carries the calls over a transport; HttpChannel is the one transport.
	/// </summary>
	public abstract partial class Channel : identifier142
	{
		/// <summary>
		/// The web API's base address; a call posts to EndpointUrl + "/" + its method id.
		/// </summary>
		public string EndpointUrl { get; protected set; }
	}
}
