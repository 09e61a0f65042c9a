using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace PlayerIOClient {
	/// <summary>
	/// Public surface for rooms. Every call has a blocking form and callback forms; the form
	/// without an error callback passes null for it.
	/// </summary>
	public abstract class Multiplayer {

		/// <summary>
		/// Gets or sets the development server used by the client. If it is set to a value different from null the client will only connect to the server specified.
		/// </summary>
		public ServerEndpoint DevelopmentServer { get; set; }
		/// <summary>
		/// Kept for older callers; reads and writes the same value as DevelopmentServer.
		/// </summary>
		[Obsolete("Please use DevelopmentServer property instead")]
		public ServerEndpoint DevServer {
			get { return DevelopmentServer; }
			set { DevelopmentServer = value; }
		}

		/// <summary>
		/// Passed to each new Connection as its secure-connection flag when it is set up.
		/// </summary>
		public bool UseSecureConnections { get; set; }

		/// <summary>
		/// Create a room
		/// </summary>
		/// <param name="roomId">Unique id for the new room to be created</param>
		/// <param name="roomType">The identifier configured within the Player.IO backoffice for the type of game that should be played in the room</param>
		/// <param name="visible">Set to true if the room should be "listed" and appear within search results from the Multiplayer.ListRooms API calls.</param>
		/// <param name="roomData">Customizable key -> value data that can be searched upon when listing rooms.</param>
		/// <returns>The id of the created room. This is usually the same as the roomId param above, but will differ if you let us generate a unique roomId for you.</returns>
		public abstract string CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData);

		/// <summary>
		/// Create a room with callbacks handling success and failure
		/// </summary>
		/// <param name="roomId">Unique id for the new room to be created</param>
		/// <param name="roomType">The identifier configured within the Player.IO backoffice for the type of game that should be played in the room</param>
		/// <param name="visible">Set to true if the room should be "listed" and appear within search results from the Multiplayer.ListRooms API calls.</param>
		/// <param name="roomData">Customizable key -> value data that can be searched upon when listing rooms.</param>
		/// <param name="successCallback">Called if the creation of the room was successful. The handler receives one parameter with the id of the created room. This id is usually the same as the roomId param above, but will differ if you let us generate a unique roomId for you.</param>
		public void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Callback<string> successCallback) {
			// A null error callback leaves failure handling to the implementation; in the
			// connection code, a join failure with no error callback is thrown instead.
			CreateRoom(roomId, roomType, visible, roomData, successCallback, null);
		}

		/// <summary>
		/// Create a room with callbacks handling success and failure
		/// </summary>
		/// <param name="roomId">Unique id for the new room to be created</param>
		/// <param name="roomType">The identifier configured within the Player.IO backoffice for the type of game that should be played in the room</param>
		/// <param name="visible">Set to true if the room should be "listed" and appear within search results from the Multiplayer.ListRooms API calls.</param>
		/// <param name="roomData">Customizable key -> value data that can be searched upon when listing rooms.</param>
		/// <param name="successCallback">Called if the creation of the room was successful. The handler receives one parameter with the id of the created room. This id is usually the same as the roomId param above, but will differ if you let us generate a unique roomId for you.</param>
		/// <param name="errorCallback">Shoud a error occur during connection this callback will be executed.</param>
		public abstract void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Callback<string> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Join a created room in order to receive messages from the server
		/// </summary>
		/// <param name="roomId">Unique id for the room you wish to join</param>
		/// <param name="joinData">Customizable key -> value data for authorizing the room join.</param>
		/// <returns>The created connection</returns>
		public abstract Connection JoinRoom(string roomId, Dictionary<string, string> joinData);

		/// <summary>
		/// Ask the server to join a room.
		/// </summary>
		/// <param name="roomId">Unique room id for the game you wish to join.</param>
		/// <param name="joinData">Customizable key -> value data for authorizing the room join.</param>
		/// <param name="successCallback">Called with the created connection</param>
		public void JoinRoom(string roomId, Dictionary<string, string> joinData, Callback<Connection> successCallback) {
			// Without an error callback, connection failures are thrown on the thread that detects
			// them, which may be a thread-pool or socket-completion thread rather than the
			// caller's.
			JoinRoom(roomId, joinData, successCallback, null);
		}

		/// <summary>
		/// Ask the server to join a room.
		/// </summary>
		/// <param name="roomId">Unique room id for the game you wish to join.</param>
		/// <param name="joinData">Customizable key -> value data for authorizing the room join.</param>
		/// <param name="successCallback">Called with the created connection</param>
		/// <param name="errorCallback">Shoud a error occur during connection this callback will be executed.</param>
		public abstract void JoinRoom(string roomId, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// List all available rooms that are visible
		/// </summary>
		/// <param name="roomType">The identifier configured within the Player.IO backoffice for the type of game the rooms represents</param>
		/// <param name="searchCriteria">Customizable criterias for what kind of room to match against</param>
		/// <param name="resultLimit">The number of results for the query to return</param>
		/// <param name="resultOffset">The number of results in the result set which should be skipped before listing the current list of results</param>
		/// <returns>A list of matching rooms</returns>
		public abstract RoomInfo[] ListRooms(string roomType, Dictionary<string, string> searchCriteria, Int32 resultLimit, Int32 resultOffset);

		/// <summary>
		/// List all available rooms that are visible
		/// </summary>
		/// <param name="roomType">The identifier configured within the Player.IO backoffice for the type of game the rooms represents</param>
		/// <param name="searchCriteria">Customizable criterias for what kind of room to match against</param>
		/// <param name="resultLimit">The number of results for the query to return</param>
		/// <param name="resultOffset">The number of results in the result set which should be skipped before listing the current list of results</param>
		/// <param name="successCallback">Called on success with the array of matching rooms</param>
		public void ListRooms(string roomType, Dictionary<string, string> searchCriteria, Int32 resultLimit, Int32 resultOffset, Callback<RoomInfo[]> successCallback) {
			// A null result from the backend reaches the success callback as an empty array, so
			// callers need not test for null.
			ListRooms(roomType, searchCriteria, resultLimit, resultOffset, successCallback, null);
		}

		/// <summary>
		/// List all available rooms that are visible
		/// </summary>
		/// <param name="roomType">The identifier configured within the Player.IO backoffice for the type of game the rooms represents</param>
		/// <param name="searchCriteria">Customizable criterias for what kind of room to match against</param>
		/// <param name="resultLimit">The number of results for the query to return</param>
		/// <param name="resultOffset">The number of results in the result set which should be skipped before listing the current list of results</param>
		/// <param name="successCallback">Called on success with the array of matching rooms</param>
		/// <param name="errorCallback">Shoud a error occur during connection this callback will be executed.</param>
		public abstract void ListRooms(string roomType, Dictionary<string, string> searchCriteria, Int32 resultLimit, Int32 resultOffset, Callback<RoomInfo[]> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Create and join a room
		/// </summary>
		/// <param name="roomId">Unique id for the new room to be created and joined</param>
		/// <param name="roomType">The identifier configured within the Player.IO backoffice for the type of game that should be played in the room</param>
		/// <param name="visible">Set to true if the room should be "listed" and appear within search results from the Multiplayer.ListRooms API calls.</param>
		/// <param name="roomData">Customizable key -> value data that can be searched upon when listing rooms.</param>
		/// <param name="joinData">Customizable key -> value data for authorizing the room join.</param>
		/// <returns>A connection to the created and joined room</returns>
		public abstract Connection CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData);

		/// <summary>
		/// Create and join a room
		/// </summary>
		/// <param name="roomId">Unique id for the new room to be created and joined</param>
		/// <param name="roomType">The identifier configured within the Player.IO backoffice for the type of game that should be played in the room</param>
		/// <param name="visible">Set to true if the room should be "listed" and appear within search results from the Multiplayer.ListRooms API calls.</param>
		/// <param name="roomData">Customizable key -> value data that can be searched upon when listing rooms.</param>
		/// <param name="joinData">Customizable key -> value data for authorizing the room join.</param>
		/// <param name="successCallback">Called with the created connection</param>
		public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback) {
			// The success callback receives the connection only after the server accepts the join,
			// not when the socket first connects.
			CreateJoinRoom(roomId, roomType, visible, roomData, joinData, successCallback, null);
		}

		/// <summary>
		/// Create and join a room
		/// </summary>
		/// <param name="roomId">Unique id for the new room to be created and joined</param>
		/// <param name="roomType">The identifier configured within the Player.IO backoffice for the type of game that should be played in the room</param>
		/// <param name="visible">Set to true if the room should be "listed" and appear within search results from the Multiplayer.ListRooms API calls.</param>
		/// <param name="roomData">Customizable key -> value data that can be searched upon when listing rooms.</param>
		/// <param name="joinData">Customizable key -> value data for authorizing the room join.</param>
		/// <param name="successCallback">Called with the created connection</param>
		/// <param name="errorCallback">Shoud a error occur during connection this callback will be executed.</param>
		public abstract void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Applied to the endpoint list before connecting, and only when DevelopmentServer is null.
		/// Its result fully replaces the list, so returning an empty list leaves nothing to connect
		/// to.
		/// </summary>
		public GameServerEndpointFilterDelegate GameServerEndpointFilter { get; set; }
	}
}
