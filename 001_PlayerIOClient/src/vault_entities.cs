/*
 * Defines the read-only public views of a vault item and of a PayVault history entry. A vault item
 * stores its id, key and purchase date itself and sends every property access to a string-keyed
 * database core. Count, Properties and enumeration read the core's Values collection, while
 * lookups pass a property expression to the core. Most typed getters come in two forms: the strict
 * form passes true to DeepGet and uses the result with no null check, and the lenient form passes
 * false and returns a default when nothing is found.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient {
	public abstract class VaultItem : IEnumerable<KeyValuePair<string, object>> {
		/// <summary>
		/// The constructor sets this field and never checks it, and every member below dereferences
		/// it, so a null core would make them throw.
		/// </summary>
		internal Internal.DatabaseCore<string> Core;

		public string Id { get; private set; }

		public string ItemKey { get; private set; }

		public DateTime PurchaseDate { get; private set; }

		/// <summary>
		/// The setters are private, so the id, key and date are fixed once the item is built.
		/// </summary>
		protected VaultItem(string id, string itemKey, DateTime purchaseDate, Internal.DatabaseCore<string> core) {
			Id = id;
			ItemKey = itemKey;
			PurchaseDate = purchaseDate;
			Core = core;
		}

		public override string ToString() {
			// For example, "Id:a1, Key:sword " followed by the core's own text.
			return "Id:" + Id + ", Key:" + ItemKey + " " + Core.ToString();
		}

		public int Count { get { return Core.Values.Count; } }
		/// <summary>
		/// The indexer is read-only and behaves like GetValue, so a missing property gives null.
		/// </summary>
		public object this[string propertyExpression] {
			get { return GetValue(propertyExpression); }
		}

		public ICollection<string> Properties {
			get { return Core.Values.Keys; }
		}

		/// <summary>
		/// This is a lazy iterator that converts each stored value with GetAsObject as it is
		/// yielded.
		/// </summary>
		public IEnumerator<KeyValuePair<string, object>> GetEnumerator() {
			foreach (var kv in Core.Values)
				yield return new KeyValuePair<string, object>(kv.Key, kv.Value.GetAsObject());
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public bool Contains(string propertyExpression) {
			// Uses PerformDeepAction with Get rather than DeepGet, and a null result means the
			// property is absent.
			return Core.PerformDeepAction(propertyExpression, Internal.DeepAction.Get, null) != null;
		}

		public bool TryGetValue(string propertyExpression, out object value) {
			Internal.DbValue val = Core.PerformDeepAction(propertyExpression, Internal.DeepAction.Get, null);
			if (val != null) {
				value = val.GetAsObject();
				return true;
			} else {
				// On failure the out value is null, so callers must check the return value and not
				// the out value.
				value = null;
				return false;
			}
		}

		public object GetValue(string propertyExpression) {
			var val = Core.DeepGet(propertyExpression, false);
			return (val != null) ? val.GetAsObject() : null;
		}

		public string GetString(string propertyExpression) {
			// Passing true requests a required value. The result is used with no null check, so
			// this form never falls back to a default.
			return Core.DeepGet(propertyExpression, true).GetString();
		}

		public string GetString(string propertyExpression, string defaultValue) {
			// For example, GetString("title", "none") on an item without a title returns "none".
			var val = Core.DeepGet(propertyExpression, false);
			return val != null ? val.GetString() : defaultValue;
		}

		public int GetInt(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetInt();
		}

		public int GetInt(string propertyExpression, int defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return val != null ? val.GetInt() : defaultValue;
		}

		public uint GetUInt(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetUInt();
		}

		public uint GetUInt(string propertyExpression, uint defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return val != null ? val.GetUInt() : defaultValue;
		}

		public long GetLong(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetLong();
		}

		public long GetLong(string propertyExpression, long defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return val != null ? val.GetLong() : defaultValue;
		}

		public bool GetBool(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetBool();
		}

		public bool GetBool(string propertyExpression, bool defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return val != null ? val.GetBool() : defaultValue;
		}

		public float GetFloat(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetFloat();
		}

		public float GetFloat(string propertyExpression, float defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return val != null ? val.GetFloat() : defaultValue;
		}

		public double GetDouble(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetDouble();
		}

		public double GetDouble(string propertyExpression, double defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return val != null ? val.GetDouble() : defaultValue;
		}

		/// <summary>
		/// Unlike the other single-argument getters, this one is lenient and returns null when the
		/// property is missing.
		/// </summary>
		public byte[] GetBytes(string propertyExpression) {
			var val = Core.DeepGet(propertyExpression, false);
			return val != null ? val.GetBytes() : null;
		}

		public byte[] GetBytes(string propertyExpression, byte[] defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return val != null ? val.GetBytes() : defaultValue;
		}

		public DateTime GetDateTime(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetDateTime();
		}

		public DateTime GetDateTime(string propertyExpression, DateTime defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return val != null ? val.GetDateTime() : defaultValue;
		}

		/// <summary>
		/// Object and array lookups have only a lenient form, which returns null when nothing is
		/// found.
		/// </summary>
		public DatabaseObject GetObject(string propertyExpression) {
			var val = Core.DeepGet(propertyExpression, false);
			return val != null ? val.GetObject() : null;
		}

		public DatabaseArray GetArray(string propertyExpression) {
			var val = Core.DeepGet(propertyExpression, false);
			return val != null ? val.GetArray() : null;
		}
	}

	/// <summary>
	/// An abstract, read-only PayVault transaction record. Instances come from subclasses such as
	/// PayVaultHistoryEntryImpl.
	/// </summary>
	public abstract class PayVaultHistoryEntry {
		public abstract string Type { get; }
		public abstract int Amount { get; }
		public abstract DateTime Timestamp { get; }
		public abstract string[] ItemKeys { get; }
		public abstract string Reason { get; }
		public abstract string ProviderTransactionId { get; }
		public abstract string ProviderPrice { get; }

		protected PayVaultHistoryEntry() {
		}
	}
}
