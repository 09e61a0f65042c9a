/*
 * Holds the Yahoo profile, relations and payment helpers, which the constructor builds once with
 * the shared channel and this manager. Refresh fetches the social data and passes it on: the
 * user's own profile goes to profiles, the whole response goes to relations, and the user token is
 * cached. ShowDialog throws a PlayerIOError naming the requested dialog.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	internal class YahooManager : Yahoo {
		internal PlayerIOChannel Channel;
		private YahooProfilesInternal profiles;
		private YahooRelationsInternal relations;
		private string userToken;
		private YahooPaymentsInternal payments;
		
		public override YahooProfiles Profiles { get { return profiles; } }
		public override YahooRelations Relations { get { return relations; } }
		public override string UserToken { get { return userToken; } }
		public override YahooPayments Payments { get { return payments; } }

		public YahooManager(PlayerIOChannel channel) {
			Channel = channel;
			profiles = new YahooProfilesInternal(Channel, this);
			relations = new YahooRelationsInternal(Channel, this);
			payments = new YahooPaymentsInternal(Channel, this);
		}

		public override void Refresh() {
			refreshed(Channel.SocialRefresh());
		}

		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback) {
			Channel.SocialRefresh(delegate (PlayerIOChannel.SocialResponse content) {
				refreshed(content);
				if (successCallback != null)
					successCallback();
			}, errorCallback);
		}
		
		/// <summary>
		/// content.MyProfile must be non-null, since its UserToken is read directly.
		/// </summary>
		private void refreshed(PlayerIOChannel.SocialResponse content) {
			profiles.Refreshed(new YahooProfileInternal(content.MyProfile)); //UserProfile
			relations.Refreshed(content);
			userToken = content.MyProfile.UserToken; //UserProfile.UserToken
		}

		#region backwards compability with iframe support
		/// <summary>
		/// GameRequestsManager.ShowSendDialog calls this method, so that feature raises the same
		/// error.
		/// </summary>
		internal static void ShowDialog(string dialog, Dictionary<string, string> arguments, PlayerIOChannel channel, Callback<Dictionary<string, string>> callback) {
			throw new PlayerIOError(ErrorCode.GeneralError, "Cannot show the '" + dialog + "' dialog. Dialogs aren't supported in the current runtime environment.");
		}
		#endregion
	}
}
