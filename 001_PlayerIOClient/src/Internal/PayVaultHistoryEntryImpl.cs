using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
	using PlayerIOClient;
	using System;
	using Msgs = Messages;

	/// <summary>
	/// Wraps one server history entry. Every property reads straight from the message, so no other
	/// state is held.
	/// </summary>
	class PayVaultHistoryEntryImpl : PayVaultHistoryEntry {
		private Msgs.PayVaultHistoryEntry entry;

		public override string Type { get { return entry.type; } }
		public override int Amount { get { return entry.amount; } }
		public override DateTime Timestamp { get { return Util.FromMilliUnixTime(entry.timestamp); } }
		/// <summary>
		/// A new array is built on every read.
		/// </summary>
		public override string[] ItemKeys { get { return entry.itemKeys.ToArray(); } }
		public override string Reason { get { return entry.reason; } }
		public override string ProviderTransactionId { get { return entry.providerTransactionId; } }
		public override string ProviderPrice { get { return entry.providerPrice; } }

		public PayVaultHistoryEntryImpl(Msgs.PayVaultHistoryEntry entry) {
			this.entry = entry;
		}
	}
}
