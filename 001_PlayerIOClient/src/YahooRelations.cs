using PlayerIOClient.Internal;
using Message = PlayerIOClient.Internal.Message;

namespace PlayerIOClient
{
	/// <summary>
	/// Friend and block relations, answered from data cached at the last community refresh rather
	/// than from a live query.
	/// </summary>
	public abstract class YahooRelations
	{
		/// <summary>
		/// Profiles for friends of the user.
		/// This property is cached and only updated when the community data is refreshed,
		/// so look out for users adding or removing friends between refreshes
		/// </summary>
		public abstract YahooProfile[] Friends { get; }

		/// <summary>
		/// Check if user is a friend with another user.
		/// </summary>
		/// <param name="userId">UserId to check if user is friend with.</param>
		/// <returns>True if the client-cached friends-array contains the user-id</returns>
		public abstract bool IsFriend(string userId);

		/// <summary>
		/// Check if the user has blocked another user.
		/// </summary>
		/// <param name="userId">UserId to check if the user is blocked.</param>
		/// <returns>True if the user is blocked</returns>
		public abstract bool IsBlocked(string userId);

		/// <summary>
		/// Shows the "request friendship" dialog, which allows users to request friendship to another user.
		/// </summary>
		/// <param name="userId">UserId that the user will be requesting friendship with.</param>
		/// <param name="closedCallback">Callback for when the dialog is closed.</param>
		public abstract void ShowRequestFriendshipDialog(string userId, Callback closedCallback);

		/// <summary>
		/// Shows the "request blocking user" dialog. The request block user dialog allows users to block people
		/// from communicating with them.
		/// </summary>
		/// <param name="userId">UserId that the user will be request blocking.</param>
		/// <param name="closedCallback">Callback for when the dialog is closed.</param>
		public abstract void ShowRequestBlockUserDialog(string userId, Callback closedCallback);

		/// <summary>
		/// Shows the friends manager from Yahoo, so users can add and remove friends.
		/// </summary>
		/// <param name="closedCallback">Callback for when the dialog is closed.</param>
		public abstract void ShowFriendsManager(Callback closedCallback);

		/// <summary>
		/// Shows the blocked users manager dialog, so users can remove blocked users.
		/// </summary>
		/// <param name="closedCallback">Callback for when the dialog is closed.</param>
		public abstract void ShowBlockedUsersManager(Callback closedCallback);
	}
}
