/*
 * Generates C# source text for protobuf message classes from MessageDef descriptions. GetComplete
 * puts the output of Get between GetStart, which emits the using directives and opens the
 * namespace, and GetEnd, which closes it. Get loops over the messages and calls write for each
 * one. write emits a class implementing IProtobufMessage, with one property per field plus
 * Serialize, Deserialize and CalculateSize methods. The per-field statements come from
 * getWriteValue, getReadValue and getCalculateSize, which branch on SimpleField, MessageField or
 * EnumTypeField and throw ProgramError for any other FieldDef subclass.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	internal class CodegenBuilder {
		public string GetStart(string @namespace) {
			var output = new StringBuilder();
			output.AppendLine("using System;");
			output.AppendLine("using MicroProtobuf;");
			output.AppendLine("using System.Collections.Generic;");
			output.AppendLine("");

			// The namespace brace is left open here, and GetEnd supplies the matching closing
			// brace, so the two must be emitted as a pair.
			output.AppendLine("namespace " + @namespace + "{");
			return output.ToString();
		}

		/// <summary>
		/// Assembles one or more messages into a complete file.
		/// </summary>
		public string GetComplete(string @namespace, MessageDef message, string indention) {
			return GetComplete(@namespace, new[] { message }, indention);
		}

		/// <summary>
		/// Assembles one or more messages into a complete file.
		/// </summary>
		public string GetComplete(string @namespace, IEnumerable<MessageDef> messages, string indention) {
			// Only the message bodies get the indention prefix; the using lines and the namespace
			// braces start at column zero.
			return GetStart(@namespace) + Get(messages, indention) + GetEnd();
		}

		/// <summary>
		/// Generates definitions of the given messages.
		/// </summary>
		public string Get(MessageDef message, string indention) {
			return Get(new[] { message }, indention);
		}

		/// <summary>
		/// Generates definitions of the given messages.
		/// </summary>
		public string Get(IEnumerable<MessageDef> messages, string indention) {
			var output = new StringBuilder();
			// Despite its name, first becomes true only after the first message is written. From
			// then on a blank line goes before each further message, so there is no leading blank
			// line. An empty sequence yields an empty string.
			bool first = false;
			foreach (var msg in messages) {
				if (first) {
					output.AppendLine("");
				}
				else {
					first = true;
				}
				write(msg, output, indention);
			}
			return output.ToString();
		}

		public string GetEnd() {
			return "}";
		}

		/// <summary>
		/// Writes the code for one message.
		/// </summary>
		private void write(MessageDef msg, StringBuilder output, string indention) {
			// Every generated line starts with this prefix, followed by one extra tab per nesting
			// level inside the class.
			string i = indention;//abbreviation
			output.AppendLine(i + "#region Protobuf: " + msg.Name);
			output.AppendLine(i + "public class " + msg.Name + " : IProtobufMessage{");
			//define fields
			foreach (var field in msg.Fields) {
				if (field.Option == FieldOption.Repeated) {
					// Repeated fields become List properties, and all other fields use the C# type
					// directly. The field number appears in the generated code only as a trailing
					// comment.
					output.AppendLine(i + "\tpublic List<" + field.CSharpType + "> " + field.Name + "{get;set;} //FieldNumber=" + field.FieldNumber);
				}
				else {
					output.AppendLine(i + "\tpublic " + field.CSharpType + " " + field.Name + " {get;set;} //FieldNumber=" + field.FieldNumber);
				}
			}

			//write IProtobufMessage Serialize
			output.AppendLine("");
			output.AppendLine(i + "\t#region IProtobufMessage Members");
			output.AppendLine(i + "\tpublic void Serialize(ProtobufWriter writer, object sizeCacheId) {");
			foreach (var field in msg.Fields) {
				switch (field.Option) {
					case FieldOption.Optional:
						// Optional fields are written only when they differ from the type's
						// default, so an int holding 0 or a null string is omitted. For an
						// optional Int32 field Id with number 3 this emits: if( Id != default(int)
						// ){ writer.WriteTag(3,WireType.Varint); writer.WriteInt32(Id); }
						output.AppendLine(i + "\t\tif( " + field.Name + " != default(" + field.CSharpType + ") ){ " + getWriteValue(field, field.Name) + " }");
						break;
					case FieldOption.Required:
						// A nullable Required field throws RequiredField during serialization when
						// it is null. A non-nullable one is written unconditionally, even when it
						// holds zero.
						if (field.CSharpTypeCanBeNull) {
							output.AppendLine(i + "\t\tif( " + field.Name + " != null ){ " + getWriteValue(field, field.Name) + " }else{throw new ProtobufException.RequiredField(\"Required protobuf field was null: " + field.Name + "\"); }");
						}
						else {
							output.AppendLine(i + "\t\t" + getWriteValue(field, field.Name));
						}
						break;
					case FieldOption.Repeated:
						// Each element is written with its own tag, using x, the loop variable of
						// the generated foreach. Null or empty lists emit nothing, and null
						// elements are skipped for nullable types.
						string w = getWriteValue(field, "x") + ";";
						if (field.CSharpTypeCanBeNull) {
							w = "if(x!=null){ " + w + " }";
						}
						output.AppendLine(i + "\t\tif( " + field.Name + "!=null && " + field.Name + ".Count>0 ){ foreach(var x in " + field.Name + " ){ " + w + " } }");
						break;
					default: {
							throw new ProgramError("Unknown option: " + field.Option);
						}
				}
			}
			output.AppendLine(i + "\t}");

			//write IProtobufMessage Deserialize
			output.AppendLine("");
			output.AppendLine(i + "\tpublic void Deserialize(ProtobufReader reader) {");
			output.AppendLine(i + "\t\tint fieldNumber; WireType wireType;");
			// The generated loop reads headers until ReadHeader returns false and dispatches on
			// the field number of each one.
			output.AppendLine(i + "\t\twhile(reader.ReadHeader(out fieldNumber, out wireType)) {");
			output.AppendLine(i + "\t\t\tswitch(fieldNumber) {");
			foreach (var field in msg.Fields) {
				// The list of a repeated field is created on the first matching element, so
				// elements are appended to an existing list rather than replacing it.
				string setupMem = field.Option == FieldOption.Repeated ? " if(" + field.Name + "==null){" + field.Name + "=new List<" + field.CSharpType + ">();}; " : "";
				// If a known field number arrives with a wire type different from the declared
				// one, InvalidProtobufStream is thrown. Field numbers that the message does not
				// define fall to the default case and are skipped.
				output.AppendLine(i + "\t\t\t\tcase " + field.FieldNumber + ": if(wireType==WireType." + field.WireType + "){ " + setupMem + getReadValue(field) + " }else{throw new ProtobufException.InvalidProtobufStream(" + field.FieldNumber + ",\"" + field.Name + "\");};break;");
			}
			output.AppendLine(i + "\t\t\t\tdefault:");
			output.AppendLine(i + "\t\t\t\t\treader.Skip(fieldNumber, wireType);break;//skip field");
			output.AppendLine(i + "\t\t\t}");
			output.AppendLine(i + "\t\t}");
			output.AppendLine(i + "\t}");

			//write IProtobufMessage CalculateSize
			output.AppendLine("");
			output.AppendLine(i + "\tprivate object cachedSizeId = null;");
			output.AppendLine(i + "\tprivate int cachedSize = 0;");
			output.AppendLine(i + "\tpublic int CalculateSize(object sizeCacheId) {");
			// The generated cache compares sizeCacheId by reference and returns the stored size
			// when the same token is passed again. The same token is forwarded to nested
			// WriteMessage and GetMessageSize calls.
			output.AppendLine(i + "\t\tif(cachedSizeId == sizeCacheId) { return cachedSize; }");
			output.AppendLine(i + "\t\tint size = 0;");
			foreach (var field in msg.Fields) {
				switch (field.Option) {
					case FieldOption.Optional:
						// These branches mirror the Serialize branches, including the Required
						// null check, so the computed size covers the same fields that Serialize
						// writes.
						output.AppendLine(i + "\t\tif( " + field.Name + " != default(" + field.CSharpType + ") ){ size += " + getCalculateSize(field, field.Name) + "; }");
						break;
					case FieldOption.Required:
						if (field.CSharpTypeCanBeNull) {
							output.AppendLine(i + "\t\tif( " + field.Name + " != null ){ size += " + getCalculateSize(field, field.Name) + "; }else{throw new ProtobufException.RequiredField(\"Required protobuf field was null: " + field.Name + "\"); }");
						}
						else {
							output.AppendLine(i + "\t\tsize += " + getCalculateSize(field, field.Name) + ";");
						}
						break;
					case FieldOption.Repeated:
						string s = "size += " + getCalculateSize(field, "x") + ";";
						if (field.CSharpTypeCanBeNull) {
							s = "if(x!=null){ " + s + " }";
						}
						output.AppendLine(i + "\t\tif( " + field.Name + "!=null && " + field.Name + ".Count>0 ){ foreach(var x in " + field.Name + " ){ " + s + " } }");
						break;
					default: {
							throw new ProgramError("Unknown option: " + field.Option);
						}
				}
			}
			// The token and size are stored only after the full sum is computed, so a
			// RequiredField exception leaves the previous cache unchanged.
			output.AppendLine(i + "\t\tcachedSizeId = sizeCacheId;");
			output.AppendLine(i + "\t\tcachedSize = size;");
			output.AppendLine(i + "\t\treturn size;");
			output.AppendLine(i + "\t}");
			output.AppendLine(i + "\t#endregion");
			output.AppendLine(i + "}");
			output.AppendLine(i + "#endregion");
		}

		/// <summary>
		/// Returns one statement for a Deserialize case. For a repeated string field Tags this is
		/// Tags.Add(reader.ReadString()); and for a single field it is Tags = reader.ReadString();.
		/// Simple types call Read followed by the FieldType name, messages are read into a new
		/// instance of the C# type, and enums are read as Int32 and then cast.
		/// </summary>
		private string getReadValue(FieldDef field) {
			/*
			 * call Add instead of assigning to a public list directly because the list members might be declared by an interface
			 */
			string assign; //assignment code
			assign = field.Option == FieldOption.Repeated ? field.Name + ".Add(" : field.Name + " = ";
			string assignEnd = field.Option == FieldOption.Repeated ? ");" : ";";

			//get code
			if (field is SimpleField) {
				var simple = (SimpleField)field;
				return assign + "reader.Read" + simple.Type + "()" + assignEnd;
			}
			else if (field is MessageField) {
				return assign + "reader.ReadMessage(new " + field.CSharpType + "())" + assignEnd;
			}
			else if (field is EnumTypeField) {
				return assign + "(" + field.CSharpType + ")reader.ReadInt32()" + assignEnd;
			}
			else {
				throw new ProgramError("Unexpected field:" + field.GetType().FullName);
			}
		}
		/// <summary>
		/// Emits the tag followed by the value write, with the tag using the field's stored wire
		/// type. Enum values are written as Int32 through a cast, and nested messages also receive
		/// sizeCacheId.
		/// </summary>
		private string getWriteValue(FieldDef field, string variableName) {
			if (field is SimpleField) {
				var simple = (SimpleField)field;
				return "writer.WriteTag(" + field.FieldNumber + ",WireType." + field.WireType + "); writer.Write" + simple.Type + "(" + variableName + ");";
			}
			else if (field is MessageField) {
				return "writer.WriteTag(" + field.FieldNumber + ",WireType." + field.WireType + "); writer.WriteMessage(" + variableName + ", sizeCacheId);";
			}
			else if (field is EnumTypeField) {
				return "writer.WriteTag(" + field.FieldNumber + ",WireType." + field.WireType + "); writer.WriteInt32((int)" + variableName + ");";
			}
			else {
				throw new ProgramError("Unexpected field:" + field.GetType().FullName);
			}
		}
		/// <summary>
		/// Produces a parenthesised sum of the tag size and the value size. For example, an Int32
		/// field numbered 3 on variable x gives
		/// (ProtobufSizeCalculator.GetTagSize(3)+ProtobufSizeCalculator.GetInt32Size(x)).
		/// </summary>
		private string getCalculateSize(FieldDef field, string variableName) {
			string get = "(ProtobufSizeCalculator.GetTagSize(" + field.FieldNumber + ")+";
			if (field is SimpleField) {
				var simple = (SimpleField)field;
				get += "ProtobufSizeCalculator.Get" + simple.Type + "Size(" + variableName + ")";
			}
			else if (field is MessageField) {
				get += "ProtobufSizeCalculator.GetMessageSize(" + variableName + ", sizeCacheId)";
			}
			else if (field is EnumTypeField) {
				get += "ProtobufSizeCalculator.GetInt32Size((int)" + variableName + ")";
			}
			else {
				throw new ProgramError("Unexpected field:" + field.GetType().FullName);
			}
			return get + ")";
		}
	}
}
