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
			public List<identifier142.VaultItem> Items = new List<identifier142.VaultItem>();
			/// <summary>Newest first.</summary>
			public List<identifier142.identifier359> History = new List<identifier142.identifier359>();
		}

		private readonly Dictionary<string, Vault> vaults = new Dictionary<string, Vault>();
		private readonly List<identifier142.Message_LogRequest> errorsWritten = new List<identifier142.Message_LogRequest>();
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
		public List<identifier142.Message_LogRequest> ErrorsWritten
		{
			get { lock (sync) return new List<identifier142.Message_LogRequest>(errorsWritten); }
		}

		/// <summary>The caller's vault; another user's vault is not the caller's to use.</summary>
		private Vault VaultOf(string targetUserId)
		{
			if (targetUserId != null && targetUserId != Caller) throw new ApiError(ErrorCode.AccessDenied, "Only the signed-in user's vault can be used");
			return ForUser(vaults, Caller);
		}

		private static identifier142.identifier373 Contents(Vault vault)
		{
			return new identifier142.identifier373 { Version = vault.Version.ToString(), Coins = vault.Coins, Items = new List<identifier142.VaultItem>(vault.Items) };
		}

		/// <summary>Records a change in the history and gives the vault a new version.</summary>
		private static identifier142.identifier373 Changed(Vault vault, string type, int amount, List<string> itemKeys, string reason)
		{
			vault.Version++;
			vault.History.Insert(0, new identifier142.identifier359 { Type = type, Amount = amount, Timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), ItemKeys = itemKeys, Reason = reason });
			return Contents(vault);
		}

		private void Add(Vault vault, List<identifier142.identifier407> items, List<string> keys)
		{
			foreach (identifier142.identifier407 item in items ?? new List<identifier142.identifier407>())
			{
				vault.Items.Add(new identifier142.VaultItem { Id = "vi" + (++nextItemId), ItemKey = item.ItemKey, PurchaseDate = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), Properties = item.Payload });
				keys.Add(item.ItemKey);
			}
		}

		private void RequirePaid()
		{
			if (!purchasesPaid) throw new ApiError(ErrorCode.GeneralError, "The purchase is not paid");
		}

		[Call(50)]
		private identifier142.Message_LogResponse WriteError(identifier142.Message_LogRequest args)
		{
			errorsWritten.Add(args);
			return new identifier142.Message_LogResponse();
		}

		[Call(160)]
		private identifier142.identifier357 PayVaultReadHistory(identifier142.identifier353 args)
		{
			Vault vault = VaultOf(args.identifier356);
			long start = (long)args.identifier354 * args.identifier355;
			int count = (int)Math.Max(0, Math.Min(args.identifier355, vault.History.Count - start));
			return new identifier142.identifier357 { identifier358 = vault.History.GetRange((int)Math.Min(start, vault.History.Count), count) };
		}

		[Call(163)]
		private identifier142.identifier371 PayVaultRefresh(identifier142.identifier368 args)
		{
			return new identifier142.identifier371 { identifier372 = Contents(VaultOf(args.identifier370)) };
		}

		[Call(166)]
		private identifier142.identifier386 PayVaultConsume(identifier142.identifier383 args)
		{
			Vault vault = VaultOf(args.identifier385);
			List<identifier142.VaultItem> left = new List<identifier142.VaultItem>(vault.Items);
			List<string> keys = new List<string>();
			foreach (string id in args.identifier384 ?? new List<string>())
			{
				identifier142.VaultItem item = left.Find(i => i.Id == id);
				if (item == null) throw new ApiError(ErrorCode.GeneralError, "No item " + id + " in the vault");
				left.Remove(item);
				keys.Add(item.ItemKey);
			}
			vault.Items = left;
			return new identifier142.identifier386 { identifier387 = Changed(vault, "consume", 0, keys, null) };
		}

		[Call(169)]
		private identifier142.identifier393 PayVaultCredit(identifier142.identifier389 args)
		{
			Vault vault = VaultOf(args.identifier392);
			vault.Coins += (int)args.identifier390;
			return new identifier142.identifier393 { identifier394 = Changed(vault, "credit", (int)args.identifier390, null, args.identifier391) };
		}

		[Call(172)]
		private identifier142.identifier400 PayVaultDebit(identifier142.identifier396 args)
		{
			Vault vault = VaultOf(args.identifier399);
			if (args.identifier397 > vault.Coins) throw new ApiError(ErrorCode.GeneralError, "The vault holds only " + vault.Coins + " coins");
			vault.Coins -= (int)args.identifier397;
			return new identifier142.identifier400 { identifier401 = Changed(vault, "debit", (int)args.identifier397, null, args.identifier398) };
		}

		[Call(175)]
		private identifier142.identifier410 PayVaultBuy(identifier142.identifier403 args)
		{
			Vault vault = VaultOf(args.identifier406);
			RequirePaid();
			List<string> keys = new List<string>();
			if (args.identifier405) Add(vault, args.identifier404, keys);
			else foreach (identifier142.identifier407 item in args.identifier404 ?? new List<identifier142.identifier407>()) keys.Add(item.ItemKey);
			return new identifier142.identifier410 { identifier411 = Changed(vault, "buy", 0, keys, null) };
		}

		[Call(178)]
		private identifier142.identifier416 PayVaultGive(identifier142.identifier413 args)
		{
			Vault vault = VaultOf(args.identifier415);
			List<string> keys = new List<string>();
			Add(vault, args.identifier414, keys);
			return new identifier142.identifier416 { identifier417 = Changed(vault, "give", 0, keys, null) };
		}

		/// <summary>A paid purchase's payment info: the purchase arguments, the provider and the item keys.</summary>
		[Call(181)]
		private identifier142.identifier423 PayVaultPaymentInfo(identifier142.identifier419 args)
		{
			VaultOf(null);
			RequirePaid();
			List<identifier142.KeyValuePair> info = new List<identifier142.KeyValuePair>(args.identifier421 ?? new List<identifier142.KeyValuePair>());
			info.Add(new identifier142.KeyValuePair { Key = "provider", Value = args.identifier420 });
			if (args.identifier422 != null) info.Add(new identifier142.KeyValuePair { Key = "items", Value = String.Join(",", args.identifier422.ConvertAll(i => i.ItemKey)) });
			return new identifier142.identifier423 { identifier424 = info };
		}

		/// <summary>A paid payment: the provider's arguments come back as its results, with the vault contents.</summary>
		[Call(184)]
		private identifier142.identifier429 PayVaultUsePaymentInfo(identifier142.identifier426 args)
		{
			Vault vault = VaultOf(null);
			RequirePaid();
			return new identifier142.identifier429 { ProviderResults = args.identifier428, VaultContents = Contents(vault) };
		}
	}
}
