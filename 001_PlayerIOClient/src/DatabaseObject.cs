using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
    /// <summary>
    /// Represents a parent-container of all values. Enables setting/getting using strings (properties) as key just like a Dictionary{string, object}-instance.
    /// Dynamic strings (properties) where each string segment separated by a dot ('.') represents a value are also supported.
    /// Example: table.Set("weapon.skill.attack", 35.2); will will create two instances of DatabaseObject inside the root DatabaseObject instance and then
    /// store the value 35.2.
    /// </summary>
    public class DatabaseObject : IEnumerable<KeyValuePair<string, object>>
    {
     /// <summary>
        /// Returns the number of values stored at the root level of the object.
        /// </summary>
        public int Count { get { return Core.Values.Count; } }
        
        /// <summary>
        /// Retrieves a value by the give name/key, returns null if the value doesn't exist.
        /// </summary>
        public object this[string propertyExpression] { get { return GetValue(propertyExpression); } }

        /// <summary>
        /// Returns a enumeration of all the keys/properties that exists at the root level of the current instance.
        /// </summary>
        public ICollection<String> Properties { get { return Core.Values.Keys; } }

        
        /// <summary>
        /// Returns a unique enumerator for enumerating over key-value pairs stored at the root level of the current instance.
        /// </summary>
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            // Each stored DbValue is unwrapped to its plain .NET value, so callers see strings,
            // numbers, DatabaseObject or DatabaseArray rather than the internal wrapper type.
            foreach (var kv in Core.Values)
                yield return new KeyValuePair<string, object>(kv.Key, kv.Value.GetAsObject());
        }
        
        /// <summary>
        /// The non-generic enumerator is the generic one, so items are the unwrapped values too.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        
        /// <summary>
        /// Clears the content of the object.
        /// Note: If a database object is not retrieved by a load operation it's impossible to clear it
        /// since it does not yet contain information about succeeding objects in the same table.
        /// </summary>
	 public void Clear()
        {
            // The keys are copied out first because Remove changes Core.Values, and changing a
            // dictionary while enumerating its Keys would throw.
            string[] toClear = new string[Core.Values.Keys.Count];
            Core.Values.Keys.CopyTo(toClear, 0);
            // Remove is used per key instead of clearing the dictionary so that any nested object
            // or array that is dropped gets its InObjectGraph flag reset and can be attached
            // elsewhere.
            Array.ForEach(toClear, k => Remove(k));
        }

        
        
        /// <summary>
        /// Removes the element at the specified index and returns a reference to the current object.
        /// </summary>
        public DatabaseObject Remove(string propertyExpression)
        {
            // A dotted path whose middle segment is missing is left untouched here; a Remove walk
            // never creates intermediate objects.
            Core.PerformDeepAction(propertyExpression, DeepAction.Remove, null);
            return this;
        }
        
        /// <summary>
        /// Examines whether or not the element at the given index exists, returns true if it does, otherwise false.
        /// </summary>
        public bool Contains(string propertyExpression)
        {
            // Because nulls can never be stored, a null result reliably means the path is absent.
            // A middle segment that is a plain value still throws instead of returning false.
            return Core.PerformDeepAction(propertyExpression, DeepAction.Get, null) != null; 
        }
        
        /// <summary>
        /// Examines whether or not the element at the given index exists, returns true if it does, otherwise false.
        /// out object is set to null if the value didn't exist.
        /// </summary>
        public bool TryGetValue(string propertyExpression, out object value)
        {
            // This is the same lookup as Contains, but the value found is also unwrapped with
            // GetAsObject.
            var v = Core.PerformDeepAction(propertyExpression, DeepAction.Get, null);
            if (v != null)
            {
                value = v.GetAsObject();
                return true;
            }
            
            value = null;
            return false;
        }
        
        /// <summary>
        /// Retrieves the value corresponding to the given index, returns null if the element doesn't exist.
        /// The type of object returned is "system" type, e.g. string will be returned as System.String and DatabaseObject will be
        /// returned as DatabaseObject.
        /// </summary>
        public object GetValue(string propertyExpression)
        {
            // A missing path gives null here, while a path that runs through a non-container value
            // still throws.
            var val = Core.DeepGet(propertyExpression, false);
            return val != null ? val.GetAsObject() : null;
        }
        
        
        /// <summary>
        /// Retrieves a string at the specified index, throws an PlayerIOError exception if the element isn't of type string (<see cref="DbValueType"/>).
        /// </summary>
        public string GetString(string propertyExpression)
        {
            // With throwOnMissing set, a missing path throws a plain Exception rather than
            // returning null, and a value of the wrong kind throws a PlayerIOError from the
            // DbValue getter.
            return Core.DeepGet(propertyExpression, true).GetString();
        }
        
        /// <summary>
        /// Retrieves a string at the specified index, returns defaultValue if the element isn't of type string (<see cref="DbValueType"/>).
        /// </summary>
        public string GetString(string propertyExpression, string defaultValue)
        {
            // The default is used only when the path is missing. A value stored with a different
            // type still throws; it is not replaced by the default.
            var val = Core.DeepGet(propertyExpression, false);
            return val != null ? val.GetString() : defaultValue;
        }
        
        
            
        /// <summary>
        /// Retrieves an integer at the specified index, throws an PlayerIOError exception if the element isn't of type integer (<see cref="DbValueType"/>).
        /// </summary>
        public int GetInt(string propertyExpression)
        {
            // Stored values are not converted: an int getter on a value stored as a long or uint
            // throws, even when the number would fit.
            return Core.DeepGet(propertyExpression, true).GetInt();
        }
        
        /// <summary>
        /// Retrieves an integer at the specified index, returns defaultValue if the element isn't of type integer (<see cref="DbValueType"/>).
        /// </summary>
        public int GetInt(string propertyExpression, int defaultValue)
        {
            var val = Core.DeepGet(propertyExpression, false);
            // The default applies only to a missing path. For example, if "hp" holds a LongValue,
            // GetInt("hp", 0) throws instead of returning 0.
            return val != null ? val.GetInt() : defaultValue;
        }
        
        
        /// <summary>
        /// Retrieves an unsigned integer at the specified index, throws an PlayerIOError exception if the element isn't of type uint (<see cref="DbValueType"/>).
        /// </summary>
        public uint GetUInt(string propertyExpression)
        {
            // Only a value stored as UInt is accepted; an int set through the int overload is not
            // widened or reinterpreted.
            return Core.DeepGet(propertyExpression, true).GetUInt();
        }
        
        /// <summary>
        /// Retrieves an unsigned integer at the specified index, returns defaultValue if the element isn't of type uint (<see cref="DbValueType"/>).
        /// </summary>
        public uint GetUInt(string propertyExpression, uint defaultValue)
        {
            var val = Core.DeepGet(propertyExpression, false);
            return val != null ? val.GetUInt() : defaultValue;
        }
        
        
        /// <summary>
        /// Retrieves an long at the specified index, throws an PlayerIOError exception if the element isn't of type long (<see cref="DbValueType"/>).
        /// </summary>
        public long GetLong(string propertyExpression)
        {
            // Only a value stored as Long is accepted. An int written with Set(string, int) is not
            // widened and throws here.
            return Core.DeepGet(propertyExpression, true).GetLong();
        }
        
        /// <summary>
        /// Retrieves an long at the specified index, returns defaultValue if the element isn't of type long (<see cref="DbValueType"/>).
        /// </summary>
        public long GetLong(string propertyExpression, long defaultValue)
        {
            var val = Core.DeepGet(propertyExpression, false);
            return val != null ? val.GetLong() : defaultValue;
        }
        
        
        /// <summary>
        /// Retrieves an bool at the specified index, throws an PlayerIOError exception if the element isn't of type bool (<see cref="DbValueType"/>).
        /// </summary>
        public bool GetBool(string propertyExpression)
        {
            // Only a value stored as Bool is accepted; numbers are not treated as truth values.
            return Core.DeepGet(propertyExpression, true).GetBool();
        }
        
        /// <summary>
        /// Retrieves an bool at the specified index, returns defaultValue if the element isn't of type bool (<see cref="DbValueType"/>).
        /// </summary>
        public bool GetBool(string propertyExpression, bool defaultValue)
        {
                var val = Core.DeepGet(propertyExpression, false);
                return val != null ? val.GetBool() : defaultValue;
        }
        
        /// <summary>
        /// Retrieves an float at the specified index, throws an PlayerIOError exception if the element isn't of type float (<see cref="DbValueType"/>).
        /// </summary>
        public float GetFloat(string propertyExpression)
        {
            // Only a value stored as Float is accepted; a double is not narrowed.
            return Core.DeepGet(propertyExpression, true).GetFloat();
        }
        
        
        /// <summary>
        /// Retrieves an float at the specified index, returns defaultValue if the element isn't of type float (<see cref="DbValueType"/>).
        /// </summary>
        public float GetFloat(string propertyExpression, float defaultValue)
        {
            var val = Core.DeepGet(propertyExpression, false);
            return val != null ? val.GetFloat() : defaultValue;
        }
        
        
        /// <summary>
        /// Retrieves an double at the specified index, throws an PlayerIOError exception if the element isn't of type double (<see cref="DbValueType"/>).
        /// </summary>
        public double GetDouble(string propertyExpression)
        {
            // Only a value stored as Double is accepted; a float is not widened.
            return Core.DeepGet(propertyExpression, true).GetDouble();
        }
        
        
        /// <summary>
        /// Retrieves an double at the specified index, returns defaultValue if the element isn't of type double (<see cref="DbValueType"/>).
        /// </summary>
        public double GetDouble(string propertyExpression, double defaultValue)
        {
            var val = Core.DeepGet(propertyExpression, false);
            return val != null ? val.GetDouble() : defaultValue;
        }
        
        
        /// <summary>
        /// Retrieves a byte array at the specified index, throws an PlayerIOError exception if the element isn't of type byte array - byte[] (<see cref="DbValueType"/>).
        /// </summary>
        public byte[] GetBytes(string propertyExpression)
        {
            // Unlike the other single-argument getters, a missing path returns null here instead
            // of throwing.
            var val = Core.DeepGet(propertyExpression, false);
            return val != null ? val.GetBytes() : null;
        }
        
        
        /// <summary>
        /// Retrieves a byte array at the specified index, returns defaultValue if the element isn't of type byte array - byte[] (<see cref="DbValueType"/>).
        /// </summary>
        public byte[] GetBytes(string propertyExpression, byte[] defaultValue)
        {
            var val = Core.DeepGet(propertyExpression, false);
            return val != null ? val.GetBytes() : defaultValue;
        }
        
        
        /// <summary>
        /// Retrieves a DateTime-instance at the specified index, throws an PlayerIOError exception if the element isn't of type DateTime (<see cref="DbValueType"/>).
        /// </summary>
        public DateTime GetDateTime(string propertyExpression)
        {
            // A missing path throws. The value comes back exactly as stored, with no time zone
            // conversion in this code.
            return Core.DeepGet(propertyExpression, true).GetDateTime();
        }
        
        
        /// <summary>
        /// Retrieves a DateTime-instance at the specified index, returns defaultValue if the element isn't of type DateTime (<see cref="DbValueType"/>).
        /// </summary>
        public DateTime GetDateTime(string propertyExpression, DateTime defaultValue)
        {
            var val = Core.DeepGet(propertyExpression, false);
            return val != null ? val.GetDateTime() : defaultValue;
        }
        
        
        /// <summary>
        /// Retrieves a DatabaseObject-instance at the specified index, returns null if the element doesn't exist.
        /// </summary>
        public DatabaseObject GetObject(string propertyExpression)
        {
            // A missing path returns null. A value that exists but is not an object throws a
            // PlayerIOError.
            var val = Core.DeepGet(propertyExpression, false);
            return val != null ? val.GetObject() : null;
        }
        
        
        /// <summary>
        /// Retrieves a DatabaseArray-instance at the specified index, throws an PlayerIOError exception if the element isn't of type DatabaseArray (<see cref="DbValueType"/>).
        /// </summary>
        public DatabaseArray GetArray(string propertyExpression)
        {
            // A missing path returns null instead of throwing, whatever the summary says. A value
            // of another type still throws.
            var val = Core.DeepGet(propertyExpression, false);
            return val != null ? val.GetArray() : null;
        }
        
        /// <summary>
        /// Sets the string at the specified index and returns a reference to the current object.
        /// Note! The string may never be null, if you wish to clear the contents of the strings use Remove instead.
        /// </summary>
        public DatabaseObject Set(string propertyExpression, string value)
        {
            // A null string is rejected when the value is stored, not when it is wrapped.
            // Intermediate path segments are created as new objects as needed.
            Core.DeepSet(propertyExpression, new DbValue.StringValue(value));
            return this;
        }
        
        
        /// <summary>
        /// Sets the integer at the specified index and returns a reference to the current object.
        /// </summary>
        public DatabaseObject Set(string propertyExpression, int value)
        {
            Core.DeepSet(propertyExpression, new DbValue.IntValue(value));
            return this;
        }
        
        
        /// <summary>
        /// Sets the unsigned integer at the specified index and returns a reference to the current object.
        /// </summary>
        public DatabaseObject Set(string propertyExpression, uint value)
        {
            Core.DeepSet(propertyExpression, new DbValue.UIntValue(value));
            return this;
        }
        
        
        /// <summary>
        /// Sets the long at the specified index and returns a reference to the current object.
        /// </summary>
        public DatabaseObject Set(string propertyExpression, long value)
        {
            Core.DeepSet(propertyExpression, new DbValue.LongValue(value));
            return this;
        }
        
        
        /// <summary>
        /// Sets the bool at the specified index and returns a reference to the current object.
        /// </summary>
        public DatabaseObject Set(string propertyExpression, bool value)
        {
            Core.DeepSet(propertyExpression, new DbValue.BoolValue(value));
            return this;
        }
        
        
        /// <summary>
        /// Sets the float at the specified index and returns a reference to the current object.
        /// </summary>
        public DatabaseObject Set(string propertyExpression, float value)
        {
            Core.DeepSet(propertyExpression, new DbValue.FloatValue(value));
            return this;
        }
        
        /// <summary>
        /// Sets the double at the specified index and returns a reference to the current object.
        /// </summary>
        public DatabaseObject Set(string propertyExpression, double value)
        {
            Core.DeepSet(propertyExpression, new DbValue.DoubleValue(value));
            return this;
        }
        
        
        /// <summary>
        /// Sets the byte array at the specified index and returns a reference to the current object.
        /// Note! The bytes may never be null, if you wish to clear the contents of a byte array use Remove instead.
        /// </summary>
        public DatabaseObject Set(string propertyExpression, byte[] value)
        {
            // The array reference itself is stored, so later changes by the caller to the same
            // array also show up in this object.
            Core.DeepSet(propertyExpression, new DbValue.BytesValue(value));
            return this;
        }
        
        
        /// <summary>
        /// Sets the DateTime at the specified index and returns a reference to the current object.
        /// Note! The DateTime-value may never go below DateTime.MinValue or above DateTime.MaxValue.
        /// </summary>
        public DatabaseObject Set(string propertyExpression, DateTime value)
        {
            // DateTime.MinValue and DateTime.MaxValue themselves are rejected as well, because the
            // core uses inclusive comparisons.
            Core.DeepSet(propertyExpression, new DbValue.DateTimeValue(value));
            return this;
        }
        
        
        /// <summary>
        /// Sets the DbObject at the specified index and returns a reference to the current object.
        /// Note! DatabaseObject-value may never be set to null. If you wish to clear the contents of a DatabseObject use Remove instead.
        /// </summary>
        public DatabaseObject Set(string propertyExpression, DatabaseObject value)
        {
            // The object is attached by reference and marked as part of a graph. Setting the same
            // instance at a second place, or setting an ancestor inside itself, throws
            // CircularReference.
            Core.DeepSet(propertyExpression, new DbValue.ObjectValue(value));
            return this;
        }
        
        /// <summary>
        /// Sets the DbArray at the specified index and returns a reference to the current object.
        /// Note! DatabaseArray-value may never be set to null. If you wish to clear the contents of a DatabseArray use Remove instead.
        /// </summary>
        public DatabaseObject Set(string propertyExpression, DatabaseArray value)
        {
            // The same single-parent rule applies to arrays as to objects: an array already placed
            // elsewhere is rejected until it is removed from there.
            Core.DeepSet(propertyExpression, new DbValue.ArrayValue(value));
            return this;
        }

        /// <summary>
        /// The storage and path logic live in a shared core. It is swapped in by the protected
        /// constructor for objects that come from the database.
        /// </summary>
        internal PlayerIOClient.Internal.DatabaseCore<string> Core;
        
        protected BigDB owner;
        private readonly bool createIfMissingSave;
        public readonly string Table;
        public readonly string Key;
        internal string Version;

        /// <summary>
        /// Only objects built with a BigDB owner count as existing. An object made with the public
        /// constructor never has an owner, so it reports false.
        /// </summary>
        public bool ExistsInDatabase { get { return owner != null; } }

        /// <summary>
        /// Saves the changes made to this object. 
        /// 
        /// Note: Saving will throw an exception if the object doesn't have a table or key assigned and won't create a new dbobject when there is a table and key assigned, but the
        /// object isn't yet existing. Saving an object that doesn't exist and doesn't have an assigned table and key is pointless since such an object is deleted immediately as soon as
        /// it leaves the scope.
        /// </summary>
        public void Save()
        {
            Save(false, false);
        }

        /// <summary>
        /// Saves the changes made to this object.
        /// 
        /// If useOptimisticLock is set to true the object will only be saved if it hasn't been modified since it was retrieved from the server.
        ///
        /// Note: Saving will throw an exception if the object doesn't have a table or key assigned and won't create a new dbobject when there is a table and key assigned, but the
        /// object isn't yet existing. Saving an object that doesn't exist and doesn't have an assigned table and key is pointless since such an object is deleted immediately as soon as
        /// it leaves the scope.
        /// </summary>
        public void Save(bool useOptimisticLock)
        {
            Save(useOptimisticLock, false);
        }

        /// <summary>
        /// Saves the changes made to this object.
        /// 
        /// If fullOverwrite is set to true all properties in the object will overwrite the existing object.
        /// If it's set to false, only the changed properties will be updated in the existing object.
        /// 
        /// Note: Saving will throw an exception if the object doesn't have a table or key assigned and won't create a new dbobject when there is a table and key assigned, but the
        /// object isn't yet existing. Saving an object that doesn't exist and doesn't have an assigned table and key is pointless since such an object is deleted immediately as soon as
        /// it leaves the scope.
        /// </summary>
        public void Save(bool useOptimisticLock, bool fullOverwrite)
        {
            // This check runs before owner is dereferenced, so an object without an owner gets a
            // PlayerIOError instead of a NullReferenceException.
            assertAllowSave(fullOverwrite);
            // The object is passed as a one-element batch. createIfMissingSave is fixed when the
            // object is constructed, not chosen per call.
            owner.InternalDoSaveChanges(useOptimisticLock, fullOverwrite, createIfMissingSave, new[] { this } );
        }

        /// <summary>
        /// Saves the changes made to this object asynchronously.
        /// 
        /// Note: Saving will throw an exception if the object doesn't have a table or key assigned and won't create a new dbobject when there is a table and key assigned, but the
        /// object isn't yet existing. Saving an object that doesn't exist and doesn't have an assigned table and key is pointless since such an object is deleted immediately as soon as
        /// it leaves the scope.
        /// </summary>
        public void Save(Callback successCallback)
        {
            Save(false, false, successCallback);
        }


        /// <summary>
        /// Saves the changes made to this object asynchronously.
        /// 
        /// Note: Saving will throw an exception if the object doesn't have a table or key assigned and won't create a new dbobject when there is a table and key assigned, but the
        /// object isn't yet existing. Saving an object that doesn't exist and doesn't have an assigned table and key is pointless since such an object is deleted immediately as soon as
        /// it leaves the scope.
        /// </summary>
        public void Save(Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Save(false, false, successCallback, errorCallback);
        }

        /// <summary>
        /// Saves the changes made to this object asynchronously.
        /// 
        /// If useOptimisticLock is set to true the object will only be saved if it hasn't been modified since it was retrieved from the server and an exception will be thrown otherwise.
        /// 
        /// Note: Saving will throw an exception if the object doesn't have a table or key assigned and won't create a new dbobject when there is a table and key assigned, but the
        /// object isn't yet existing. Saving an object that doesn't exist and doesn't have an assigned table and key is pointless since such an object is deleted immediately as soon as
        /// it leaves the scope.
        /// </summary>
        public void Save(bool useOptimisticLock, Callback successCallback)
        {
            Save(useOptimisticLock, false, successCallback);
        }

        /// <summary>
        /// Saves the changes made to this object asynchronously.
        /// If useOptimisticLock is set to true the object will only be saved if it hasn't been modified since it was retrieved from the server and an exception will be thrown otherwise.
        ///
        /// Note: Saving will throw an exception if the object doesn't have a table or key assigned and won't create a new dbobject when there is a table and key assigned, but the
        /// object isn't yet existing. Saving an object that doesn't exist and doesn't have an assigned table and key is pointless since such an object is deleted immediately as soon as
        /// it leaves the scope.
        /// </summary>
        public void Save(bool useOptimisticLock, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Save(useOptimisticLock, false, successCallback, errorCallback);
        }

        /// <summary>
        /// Saves the changes made to this object asynchronously.
        /// 
        /// If useOptimisticLock is set to true the object will only be saved if it hasn't been modified
        /// since it was retrieved from the server and an exception will be thrown otherwise.
        ///
        /// If fullOverwrite is set to true all properties in the object will overwrite the existing object.
        /// If it's set to false, only the changed properties will be updated in the existing object.
        /// </summary>
        public void Save(bool useOptimisticLock, bool fullOverwrite, Callback successCallback)
        {
            Save(useOptimisticLock, fullOverwrite, successCallback, null);
        }


        /// <summary>
        /// Saves the changes made to this object asynchronously.
        /// 
        /// If useOptimisticLock is set to true the object will only be saved if it hasn't been modified
        /// since it was retrieved from the server and an exception will be thrown otherwise.
        ///
        /// If fullOverwrite is set to true all properties in the object will overwrite the existing object.
        /// If it's set to false, only the changed properties will be updated in the existing object.
        /// 
        /// Note: Saving will throw an exception if the object doesn't have a table or key
        /// assigned and won't create a new dbobject when there is a table and key assigned, but the
        /// object isn't yet existing. Saving an object that doesn't exist and doesn't have an assigned table and key
        /// is pointless since such an object is deleted immediately as soon as it leaves the scope.
        /// </summary>
        public void Save(bool useOptimisticLock, bool fullOverwrite, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            assertAllowSave(fullOverwrite);
            // errorCallback may be null, as the three-argument overload passes it.
            owner.InternalDoSaveChanges(useOptimisticLock, fullOverwrite, createIfMissingSave, new[] { this }, successCallback, errorCallback);
        }


        /// <summary>
        /// The fullOverwrite argument is not consulted; only the presence of an owner decides
        /// whether saving is allowed.
        /// </summary>
        private void assertAllowSave(bool fullOverwrite)
        {
            if (owner == null)
                throw new PlayerIOError(ErrorCode.GeneralError, "Can only save database objects that are root objects in BigDB");

        }

        /// <summary>
        /// This constructor is currently just used as a help class when coding generic methods that accepts objects of a specific type that inherits DatabaseObject.
        /// Example:
        /// 
        /// void CreateAndInitialize&lt; T &gt;() where T : DatabaseObject, new() 
        /// {
        ///    var obj = new T();
        /// }
        /// </summary>
        public DatabaseObject()
        {
            // This object has no owner, table or key, so any Save call on it throws.
            this.Core = new DatabaseObjectCore();
        }

        /// <summary>
        /// The core is passed in rather than created, so loaded objects can carry server-supplied
        /// values and state.
        /// </summary>
        protected DatabaseObject(BigDB owner, string table, string key, string version, PlayerIOClient.Internal.DatabaseCore<string> core, bool createIfMissingSave)
        {
            this.owner = owner;
            this.Table = table;
            this.Key = key;
            this.Version = version;
            this.Core = core;
            this.createIfMissingSave = createIfMissingSave;
        }

        public override string ToString()
        {
            return Core.ToString();
        }
    }
}
