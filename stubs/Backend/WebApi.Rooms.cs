// Stand-in for the backend's web API: the room calls (21 CreateRoom, 24 JoinRoom, 27 CreateJoinRoom,
// 30 ListRooms) of a signed-in caller. They register rooms on the stand-in game server (GameServer.cs)
// and hand out a join key it issued with its 127.0.0.1 endpoint; ListRooms reads its rooms and
// their online users.
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend
{
	public partial class WebApi
	{
		/// <summary>The game server the room calls register rooms on and send the callers to.</summary>
		public GameServer GameServer { get; set; }

		/// <summary>The game server, for a signed-in caller.</summary>
		private GameServer Rooms
		{
			get
			{
				// Caller refuses a call without a signed-in user.
				if (Caller == null || GameServer == null) throw new ApiError(ErrorCode.InternalError, "No game server");
				return GameServer;
			}
		}

		/// <summary>Registers the room under its id, or a new id if none is given, and returns the id.</summary>
		private string NewRoom(string roomId, string roomType, bool visible, List<PlayerIOChannel.KeyValuePair> roomData)
		{
			string id = String.IsNullOrEmpty(roomId) ? Guid.NewGuid().ToString("N") : roomId;
			if (!Rooms.AddRoom(id, roomType, visible, Converter.Convert(roomData))) throw new ApiError(ErrorCode.GeneralError, "The room " + id + " exists already");
			return id;
		}

		private string JoinKey(string roomId)
		{
			string key = Rooms.IssueJoinKey(roomId);
			if (key == null) throw new ApiError(ErrorCode.GeneralError, "No room " + roomId);
			return key;
		}

		private List<PlayerIOChannel.HostEndpoint> Endpoints()
		{
			return new List<PlayerIOChannel.HostEndpoint> { new PlayerIOChannel.HostEndpoint { Address = "127.0.0.1", Port = Rooms.Port } };
		}

		[Call(21)]
		private PlayerIOChannel.CreateRoomOutput CreateRoom(PlayerIOChannel.CreateRoomMessage args)
		{
			return new PlayerIOChannel.CreateRoomOutput { RoomId = NewRoom(args.RoomId, args.RoomType, args.Visible, args.RoomData) };
		}

		[Call(24)]
		private PlayerIOChannel.JoinRoomOutput JoinRoom(PlayerIOChannel.JoinRoomMessage args)
		{
			return new PlayerIOChannel.JoinRoomOutput { JoinKey = JoinKey(args.RoomId), Endpoints = Endpoints() };
		}

		[Call(27)]
		private PlayerIOChannel.CreateJoinRoomOutput CreateJoinRoom(PlayerIOChannel.CreateJoinRoomMessage args)
		{
			string roomId = !String.IsNullOrEmpty(args.RoomId) && Rooms.HasRoom(args.RoomId) ? args.RoomId : NewRoom(args.RoomId, args.RoomType, args.Visible, args.RoomData);
			return new PlayerIOChannel.CreateJoinRoomOutput { RoomId = roomId, JoinKey = JoinKey(roomId), Endpoints = Endpoints() };
		}

		[Call(30)]
		private PlayerIOChannel.Message_SearchResponse ListRooms(PlayerIOChannel.Message_SearchRequest args)
		{
			return new PlayerIOChannel.Message_SearchResponse { Rooms = Rooms.ListRooms(args.RoomType, Converter.Convert(args.SearchCriteria), args.ResultLimit, args.ResultOffset) };
		}
	}
}
