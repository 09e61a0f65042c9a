// Stand-in for the backend's game server, built on the library's own server half (Listener and
// BaseConnection) on 127.0.0.1. It holds the rooms the web API registers (WebApi.Rooms.cs) and the
// join keys it issues for them. A connection's first message must be "join" with a key it issued
// (each key is used once): the join is answered with playerio.joinresult (true), else with
// playerio.joinresult (false, code, message) and a disconnect. A joined player's messages go to
// the room's world (World.cs). Each room counts its connected players as its online users.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend
{
	public class GameServer : IDisposable
	{
		private class Acceptor : Listener
		{
			public GameServer Server;

			public override void GotSocket(Socket socket, IPEndPoint remoteEndPoint)
			{
				new Player { Server = Server }.Setup(socket, remoteEndPoint, null, 0, 0, false);
			}
		}

		private class Player : BaseConnection
		{
			public GameServer Server;
			public Room Room;

			public override void GotMessage(PlayerIOClient.Internal.Message message)
			{
				Server.Got(this, message);
			}

			public override void Disconnected(SocketError error, string message)
			{
				Server.Left(this);
			}
		}

		private class Room
		{
			public string Id, Type;
			public bool Visible;
			public Dictionary<string, string> Data;
			public readonly World World = new World();
			public readonly List<Player> Players = new List<Player>();
		}

		private readonly Acceptor acceptor;
		private readonly Dictionary<string, Room> rooms = new Dictionary<string, Room>();
		private readonly Dictionary<string, Room> joinKeys = new Dictionary<string, Room>();

		/// <summary>The port it listens on at 127.0.0.1.</summary>
		public int Port { get; private set; }

		/// <summary>Listens on 127.0.0.1 at the port, or at a free one for 0.</summary>
		public GameServer(int port)
		{
			acceptor = new Acceptor { Server = this };
			acceptor.AddListener(new IPEndPoint(IPAddress.Loopback, port));
			Port = acceptor.Listeners.First().Port;
		}

		public void Dispose()
		{
			acceptor.StopListeners();
		}

		/// <summary>Registers a room; false if its id is taken.</summary>
		internal bool AddRoom(string id, string type, bool visible, Dictionary<string, string> data)
		{
			lock (rooms)
			{
				if (rooms.ContainsKey(id)) return false;
				rooms[id] = new Room { Id = id, Type = type, Visible = visible, Data = data };
				return true;
			}
		}

		internal bool HasRoom(string id)
		{
			lock (rooms) return rooms.ContainsKey(id);
		}

		/// <summary>A new key that joins the room once; null if there is no such room.</summary>
		internal string IssueJoinKey(string roomId)
		{
			lock (rooms)
			{
				Room room;
				if (!rooms.TryGetValue(roomId, out room)) return null;
				string key = Guid.NewGuid().ToString("N");
				joinKeys[key] = room;
				return key;
			}
		}

		/// <summary>The visible rooms of the type whose data holds every pair of the criteria, from offset on, at most limit of them (all for 0).</summary>
		internal List<PlayerIOChannel.Message_RoomInfo> ListRooms(string type, Dictionary<string, string> criteria, int limit, int offset)
		{
			lock (rooms)
			{
				IEnumerable<Room> found = rooms.Values.Where(r => r.Visible && r.Type == type && criteria.All(c => r.Data.ContainsKey(c.Key) && r.Data[c.Key] == c.Value)).Skip(offset);
				if (limit > 0) found = found.Take(limit);
				return found.Select(r => new PlayerIOChannel.Message_RoomInfo { Id = r.Id, RoomType = r.Type, OnlineUsers = r.Players.Count, RoomData = Converter.Convert(r.Data) }).ToList();
			}
		}

		private void Got(Player player, PlayerIOClient.Message message)
		{
			lock (rooms)
			{
				Room room = player.Room;
				if (room != null)
				{
					room.World.Got(message, m => player.Send((PlayerIOClient.Internal.Message)m), m => { foreach (Player p in room.Players.ToArray()) p.Send((PlayerIOClient.Internal.Message)m); });
					return;
				}
				if (message.Type == "join" && message.Count > 0 && joinKeys.Remove(message.GetString(0), out room))
				{
					player.Room = room;
					room.Players.Add(player);
					player.Send((PlayerIOClient.Internal.Message)PlayerIOClient.Message.Create("playerio.joinresult", true));
					return;
				}
			}
			player.Send((PlayerIOClient.Internal.Message)PlayerIOClient.Message.Create("playerio.joinresult", false, (int)ErrorCode.AccessDenied, "This game server did not issue the join key"));
			player.Disconnect();
		}

		private void Left(Player player)
		{
			lock (rooms)
			{
				if (player.Room != null) player.Room.Players.Remove(player);
			}
		}
	}
}
