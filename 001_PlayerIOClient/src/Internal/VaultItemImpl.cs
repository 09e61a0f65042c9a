/*
 * A concrete vault item that only passes its id, key, purchase date and property store to the
 * abstract base.
 */
using System;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
	using PlayerIOClient;

	class VaultItemImpl : VaultItem {
		public VaultItemImpl(String id, String itemKey, DateTime purchaseDate, DatabaseCore<string> core)
			: base(id, itemKey, purchaseDate, core) {
		}
	}
}
