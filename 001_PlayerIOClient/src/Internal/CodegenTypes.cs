using System;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Field types, options and errors of the message definitions that CodegenBuilder turns into
	/// source.
	/// </summary>
	internal enum FieldType { Double, Float, Int32, Int64, UInt32, UInt64, SInt32, SInt64, Fixed32, Fixed64, SFixed32, SFixed64, Bool, String, Bytes }
	internal enum FieldOption { Optional, Required, Repeated }
	internal class ProgramError : Exception { public ProgramError(string message) : base(message) { } }
}
