using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;

namespace PlayerIOClient
{
    
    /// <summary>
    /// A shop purchase request: the item key plus a bag of typed properties addressed by path
    /// expressions. Enumeration yields each top-level name with its value unwrapped to a plain
    /// object.
    /// </summary>
    public class BuyItemInfo : IEnumerable<KeyValuePair<string, object>>
    {
        /// <summary>
        /// All property storage lives in this string-keyed bag; Count, Properties and enumeration
        /// read its top-level entries only, so nested values reached by a path are not counted
        /// separately.
        /// </summary>
        internal Internal.DatabaseCore<string> Core = new Internal.DatabaseObjectCore();
        
        /// <summary>
        /// Gets the item key of this BuyItemInfo
        /// </summary>
        public string ItemKey { get; private set; }
        
        /// <summary>
        /// Creates a new BuyItemInfo
        /// </summary>
        /// <param name="itemKey">The item key</param>
        public BuyItemInfo(string itemKey) {
            // The item key is fixed at construction and never validated; it is kept apart from the
            // property bag, so Clear and Remove never touch it.
            ItemKey = itemKey;
        }

        public override string ToString()
        {
            // The text form comes only from the property bag and does not include ItemKey.
            return Core.ToString();
        }
        
        //Dictionary functions:
        #region

        /// <summary>
        /// Gets the number of properties in the BuyItemInfo
        /// </summary>
        public int Count
        {
            // Counts top-level properties; a nested object counts as one.
            get { return Core.Values.Count; }
        }

        #endregion
        
        //Storage:
        #region
        /// <summary>
        /// Gets a property in the BuyItemInfo
        /// </summary>
        /// <param name="propertyExpression">Specifies the property to get</param>
        /// <returns>The value of the property</returns>
        public object this[string propertyExpression]
        {
            // The indexer is read-only and shares GetValue's behaviour, returning null for a
            // missing property.
            get { return GetValue(propertyExpression); }
        }
        
        /// <summary>
        /// Returns a collection containing the names of the properties in the BuyItemInfo
        /// </summary>
        public ICollection<string> Properties { get { return Core.Values.Keys; } }
        #endregion
        
        //IEnumerable:
        #region

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            // Values are unwrapped lazily as the caller iterates; changing the bag during
            // iteration is not supported by the underlying dictionary enumerator.
            foreach (KeyValuePair<string, Internal.DbValue> kv in Core.Values)
                yield return new KeyValuePair<string, object>(kv.Key, kv.Value.GetAsObject());
        }

        /// <summary>
        /// The non-generic enumerator delegates to the generic one so both yield the same pairs.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
       
        #endregion

        #region inner
        /// <summary>
        /// Clear all the properties in the BuyItemInfo, Properties.Count will equal 0 afterwards
        /// </summary>
        public void Clear() {

            // The keys are copied into an array first because Remove changes the bag, and changing
            // a collection while enumerating its live key view would break the loop.
            string[] keys = new string[Core.Values.Keys.Count];
            Core.Values.Keys.CopyTo(keys, 0);

            // Each key goes through Remove rather than clearing the bag directly, so removal
            // follows the same path-expression route as a single Remove call.
            Array.ForEach(keys, (k) => { Remove(k); });
        }
        
        /// <summary>
        /// Returns this so calls can be chained, for example info.Remove("a").Set("b", 1).
        /// </summary>
        public BuyItemInfo Remove(string propertyExpression) { 
            // The third argument is null because a remove needs no value.
            Core.PerformDeepAction(propertyExpression, Internal.DeepAction.Remove, null);
            return this;
        }
        
        /// <summary>
        /// Determines if the BuyItemInfo has a property with the supplied name
        /// </summary>
        /// <param name="propertyExpression">Specifies the name</param>
        /// <returns>True if the BuyItemInfo contains the property</returns>
        public bool Contains(string propertyExpression) {
            // Existence is judged by whether the lookup returns a VariantObject, so a property
            // stored with a null value still counts as present when the bag keeps a wrapper for
            // it.
            return Core.PerformDeepAction(propertyExpression, Internal.DeepAction.Get, null) != null;
        }
        

        /// <summary>
        /// Tries to get the value of a property in the BuyItemInfo
        /// </summary>
        /// <param name="propertyExpression">Name of property to get</param>
        /// <param name="value">Output param that receives the property value, null if the property doesn't exist</param>
        /// <returns>True if specified property exists, otherwise false</returns>
        public bool TryGetValue(string propertyExpression, out object value) {
            // This uses the Get action rather than DeepGet, matching Contains, so TryGetValue and
            // Contains agree on whether a property exists.
            Internal.DbValue v = Core.PerformDeepAction(propertyExpression, Internal.DeepAction.Get, null);
            if (v != null) {
                value = v.GetAsObject();
                return true;
            }
            // The out parameter must be assigned on every path, so it is set to null when the
            // property is missing.
            value = null;
            return false;
        }

        #endregion    
        //Getters
        #region
        /// <summary>
        /// Returns the value of the property with the supplied name. If the property doesn't
        /// exist or the property contains a null value, then this method returns null.
        /// </summary>
        /// <param name="propertyExpression">Specifies the name of the property</param>
        public object GetValue(string propertyExpression) {
            // DeepGet is called with false, so a missing property yields null instead of an error;
            // a present property holding null also returns null, so callers cannot tell the two
            // apart from this method alone.
            var v = Core.DeepGet(propertyExpression, false);
            if (v != null)
                return v.GetAsObject();
            return null;
        }

        public string GetString(string propertyExpression) {
            // With the second argument true, DeepGet is asked to require the property, so a
            // missing property does not fall back to a default here as it does in the two-argument
            // overload.
            return Core.DeepGet(propertyExpression, true).GetString();
        }

        public string GetString(string propertyExpression, string defaultValue) {
            // The default is used only when the property is missing; an existing property is
            // converted by its stored type even if that conversion fails.
            var v = Core.DeepGet(propertyExpression, false);
            if (v == null)
                return defaultValue;
            return v.GetString();
        }

        public int GetInt(string propertyExpression) {
            return Core.DeepGet(propertyExpression, true).GetInt();
        }

        public int GetInt(string propertyExpression, int defaultValue) {
            // The default is used only when the property is missing, not when the stored value has
            // another type.
            var v = Core.DeepGet(propertyExpression, false);
            if (v == null)
                return defaultValue;
            return v.GetInt();
        }

        public uint GetUInt(string propertyExpression) {
            return Core.DeepGet(propertyExpression, true).GetUInt();
        }

        public uint GetUInt(string propertyExpression, uint defaultValue) {
            var v = Core.DeepGet(propertyExpression, false);
            if (v == null)
                return defaultValue;
            return v.GetUInt();
        }

        public long GetLong(string propertyExpression) {
            return Core.DeepGet(propertyExpression, true).GetLong();
        }

        public long GetLong(string propertyExpression, long defaultValue) {
            var v = Core.DeepGet(propertyExpression, false);
            if (v == null)
                return defaultValue;
            return v.GetLong();
        }

        public bool GetBool(string propertyExpression) {
            return Core.DeepGet(propertyExpression, true).GetBool();
        }

        public bool GetBool(string propertyExpression, bool defaultValue) {
            var v = Core.DeepGet(propertyExpression, false);
            if (v == null)
                return defaultValue;
            return v.GetBool();
        }

        public float GetFloat(string propertyExpression) {
            return Core.DeepGet(propertyExpression, true).GetFloat();
        }

        public float GetFloat(string propertyExpression, float defaultValue) {
            var v = Core.DeepGet(propertyExpression, false);
            if (v == null)
                return defaultValue;
            return v.GetFloat();
        }

        public double GetDouble(string propertyExpression) {
            return Core.DeepGet(propertyExpression, true).GetDouble();
        }

        public double GetDouble(string propertyExpression, double defaultValue) {
            var v = Core.DeepGet(propertyExpression, false);
            if (v == null)
                return defaultValue;
            return v.GetDouble();
        }

        public byte[] GetBytes(string propertyExpression) {
            // Byte arrays, objects and arrays have no required-property overload; these getters
            // always pass false and return null for a missing property.
            var v = Core.DeepGet(propertyExpression, false);
            return v == null ? null : v.GetBytes();
        }

        public byte[] GetBytes(string propertyExpression, byte[] defaultValue) {
            var v = Core.DeepGet(propertyExpression, false);
            return v == null ? defaultValue : v.GetBytes();
        }

        public DateTime GetDateTime(string propertyExpression) {
            return Core.DeepGet(propertyExpression, true).GetDateTime();
        }

        public DateTime GetDateTime(string propertyExpression, DateTime defaultValue) {
            var v = Core.DeepGet(propertyExpression, false);
            if (v == null)
                return defaultValue;
            return v.GetDateTime();
        }

        public DatabaseObject GetObject(string propertyExpression) {
            var v = Core.DeepGet(propertyExpression, false);
            return v == null ? null : v.GetObject();
        }

        public DatabaseArray GetArray(string propertyExpression) {
            var v = Core.DeepGet(propertyExpression, false);
            return v == null ? null : v.GetArray();
        }

        #endregion



        //Setters
        #region
        /// <summary>
        /// Sets the value of the property with the supplied name. If a property with the supplied name is
        /// already in the BuyItemInfo, then its value will be replaced with the supplied value. If a
        /// property with the supplied name doesn't exist then a new property is added to the BuyItemInfo.
        /// </summary>
        /// <param name="propertyExpression">The name of the new property or the name that identifies the existing property.</param>
        /// <param name="value">The value is stored to the specified property. null is valid value</param>
        public BuyItemInfo Set(string propertyExpression, string value) {
            // Each Set wraps the value in the VariantObject subtype matching the overload, so the
            // stored type is decided by the compile-time type of the argument; passing 5 stores an
            // int, 5L a long.
            Core.DeepSet(propertyExpression, new Internal.DbValue.StringValue(value));
            // Returning this lets several properties be set in one chained expression.
            return this;
        }
        /// <summary>
        /// Sets the value of the property with the supplied name. If a property with the supplied name is
        /// already in the BuyItemInfo, then its value will be replaced with the supplied value. If a
        /// property with the supplied name doesn't exist then a new property is added to the BuyItemInfo.
        /// </summary>
        /// <param name="propertyExpression">The name of the new property or the name that identifies the existing property.</param>
        /// <param name="value">The value is stored to the specified property</param>
        public BuyItemInfo Set(string propertyExpression, int value) {
            // An int stored here is kept as an int variant; reading it back with GetLong or
            // GetDouble depends on that variant's conversion.
            Core.DeepSet(propertyExpression, new Internal.DbValue.IntValue(value));
            return this;
        }

        /// <summary>
        /// Sets the value of the property with the supplied name. If a property with the supplied name is
        /// already in the BuyItemInfo, then its value will be replaced with the supplied value. If a
        /// property with the supplied name doesn't exist then a new property is added to the BuyItemInfo.
        /// </summary>
        /// <param name="propertyExpression">The name of the new property or the name that identifies the existing property.</param>
        /// <param name="value">The value is stored to the specified property</param>
        public BuyItemInfo Set(string propertyExpression, uint value) {
            Core.DeepSet(propertyExpression, new Internal.DbValue.UIntValue(value));
            return this;
        }
        /// <summary>
        /// Sets the value of the property with the supplied name. If a property with the supplied name is
        /// already in the BuyItemInfo, then its value will be replaced with the supplied value. If a
        /// property with the supplied name doesn't exist then a new property is added to the BuyItemInfo.
        /// </summary>
        /// <param name="propertyExpression">The name of the new property or the name that identifies the existing property.</param>
        /// <param name="value">The value is stored to the specified property</param>
        public BuyItemInfo Set(string propertyExpression, long value) {
            Core.DeepSet(propertyExpression, new Internal.DbValue.LongValue(value));
            return this;
        }
        /// <summary>
        /// Sets the value of the property with the supplied name. If a property with the supplied name is
        /// already in the BuyItemInfo, then its value will be replaced with the supplied value. If a
        /// property with the supplied name doesn't exist then a new property is added to the BuyItemInfo.
        /// </summary>
        /// <param name="propertyExpression">The name of the new property or the name that identifies the existing property.</param>
        /// <param name="value">The value is stored to the specified property</param>
        public BuyItemInfo Set(string propertyExpression, bool value) {
            Core.DeepSet(propertyExpression, new Internal.DbValue.BoolValue(value));
            return this;
        }
        /// <summary>
        /// Sets the value of the property with the supplied name. If a property with the supplied name is
        /// already in the BuyItemInfo, then its value will be replaced with the supplied value. If a
        /// property with the supplied name doesn't exist then a new property is added to the BuyItemInfo.
        /// </summary>
        /// <param name="propertyExpression">The name of the new property or the name that identifies the existing property.</param>
        /// <param name="value">The value is stored to the specified property</param>
        public BuyItemInfo Set(string propertyExpression, float value) {
            Core.DeepSet(propertyExpression, new Internal.DbValue.FloatValue(value));
            return this;
        }
        /// <summary>
        /// Sets the value of the property with the supplied name. If a property with the supplied name is
        /// already in the BuyItemInfo, then its value will be replaced with the supplied value. If a
        /// property with the supplied name doesn't exist then a new property is added to the BuyItemInfo.
        /// </summary>
        /// <param name="propertyExpression">The name of the new property or the name that identifies the existing property.</param>
        /// <param name="value">The value is stored to the specified property</param>
        public BuyItemInfo Set(string propertyExpression, double value) {
            Core.DeepSet(propertyExpression, new Internal.DbValue.DoubleValue(value));
            return this;
        }
        
        /// <summary>
        /// Sets the value of the property with the supplied name. If a property with the supplied name is
        /// already in the BuyItemInfo, then its value will be replaced with the supplied value. If a
        /// property with the supplied name doesn't exist then a new property is added to the BuyItemInfo.
        /// </summary>
        /// <param name="propertyExpression">The name of the new property or the name that identifies the existing property.</param>
        /// <param name="value">The value is stored to the specified property. Null is a valid value</param>
        public BuyItemInfo Set(string propertyExpression, byte[] value) {
            // A null array is wrapped and stored, so the property exists afterwards and Contains
            // reports it.
            Core.DeepSet(propertyExpression, new Internal.DbValue.BytesValue(value));
            return this;
        }
        
        /// <summary>
        /// Sets the value of the property with the supplied name. If a property with the supplied name is
        /// already in the BuyItemInfo, then its value will be replaced with the supplied value. If a
        /// property with the supplied name doesn't exist then a new property is added to the BuyItemInfo.
        /// </summary>
        /// <param name="propertyExpression">The name of the new property or the name that identifies the existing property.</param>
        /// <param name="value">The value is stored to the specified property</param>
        public BuyItemInfo Set(string propertyExpression, DateTime value) {
            Core.DeepSet(propertyExpression, new Internal.DbValue.DateTimeValue(value));
            return this;
        }
        
        /// <summary>
        /// Sets the value of the property with the supplied name. If a property with the supplied name is
        /// already in the BuyItemInfo, then its value will be replaced with the supplied value. If a
        /// property with the supplied name doesn't exist then a new property is added to the BuyItemInfo.
        /// </summary>
        /// <param name="propertyExpression">The name of the new property or the name that identifies the existing property.</param>
        /// <param name="value">The value is stored to the specified property. Null is a valid value</param>
        public BuyItemInfo Set(string propertyExpression, DatabaseObject value) {
            // A null object is wrapped rather than skipped, so the property is still added.
            Core.DeepSet(propertyExpression, new Internal.DbValue.ObjectValue(value));
            return this;
        }
        
        /// <summary>
        /// Sets the value of the property with the supplied name. If a property with the supplied name is
        /// already in the BuyItemInfo, then its value will be replaced with the supplied value. If a
        /// property with the supplied name doesn't exist then a new property is added to the BuyItemInfo.
        /// </summary>
        /// <param name="propertyExpression">The name of the new property or the name that identifies the existing property.</param>
        /// <param name="value">The value is stored to the specified property. Null is a valid value</param>
        public BuyItemInfo Set(string propertyExpression, DatabaseArray value) {
            Core.DeepSet(propertyExpression, new Internal.DbValue.ArrayValue(value));
            return this;
        }

        #endregion   
    }
}
