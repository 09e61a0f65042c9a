using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The binary message format, written and read by both ends of a connection. Every number is
	/// little-endian:
	///   message = length:int32 body            (length counts the bytes of body)
	///   body    = type:block count:int32 value*count
	///   value   = code:byte, then by code: 0 string (block of UTF-8), 1 int (4 bytes), 2 uint (4),
	///             3 long (8), 4 ulong (8), 5 double (8), 6 float (4), 7 bool (1 byte, 0 or 1),
	///             8 byte[] (block)
	///   block   = n:int32 n bytes
	/// One instance serves one connection: Serialize keeps no state, and Deserialize keeps the
	/// bytes of a message that has not fully arrived until the next call.
	/// </summary>
	class MessageSerializer : MessageDeserializer
	{
		// A value's code is the index of its type here.
		static readonly Type[] valueTypes = { typeof(string), typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(double), typeof(float), typeof(bool), typeof(byte[]) };

		private MemoryStream leftover;

		/// <summary>
		/// The code a value is written with; throws ArgumentException for a value a message
		/// cannot hold.
		/// </summary>
		internal static byte TypeCodeOf(object value)
		{
			int code = value == null ? -1 : Array.IndexOf(valueTypes, value.GetType());
			if (code < 0)
				throw new ArgumentException("A message value must be a string, int, uint, long, ulong, double, float, bool or byte[], not " + (value == null ? "null" : value.GetType().Name));
			return (byte)code;
		}

		/// <summary>
		/// Appends the message at the writer's position.
		/// </summary>
		public void Serialize(Message message, OutputMemoryStream writer)
		{
			var stream = new MemoryStream();
			var w = new BinaryWriter(stream);
			w.Write(0); // the length, set below
			writeBlock(w, Encoding.UTF8.GetBytes(message.Type));
			w.Write(message.Count);
			for (int i = 0; i < message.Count; i++)
			{
				object value = message[i];
				byte code = TypeCodeOf(value);
				w.Write(code);
				switch (code)
				{
					case 0: writeBlock(w, Encoding.UTF8.GetBytes((string)value)); break;
					case 1: w.Write((int)value); break;
					case 2: w.Write((uint)value); break;
					case 3: w.Write((long)value); break;
					case 4: w.Write((ulong)value); break;
					case 5: w.Write((double)value); break;
					case 6: w.Write((float)value); break;
					case 7: w.Write((bool)value); break;
					default: writeBlock(w, (byte[])value); break;
				}
			}
			w.Seek(0, SeekOrigin.Begin);
			w.Write((int)stream.Length - 4);
			writer.Write(stream.GetBuffer(), 0, (int)stream.Length);
		}

		/// <summary>
		/// Takes any part of the stream; each message completed by these bytes goes to the handler.
		/// The bytes of an unfinished message are copied, as the caller reuses its buffer.
		/// </summary>
		public override void Deserialize(byte[] bytes, int start, int count, MessageHandler messageHandler)
		{
			if (leftover != null)
			{
				leftover.Write(bytes, start, count);
				bytes = leftover.ToArray();
				leftover = null;
				start = 0;
				count = bytes.Length;
			}
			int end = start + count;
			while (end - start >= 4)
			{
				int length = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>(bytes, start, 4));
				if (end - start - 4 < length)
					break;
				messageHandler.SafeFireGotMessage(read(new BinaryReader(new MemoryStream(bytes, start + 4, length))));
				start += 4 + length;
			}
			if (start < end)
			{
				leftover = new MemoryStream();
				leftover.Write(bytes, start, end - start);
			}
		}

		static Message read(BinaryReader r)
		{
			var message = new Message(Encoding.UTF8.GetString(readBlock(r)));
			int count = r.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				byte code = r.ReadByte();
				switch (code)
				{
					case 0: message.Add(Encoding.UTF8.GetString(readBlock(r))); break;
					case 1: message.Add(r.ReadInt32()); break;
					case 2: message.Add(r.ReadUInt32()); break;
					case 3: message.Add(r.ReadInt64()); break;
					case 4: message.Add(r.ReadUInt64()); break;
					case 5: message.Add(r.ReadDouble()); break;
					case 6: message.Add(r.ReadSingle()); break;
					case 7: message.Add(r.ReadBoolean()); break;
					case 8: message.Add(readBlock(r)); break;
					default: throw new InvalidDataException("Unknown message value code " + code);
				}
			}
			return message;
		}

		static void writeBlock(BinaryWriter w, byte[] bytes)
		{
			w.Write(bytes.Length);
			w.Write(bytes);
		}

		static byte[] readBlock(BinaryReader r)
		{
			int n = r.ReadInt32();
			byte[] bytes = r.ReadBytes(n);
			if (bytes.Length != n)
				throw new EndOfStreamException();
			return bytes;
		}
	}
}
