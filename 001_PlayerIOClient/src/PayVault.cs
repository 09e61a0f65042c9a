using System.Collections.Generic;

namespace PlayerIOClient {
	///<summary>
	///The vault of the connected user: its coins, its items and their history. Every change is decided by the server; the vault sends the request and keeps the contents the server answers with.
	///</summary>
	public abstract class PayVault {
		///<summary>
		///The coins in the vault as of the last reply that carried the vault contents; 0 before the first.
		///</summary>
		public abstract int Coins { get; }
		///<summary>
		///The items in the vault as of the last reply that carried the vault contents; empty before the first.
		///</summary>
		public abstract VaultItem[] Items { get; }

		///<summary>
		///Reads the current coins and items of the vault.
		///</summary>
		public abstract void Refresh();
		///<summary>
		///Reads the current coins and items of the vault.
		///</summary>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Reads one page of the vault's history.
		///</summary>
		///<param name="page">The page to read.</param>
		///<param name="pageSize">The number of entries on a page.</param>
		public abstract PayVaultHistoryEntry[] ReadHistory(uint page, uint pageSize);
		///<summary>
		///Reads one page of the vault's history.
		///</summary>
		///<param name="page">The page to read.</param>
		///<param name="pageSize">The number of entries on a page.</param>
		///<param name="successCallback">A function that will be invoked with the entries when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void ReadHistory(uint page, uint pageSize, Callback<PayVaultHistoryEntry[]> successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Asks the server to add coins to the vault.
		///</summary>
		///<param name="coinAmount">The number of coins.</param>
		///<param name="reason">The reason, kept in the history.</param>
		public abstract void Credit(uint coinAmount, string reason);
		///<summary>
		///Asks the server to add coins to the vault.
		///</summary>
		///<param name="coinAmount">The number of coins.</param>
		///<param name="reason">The reason, kept in the history.</param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void Credit(uint coinAmount, string reason, Callback successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Asks the server to take coins from the vault.
		///</summary>
		///<param name="coinAmount">The number of coins.</param>
		///<param name="reason">The reason, kept in the history.</param>
		public abstract void Debit(uint coinAmount, string reason);
		///<summary>
		///Asks the server to take coins from the vault.
		///</summary>
		///<param name="coinAmount">The number of coins.</param>
		///<param name="reason">The reason, kept in the history.</param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void Debit(uint coinAmount, string reason, Callback successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Asks the server to remove items from the vault.
		///</summary>
		///<param name="items">The items to consume.</param>
		public abstract void Consume(VaultItem[] items);
		///<summary>
		///Asks the server to remove items from the vault.
		///</summary>
		///<param name="items">The items to consume.</param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void Consume(VaultItem[] items, Callback successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Asks the server to buy items with the vault's coins.
		///</summary>
		///<param name="items">The items to buy.</param>
		///<param name="storeItems">Whether the bought items are kept in the vault.</param>
		public abstract void Buy(BuyItemInfo[] items, bool storeItems);
		///<summary>
		///Asks the server to buy items with the vault's coins.
		///</summary>
		///<param name="items">The items to buy.</param>
		///<param name="storeItems">Whether the bought items are kept in the vault.</param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void Buy(BuyItemInfo[] items, bool storeItems, Callback successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Asks the server to give items to the vault.
		///</summary>
		///<param name="items">The items to give.</param>
		public abstract void Give(BuyItemInfo[] items);
		///<summary>
		///Asks the server to give items to the vault.
		///</summary>
		///<param name="items">The items to give.</param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void Give(BuyItemInfo[] items, Callback successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Gets from the server what a payment provider needs for a purchase.
		///</summary>
		///<param name="provider">The payment provider.</param>
		///<param name="purchaseArguments">The arguments of the purchase.</param>
		///<param name="items">The items to buy, or null.</param>
		public abstract Dictionary<string, string> PaymentInfo(string provider, Dictionary<string, string> purchaseArguments, BuyItemInfo[] items);
		///<summary>
		///Gets from the server what a payment provider needs for a purchase.
		///</summary>
		///<param name="provider">The payment provider.</param>
		///<param name="purchaseArguments">The arguments of the purchase.</param>
		///<param name="items">The items to buy, or null.</param>
		///<param name="successCallback">A function that will be invoked with the payment info when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void PaymentInfo(string provider, Dictionary<string, string> purchaseArguments, BuyItemInfo[] items, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Hands the server what a payment provider answered, and returns the provider's results.
		///</summary>
		///<param name="provider">The payment provider.</param>
		///<param name="providerArguments">What the provider answered.</param>
		public abstract Dictionary<string, string> UsePaymentInfo(string provider, Dictionary<string, string> providerArguments);
		///<summary>
		///Hands the server what a payment provider answered, and returns the provider's results.
		///</summary>
		///<param name="provider">The payment provider.</param>
		///<param name="providerArguments">What the provider answered.</param>
		///<param name="successCallback">A function that will be invoked with the provider's results when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void UsePaymentInfo(string provider, Dictionary<string, string> providerArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Reads the current coins and items of the vault.
		///</summary>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		public void Refresh(Callback successCallback) {
			Refresh(successCallback, null);
		}

		///<summary>
		///Reads one page of the vault's history.
		///</summary>
		public void ReadHistory(uint page, uint pageSize, Callback<PayVaultHistoryEntry[]> successCallback) {
			ReadHistory(page, pageSize, successCallback, null);
		}

		///<summary>
		///Asks the server to add coins to the vault.
		///</summary>
		public void Credit(uint coinAmount, string reason, Callback successCallback) {
			Credit(coinAmount, reason, successCallback, null);
		}

		///<summary>
		///Asks the server to take coins from the vault.
		///</summary>
		public void Debit(uint coinAmount, string reason, Callback successCallback) {
			Debit(coinAmount, reason, successCallback, null);
		}

		///<summary>
		///Asks the server to remove items from the vault.
		///</summary>
		public void Consume(VaultItem[] items, Callback successCallback) {
			Consume(items, successCallback, null);
		}

		///<summary>
		///Asks the server to buy items with the vault's coins.
		///</summary>
		public void Buy(BuyItemInfo[] items, bool storeItems, Callback successCallback) {
			Buy(items, storeItems, successCallback, null);
		}

		///<summary>
		///Asks the server to give items to the vault.
		///</summary>
		public void Give(BuyItemInfo[] items, Callback successCallback) {
			Give(items, successCallback, null);
		}

		///<summary>
		///Gets from the server what a payment provider needs for a purchase.
		///</summary>
		public void PaymentInfo(string provider, Dictionary<string, string> purchaseArguments, BuyItemInfo[] items, Callback<Dictionary<string, string>> successCallback) {
			PaymentInfo(provider, purchaseArguments, items, successCallback, null);
		}

		///<summary>
		///Hands the server what a payment provider answered, and returns the provider's results.
		///</summary>
		public void UsePaymentInfo(string provider, Dictionary<string, string> providerArguments, Callback<Dictionary<string, string>> successCallback) {
			UsePaymentInfo(provider, providerArguments, successCallback, null);
		}
	}
}
