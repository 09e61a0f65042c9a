/*
 * Builds a vault item's property store from the list of database properties received over the
 * channel, keyed by property name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
	class VaultItemPropertyBagImpl : DatabaseCore<string> {

		private List<PlayerIOChannel.DatabaseProperty> properties;

		public VaultItemPropertyBagImpl(List<PlayerIOChannel.DatabaseProperty> properties) {
			InObjectGraph = true;

			this.properties = properties;
		}

		public override void AddInitialValues(IDictionary<string, DbValue> dict) {
			if (properties != null) {
				foreach (var p in properties) {
					// A property with a null name gets a placeholder key with a new GUID, so it is
					// kept and cannot collide with another key.
					var key = p.Name != null ? p.Name : "property_key_not_found_" + Guid.NewGuid();
					// Assigning by key means the last of several properties with the same name
					// wins.
					dict[key] = new PropertyBagValueDirect(p.Value);
				}
			}
		}

		/// <summary>
		/// Keys are used exactly as given.
		/// </summary>
		public override string MakeKey(string value) {
			return value;
		}
	}
}
