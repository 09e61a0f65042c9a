// Joins the rooms names to their classes: the endpoint and room messages.
global using DiscoveryEndpointMessage = PlayerIOClient.Internal.identifier142.identifier214;
global using HostEndpoint = PlayerIOClient.Internal.identifier142.identifier214;
global using Message_RoomInfo = PlayerIOClient.Internal.identifier142.identifier238;
