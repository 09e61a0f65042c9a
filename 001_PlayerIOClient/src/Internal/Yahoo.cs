using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;
using Message = PlayerIOClient.Internal.Message;

namespace PlayerIOClient.Internal
{
	internal class YahooProfilesInternal : YahooProfiles
	{
		internal PlayerIOChannel Channel;
		YahooManager yahoo;
		YahooProfile myProfile;

		/// <summary>
		/// Returns the Myprofile, so you can access userid, displayname, avatarurl, lastonline and countrycode for the user
		/// playing your game.
		/// </summary>
		public override YahooProfile MyProfile
		{
			get
			{
				// A null profile means no refresh has completed yet, so reading it is an error
				// rather than a null result.
				if (myProfile == null) throw new PlayerIOError(ErrorCode.YahooNotLoaded, "Cannot access profile before Yahoo has loaded. Please call client.Yahoo.Refresh() first.");
				return myProfile;
			}
		}

		public YahooProfilesInternal(PlayerIOChannel channel, YahooManager yahoo)
		{
			Channel = channel;
			this.yahoo = yahoo;
		}

		/// <summary>
		/// Called when community data arrives. A null profile puts MyProfile back into its
		/// not-loaded error state.
		/// </summary>
		internal void Refreshed(YahooProfile myProfile)
		{
			this.myProfile = myProfile;
		}

		/// <summary>
		/// Shows the profile of the given user in a dialog.
		/// </summary>
		/// <param name="userId">Open the profile for this userId.</param>
		/// <param name="closedCallback">Callback for when the profile-dialog is closed.</param>
		public override void ShowProfile(string userId, Callback closedCallback)
		{
			// The dialog's result values are ignored; only the fact that it closed reaches the
			// caller.
			YahooManager.ShowDialog("profile", new Dictionary<string, string> { { "userId", userId } }, Channel, delegate(Dictionary<string, string> param)
			{
				if (closedCallback != null) closedCallback();
			});
		}

		/// <summary>
		/// Load profiles for an array of userIds.
		/// 
		/// This operation requires an additional server call,
		/// and the result is not available until the request have finished (the call blocks the client).
		/// </summary>
		/// <param name="userIds">User ids of the persons to load profiles for.</param>
		/// <returns>A YahooProfile-array with an entry per user id; entries are null for profiles that were not found.</returns>
		public override YahooProfile[] LoadProfiles(string[] userIds)
		{
			// An empty id array skips the server call and returns an empty array. A null array
			// throws here.
			if (userIds.Length > 0)
			{
				List<PlayerIOChannel.UserProfile> profiles = Channel.SocialLoadProfiles(new List<string>(userIds));
				return convertSocialProfilesToYahooProfiles(userIds, profiles);
			}
			else
			{
				return new YahooProfileInternal[0];
			}
		}

		/// <summary>
		/// Load profiles for an array of userIds.
		/// 
		/// This operation requires an additional server call,
		/// and the result is not available until the request have finished.
		/// Remember to provide a callback method when calling this method, else you will have no idea of when the profiles have finished loading.
		/// </summary>
		/// <param name="userIds">User ids of the persons to load profiles for.</param>
		/// <param name="successCallback">When the user loads the profiles successfully this callback is called. The profiles can always
		/// be null or incomplete so check before continueing. the loaded profiles are passed along as an YahooProfile array object</param>
		/// <param name="errorCallback">Callback for when an error has happened on the server</param>
		public override void LoadProfiles(string[] userIds, Callback<YahooProfile[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			// With no success callback nothing is requested at all, so the error callback is never
			// called either.
			if (successCallback != null)
			{
				if (userIds.Length > 0)
				{
					Channel.SocialLoadProfiles(new List<string>(userIds), delegate (List<PlayerIOChannel.UserProfile> profiles)
					{
						YahooProfile[] yprofiles = convertSocialProfilesToYahooProfiles(userIds, profiles);
						successCallback(yprofiles);
					}, errorCallback);
				}
				else
				{
					// An empty id array is answered at once, without any server call.
					successCallback(new YahooProfileInternal[0]);
				}
			}
		}

		/// <summary>
		/// Keeps the input order: slot i belongs to userIds[i] and stays null when the server
		/// returned no matching profile or no list at all. For ids {"a","b"} with only "b" found,
		/// the result is {null, profileB}.
		/// </summary>
		private YahooProfile[] convertSocialProfilesToYahooProfiles(string[] userIds, List<PlayerIOChannel.UserProfile> profiles)
		{
			YahooProfile[] results = new YahooProfile[userIds.Length];
			for (int i = 0; i != userIds.Length; i++)
			{
				// Each id is a linear search of the returned list, so the work grows with ids
				// times profiles. A duplicated id gets the same profile in both slots.
				PlayerIOChannel.UserProfile profile = profiles == null ? null : profiles.Find(p => p.UserId == userIds[i]);
				if (profile != null)
				{
					results[i] = new YahooProfileInternal(profile);
				}
			}
			return results;
		}
	}

	internal class YahooRelationsInternal : YahooRelations
	{
		internal PlayerIOChannel Channel;
		YahooManager yahoo;
		YahooProfile[] friends;
		Dictionary<string, bool> friendLookup;
		Dictionary<string, bool> blockedLookup;

		public YahooRelationsInternal(PlayerIOChannel channel, YahooManager yahoo)
		{
			Channel = channel;
			this.yahoo = yahoo;
		}

		internal void Refreshed(PlayerIOChannel.SocialResponse content)
		{
			// Both lookup tables are built fully in locals and assigned at the end, so readers
			// never see a half-filled table.
			friends = IArrayExtensions.ConvertToArray(content.Friends, delegate (PlayerIOChannel.UserProfile f) { return new YahooProfileInternal(f); });
			Dictionary<string, bool> lookup = new Dictionary<string, bool>();

			foreach (YahooProfile f in friends)
			{
				// Add throws on a duplicate user id, which would abort the refresh before
				// friendLookup is replaced.
				lookup.Add(f.UserId, true);
			}
			friendLookup = lookup;

			Dictionary<string, bool> blockedlookup = new Dictionary<string, bool>();
			// A missing blocked list is treated as empty, so after a refresh IsBlocked returns
			// false rather than throwing.
			if(content.Blocked != null)
			{
				foreach(string s in content.Blocked)
				{
					// Add throws on a duplicate blocked id, which would abort the refresh partway.
					blockedlookup.Add(s, true);
				}
			}
			blockedLookup = blockedlookup;
		}

		/// <summary>
		/// Profiles for friends of the user.
		/// This property is cached and only updated when the community data is refreshed,
		/// so look out for users adding or removing friends between refreshes
		/// </summary>
		public override YahooProfile[] Friends
		{
			get
			{
				if (friends == null) throw new PlayerIOError(ErrorCode.YahooNotLoaded, "Cannot access friends before Yahoo has loaded. Please call client.Yahoo.Refresh() first.");
				return friends;
			}
		}

		/// <summary>
		/// Check if user is a friend with another user.
		/// </summary>
		/// <param name="userId">UserId to check if user is friend with.</param>		
		/// <returns>True if the client-cached friends-array contains the user-id</returns>
		public override bool IsFriend(string userId)
		{
			if (friendLookup == null) throw new PlayerIOError(ErrorCode.YahooNotLoaded, "Cannot access friends before Yahoo has loaded. Please call client.Yahoo.Refresh() first.");
			return friendLookup.ContainsKey(userId);
		}

		/// <summary>
		/// Check if the user has blocked another user.
		/// </summary>
		/// <param name="userId">UserId to check if the user is blocked.</param>
		/// <returns>True if the user is blocked</returns>
		public override bool IsBlocked(string userId)
		{
			if (blockedLookup == null) throw new PlayerIOError(ErrorCode.YahooNotLoaded, "Cannot access blocked users before Yahoo has loaded. Please call client.Yahoo.Refresh() first.");
			return blockedLookup.ContainsKey(userId);
		}

		/// <summary>
		/// Shows the "request friendship" dialog, which allows users to request friendship to another user.
		/// </summary>
		/// <param name="userId">UserId that the user will be requesting friendship with.</param>
		/// <param name="closedCallback">Callback for when the dialog is closed.</param>
		public override void ShowRequestFriendshipDialog(string userId, Callback closedCallback)
		{
			YahooManager.ShowDialog("requestfriendship", new Dictionary<string, string> { { "userId", userId } }, Channel, delegate(Dictionary<string, string> param)
			{
				if (closedCallback != null) closedCallback();
			});
		}

		/// <summary>
		/// Shows the "request blocking user" dialog. The request block user dialog allows users to block people
		/// from communicating with them.
		/// </summary>
		/// <param name="userId">UserId that the user will be request blocking.</param>
		/// <param name="closedCallback">Callback for when the dialog is closed.</param>
		public override void ShowRequestBlockUserDialog(string userId, Callback closedCallback)
		{
			YahooManager.ShowDialog("requestblockuser", new Dictionary<string, string> { { "userId", userId } }, Channel, delegate (Dictionary<string, string> param)
			{
				// After a block dialog the community data is always refreshed so IsBlocked
				// reflects it. The caller is told the dialog closed whether or not the refresh
				// succeeds.
				yahoo.Refresh(delegate()
				{
					if (closedCallback != null) closedCallback();
				}, delegate(PlayerIOError error)
				{
					if (closedCallback != null) closedCallback();
				});
			});
		}

		/// <summary>
		/// Shows the friends manager from Yahoo, so users can add and remove friends.
		/// </summary>
		/// <param name="closedCallback">Callback for when the dialog is closed.</param>
		public override void ShowFriendsManager(Callback closedCallback)
		{
			YahooManager.ShowDialog("friendsmanager", new Dictionary<string, string>(), Channel, delegate(Dictionary<string, string> result)
			{
				// A refresh runs only when the dialog reports "updated". Otherwise the cached
				// friends are kept and the caller is notified at once.
				if(result.ContainsKey("updated"))
				{
					yahoo.Refresh(delegate()
					{
						if (closedCallback != null) closedCallback();
					}, delegate (PlayerIOError error)
					{
						if (closedCallback != null) closedCallback();
					});
				}
				else
				{
					if (closedCallback != null) closedCallback();
				}
			});
		}

		/// <summary>
		/// Shows the blocked users manager dialog, so users can remove blocked users.
		/// </summary>
		/// <param name="closedCallback">Callback for when the dialog is closed.</param>
		public override void ShowBlockedUsersManager(Callback closedCallback)
		{
			YahooManager.ShowDialog("blockedusersmanager", new Dictionary<string, string>(), Channel, delegate(Dictionary<string, string> result)
			{
				if (result.ContainsKey("updated"))
				{
					yahoo.Refresh(delegate()
					{
						if (closedCallback != null) closedCallback();
					}, delegate(PlayerIOError error)
					{
						if (closedCallback != null) closedCallback();
					});
				}
				else
				{
					if (closedCallback != null) closedCallback();
				}
			});
		}

	}

	internal class YahooPaymentsInternal : YahooPayments
	{
		internal PlayerIOChannel Channel;
		YahooManager yahoo;

		public YahooPaymentsInternal(PlayerIOChannel channel, YahooManager yahoo)
		{
			Channel = channel;
			this.yahoo = yahoo;
		}

		/// <summary>
		/// Shows a dialog for buying yahoo coins.
		/// </summary>
		public override void ShowBuyCoinsDialog(int coinamount, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			if (purchaseArguments == null)
			{
				purchaseArguments = new Dictionary<string, string>();
			}

			// The caller's dictionary is changed in place: coinamount is written into it and
			// overwrites any existing key.
			purchaseArguments["coinamount"] = coinamount.ToString();
			Channel.PayVaultPaymentInfo("yahoo", purchaseArguments, null, delegate(Dictionary<string, string> info)
			{
				YahooManager.ShowDialog("buy", info, Channel, delegate(Dictionary<string, string> result)
				{
					// An "error" key is reported as a failure only when an error callback exists.
					// Without one, the result goes to the success callback instead.
					if (result.ContainsKey("error") && errorCallback != null)
					{
						errorCallback(new PlayerIOError(ErrorCode.GeneralError, result["error"]));
					}
					else
					{
						if (successCallback != null) successCallback(result);
					}
				});
			}, errorCallback);
		}

		/// <summary>
		/// Shows a dialog for buying yahoo items.
		/// </summary>
		public override void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Channel.PayVaultPaymentInfo("yahoo", purchaseArguments, convert(items), delegate(Dictionary<string, string> info)
			{
				YahooManager.ShowDialog("buy", info, Channel, delegate(Dictionary<string, string> result)
				{
					if (result.ContainsKey("error") && errorCallback != null)
					{
						errorCallback(new PlayerIOError(ErrorCode.GeneralError, result["error"]));
					}
					else
					{
						if (successCallback != null) successCallback(result);
					}
				});
			}, errorCallback);
		}

		private List<PlayerIOChannel.PayVaultItemPurchase> convert(BuyItemInfo[] items)
		{
			// Each item's properties are gathered through BigDBImpl and sent next to its key,
			// for the payment info request.
			return IArrayExtensions.ConvertAll(items, delegate(BuyItemInfo i)
			{
				return new PlayerIOChannel.PayVaultItemPurchase
				{
					ItemKey = i.ItemKey,
					Payload = BigDBImpl.GetProperties(i)
				};
			});
		}
	}

	/// <summary>
	/// Immutable snapshot of a social profile. The server's millisecond time is converted to a UTC
	/// DateTime.
	/// </summary>
	internal class YahooProfileInternal : YahooProfile
	{
		private string userId;
		private string displayName;
		private string avatarUrl;
		private DateTime lastOnline;
		private string countryCode;
		/// <summary>
		/// The Unix epoch in UTC is the base for LastOnline.
		/// </summary>
		static DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		/// <summary>
		/// Unique Id for the community user.
		/// </summary>
		public override string UserId { get { return userId; } }

		/// <summary>
		/// Displayname for the community user.
		/// </summary>
		public override string DisplayName { get { return displayName; } }

		/// <summary>
		/// Avatar url for the profile
		/// </summary>
		public override string AvatarUrl { get { return avatarUrl; } }

		/// <summary>
		/// Last time the user was online.
		/// </summary>
		public override DateTime LastOnline { get { return lastOnline; } }

		/// <summary>
		/// Countrycode for where the user lives.
		/// </summary>
		public override string CountryCode { get { return countryCode; } }

		internal YahooProfileInternal(PlayerIOChannel.UserProfile profile)
		{
			userId = profile.UserId;
			displayName = profile.DisplayName;
			avatarUrl = profile.AvatarUrl;
			lastOnline = fromMilliUnixTime(profile.LastOnline);
			countryCode = profile.CountryCode;
		}

		static DateTime fromMilliUnixTime(long unixtime)
		{
			// The value is milliseconds since the Unix epoch in UTC. For example, 86400000 gives
			// 1970-01-02 00:00 UTC.
			return epoch.AddMilliseconds(unixtime);
		}

		public override string ToString()
		{
			return DisplayName + "/" + CountryCode + "/" + LastOnline;
		}
	}
}
