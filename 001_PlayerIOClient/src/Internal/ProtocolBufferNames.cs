// The message classes name the protocol-buffer reader, writer, size calculator, wire types,
// message interface, parse exception and serializer in many ways. Each name below is the one
// implementation in ProtocolBuffers.cs.
global using identifier1026 = PlayerIOClient.Internal.IMessage;
global using GenericMessage = PlayerIOClient.Internal.IMessage;
global using GeneratedMessage = PlayerIOClient.Internal.IMessage;
global using IProtoMessage = PlayerIOClient.Internal.IMessage;
global using IProtocolMessage = PlayerIOClient.Internal.IMessage;
global using identifier1052 = PlayerIOClient.Internal.MessageWriter;
global using Writer = PlayerIOClient.Internal.MessageWriter;
global using CodedWriter = PlayerIOClient.Internal.MessageWriter;
global using ProtoWriter = PlayerIOClient.Internal.MessageWriter;
global using ProtocolWriter = PlayerIOClient.Internal.MessageWriter;
global using PlianOutput = PlayerIOClient.Internal.MessageWriter;
global using identifier1050 = PlayerIOClient.Internal.MessageReader;
global using Reader = PlayerIOClient.Internal.MessageReader;
global using CodedReader = PlayerIOClient.Internal.MessageReader;
global using ProtoReader = PlayerIOClient.Internal.MessageReader;
global using ProtocolReader = PlayerIOClient.Internal.MessageReader;
global using PlianInput = PlayerIOClient.Internal.MessageReader;
global using Wiretype = PlayerIOClient.Internal.WireType;
global using PlianType = PlayerIOClient.Internal.WireType;
global using ProtoSize = PlayerIOClient.Internal.SizeCalculator;
global using ProtoSizes = PlayerIOClient.Internal.SizeCalculator;
global using MessageSizes = PlayerIOClient.Internal.SizeCalculator;
global using Encoder = PlayerIOClient.Internal.SizeCalculator;
global using WireSize = PlayerIOClient.Internal.SizeCalculator;
global using PlianSizes = PlayerIOClient.Internal.SizeCalculator;
global using ProtocolFormatter = PlayerIOClient.Internal.SizeCalculator;
global using ProtocolBufferException = PlayerIOClient.Internal.MessageParseException;
global using ProtoReaderException = PlayerIOClient.Internal.MessageParseException;
global using ProtocolErrors = PlayerIOClient.Internal.MessageParseException;
global using PlianErrors = PlayerIOClient.Internal.MessageParseException;
global using ProtocolException = PlayerIOClient.Internal.MessageParseException;
global using ProtocolError = PlayerIOClient.Internal.MessageParseException;
global using Proto = PlayerIOClient.Internal.MessageParseException;
global using InvalidProtocolBufferException = PlayerIOClient.Internal.MessageParseException;
global using identifier1053 = PlayerIOClient.Internal.Serializer;

using System;

namespace PlayerIOClient.Internal
{
	public enum identifier1030 { Varint = 0, Fixed64 = 1, LengthDelimited = 2, StartGroup = 3, EndGroup = 4, Fixed32 = 5 }
	public class identifier1051 : SizeCalculator { }
	public class CodedOutputBuffer : SizeCalculator { }
	public class identifier1045 : MessageParseException { private identifier1045() : base(0, null) { } }
	public class ProtocolParseExceptions : MessageParseException { private ProtocolParseExceptions() : base(0, null) { } }

	public class WireFormat : SizeCalculator
	{
		public enum WireType { Varint = 0, Fixed64 = 1, LengthDelimited = 2, StartGroup = 3, EndGroup = 4, Fixed32 = 5 }
		public class WireFormatException : MessageParseException { public WireFormatException(int fieldNumber, string fieldName) : base(fieldNumber, fieldName) { } }
		public class InvalidWireTypeException : MessageParseException { public InvalidWireTypeException(int fieldNumber, string fieldName) : base(fieldNumber, fieldName) { } }
	}

	public abstract partial class identifier142
	{
		public class Serialization
		{
			public enum WireType { Varint = 0, Fixed64 = 1, LengthDelimited = 2, StartGroup = 3, EndGroup = 4, Fixed32 = 5 }
			public class BinaryWriter : SizeCalculator { }
			public class ProtocolBufferException : MessageParseException { private ProtocolBufferException() : base(0, null) { } }
		}
	}

	namespace ProtobufFormat
	{
		public static class Protobuf
		{
			public enum WireType { Varint = 0, Fixed64 = 1, LengthDelimited = 2, StartGroup = 3, EndGroup = 4, Fixed32 = 5 }
		}
	}

	/// <summary>
	/// Field types, options and errors of the message definitions that CodegenBuilder turns into
	/// source.
	/// </summary>
	internal enum FieldType { Double, Float, Int32, Int64, UInt32, UInt64, SInt32, SInt64, Fixed32, Fixed64, SFixed32, SFixed64, Bool, String, Bytes }
	internal enum FieldOption { Optional, Required, Repeated }
	internal class ProgramError : Exception { public ProgramError(string message) : base(message) { } }
}
