/*
 * Describes protobuf fields for the code generator. FieldDef holds the name, C# type, wire type,
 * field number, option and nullability that CodegenBuilder reads, and it validates the field
 * number on construction. SimpleField derives the C# type, wire type and nullability from a
 * FieldType through its static mappings. MessageField and EnumTypeField take the C# type from the
 * caller, fix the wire type to LengthDelimited or Varint respectively, and both mark the field as
 * nullable.
 */
using System;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// Defines a protobuf field
	/// </summary>
	internal abstract class FieldDef {
		public readonly string Name;
		public readonly string CSharpType;
		public readonly WireType WireType;
		public readonly int FieldNumber;
		public readonly FieldOption Option;
		/// <summary>
		/// Decides whether the generated code wraps Required fields and repeated elements in null
		/// checks.
		/// </summary>
		public readonly bool CSharpTypeCanBeNull;
		public FieldDef(string name, string cSharpType, WireType wireType, int fieldNumber, FieldOption option, bool cSharpTypeCanBeNull) {
			// Rejects numbers below 1 and the 19000–19999 range that protobuf reserves for itself;
			// for example, 0 or 19500 throws ArgumentOutOfRangeException.
			if (fieldNumber < 1 || (fieldNumber >= 19000 && fieldNumber <= 19999)) {
				throw new ArgumentOutOfRangeException("Invalid protobuf field number: " + fieldNumber);
			}
			Name = name;
			CSharpType = cSharpType;
			CSharpTypeCanBeNull = cSharpTypeCanBeNull;
			WireType = wireType;
			FieldNumber = fieldNumber;
			Option = option;
		}
	}
	/// <summary>
	/// Defines a protobuf field with simple type
	/// </summary>
	internal class SimpleField : FieldDef {
		public readonly FieldType Type;
		public SimpleField(string name, FieldType type, int tag, FieldOption option)
			: base(name, getCSharpType(type), getWireType(type), tag, option, getCanBeNull(type)) {
			Type = type;
		}

		/// <summary>
		/// Signed variants such as SInt32 and SFixed32 map to the same C# type as Int32. The
		/// FieldType kept in Type still selects the reader and writer method, so SInt32 produces
		/// WriteSInt32 rather than WriteInt32.
		/// </summary>
		public static string getCSharpType(FieldType type) {
			switch (type) {
				case FieldType.Double:
					return "double";
				case FieldType.Float:
					return "float";
				case FieldType.Int32:
					return "int";
				case FieldType.Int64:
					return "long";
				case FieldType.UInt32:
					return "uint";
				case FieldType.UInt64:
					return "ulong";
				case FieldType.SInt32:
					return "int";
				case FieldType.SInt64:
					return "long";
				case FieldType.Fixed32:
					return "uint";
				case FieldType.Fixed64:
					return "ulong";
				case FieldType.SFixed32:
					return "int";
				case FieldType.SFixed64:
					return "long";
				case FieldType.Bool:
					return "bool";
				case FieldType.String:
					return "string";
				case FieldType.Bytes:
					return "byte[]";
				default:
					throw new ProgramError("unknown type:" + type);
			}
		}
		/// <summary>
		/// The result goes into the generated WriteTag calls and the Deserialize wire type check.
		/// Float and the 32-bit fixed types use Fixed32, Double and the 64-bit fixed types use
		/// Fixed64, integer and Bool types use Varint, and String and Bytes use LengthDelimited.
		/// </summary>
		public static WireType getWireType(FieldType type) {
			switch (type) {
				case FieldType.Double:
					return WireType.Fixed64;
				case FieldType.Float:
					return WireType.Fixed32;
				case FieldType.Int32:
					return WireType.Varint;
				case FieldType.Int64:
					return WireType.Varint;
				case FieldType.UInt32:
					return WireType.Varint;
				case FieldType.UInt64:
					return WireType.Varint;
				case FieldType.SInt32:
					return WireType.Varint;
				case FieldType.SInt64:
					return WireType.Varint;
				case FieldType.Fixed32:
					return WireType.Fixed32;
				case FieldType.Fixed64:
					return WireType.Fixed64;
				case FieldType.SFixed32:
					return WireType.Fixed32;
				case FieldType.SFixed64:
					return WireType.Fixed64;
				case FieldType.Bool:
					return WireType.Varint;
				case FieldType.String:
					return WireType.LengthDelimited;
				case FieldType.Bytes:
					return WireType.LengthDelimited;
				default:
					throw new ProgramError("unknown type:" + type);
			}
		}

		/// <summary>
		/// Only string and byte[] are reference types; every other simple type maps to a value
		/// type.
		/// </summary>
		public static bool getCanBeNull(FieldType type) {
			switch (type) {
				case FieldType.String:
				case FieldType.Bytes:
					return true;
				default:
					return false;
			}
		}
	}
	/// <summary>
	/// Defines a protobuf field that stores one protobuf message.
	/// </summary>
	internal class MessageField : FieldDef {
		public MessageField(string name, string cSharpType, int tag, FieldOption option)
			: base(name, cSharpType, WireType.LengthDelimited, tag, option, true) {
		}
	}
	/// <summary>
	/// Defines a protobuf field that stores one enum type.
	/// </summary>
	internal class EnumTypeField : FieldDef {
		public EnumTypeField(string name, string enumCSharpType, int tag, FieldOption option)
			: base(name, enumCSharpType, WireType.Varint, tag, option, true) {
		}
	}
}
