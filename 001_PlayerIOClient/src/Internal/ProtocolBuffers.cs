using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The wire types of the protocol-buffer encoding. A tag is the varint of
	/// (fieldNumber &lt;&lt; 3 | wireType).
	/// </summary>
	public enum WireType { Varint = 0, Fixed64 = 1, LengthDelimited = 2, StartGroup = 3, EndGroup = 4, Fixed32 = 5 }

	/// <summary>
	/// A message of the web API. CalculateSize counts the body only, without a length prefix,
	/// and caches it per sizeCacheId so one serialization pass measures each message once.
	/// </summary>
	public interface IMessage
	{
		void Serialize(MessageWriter writer, object sizeCacheId);
		void Deserialize(MessageReader reader);
		int CalculateSize(object sizeCacheId);
	}

	/// <summary>
	/// Writes protocol-buffer fields to a stream: varints without zigzag (a negative int32 is
	/// sign-extended and takes 10 bytes), little-endian fixed32 floats and fixed64 doubles,
	/// length-prefixed strings, bytes and nested messages.
	/// </summary>
	public class MessageWriter
	{
		private readonly Stream stream;

		public MessageWriter(Stream stream)
		{
			this.stream = stream;
		}

		public void WriteTag(int fieldNumber, WireType wireType)
		{
			WriteVarint((uint)(fieldNumber << 3 | (int)wireType));
		}

		public void WriteString(string value)
		{
			WriteBytes(Encoding.UTF8.GetBytes(value));
		}

		public void WriteBytes(byte[] value)
		{
			WriteVarint((uint)value.Length);
			stream.Write(value, 0, value.Length);
		}

		public void WriteMessage(IMessage message, object sizeCacheId)
		{
			WriteVarint((uint)message.CalculateSize(sizeCacheId));
			message.Serialize(this, sizeCacheId);
		}

		public void WriteInt32(int value) { WriteVarint((ulong)(long)value); }
		public void WriteUInt32(uint value) { WriteVarint(value); }
		public void WriteInt64(long value) { WriteVarint((ulong)value); }
		public void WriteBool(bool value) { stream.WriteByte(value ? (byte)1 : (byte)0); }

		public void WriteFloat(float value)
		{
			byte[] bytes = new byte[4];
			BinaryPrimitives.WriteSingleLittleEndian(bytes, value);
			stream.Write(bytes, 0, 4);
		}

		public void WriteDouble(double value)
		{
			byte[] bytes = new byte[8];
			BinaryPrimitives.WriteDoubleLittleEndian(bytes, value);
			stream.Write(bytes, 0, 8);
		}

		private void WriteVarint(ulong value)
		{
			while (value >= 0x80)
			{
				stream.WriteByte((byte)(value | 0x80));
				value >>= 7;
			}
			stream.WriteByte((byte)value);
		}
	}

	/// <summary>
	/// Reads protocol-buffer fields from a stream. It counts what it reads itself, so the stream
	/// need not seek. A nested message is read up to its length; at the top level ReadHeader
	/// answers false at the end of the stream.
	/// </summary>
	public class MessageReader
	{
		private readonly Stream stream;
		private long position;
		private long limit = long.MaxValue;

		public MessageReader(Stream stream)
		{
			this.stream = stream;
		}

		public bool ReadHeader(out int fieldNumber, out WireType wireType)
		{
			fieldNumber = 0;
			wireType = default(WireType);
			if (position >= limit) return false;
			int first = stream.ReadByte();
			if (first < 0)
			{
				if (limit != long.MaxValue) throw new EndOfStreamException();
				return false;
			}
			position++;
			ulong tag = ReadVarint(first);
			fieldNumber = (int)(tag >> 3);
			wireType = (WireType)(tag & 7);
			return true;
		}

		/// <summary>
		/// Passes over a field this message does not know. Groups are not used by the API.
		/// </summary>
		public void Skip(int fieldNumber, WireType wireType)
		{
			switch (wireType)
			{
				case WireType.Varint: ReadVarint(); break;
				case WireType.Fixed64: ReadRaw(8); break;
				case WireType.LengthDelimited: ReadRaw(ReadLength()); break;
				case WireType.Fixed32: ReadRaw(4); break;
				default: throw new MessageParseException(fieldNumber, "unknown");
			}
		}

		public string ReadString() { return Encoding.UTF8.GetString(ReadBytes()); }
		public byte[] ReadBytes() { return ReadRaw(ReadLength()); }
		public int ReadInt32() { return (int)ReadVarint(); }
		public uint ReadUInt32() { return (uint)ReadVarint(); }
		public long ReadInt64() { return (long)ReadVarint(); }
		public bool ReadBool() { return ReadVarint() != 0; }
		public float ReadFloat() { return BinaryPrimitives.ReadSingleLittleEndian(ReadRaw(4)); }
		public double ReadDouble() { return BinaryPrimitives.ReadDoubleLittleEndian(ReadRaw(8)); }

		public T ReadMessage<T>(T message) where T : IMessage
		{
			int length = ReadLength();
			long outer = limit;
			limit = position + length;
			if (limit > outer) throw new EndOfStreamException();
			message.Deserialize(this);
			limit = outer;
			return message;
		}

		private int ReadLength()
		{
			return checked((int)ReadVarint());
		}

		private ulong ReadVarint()
		{
			return ReadVarint(ReadByteOrThrow());
		}

		private ulong ReadVarint(int first)
		{
			ulong value = (ulong)(first & 0x7F);
			for (int shift = 7, b = first; (b & 0x80) != 0; shift += 7)
			{
				if (shift > 63) throw new InvalidDataException("Malformed varint");
				b = ReadByteOrThrow();
				value |= (ulong)(b & 0x7F) << shift;
			}
			return value;
		}

		private int ReadByteOrThrow()
		{
			if (position >= limit) throw new EndOfStreamException();
			int b = stream.ReadByte();
			if (b < 0) throw new EndOfStreamException();
			position++;
			return b;
		}

		private byte[] ReadRaw(int count)
		{
			if (position + count > limit) throw new EndOfStreamException();
			byte[] bytes = new byte[count];
			int read = 0;
			while (read < count)
			{
				int n = stream.Read(bytes, read, count - read);
				if (n <= 0) throw new EndOfStreamException();
				read += n;
			}
			position += count;
			return bytes;
		}
	}

	/// <summary>
	/// Sizes of encoded fields, matching what MessageWriter writes.
	/// </summary>
	public static class SizeCalculator
	{
		public static int GetTagSize(int fieldNumber) { return GetVarintSize((uint)(fieldNumber << 3)); }
		public static int GetStringSize(string value) { return GetLengthSize(Encoding.UTF8.GetByteCount(value)); }
		public static int GetBytesSize(byte[] value) { return GetLengthSize(value.Length); }
		public static int GetMessageSize(IMessage message, object sizeCacheId) { return GetLengthSize(message.CalculateSize(sizeCacheId)); }
		public static int GetInt32Size(int value) { return GetVarintSize((ulong)(long)value); }
		public static int GetUInt32Size(uint value) { return GetVarintSize(value); }
		public static int GetInt64Size(long value) { return GetVarintSize((ulong)value); }
		public static int GetBoolSize(bool value) { return 1; }
		public static int GetFloatSize(float value) { return 4; }
		public static int GetDoubleSize(double value) { return 8; }

		private static int GetLengthSize(int length) { return GetVarintSize((uint)length) + length; }

		private static int GetVarintSize(ulong value)
		{
			int size = 1;
			while (value >= 0x80)
			{
				value >>= 7;
				size++;
			}
			return size;
		}
	}

	/// <summary>
	/// Raised when a known field arrives with another wire type than its own.
	/// </summary>
	public class MessageParseException : Exception
	{
		public int FieldNumber { get; private set; }
		public string FieldName { get; private set; }

		public MessageParseException(int fieldNumber, string fieldName)
			: base("Field " + fieldNumber + " (" + fieldName + ") has an unexpected wire type")
		{
			FieldNumber = fieldNumber;
			FieldName = fieldName;
		}
	}

	/// <summary>
	/// Writes and reads one whole message as the body of a web-API request or reply: no length
	/// prefix, the message runs to the end of the stream.
	/// </summary>
	public static class Serializer
	{
		public static void Serialize<T>(Stream stream, T message) where T : IMessage
		{
			MemoryStream buffer = new MemoryStream();
			message.Serialize(new MessageWriter(buffer), new object());
			buffer.WriteTo(stream);
		}

		public static T Deserialize<T>(Stream stream) where T : IMessage, new()
		{
			T message = new T();
			message.Deserialize(new MessageReader(new BufferedStream(stream)));
			return message;
		}
	}
}
