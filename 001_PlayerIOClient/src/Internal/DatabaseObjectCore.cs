using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// What DatabaseCore.PerformDeepAction does at the end of a property path.
    /// </summary>
    internal enum DeepAction
    {
        Get,
        Set,
        Remove
    }

    /// <summary>
    /// The dictionary a DatabaseCore keeps its values in, starting from the initial values.
    /// </summary>
    internal class ValueDictionary<K, V> : Dictionary<K, V>
    {
        public ValueDictionary(IDictionary<K, V> initial) : base(initial)
        {
        }
    }

    /// <summary>
    /// The core of a DatabaseObject, keyed by property name. It starts empty, or with the properties
    /// the server sent; those properties are the server state the next save is compared with.
    /// </summary>
    internal class DatabaseObjectCore : DatabaseCore<string>
    {
        private readonly List<PlayerIOChannel.DatabaseProperty> properties;

        public DatabaseObjectCore()
        {
        }

        /// <summary>
        /// inObjectGraph is true for a nested object, which its parent already holds.
        /// </summary>
        public DatabaseObjectCore(List<PlayerIOChannel.DatabaseProperty> properties, bool inObjectGraph)
        {
            this.properties = properties;
            ServerState = properties;
            InObjectGraph = inObjectGraph;
        }

        public override void AddInitialValues(IDictionary<string, DbValue> dict)
        {
            if (properties != null)
            {
                foreach (var p in properties)
                    dict[p.Name] = new PropertyBagValueDirect(p.Value);
            }
        }

        public override string MakeKey(string value)
        {
            return value;
        }
    }

    /// <summary>
    /// The core of a DatabaseArray, keyed by index. It starts empty, or with the items the server
    /// sent, and is then already part of its parent's object graph.
    /// </summary>
    internal class DatabaseArrayCore : DatabaseCore<int>
    {
        private readonly List<PlayerIOChannel.DataArray> items;

        public DatabaseArrayCore()
        {
        }

        public DatabaseArrayCore(List<PlayerIOChannel.DataArray> items)
        {
            this.items = items;
            InObjectGraph = true;
        }

        public override void AddInitialValues(IDictionary<int, DbValue> dict)
        {
            if (items != null)
            {
                foreach (var item in items)
                    dict[item.Index] = new PropertyBagValueDirect(item.Value);
            }
        }

        public override int MakeKey(string value)
        {
            return int.Parse(value);
        }
    }

    /// <summary>
    /// A value as the server sent it: its kind and content are read directly from the message. A
    /// nested object or array is built once, here, so changes made to it stay in it.
    /// </summary>
    internal class PropertyBagValueDirect : DbValue
    {
        private readonly PlayerIOChannel.DatabaseValue value;
        private readonly DatabaseObject obj;
        private readonly DatabaseArray arr;

        public PropertyBagValueDirect(PlayerIOChannel.DatabaseValue value)
        {
            this.value = value;
            if (Kind == DbValueType.Obj)
                obj = new ServerDatabaseObject(null, null, null, null, value.ObjectProperties, false);
            else if (Kind == DbValueType.Array)
                arr = new DatabaseArray(new DatabaseArrayCore(value.ArrayProperties));
        }

        public override DbValueType Kind { get { return value.ValueType; } }

        public override string GetString() { return Kind == DbValueType.String ? value.String : base.GetString(); }
        public override int GetInt() { return Kind == DbValueType.Int ? value.Int : base.GetInt(); }
        public override uint GetUInt() { return Kind == DbValueType.UInt ? value.UInt : base.GetUInt(); }
        public override long GetLong() { return Kind == DbValueType.Long ? value.Long : base.GetLong(); }
        public override bool GetBool() { return Kind == DbValueType.Bool ? value.Bool : base.GetBool(); }
        public override float GetFloat() { return Kind == DbValueType.Float ? value.Float : base.GetFloat(); }
        public override double GetDouble() { return Kind == DbValueType.Double ? value.Double : base.GetDouble(); }
        public override byte[] GetBytes() { return Kind == DbValueType.ByteArray ? value.ByteArray : base.GetBytes(); }
        /// <summary>
        /// The server sends milliseconds since 1 January 1970, as BigDBImpl writes them.
        /// </summary>
        public override DateTime GetDateTime() { return Kind == DbValueType.DateTime ? new DateTime(1970, 1, 1).AddMilliseconds(value.DateTime) : base.GetDateTime(); }
        public override DatabaseObject GetObject() { return obj ?? base.GetObject(); }
        public override DatabaseArray GetArray() { return arr ?? base.GetArray(); }
    }
}
