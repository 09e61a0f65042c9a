/*
 * Runs room operations by passing them to the channel, along with whether DevelopmentServer is
 * set. Join and create-join then dial the returned host endpoints. Endpoints pass through
 * filterEndpoints, where a development server or a user filter may replace them, then through
 * convertToIPEndpoints, which parses addresses or looks up names. They then reach connect, which
 * tries the first endpoint and, on a socket failure, retries after a DNS expansion or moves to the
 * next one. The blocking overloads wrap this callback chain in a wait. DNS results go into a
 * static cache shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Net;
using System.Net.Sockets;
using System.Threading;

using PlayerIOClient;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
	internal class Multiplayer : PlayerIOClient.Multiplayer {
		/// <summary>
		/// Carries every API call; this class adds the step of opening a socket to the room server.
		/// </summary>
		private PlayerIOChannel channel;
		/// <summary>
		/// Null turns tracing off; every use is guarded by a null check.
		/// </summary>
		private Action<string> debugChannel;

		public Multiplayer(PlayerIOChannel channel) {
			this.channel = channel;
		}

		public override string CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData)
		{
			// The last argument tells the channel whether a development server is in use.
			return channel.CreateRoom(roomId, roomType, visible, roomData, DevelopmentServer != null);
		}

		public override void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Callback<string> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.CreateRoom(roomId, roomType, visible, roomData, DevelopmentServer != null, successCallback, errorCallback);
		}

		public override Connection JoinRoom(string roomId, Dictionary<string, string> joinData)
		{
			// Blocks on the API call and then, through syncConnect, on the socket join. Failures
			// come out as a thrown PlayerIOError.
			var result = channel.JoinRoom(roomId, joinData, DevelopmentServer != null);
			var endpoints = filterEndpoints(result.Endpoints);
			return syncConnect(endpoints, result.JoinKey, joinData);
		}

		public override void JoinRoom(string roomId, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.JoinRoom(roomId, joinData, DevelopmentServer != null,
							 delegate(PlayerIOChannel.JoinRoomOutput result)
								{ 
									// With no success callback, no socket connection is attempted
									// at all.
									if (successCallback != null) {
										// A fresh dnsExpanded map means each address may be
										// expanded once per join attempt.
										connect(convertToIPEndpoints(filterEndpoints(result.Endpoints)), result.JoinKey, new Dictionary<string,bool>(), joinData, successCallback, errorCallback);
									}
								},
							 errorCallback);
			
		}		
		
		public override RoomInfo[] ListRooms(string roomType, Dictionary<string, string> searchCriteria, Int32 resultLimit, Int32 resultOffset)
		{
			// A null result from the channel becomes an empty array, so callers never get null.
			return channel.ListRooms(roomType, searchCriteria, resultLimit, resultOffset, DevelopmentServer != null) ?? new RoomInfo[0];
		}

		public override void ListRooms(string roomType, Dictionary<string, string> searchCriteria, Int32 resultLimit, Int32 resultOffset, Callback<RoomInfo[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.ListRooms(roomType, searchCriteria, resultLimit, resultOffset, DevelopmentServer != null,
							  delegate(RoomInfo[] rooms) {
								  // rooms gets the same null-to-empty treatment as the blocking
								  // overload.
								  if (successCallback != null)
									  successCallback(rooms ?? new RoomInfo[0]);
							  },
							  errorCallback);
		}

		public override Connection CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData)
		{
			var result = channel.CreateJoinRoom(roomId, roomType, visible, roomData, joinData, DevelopmentServer != null);
			if (debugChannel != null) debugChannel("got join room response from api server");
			var endpoints = filterEndpoints(result.Endpoints);
			return syncConnect(endpoints, result.JoinKey, joinData);
		}

		public override void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.CreateJoinRoom(roomId, roomType, visible, roomData, joinData, DevelopmentServer != null,
								   delegate(PlayerIOChannel.CreateJoinRoomOutput result) {
									   if (debugChannel != null) debugChannel("got join room response from api server");
									   if (successCallback != null) {
										   connect(convertToIPEndpoints(filterEndpoints(result.Endpoints)), result.JoinKey, new Dictionary<string,bool>(), joinData, successCallback, errorCallback);
									   }
								   },
								   errorCallback);
		}

		/// <summary>
		/// Each callback stores its result and sets the event while the caller waits. This turns
		/// the callback-based connect into a blocking call.
		/// </summary>
		private Connection syncConnect(List<HostEndpoint> endpoints, string joinKey, Dictionary<string, string> joinData)
		{
			using var evt = new ManualResetEvent(false);
			PlayerIOError resultError = null;
			Connection resultConnection = null;
			connect(convertToIPEndpoints(endpoints), joinKey, new Dictionary<string, bool>(), joinData,
					delegate(Connection connection)
						{ resultConnection = connection; evt.Set(); }, delegate(PlayerIOError error) { resultError = error; evt.Set(); }
			);
			// Waits with no timeout until one of the two callbacks sets the event.
			evt.WaitOne();
			// A null connection means the error callback ran, so its error is thrown.
			if (resultConnection != null)
				return resultConnection;
			else
				throw resultError;
		}

		private List<IPEndPoint> convertToIPEndpoints(List<HostEndpoint> endpoints)
		{
			var converted = new List<IPEndPoint>();
			foreach (var ep in endpoints)
			{
				IPAddress wiloAddress;
				bool isIpAdress = IPAddress.TryParse(ep.Address, out wiloAddress);
				if (isIpAdress)
				{
					converted.Add(new IPEndPoint(wiloAddress, ep.Port));
				}
				else
				{
					foreach (var addr in dnsLookup(ep.Address))
					{
						converted.Add(new IPEndPoint(addr, ep.Port));
					}
				}
			}

			if (debugChannel != null)
			{
				var sb = new StringBuilder();
				sb.AppendLine("convertedEndpoints:");
				converted.ForEach(ep => sb.AppendLine("  " + ep.Address + " " + ep.AddressFamily + " " + ep.Port));
				debugChannel(sb.ToString());
			}

			return converted;
		}

		/// <summary>
		/// endpoints[0] is always the one attempted; an empty list goes to errorCallback.
		/// dnsExpanded records the addresses already expanded so that each one is expanded at most
		/// once.
		/// </summary>
		private void connect(List<IPEndPoint> endpoints, string joinKey, Dictionary<string, bool> dnsExpanded, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// Reached when the list was empty from the start or a DNS expansion replaced the only
			// endpoint with no addresses.
			if (endpoints.Count == 0)
			{
				if (errorCallback != null) fireCallback(errorCallback, new PlayerIOError(ErrorCode.GeneralError, "Unable to connect, no endpoints"));
				return;
			}
			if (debugChannel != null)
			{
				debugChannel("Connecting to: " + endpoints[0].Address + ":" + endpoints[0].Port);
			}

			// Only endpoints[0] is dialled. The three lambdas handle success, a socket-level
			// failure and a protocol-level error, and only the socket branch retries.
			new Connection(endpoints[0], joinKey, joinData,
				(Connection connection) => { // connectedCallback...	
					// On success the remaining endpoints are never tried.
					fireCallback(successCallback, connection);
				},
				(SocketError error) => { // socketConnectError...
					if (debugChannel != null)
					{
						debugChannel(string.Format("Error connecting to: {0}:{1} {2}", endpoints[0], endpoints[0].Port, error));
					}

					// The address text is the key in dnsExpanded.
					var ep = endpoints[0].Address.ToString();
					// NetworkUnreachable on an address not yet expanded looks up its text and
					// retries the new list. Example: with [A, B] and A unreachable, the list
					// becomes [A1, A2, B] if A resolves to A1 and A2. If the lookup returns A
					// itself, the second failure finds A already marked and falls to the branches
					// below.
					if (error == SocketError.NetworkUnreachable && !dnsExpanded.ContainsKey(ep))
					{
						// special case, try to expand
						endpoints = performDnsExpansion(endpoints, endpoints[0].Address);
						// Marking the address stops the recursive retry from expanding it again
						// without end.
						dnsExpanded[ep] = true;
						if (debugChannel != null)
						{
							debugChannel("Trying to connect to expanded endpoint... ");
						}
						connect(endpoints, joinKey, dnsExpanded, joinData, successCallback, errorCallback);
					}
					else if (endpoints.Count > 1)
					{
						// Changes the list in place; the recursive call then dials what was
						// endpoints[1].
						endpoints.RemoveAt(0);
						if (debugChannel != null)
						{
							debugChannel("Trying to connect to next endpoint... ");
						}
						connect(endpoints, joinKey, dnsExpanded, joinData, successCallback, errorCallback);
					}
					else
					{
						if (debugChannel != null)
						{
							debugChannel("No more endpoints to try, failing completely and calling errorCallback.");
						}
						if (errorCallback != null)
						{
							// Only the last socket error reaches the caller; earlier ones appear
							// only in debug output.
							fireCallback(errorCallback, new PlayerIOError(ErrorCode.GeneralError, "Unable to connect, errorcode=" + error));
						}
					}
				},
				(PlayerIOError error) => { // errorCallback...				
					// Errors such as a failed join result or a disconnect during the join end the
					// attempt without trying other endpoints.
					if (debugChannel != null)
					{
						debugChannel(string.Format("Error: {0}, {1}:", error.ErrorCode, error.Message));
					}
					if (errorCallback != null)
					{
						fireCallback(errorCallback, error);
					}
				}, UseSecureConnections);
		}

		// static DNS lookup cache
		private static Dictionary<string, IPAddress[]> dnsCache = new Dictionary<string, IPAddress[]>();

		/// <summary>
		/// Every endpoint equal to addressToExpandAndReplace is swapped, in place, for one endpoint
		/// per looked-up address on the same port. Other endpoints are kept as they are. If the
		/// lookup finds nothing, the matching entries vanish and the list shrinks.
		/// </summary>
		private List<IPEndPoint> performDnsExpansion(List<IPEndPoint> input, IPAddress addressToExpandAndReplace)
		{
			if (debugChannel != null)
			{
				var sb = new StringBuilder();
				sb.AppendLine("performDnsExpansion.input:");
				input.ForEach(ep => sb.AppendLine("  " + ep.Address + " " + ep.AddressFamily + " " + ep.Port));
				debugChannel(sb.ToString());
			}

			var expanded = dnsLookup(addressToExpandAndReplace.ToString());
			var result = new List<IPEndPoint>();
			foreach (var ep in input)
			{
				if (ep.Address.Equals(addressToExpandAndReplace))
				{
					// needs expansion
					foreach (var epe in expanded)
					{
						result.Add(new IPEndPoint(epe, ep.Port));
					}
				}
				else
				{
					result.Add(ep);
				}
			}

			if (debugChannel != null)
			{
				var sb = new StringBuilder();
				sb.AppendLine("performDnsExpansion.output:");
				result.ForEach(ep => sb.AppendLine("  " + ep.Address + " " + ep.AddressFamily + " " + ep.Port));
				debugChannel(sb.ToString());
			}

			return result;
		}

		/// <summary>
		/// The static cache is read and written under its lock, but the blocking lookup runs
		/// outside it. Two threads missing the same name may both resolve it, and the later write
		/// is the one kept.
		/// </summary>
		private IPAddress[] dnsLookup(string address)
		{
			IPAddress[] addrs = null;

			bool hasCachedValue;
			lock (dnsCache) {
				hasCachedValue = dnsCache.TryGetValue(address, out addrs);
			}

			// A cached null is treated as a miss, though only non-null lists are stored.
			if (!hasCachedValue || addrs == null)
			{
				// This call blocks; a name the resolver cannot find yields no addresses.
				IPHostEntry he = null;
				// Only SocketException is swallowed; any other exception from the lookup reaches
				// the caller.
				try { he = Dns.GetHostEntry(address); } catch (SocketException) { }
				if (he != null && he.AddressList != null)
				{
					lock (dnsCache)
					{
						// Failed lookups are not cached, so an unresolved name is looked up again
						// on each call.
						dnsCache[address] = addrs = he.AddressList;
					}
				}
			}

			if (debugChannel != null)
			{
				var sb = new StringBuilder();
				sb.AppendLine("dnsLookup(" + address + "):");
				if (addrs != null)
				{
					Array.ForEach(addrs, ep => sb.AppendLine("  " + ep + " " + ep.AddressFamily));
				}
				else
				{
					sb.AppendLine("null");
				}
				debugChannel(sb.ToString());
			}

			// Never returns null, so callers can loop over the result directly.
			return addrs ?? new IPAddress[0];
		}

		/// <summary>
		/// Runs the callback at once on the current thread with no null check. This is why the
		/// error paths test errorCallback first.
		/// </summary>
		private void fireCallback<T>(Callback<T> callback, T value) {
			callback(value);
		}

		/// <summary>
		/// Chooses the endpoints to dial. A set DevelopmentServer replaces them all with its single
		/// endpoint, and the filter is then ignored. Otherwise GameServerEndpointFilter, if set,
		/// receives ServerEndpoint wrappers and its returned list is used instead. The list passed
		/// in is cleared and refilled, not copied.
		/// </summary>
		private List<HostEndpoint> filterEndpoints(List<HostEndpoint> endpoints)
		{
			// A null list from the API is treated as empty. With neither override set, connect
			// then reports that there are no endpoints.
			if (endpoints == null)
				endpoints = new List<HostEndpoint>();

			if (DevelopmentServer != null)
			{
				// Create hostendpoint for development server
				endpoints.Clear();
				endpoints.Add(new HostEndpoint {
					Address = DevelopmentServer.Address, Port = DevelopmentServer.Port
				});
				return endpoints;
			}
			else if (GameServerEndpointFilter != null)
			{
				var endpointWrappers = new List<ServerEndpoint>(endpoints.Count);
				foreach(var p in endpoints) 
				{
					endpointWrappers.Add(new ServerEndpoint(p.Address, p.Port));
				}

				// The filter may reorder, drop or add endpoints; whatever it returns is copied
				// back in its order.
				var newEndpointWrappers = GameServerEndpointFilter(endpointWrappers);

				// copy back into provided endpoints
				endpoints.Clear();
				foreach(var p in newEndpointWrappers)
				{
					endpoints.Add(new HostEndpoint { Address = p.Address, Port = p.Port });
				}

				return endpoints;
			}
			else
			{
				return endpoints;
			}
		}
	}
}
