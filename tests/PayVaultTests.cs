/*
 * Exercises a signed-in client's PayVault against the shared backend: crediting, debiting, giving,
 * consuming, buying, reading history and payment info. Each operation is tried in its blocking
 * form and in its callback form, which runs through Await. Most tests change a user's vault
 * through one session and then read it back through a fresh session from VaultOf. That fresh
 * session shows nothing until Refresh or a reply fills it, so the assertions check what the server
 * kept rather than what one session holds. Each test uses its own user name, so tests sharing the
 * backend never see each other's coins or items.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Classes in the same xUnit collection share one BackendFixture and are not run in parallel
	/// with each other.
	/// </summary>
	[Collection("Backend")]
	public class PayVaultTests
	{
		private const string Game = "game";
		/// <summary>
		/// Gives access to the fixture's Api, whose PurchasesPaid flag and ErrorsWritten record
		/// these tests set or read.
		/// </summary>
		private readonly BackendFixture backend;

		public PayVaultTests(BackendFixture backend)
		{
			this.backend = backend;
		}

		/// <summary>A new session of the user, so its vault knows nothing until a reply carries the contents.</summary>
		private static PayVault VaultOf(string user)
		{
			// Every call signs in again, so each returned vault belongs to a separate client
			// session of the same user.
			return PlayerIO.QuickConnect.SimpleConnect(Game, user, "pw", null).PayVault;
		}

		private static void Await(Action<Callback, Callback<PlayerIOError>> call)
		{
			// Adapts a callback whose success takes no value to BackendFixture.Await<bool>, which
			// blocks until ok or err fires; an error given to err comes back out as a thrown
			// PlayerIOError.
			BackendFixture.Await<bool>((ok, err) => call(() => ok(true), err));
		}

		[Fact]
		public void CreditThenRefreshShowsTheCoins()
		{
			// The first credit uses a throwaway session's blocking form and the second uses
			// another session's callback form, so the server must hold 30 + 12 = 42.
			VaultOf("pv-credit").Credit(30, "bonus");
			PayVault vault = VaultOf("pv-credit");
			Await((ok, err) => vault.Credit(12, "bonus", ok, err));

			PayVault later = VaultOf("pv-credit");
			// A fresh session reads 0 before Refresh even though the server holds 42, because
			// Coins reflects only the session's loaded state.
			Assert.Equal(0, later.Coins);
			later.Refresh();
			Assert.Equal(42, later.Coins);
			PayVault another = VaultOf("pv-credit");
			Await((ok, err) => another.Refresh(ok, err));
			Assert.Equal(42, another.Coins);
		}

		[Fact]
		public void GiveThenRefreshShowsTheItemWithItsProperties()
		{
			// Properties set through chained Set calls must survive the round trip; the int comes
			// back through GetInt and the string through GetString.
			VaultOf("pv-give").Give(new[] { new BuyItemInfo("sword").Set("damage", 7).Set("name", "Edge") });
			PayVault vault = VaultOf("pv-give");
			Await((ok, err) => vault.Give(new[] { new BuyItemInfo("shield").Set("armor", 3) }, ok, err));

			PayVault later = VaultOf("pv-give");
			later.Refresh();
			// One item comes from each session's Give; they are found by key because their order
			// is not asserted.
			Assert.Equal(2, later.Items.Length);
			VaultItem sword = Array.Find(later.Items, i => i.ItemKey == "sword");
			Assert.Equal(7, sword.GetInt("damage"));
			Assert.Equal("Edge", sword.GetString("name"));
			Assert.Equal(3, Array.Find(later.Items, i => i.ItemKey == "shield").GetInt("armor"));
		}

		[Fact]
		public void ConsumeRemovesTheItems()
		{
			PayVault vault = VaultOf("pv-consume");
			// The two potions share a key but are separate vault entries, so consuming given[0]
			// leaves 2 of the 3.
			vault.Give(new[] { new BuyItemInfo("potion"), new BuyItemInfo("potion"), new BuyItemInfo("elixir") });
			// These are the item objects the blocking Give loaded into this session; Consume takes
			// them back to pick which entries to remove.
			VaultItem[] given = vault.Items;
			vault.Consume(new[] { given[0] });
			// Consume updates this session's Items at once, with no Refresh.
			Assert.Equal(2, vault.Items.Length);
			Await((ok, err) => vault.Consume(new[] { given[1], given[2] }, ok, err));

			PayVault later = VaultOf("pv-consume");
			later.Refresh();
			Assert.Empty(later.Items);
		}

		[Fact]
		public void DebitTakesCoins()
		{
			PayVault vault = VaultOf("pv-debit");
			vault.Credit(10, "start");
			vault.Debit(4, "shop");
			// 10 - 4 leaves 6, and debiting exactly the remaining 6 then leaves 0, so spending the
			// whole balance is allowed.
			Assert.Equal(6, vault.Coins);
			Await((ok, err) => vault.Debit(6, "shop", ok, err));
			Assert.Equal(0, vault.Coins);
		}

		[Fact]
		public void HistoryListsEachChangeNewestFirst()
		{
			PayVault vault = VaultOf("pv-history");
			vault.Credit(5, "daily");
			vault.Give(new[] { new BuyItemInfo("hat") });
			vault.Debit(2, "fee");
			vault.Consume(vault.Items);

			// History is read through a fresh session with no Refresh first, and entries come back
			// newest first.
			PayVaultHistoryEntry[] entries = VaultOf("pv-history").ReadHistory(0, 10);
			Assert.Equal(new[] { "consume", "debit", "give", "credit" }, Array.ConvertAll(entries, e => e.Type));
			Assert.Equal(new[] { "hat" }, entries[0].ItemKeys);
			Assert.Equal(2, entries[1].Amount);
			// A debit entry carries an empty ItemKeys array, not null, since Assert.Empty rejects
			// null.
			Assert.Empty(entries[1].ItemKeys);
			Assert.Equal("fee", entries[1].Reason);
			Assert.Equal(new[] { "hat" }, entries[2].ItemKeys);
			Assert.Equal(5, entries[3].Amount);
			Assert.Equal("daily", entries[3].Reason);
			Assert.True(DateTime.UtcNow - entries[3].Timestamp < TimeSpan.FromMinutes(1));

			// The arguments act as page number and page size: page 1 of size 3 starts after the
			// first three of the four entries, so only the oldest, the credit, remains.
			PayVaultHistoryEntry[] page = BackendFixture.Await<PayVaultHistoryEntry[]>((ok, err) => vault.ReadHistory(1, 3, ok, err));
			Assert.Equal("credit", Assert.Single(page).Type);
		}

		[Fact]
		public void WrittenErrorIsHeldWithItsFields()
		{
			ErrorLog log = PlayerIO.QuickConnect.SimpleConnect(Game, "pv-errorlog", "pw", null).ErrorLog;
			log.WriteError("pv-errorlog-a", "Boom", "while saving", "at Save()", new Dictionary<string, string> { { "level", "3" } });
			Await((ok, err) => log.WriteError("pv-errorlog-b", "Bang", null, null, null, ok, err));

			// ErrorsWritten holds every log request the backend received, so entries are picked by
			// their unique Source.
			PlayerIOChannel.Message_LogRequest first = backend.Api.ErrorsWritten.Find(e => e.Source == "pv-errorlog-a");
			Assert.Equal("Boom", first.Error);
			Assert.Equal("while saving", first.Details);
			Assert.Equal("at Save()", first.Stacktrace);
			// ExtraData is carried in message form and turned back into a dictionary by
			// Converter.Convert.
			Assert.Equal("3", Converter.Convert(first.ExtraData)["level"]);
			Assert.Equal("Bang", backend.Api.ErrorsWritten.Find(e => e.Source == "pv-errorlog-b").Error);
		}

		[Fact]
		public void DebitOrConsumeBeyondWhatTheUserHoldsIsRefused()
		{
			PayVault vault = VaultOf("pv-beyond");
			vault.Credit(3, "start");
			vault.Give(new[] { new BuyItemInfo("gem") });
			VaultItem gem = vault.Items[0];
			// The gem is consumed here, so the vault no longer holds it.
			vault.Consume(new[] { gem });

			// Debiting 4 from a balance of 3 is refused, and so is consuming the gem a second
			// time.
			Assert.Throws<PlayerIOError>(() => vault.Debit(4, "too much"));
			Assert.Throws<PlayerIOError>(() => vault.Consume(new[] { gem }));
			vault.Refresh();
			// The refusals change nothing: coins stay at 3 and history holds only the credit, give
			// and consume.
			Assert.Equal(3, vault.Coins);
			Assert.Equal(3, vault.ReadHistory(0, 10).Length);
		}

		[Fact]
		public void RefusedCallInCallbackFormReachesItsErrorCallback()
		{
			PayVault vault = VaultOf("pv-callback");
			// With nothing credited, the debit is refused and its error reaches err, which Await
			// rethrows.
			Assert.Throws<PlayerIOError>(() => Await((ok, err) => vault.Debit(1, "nothing held", ok, err)));
		}

		[Fact]
		public void BuyIsRefusedUnpaidAndGoesThroughOncePaid()
		{
			PayVault vault = VaultOf("pv-buy");
			BuyItemInfo[] cape = { new BuyItemInfo("cape").Set("color", "red") };
			// While the backend reports purchases unpaid, Buy throws and Refresh shows no item
			// added.
			Assert.Throws<PlayerIOError>(() => vault.Buy(cape, true));
			vault.Refresh();
			Assert.Empty(vault.Items);

			// PurchasesPaid is shared by every test in the collection, so the finally block
			// restores the unpaid default even if an assertion fails.
			backend.Api.PurchasesPaid = true;
			try
			{
				vault.Buy(cape, true);
				Await((ok, err) => vault.Buy(cape, false, ok, err));
			}
			finally
			{
				backend.Api.PurchasesPaid = false;
			}
			// Only one cape is held after two buys, the second of which passed false, yet history
			// records both as buy entries.
			Assert.Equal("red", Assert.Single(vault.Items).GetString("color"));
			Assert.Equal(new[] { "buy", "buy" }, Array.ConvertAll(vault.ReadHistory(0, 10), e => e.Type));
		}

		[Fact]
		public void PaymentInfoAndItsUseAreRefusedUnpaidAndAnsweredOncePaid()
		{
			PayVault vault = VaultOf("pv-payment");
			Dictionary<string, string> args = new Dictionary<string, string> { { "coinamount", "100" } };
			Assert.Throws<PlayerIOError>(() => vault.PaymentInfo("shop", args, null));
			Assert.Throws<PlayerIOError>(() => vault.UsePaymentInfo("shop", args));
			// This credit goes through another session, so vault's own Coins is not changed by it.
			VaultOf("pv-payment").Credit(5, "start");

			backend.Api.PurchasesPaid = true;
			try
			{
				Dictionary<string, string> info = vault.PaymentInfo("shop", args, new[] { new BuyItemInfo("cape") });
				Assert.Equal("100", info["coinamount"]);
				// The items passed are reported back by their keys, so one item "cape" gives
				// "cape".
				Assert.Equal("cape", info["items"]);
				Dictionary<string, string> results = BackendFixture.Await<Dictionary<string, string>>((ok, err) => vault.UsePaymentInfo("shop", args, ok, err));
				Assert.Equal("100", results["coinamount"]);
				// vault is never refreshed, so the 5 read here must come from contents carried by
				// a reply to one of the paid calls.
				Assert.Equal(5, vault.Coins);
			}
			finally
			{
				backend.Api.PurchasesPaid = false;
			}
		}
	}
}
