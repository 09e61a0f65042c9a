/*
 * Keeps a local copy of the connected user's coins and items and updates it from the reply of
 * every call that reloads or changes the vault. Blocking calls pass the returned contents straight
 * to refreshed. Callback calls wrap the caller's success callback with changed, which applies the
 * contents first, so Coins and Items are already current when that callback runs. History, payment
 * info and payment use follow the same pattern but convert their own reply shapes. The static
 * helpers turn the public item and purchase types into the channel's request types.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// Hands each PayVault call to the session's channel, for the connected user (no target user),
	/// and keeps the vault contents of the last reply that carried them.
	/// </summary>
	internal class PayVaultImpl : PayVault {
		private PlayerIOChannel channel;
		/// <summary>
		/// Starts null and is only ever changed inside refreshed, together with coins and items, so
		/// all three always come from the same reply.
		/// </summary>
		private string version;
		private int coins;
		/// <summary>
		/// Starts as an empty array, so Items returns an empty array rather than null before the
		/// first refresh.
		/// </summary>
		private VaultItem[] items = new VaultItem[0];

		public PayVaultImpl(PlayerIOChannel channel) {
			this.channel = channel;
		}

		public override int Coins { get { return coins; } }
		public override VaultItem[] Items { get { return items; } }

		public override void Refresh() {
			refreshed(channel.PayVaultRefresh(version, null));
		}

		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback) {
			channel.PayVaultRefresh(version, null, changed(successCallback), errorCallback);
		}

		public override PayVaultHistoryEntry[] ReadHistory(uint page, uint pageSize) {
			return history(channel.PayVaultReadHistory(page, pageSize, null));
		}

		public override void ReadHistory(uint page, uint pageSize, Callback<PayVaultHistoryEntry[]> successCallback, Callback<PlayerIOError> errorCallback) {
			// The history reply is converted only when it arrives; with a null success callback
			// the result is dropped, and history never touches the held coins, items or version.
			channel.PayVaultReadHistory(page, pageSize, null, delegate(List<PlayerIOChannel.PayVaultCommand> entries) {
				if (successCallback != null)
					successCallback(history(entries));
			}, errorCallback);
		}

		public override void Credit(uint coinAmount, string reason) {
			refreshed(channel.PayVaultCredit(coinAmount, reason, null));
		}

		public override void Credit(uint coinAmount, string reason, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			channel.PayVaultCredit(coinAmount, reason, null, changed(successCallback), errorCallback);
		}

		public override void Debit(uint coinAmount, string reason) {
			refreshed(channel.PayVaultDebit(coinAmount, reason, null));
		}

		public override void Debit(uint coinAmount, string reason, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			channel.PayVaultDebit(coinAmount, reason, null, changed(successCallback), errorCallback);
		}

		public override void Consume(VaultItem[] items) {
			refreshed(channel.PayVaultConsume(ids(items), null));
		}

		public override void Consume(VaultItem[] items, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			channel.PayVaultConsume(ids(items), null, changed(successCallback), errorCallback);
		}

		public override void Buy(BuyItemInfo[] items, bool storeItems) {
			refreshed(channel.PayVaultBuy(purchases(items), storeItems, null));
		}

		public override void Buy(BuyItemInfo[] items, bool storeItems, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			channel.PayVaultBuy(purchases(items), storeItems, null, changed(successCallback), errorCallback);
		}

		public override void Give(BuyItemInfo[] items) {
			refreshed(channel.PayVaultGive(purchases(items), null));
		}

		public override void Give(BuyItemInfo[] items, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			channel.PayVaultGive(purchases(items), null, changed(successCallback), errorCallback);
		}

		public override Dictionary<string, string> PaymentInfo(string provider, Dictionary<string, string> purchaseArguments, BuyItemInfo[] items) {
			// Payment info changes no held state: the channel's result goes back to the caller as
			// returned, and coins and items stay as they were.
			return channel.PayVaultPaymentInfo(provider, purchaseArguments, purchases(items));
		}

		public override void PaymentInfo(string provider, Dictionary<string, string> purchaseArguments, BuyItemInfo[] items, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback) {
			channel.PayVaultPaymentInfo(provider, purchaseArguments, purchases(items), successCallback, errorCallback);
		}

		/// <summary>
		/// The reply carries the provider's results and the vault contents after the payment.
		/// </summary>
		public override Dictionary<string, string> UsePaymentInfo(string provider, Dictionary<string, string> providerArguments) {
			return used(channel.PayVaultUsePaymentInfo(provider, providerArguments));
		}

		public override void UsePaymentInfo(string provider, Dictionary<string, string> providerArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback) {
			channel.PayVaultUsePaymentInfo(provider, providerArguments, delegate(PlayerIOChannel.PayVaultUsePaymentInfoOutput output) {
				// The conversion, and with it the vault refresh, runs before the null check, so
				// the held contents update even when no success callback was given.
				Dictionary<string, string> results = used(output);
				if (successCallback != null)
					successCallback(results);
			}, errorCallback);
		}

		private Dictionary<string, string> used(PlayerIOChannel.PayVaultUsePaymentInfoOutput output) {
			// The vault contents are applied before the provider results are converted, so by the
			// time either UsePaymentInfo form hands back its results, Coins and Items are already
			// updated.
			refreshed(output.VaultContents);
			return Converter.Convert(output.ProviderResults);
		}

		private Callback<PlayerIOChannel.PayVaultContents> changed(Callback successCallback) {
			return delegate(PlayerIOChannel.PayVaultContents contents) {
				refreshed(contents);
				if (successCallback != null)
					successCallback();
			};
		}

		/// <summary>
		/// Coins and items are rebuilt only when the version differs from the one held, since
		/// Refresh sends the held version for the server to compare.
		/// </summary>
		private void refreshed(PlayerIOChannel.PayVaultContents contents) {
			// A null reply, or one with the version already held, leaves coins, items and version
			// untouched. For example, holding version "a", a reply with "a" is ignored and a reply
			// with "b" replaces all three.
			if (contents != null && contents.Version != version) {
				version = contents.Version;
				coins = contents.Coins;
				// Each channel item becomes a VaultItemImpl carrying its id, its key, its purchase
				// date passed through GameRequestEntry.fromMilliUnixTime, and a property bag over
				// its properties. The new array replaces the old one; nothing is merged.
				items = IArrayExtensions.ConvertToArray<PlayerIOChannel.VaultItem, VaultItem>(contents.Items, item => new VaultItemImpl(item.Id, item.ItemKey, GameRequestEntry.fromMilliUnixTime(item.PurchaseDate), new VaultItemPropertyBagImpl(item.Properties)));
			}
		}

		private static PayVaultHistoryEntry[] history(List<PlayerIOChannel.PayVaultCommand> entries) {
			return IArrayExtensions.ConvertToArray<PlayerIOChannel.PayVaultCommand, PayVaultHistoryEntry>(entries, entry => new PayVaultHistoryEntryImpl(entry));
		}

		private static List<string> ids(VaultItem[] items) {
			// Only the ids are sent, so consuming depends on each VaultItem's Id and on nothing
			// else in the item.
			return IArrayExtensions.ConvertAll(items, item => item.Id);
		}

		/// <summary>
		/// Each item goes with its key and its properties; the price is the server's to decide.
		/// </summary>
		private static List<PlayerIOChannel.PayVaultItemPurchase> purchases(BuyItemInfo[] items) {
			return IArrayExtensions.ConvertAll(items, item => new PlayerIOChannel.PayVaultItemPurchase { ItemKey = item.ItemKey, Payload = BigDBImpl.GetProperties(item) });
		}
	}
}
