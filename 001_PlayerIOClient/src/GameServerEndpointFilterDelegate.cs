using System.Collections.Generic;

namespace PlayerIOClient
{
	/// <summary>
	/// Chooses, from the game server endpoints offered for a room, the ones to try, in order.
	/// </summary>
	public delegate List<ServerEndpoint> GameServerEndpointFilterDelegate(List<ServerEndpoint> endpoints);
}
