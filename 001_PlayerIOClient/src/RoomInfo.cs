using System.Collections.Generic;

namespace PlayerIOClient {
	/// <summary>
	/// Describe basic information about a room
	/// </summary>
	public class RoomInfo {
		/// <summary>
		/// The id of this room
		/// </summary>
		public string Id { get; private set; }
		/// <summary>
		/// The room type of this room.
		/// </summary>
		public string RoomType { get; private set; }
		/// <summary>
		/// The number of online users in this room.
		/// </summary>
		public int OnlineUsers { get; private set; }
		/// <summary>
		/// Visible room data for this room.
		/// </summary>
		public Dictionary<string, string> RoomData { get; private set; }

		/// <summary>
		/// Internal so that only this library creates rooms. The id, type and user count are stored
		/// as given, with no validation.
		/// </summary>
		internal RoomInfo(string id, string roomType, int onlineUsers, Dictionary<string, string> roomData) {
			this.Id = id;
			this.RoomType = roomType;
			this.OnlineUsers = onlineUsers;
			// A null roomData becomes an empty dictionary, so RoomData is never null and callers
			// can read it without a null check. A non-null dictionary is stored as the same
			// instance, so later changes to it show through.
			this.RoomData = (roomData == null ? new Dictionary<string, string>() : roomData);
		}
	}
}
