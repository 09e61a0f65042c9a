/*
 * Adapts a PayVault command received over the channel into the public history entry type, reading
 * each property from the wrapped message every time it is accessed.
 */
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
	using PlayerIOClient;
	using System;

	class PayVaultHistoryEntryImpl : PayVaultHistoryEntry {
		private PlayerIOChannel.PayVaultCommand entry;

		public override string Type { get { return entry.Type; } }
		public override int Amount { get { return entry.Amount; } }
		/// <summary>
		/// The message carries the timestamp as Unix milliseconds, and GameRequestEntry's helper
		/// converts it to a DateTime.
		/// </summary>
		public override DateTime Timestamp { get { return GameRequestEntry.fromMilliUnixTime(entry.Timestamp); } }
		/// <summary>
		/// Returns an empty array, never null, when the message has no item keys.
		/// </summary>
		public override string[] ItemKeys { get { return entry.ItemKeys != null ? entry.ItemKeys.ToArray() : new string[0]; } }
		public override string Reason { get { return entry.Reason; } }
		public override string ProviderTransactionId { get { return entry.ProviderTransactionId; } }
		public override string ProviderPrice { get { return entry.ProviderPrice; } }

		public PayVaultHistoryEntryImpl(PlayerIOChannel.PayVaultCommand entry) {
			this.entry = entry;
		}
	}
}
