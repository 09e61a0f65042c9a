/*
 * Stores the keyed values behind a database object or array and carries out dotted property paths
 * against them. A caller passes a path such as "weapon.skill.attack" to PerformDeepAction, DeepGet
 * or DeepSet, and deepAction walks one segment per nested object or array core, then applies Get,
 * Set or Remove at the last segment. Every single-key write goes through Set. Set rejects null
 * strings, byte arrays and containers, out-of-range dates, and any child that would form a cycle,
 * and it marks each stored child with InObjectGraph. Remove clears that mark. ToString renders the
 * whole tree as indented text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// K is the key type: DatabaseObject uses string keys and DatabaseArray uses int keys. A
    /// subclass supplies the starting values and turns one path segment into a K.
    /// </summary>
    public abstract class DatabaseCore<K>
    {
		public object ServerState;

		/// <summary>
		/// This field is filled on the first read of Values rather than in a constructor. At that
		/// point the subclass's AddInitialValues runs once on a plain dictionary, which is then
		/// wrapped in the ValueDictionary.
		/// </summary>
		private ValueDictionary<K, DbValue> _values;
		public IDictionary<K, DbValue> Values
        {
			get
			{
				if (_values == null)
				{
					var initial = new Dictionary<K, DbValue>();
					this.AddInitialValues(initial);
					_values = new ValueDictionary<K, DbValue>(initial);
				}

				return _values;
			}
		}

        public bool IsSaving;

        /// <summary>
        /// This flag is true while this core is stored as a child somewhere. Set refuses to store
        /// such a core under another key or parent, which keeps each child in exactly one place.
        /// </summary>
        protected bool InObjectGraph;

        public abstract void AddInitialValues(IDictionary<K, DbValue> dict);

        /// <summary>
        /// Converts one segment of a dotted path into a key of type K. deepAction and the int
        /// branch of ToString call it for every lookup.
        /// </summary>
        public abstract K MakeKey(string value);
        
        #region Helper methods
        public override string ToString()
        {
            var sb = new StringBuilder();
            ToString("", sb);
            return sb.ToString();
        }
        
        internal void ToString(string indention, StringBuilder sb)
        {
            // Cores with int keys print as a list in index order, and all other cores print as an
            // object in dictionary order.
            if (typeof(K) == typeof(Int32))
            {
                var keys = new List<K>(Values.Keys);
                keys.Sort();
                
                // The list runs from 0 to the highest key, so gaps show up as <null>. For example,
                // keys {0, 2} give highIndex 3 and print 0, 1: <null>, 2.
                var highIndex = (keys.Count == 0) ? 0 : (int)(object)keys[keys.Count - 1] + 1;
                sb.AppendLine("[");
                
                for (var i = 0; i != highIndex; i++)
                {
                    sb.Append(indention).Append("\t").Append(i).Append(": ");
                    
                    if (Values.TryGetValue(MakeKey(i.ToString()), out var value))
                        value.ToString(indention + "\t", sb);
                    else
                        sb.Append("<null>");
                    // A comma follows every entry except the last one.
                    sb.AppendLine(i < highIndex - 1 ? ", " : "");
                }
                sb.Append(indention).Append("]");
            }
            else
            {
                sb.AppendLine("{");
                // The flag becomes true once an entry has been written, so the comma and line
                // break come before every entry after the first.
                var first = false;
                foreach (var kv in Values)
                {
                    if (first)
                    {
                        sb.Append(", ");
                        sb.AppendLine();
                    }
                    
                    
                            
                    sb.Append(indention).Append("\t").Append(kv.Key).Append(": ");
                    kv.Value.ToString(indention + "\t", sb);
                    first = true;
                }
                sb.AppendLine();
                sb.Append(indention).Append("}");
            }
        }
        
        /// <summary>
        /// These static accessors give code in this namespace access to the version string and to
        /// the cores held by the public types.
        /// </summary>
        public static string GetVersion(DatabaseObject obj)
        {
            return obj.Version;
        }

        public static void SetVersion(DatabaseObject obj, string newVersion)
        {
            obj.Version = newVersion;
        }
        
        public static DatabaseCore<string> GetCore(BuyItemInfo obj)
        {
            return obj.Core;
        }
        
        public static DatabaseCore<string> GetCore(DatabaseObject obj)
        {
            return obj.Core;
        }

        public static DatabaseCore<int> GetCore(DatabaseArray arr)
        {
            return arr.Core;
        }
       
        #endregion
        
        #region Array/Object specific methods
        
        
        /// <summary>
        /// Searches depth-first through every object and array value below this core for a core
        /// that is the same reference as the argument. Set uses it to find out whether storing a
        /// child would put this core inside itself.
        /// </summary>
        private bool deepExists(object core)
        {
            
            if (Values.Count > 0)
            {
                foreach (var kv in Values)
                {
                    if (kv.Value.Kind == DbValueType.Obj)
                    {
                        var obj = kv.Value.GetObject();
                        if (obj != null && (ReferenceEquals(obj.Core, core) || obj.Core.deepExists(core)))
                            return true;
                    }
                    else if (kv.Value.Kind == DbValueType.Array)
                    {
                        var arr = kv.Value.GetArray();
                        if (arr != null && (ReferenceEquals(arr.Core, core) || arr.Core.deepExists(core)))
                            return true;
                    }
                }
            }
            return false;
        }
        
        #endregion
        
        
        /// <summary>
        /// Removing a key that is not present does nothing. A removed object or array has
        /// InObjectGraph cleared, so it can later be set again under another key or parent.
        /// </summary>
        internal void Remove(K key)
        {
            if (Values.TryGetValue(key, out var old))
            {
                Values.Remove(key);

                if (old.Kind == DbValueType.Obj)
                    GetCore(old.GetObject()).InObjectGraph = false;
                else if (old.Kind == DbValueType.Array)
                    GetCore(old.GetArray()).InObjectGraph = false;
            }
        }
        
        /// <summary>
        /// Validates the value for its kind before anything is stored or released, so a rejected
        /// value leaves the old entry at the key untouched.
        /// </summary>
        internal DbValue Set(K key, DbValue value)
        {
            // The value now at this key; the same object or array set again here is kept as it is.
            Values.TryGetValue(key, out var old);
            var same = old != null && ReferenceEquals(old.GetAsObject(), value.GetAsObject());
            switch (value.Kind)
            {
                case DbValueType.String:
                    if (value.GetString() == null)
                        throw new PlayerIOError(ErrorCode.GeneralError, "You cannot set null values on strings. Use the Remove() method to remove entries.");
                    break;
                case DbValueType.ByteArray:
                    if (value.GetBytes() == null)
                        throw new PlayerIOError(ErrorCode.GeneralError, "You cannot set null values on bytearrays. Use the Remove() method to remove entries.");
                    break;
                case DbValueType.Obj:
                    var databaseObject = value.GetObject();
                    if (databaseObject != null)
                    {
                        // This throws in three cases: the child is this very core; the child
                        // already sits in a graph, unless it is the same child being set again at
                        // this key; or this core lies somewhere inside the child.
                        if (ReferenceEquals(databaseObject.Core, this) || (databaseObject.Core.InObjectGraph && !same) || databaseObject.Core.deepExists(this))
                            throw new PlayerIOError(ErrorCode.CircularReference, "Cannot create circular references inside database objects");
                        databaseObject.Core.InObjectGraph = true;
                    }
                    else
                        throw new PlayerIOError(ErrorCode.GeneralError, "You cannot set null values on database objects. Use the Remove() method to remove entries.");
                    break;
                case DbValueType.Array:
                    var databaseArray = value.GetArray();
                    if (databaseArray != null) {
                    		if (ReferenceEquals(databaseArray.Core, this) || (databaseArray.Core.InObjectGraph && !same) || databaseArray.Core.deepExists(this))
                          throw new PlayerIOError(ErrorCode.CircularReference, "Cannot create circular references inside database objects");
                        databaseArray.Core.InObjectGraph = true;
                    } else
                        throw new PlayerIOError(ErrorCode.GeneralError, "You cannot set null values on database objects. Use the Remove() method to remove entries.");
                    break;
                case DbValueType.DateTime:
                    var dt = value.GetDateTime();
                    // DateTime.MinValue and DateTime.MaxValue are refused themselves, not only
                    // values beyond them.
                    if (dt >= DateTime.MaxValue || dt <= DateTime.MinValue)
                        throw new PlayerIOError(ErrorCode.ArgumentOutOfRange, "The Date must be a reasonable value!");
                    break;
                default:
                    break;
            }
            // A previous child at this key is released, as Remove releases it.
            if (old != null && !same)
                Remove(key);
            // The indexer assignment adds a new key or replaces the old one, and the stored value
            // is returned.
            return (Values[key] = value);
        }
        
        #region Deep actions
        
        internal DbValue PerformDeepAction(string property, DeepAction action, DbValue setValue)
        {
            // Empty segments are dropped, so "a..b" becomes a, b. An empty path, or one made only
            // of dots, leaves no segments and throws.
            var propertyChain = property.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            return propertyChain.Length > 0 ? deepAction(propertyChain, 0, action, setValue) : throw new Exception("A bad thing happend: You didn't specify a property.");
        }
        
        private DbValue deepAction(string[] propertyChain, int chainIndex, DeepAction action, DbValue setValue)
        {
            var key = MakeKey(propertyChain[chainIndex]);
            // Only the last segment gets the action applied. Every earlier segment just descends
            // one level.
            var finished = chainIndex == propertyChain.Length - 1;
            
            if (!finished)
            {
                if (Values.TryGetValue(key, out var nextObj))
                {
                    if (nextObj.Kind == DbValueType.Obj)
                        return nextObj.GetObject().Core.deepAction(propertyChain, chainIndex + 1, action, setValue);
                    
                    if (nextObj.Kind == DbValueType.Array)
                        return nextObj.GetArray().Core.deepAction(propertyChain, chainIndex + 1, action, setValue);
                    
                    
                    // Rebuilds the path up to the failing segment for the message. For "a.b.c"
                    // where a holds an int, read becomes "a".
                    string read = "";
                    for (var i = 0; i != chainIndex + 1; i++)
                        read += (i == 0 ? "" : ".") + propertyChain[i];
                    
                    throw new Exception("Cannot access " + string.Join(".", propertyChain) + " because " + read + " is not an object, but rather of type: " + nextObj.Kind);
                }
                
                // Only Set creates missing intermediate nodes, and they are always objects, never
                // arrays. They are stored through Set, so they are flagged as InObjectGraph.
                if (action == DeepAction.Set)
                {
                    var newObj = new DatabaseObject();
                    Set(key, new DbValue.ObjectValue(newObj));
                    return newObj.Core.deepAction(propertyChain, chainIndex + 1, action, setValue);
                }
                
                // Get and Remove on a path whose middle step is missing return null and change
                // nothing.
                return null;
            }
            
            switch (action)
            {
                case DeepAction.Get:
                    // A missing last key yields null, which DeepGet and the DatabaseObject getters
                    // treat as absent.
                    return Values.TryGetValue(key, out var getObj) ? getObj : null;
                case DeepAction.Set:
                    // Set and Remove always return null; only Get hands back a value.
                    Set(key, setValue);
                    return null;
                case DeepAction.Remove:
                    Remove(key);
                    return null;
                default:
                    throw new Exception("Unknown deep action:" + action);
            }
        }
        
        
        internal DbValue DeepGet(string property, bool throwOnMissing)
        {
            // With throwOnMissing set to true, a missing property throws instead of returning
            // null. A value that exists but has the wrong type is left for its typed getter to
            // reject.
            return PerformDeepAction(property, DeepAction.Get, null) ?? (throwOnMissing ? throw new Exception("Property does not exist: " + property) : null);
        }
        
        
        internal DbValue DeepSet(string property, DbValue value)
        {
            return PerformDeepAction(property, DeepAction.Set, value);
        }
        #endregion
    }
}
