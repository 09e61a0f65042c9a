/*
 * Wraps each value a database object or array can hold in a typed cell. The base class answers
 * every typed getter with a PlayerIOError that names the actual kind, and each nested subclass
 * overrides only the getter for its own type. TypedValue keeps the raw value along with the Kind
 * given to its constructor. GetAsObject and ToString pick a getter by Kind, so the Kind each
 * subclass passes must match the getter it overrides.
 */
using System;
using PlayerIOClient;
using System.Text;

namespace PlayerIOClient.Internal
{
    public abstract class DbValue
    {
        public abstract DbValueType Kind { get; }

        /// <summary>
        /// Builds the error but does not throw it; the caller throws. For example, GetString on an
        /// IntValue gives "The value is not a string, it's type is: Int".
        /// </summary>
        protected PlayerIOError WrongType(string type)
        {
            return new PlayerIOError(ErrorCode.GeneralError, "The value is not " + type + ", it's type is: " + Kind);
        }

        /// <summary>
        /// Every getter throws unless a subclass overrides it, so asking a value for the wrong type
        /// fails instead of converting it.
        /// </summary>
        public virtual string GetString() { throw WrongType("a string"); }
        public virtual int GetInt() { throw WrongType("an integer"); }
        public virtual uint GetUInt() { throw WrongType("an uint"); }
        public virtual long GetLong() { throw WrongType("a long"); }
        public virtual bool GetBool() { throw WrongType("a boolean"); }
        public virtual Single GetFloat() { throw WrongType("a float"); }
        public virtual Double GetDouble() { throw WrongType("a double"); }
        public virtual byte[] GetBytes() { throw WrongType("a byte array (byte[])"); }
        public virtual DateTime GetDateTime() { throw WrongType("a datetime"); }
        public virtual DatabaseObject GetObject() { throw WrongType("an object"); }
        public virtual DatabaseArray GetArray() { throw WrongType("an array"); }


        /// <summary>
        /// String and byte array cells accept null at this point; it is DatabaseCore.Set that
        /// refuses null.
        /// </summary>
        public class StringValue : TypedValue<string>
        {
            public StringValue(String value) : base(DbValueType.String, value) { }
            public override string GetString() { return Value; }
        }
        public class IntValue : TypedValue<int>
        {
            public IntValue(Int32 value) : base(DbValueType.Int, value) { }
            public override int GetInt() { return Value; }
        }
        public class UIntValue : TypedValue<UInt32>
        {
            public UIntValue(UInt32 value) : base(DbValueType.UInt, value) { }
            public override UInt32 GetUInt() { return Value; }
        }
        public class LongValue : TypedValue<Int64>
        {
            public LongValue(Int64 value) : base(DbValueType.Long, value) { }
            public override Int64 GetLong() { return Value; }
        }
        public class BoolValue : TypedValue<bool>
        {
            public BoolValue(Boolean value) : base(DbValueType.Bool, value) { }
            public override bool GetBool() { return Value; }
        }
        public class FloatValue : TypedValue<float>
        {
            public FloatValue(Single value) : base(DbValueType.Float, value) { }
            public override float GetFloat() { return Value; }
        }
        public class DoubleValue : TypedValue<double>
        {
            public DoubleValue(Double value) : base(DbValueType.Double, value) { }
            public override double GetDouble() { return Value; }
        }
        public class DateTimeValue : TypedValue<DateTime>
        {
            public DateTimeValue(DateTime value) : base(DbValueType.DateTime, value) { }
            public override DateTime GetDateTime() { return Value; }
        }
        public class BytesValue : TypedValue<byte[]>
        {
            public BytesValue(byte[] value) : base(DbValueType.ByteArray, value) { }
            public override byte[] GetBytes() { return Value; }
        }
        /// <summary>
        /// Object and array cells hold the container reference itself, so later changes through
        /// that container show up in the stored value.
        /// </summary>
        public class ObjectValue : TypedValue<PlayerIOClient.DatabaseObject>
        {
            public ObjectValue(PlayerIOClient.DatabaseObject value) : base(DbValueType.Obj, value) { }
            public override DatabaseObject GetObject() { return Value; }
        }
        public class ArrayValue : TypedValue<PlayerIOClient.DatabaseArray>
        {
            public ArrayValue(PlayerIOClient.DatabaseArray value) : base(DbValueType.Array, value) { }
            public override DatabaseArray GetArray() { return Value; }
        }
        
        
        /// <summary>
        /// Kind is stored rather than derived from T, so each subclass constructor passes its own
        /// DbValueType.
        /// </summary>
        public class TypedValue<T> : DbValue
        {
            protected T Value;
            protected DbValueType type;
    
            public override DbValueType Kind { get { return type; } }
    
            public TypedValue(DbValueType type, T value)
            {
                this.type = type;
                this.Value = value;
            }
        }
    
        
        /// <summary>
        /// Boxes the value as its system type by switching on Kind. For example, an IntValue gives
        /// a boxed int and an ObjectValue gives the DatabaseObject itself. DatabaseObject's
        /// indexer, GetValue, TryGetValue and enumerator return this result.
        /// </summary>
        public object GetAsObject()
        {
            switch (Kind)
            {
                case DbValueType.String: return GetString();
                case DbValueType.Int: return GetInt();
                case DbValueType.UInt: return GetUInt();
                case DbValueType.Long: return GetLong();
                case DbValueType.Bool: return GetBool();
                case DbValueType.Float: return GetFloat();
                case DbValueType.Double: return GetDouble();
                case DbValueType.ByteArray: return GetBytes();
                case DbValueType.DateTime: return GetDateTime();
                case DbValueType.Obj: return GetObject();
                case DbValueType.Array: return GetArray();
                default: throw new PlayerIOError(ErrorCode.GeneralError, "Unknown DbValueType:" + Kind);
            }
        }
        
        /// <summary>
        /// Appends the value to sb for the core's ToString. Indention only matters for nested
        /// objects and arrays: they recurse into their cores, so their closing bracket lines up
        /// under the parent's entry.
        /// </summary>
        internal void ToString(string indention, StringBuilder sb)
        {
            switch (Kind)
            {
                case DbValueType.String:
                    sb.Append("\"").Append(GetString()).Append("\"");
                    break;
                case DbValueType.Int:
                    sb.Append(GetInt());
                    break;
                case DbValueType.UInt:
                    sb.Append(GetUInt());
                    break;
                case DbValueType.Long:
                    sb.Append(GetLong());
                    break;
                case DbValueType.Bool:
                    sb.Append(GetBool());
                    break;
                case DbValueType.Float:
                    sb.Append(GetFloat());
                    break;
                case DbValueType.Double:
                    sb.Append(GetDouble());
                    break;
                case DbValueType.ByteArray:
                    // Byte arrays print as a fixed placeholder rather than their contents.
                    sb.Append("(byte array)");
                    break;
                case DbValueType.DateTime:
                    // Uses DateTime.ToString, so the text follows the current culture.
                    sb.Append(GetDateTime ().ToString());
                    break;
                case DbValueType.Obj:
                    GetObject().Core.ToString(indention, sb);
                    break;
                case DbValueType.Array:
                    GetArray().Core.ToString(indention, sb);
                    break;
                
            }
        }
    
    }
}
