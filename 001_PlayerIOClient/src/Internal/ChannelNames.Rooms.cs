// Joins the rooms and realtime names to their classes: the endpoint and room messages, the connection's socket side, message handler, deserializer, writer, byte order helper, keepalive fix and HTTP request.
global using HostEndpoint = PlayerIOClient.Internal.PlayerIOChannel.HostEndpoint;
global using DiscoveryEndpointMessage = PlayerIOClient.Internal.PlayerIOChannel.HostEndpoint;
global using Logged = PlayerIOClient.Internal.SocketConnection;
global using AbstractMessageHandler = PlayerIOClient.Internal.MessageHandler;
global using MessageDeserializer = PlayerIOClient.Internal.Serializable;
global using ByteArrayWriter = PlayerIOClient.Internal.OutputMemoryStream;
global using AbstractDataStream = PlayerIOClient.Internal.ByteOrderConverter;
global using HttpRequest = PlayerIOClient.Internal.ClientHandshake;
