// Stand-in for the backend's web API: the vault (PayVault calls 160-184) and the error log (call 50).
// Each user's vault lives in memory: coins, items with their properties, and a history entry per change.
// Buying and payment are purchases: they are refused as unpaid unless in-process code sets PurchasesPaid.
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend
{
	public partial class WebApi
	{
		private class Vault
		{
			public int Version, Coins;
			public List<PlayerIOChannel.VaultItem> Items = new List<PlayerIOChannel.VaultItem>();
			/// <summary>Newest first.</summary>
			public List<PlayerIOChannel.PayVaultCommand> History = new List<PlayerIOChannel.PayVaultCommand>();
		}

		private readonly Dictionary<string, Vault> vaults = new Dictionary<string, Vault>();
		private readonly List<PlayerIOChannel.Message_LogRequest> errorsWritten = new List<PlayerIOChannel.Message_LogRequest>();
		private int nextItemId;
		private bool purchasesPaid;

		/// <summary>
		/// Whether buying and payment go through; off unless in-process code (a test) sets it.
		/// No call over HTTP can change it.
		/// </summary>
		public bool PurchasesPaid
		{
			get { lock (sync) return purchasesPaid; }
			set { lock (sync) purchasesPaid = value; }
		}

		/// <summary>The error reports written (call 50), oldest first.</summary>
		public List<PlayerIOChannel.Message_LogRequest> ErrorsWritten
		{
			get { lock (sync) return new List<PlayerIOChannel.Message_LogRequest>(errorsWritten); }
		}

		/// <summary>The caller's vault; another user's vault is not the caller's to use.</summary>
		private Vault VaultOf(string targetUserId)
		{
			if (targetUserId != null && targetUserId != Caller) throw new ApiError(ErrorCode.AccessDenied, "Only the signed-in user's vault can be used");
			return ForUser(vaults, Caller);
		}

		private static PlayerIOChannel.PayVaultContents Contents(Vault vault)
		{
			return new PlayerIOChannel.PayVaultContents { Version = vault.Version.ToString(), Coins = vault.Coins, Items = new List<PlayerIOChannel.VaultItem>(vault.Items) };
		}

		/// <summary>Records a change in the history and gives the vault a new version.</summary>
		private static PlayerIOChannel.PayVaultContents Changed(Vault vault, string type, int amount, List<string> itemKeys, string reason)
		{
			vault.Version++;
			vault.History.Insert(0, new PlayerIOChannel.PayVaultCommand { Type = type, Amount = amount, Timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), ItemKeys = itemKeys, Reason = reason });
			return Contents(vault);
		}

		private void Add(Vault vault, List<PlayerIOChannel.PayVaultItemPurchase> items, List<string> keys)
		{
			foreach (PlayerIOChannel.PayVaultItemPurchase item in items ?? new List<PlayerIOChannel.PayVaultItemPurchase>())
			{
				vault.Items.Add(new PlayerIOChannel.VaultItem { Id = "vi" + (++nextItemId), ItemKey = item.ItemKey, PurchaseDate = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), Properties = item.Payload });
				keys.Add(item.ItemKey);
			}
		}

		private void RequirePaid()
		{
			if (!purchasesPaid) throw new ApiError(ErrorCode.GeneralError, "The purchase is not paid");
		}

		[Call(50)]
		private PlayerIOChannel.Message_LogResponse WriteError(PlayerIOChannel.Message_LogRequest args)
		{
			errorsWritten.Add(args);
			return new PlayerIOChannel.Message_LogResponse();
		}

		[Call(160)]
		private PlayerIOChannel.PayVaultCommands PayVaultReadHistory(PlayerIOChannel.PayVaultReadHistoryArgs args)
		{
			Vault vault = VaultOf(args.TargetUserId);
			long start = (long)args.Page * args.PageSize;
			int count = (int)Math.Max(0, Math.Min(args.PageSize, vault.History.Count - start));
			return new PlayerIOChannel.PayVaultCommands { Entries = vault.History.GetRange((int)Math.Min(start, vault.History.Count), count) };
		}

		[Call(163)]
		private PlayerIOChannel.PayVaultRefreshOutput PayVaultRefresh(PlayerIOChannel.PayVaultRefreshArgs args)
		{
			return new PlayerIOChannel.PayVaultRefreshOutput { VaultContents = Contents(VaultOf(args.TargetUserId)) };
		}

		[Call(166)]
		private PlayerIOChannel.PayVaultConsumeOutput PayVaultConsume(PlayerIOChannel.PayVaultConsumeArgs args)
		{
			Vault vault = VaultOf(args.TargetUserId);
			List<PlayerIOChannel.VaultItem> left = new List<PlayerIOChannel.VaultItem>(vault.Items);
			List<string> keys = new List<string>();
			foreach (string id in args.Ids ?? new List<string>())
			{
				PlayerIOChannel.VaultItem item = left.Find(i => i.Id == id);
				if (item == null) throw new ApiError(ErrorCode.GeneralError, "No item " + id + " in the vault");
				left.Remove(item);
				keys.Add(item.ItemKey);
			}
			vault.Items = left;
			return new PlayerIOChannel.PayVaultConsumeOutput { VaultContents = Changed(vault, "consume", 0, keys, null) };
		}

		[Call(169)]
		private PlayerIOChannel.PayVaultCreditOutput PayVaultCredit(PlayerIOChannel.PayVaultCreditArgs args)
		{
			Vault vault = VaultOf(args.TargetUserId);
			vault.Coins += (int)args.Amount;
			return new PlayerIOChannel.PayVaultCreditOutput { VaultContents = Changed(vault, "credit", (int)args.Amount, null, args.Reason) };
		}

		[Call(172)]
		private PlayerIOChannel.PayVaultDebitOutput PayVaultDebit(PlayerIOChannel.PayVaultDebitArgs args)
		{
			Vault vault = VaultOf(args.TargetUserId);
			if (args.Amount > vault.Coins) throw new ApiError(ErrorCode.GeneralError, "The vault holds only " + vault.Coins + " coins");
			vault.Coins -= (int)args.Amount;
			return new PlayerIOChannel.PayVaultDebitOutput { VaultContents = Changed(vault, "debit", (int)args.Amount, null, args.Reason) };
		}

		[Call(175)]
		private PlayerIOChannel.PayVaultBuyOutput PayVaultBuy(PlayerIOChannel.PayVaultBuyArgs args)
		{
			Vault vault = VaultOf(args.TargetUserId);
			// The PlayerIO service's Buy charges the items' prices to the vault's coins. This stub
			// never changes Coins and succeeds only while PurchasesPaid is set.
			RequirePaid();
			List<string> keys = new List<string>();
			if (args.StoreItems) Add(vault, args.Items, keys);
			else foreach (PlayerIOChannel.PayVaultItemPurchase item in args.Items ?? new List<PlayerIOChannel.PayVaultItemPurchase>()) keys.Add(item.ItemKey);
			return new PlayerIOChannel.PayVaultBuyOutput { VaultContents = Changed(vault, "buy", 0, keys, null) };
		}

		[Call(178)]
		private PlayerIOChannel.PayVaultGiveOutput PayVaultGive(PlayerIOChannel.PayVaultGiveArgs args)
		{
			Vault vault = VaultOf(args.TargetUserId);
			List<string> keys = new List<string>();
			Add(vault, args.Items, keys);
			return new PlayerIOChannel.PayVaultGiveOutput { VaultContents = Changed(vault, "give", 0, keys, null) };
		}

		/// <summary>A paid purchase's payment info: the purchase arguments, the provider and the item keys.</summary>
		[Call(181)]
		private PlayerIOChannel.KeyValuePairsGroup PayVaultPaymentInfo(PlayerIOChannel.PayVaultPaymentInfoArgs args)
		{
			VaultOf(null);
			RequirePaid();
			List<PlayerIOChannel.KeyValuePair> info = new List<PlayerIOChannel.KeyValuePair>(args.PurchaseArguments ?? new List<PlayerIOChannel.KeyValuePair>());
			info.Add(new PlayerIOChannel.KeyValuePair { Key = "provider", Value = args.Provider });
			if (args.Items != null) info.Add(new PlayerIOChannel.KeyValuePair { Key = "items", Value = String.Join(",", args.Items.ConvertAll(i => i.ItemKey)) });
			return new PlayerIOChannel.KeyValuePairsGroup { ProviderArguments = info };
		}

		/// <summary>A paid payment: the provider's arguments come back as its results, with the vault contents.</summary>
		[Call(184)]
		private PlayerIOChannel.PayVaultUsePaymentInfoOutput PayVaultUsePaymentInfo(PlayerIOChannel.PayVaultUsePaymentInfoArgs args)
		{
			Vault vault = VaultOf(null);
			RequirePaid();
			return new PlayerIOChannel.PayVaultUsePaymentInfoOutput { ProviderResults = args.ProviderArguments, VaultContents = Contents(vault) };
		}
	}
}
