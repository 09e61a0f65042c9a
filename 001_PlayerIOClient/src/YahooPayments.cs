using System.Collections.Generic;
using PlayerIOClient.Internal;
using Message = PlayerIOClient.Internal.Message;

namespace PlayerIOClient
{
	/// <summary>
	/// Purchase dialogs for the social network's coins and items. The shorter overloads pass a null
	/// error callback.
	/// </summary>
	public abstract class YahooPayments
	{
		/// <summary>
		/// Shows a dialog for buying yahoo coins.
		/// </summary>
		public void ShowBuyCoinsDialog(int coinamount, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback)
		{
			// No error callback is passed, so purchase errors go unreported through this overload.
			ShowBuyCoinsDialog(coinamount, purchaseArguments, successCallback, null);
		}

		/// <summary>
		/// Shows a dialog for buying yahoo coins.
		/// </summary>
		public abstract void ShowBuyCoinsDialog(int coinamount, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Shows a dialog for buying yahoo items.
		/// </summary>
		public void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback)
		{
			// No error callback is passed, so purchase errors go unreported through this overload.
			ShowBuyItemsDialog(items, purchaseArguments, successCallback, null);
		}

		/// <summary>
		/// Shows a dialog for buying yahoo items.
		/// </summary>
		public abstract void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback);
	}
}
