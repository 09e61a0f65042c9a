/*
 * Collects a message's fields keyed by field number, so adding a second field with the same number
 * replaces the first; Add returns the message for chaining.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// Defines a protobuf message
	/// </summary>
	internal class MessageDef {
		public readonly string Name;
		public IEnumerable<FieldDef> Fields { get { return fields.Values; } }
		private Dictionary<int, FieldDef> fields = new Dictionary<int, FieldDef>();
		public MessageDef(string name) {
			Name = name;
		}
		public MessageDef Add(FieldDef field) {
			fields[field.FieldNumber] = field;
			return this;
		}
	}
}
