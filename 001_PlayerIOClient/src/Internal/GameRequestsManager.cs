/*
 * Implements game requests over the channel and caches the last waiting-request list the server
 * returned. Both Refresh and Delete replace that cache through read, so after a delete the list
 * reflects the server's answer. WaitingRequests throws GameRequestsNotLoaded until one of these
 * calls has completed.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	internal class GameRequestsManager : GameRequests {
		internal PlayerIOChannel Channel;
		private GameRequest[] waitingRequests;
		public GameRequestsManager(PlayerIOChannel channel) {
			Channel = channel;
		}

		public override GameRequest[] WaitingRequests {
			get {
				if (waitingRequests == null)
					throw new PlayerIOError(ErrorCode.GameRequestsNotLoaded, "Cannot access requests before Refresh() has been called.");
				return waitingRequests;
			}
		}

		public override void Send(string requestType, Dictionary<string, string> requestData, params string[] recipients) {
			// A null recipient array is passed on as null. A params call with no recipients gives
			// an empty array, and so an empty list.
			Channel.GameRequestsSend(requestType, requestData, recipients == null ? null : new List<string>(recipients));
		}

		public override void Send(string requestType, Dictionary<string, string> requestData, string[] recipients, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			Channel.GameRequestsSend(requestType, requestData, recipients == null ? null : new List<string>(recipients), successCallback, errorCallback);
		}

		public override void ShowSendDialog(string requestType, Dictionary<string, string> requestData, Callback<GameRequestSendDialogResult> callback) {
			// requestData is flattened into a single string with StringEncoder.
			// YahooManager.ShowDialog throws a PlayerIOError here, so the callback is not reached.
			Dictionary<string, string> arguments = new Dictionary<string, string> {
				{"requestType", requestType},
				{"requestData", StringEncoder.EncodeStringDictionary(requestData)}
			};

			YahooManager.ShowDialog("sendgamerequest", arguments, Channel, delegate(Dictionary<string, string> result) {
				if (callback != null)
					callback(new GameRequestSendDialogResultEntry(
					               result.ContainsKey("recipients") ? StringEncoder.DecodeStringArray(result["recipients"]) : new string[0], 
					               result.ContainsKey("recipientCountExternal") ? int.Parse(result["recipientCountExternal"]) : 0));
			});
		}

		public override void Refresh() {
			// The play codes from PlayCodeStore are sent with the refresh, and the codes the
			// server returns are handed back to it.
			var output = Channel.GameRequestsRefresh(PlayCodeStore.GetPlayCodes());
			PlayCodeStore.SetPlayCodes(output.NewPlayCodes);
			read(output.Requests, output.MoreRequestsWaiting);
		}
		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback) {
			Channel.GameRequestsRefresh(PlayCodeStore.GetPlayCodes(), delegate(PlayerIOChannel.WaitingRequests output) {
				read(output.Requests, output.MoreRequestsWaiting);
				PlayCodeStore.SetPlayCodes(output.NewPlayCodes);
				if (successCallback != null)
					successCallback();
			}, errorCallback);
		}

		public override void Delete(GameRequest[] requests) {
			var output = Channel.GameRequestsDelete(convert(requests));
			read(output.Requests, output.MoreRequestsWaiting);			
		}

		public override void Delete(GameRequest[] requests, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			Channel.GameRequestsDelete(convert(requests), delegate(PlayerIOChannel.InboxResponse output) {
				read(output.Requests, output.MoreRequestsWaiting);
				if (successCallback != null)
					successCallback();
			}, errorCallback);
		}
		
		private List<string> convert(GameRequest[] requests) {
			List<string> result = new List<string>();
			// Each element must be a GameRequestEntry because the foreach casts it. A null array
			// yields an empty id list.
			if (requests != null) foreach (GameRequestEntry req in requests) {
				result.Add(req.Id);
			}
			return result;
		}
		
		/// <summary>
		/// Rebuilds the cache from the list and replaces it entirely, and a null list gives an
		/// empty array. Returns true when a previous cache existed and some incoming id is absent
		/// from it: old ids {a,b} with new ids {b,c} gives true. The first load returns false.
		/// </summary>
		private bool read(List<PlayerIOChannel.Request> list, bool moreWaiting) {
			bool furtherWaiting = false;
			
			GameRequest[] newWaitingRequests = new GameRequest[list == null ? 0 : list.Count];
			if (list != null)
				for (int i = 0; i != list.Count; i++) {
					PlayerIOChannel.Request item = list[i];
					newWaitingRequests[i] = new GameRequestEntry(item);
				
					if (waitingRequests != null && !furtherWaiting && IArrayExtensions.Find(waitingRequests, wr => ((GameRequestEntry)wr).Id == item.Id) == null)
						furtherWaiting = true;
				}

			waitingRequests = newWaitingRequests;
			return furtherWaiting;
		}
	}
}
