/*
 * Removes and adds the older WebSocket text framing, in which each message is a 0 byte, the
 * payload in Base64, then a 255 byte. Deserialize decodes frames in place over the received buffer
 * and hands each decoded payload to the wrapped deserializer. It keeps inMessage and a leftover
 * tail between reads, so frames and Base64 groups can span reads. The static Frame methods do the
 * reverse for sending, serializing a message first when no binary form is given.
 */
using System;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal
{
	class WebsocketProtocolFrameExtractor75 : MessageDeserializer
	{
		private MessageDeserializer underlyingDeserializer;
		public WebsocketProtocolFrameExtractor75(MessageDeserializer underlyingDeserializer)
		{
			this.underlyingDeserializer = underlyingDeserializer;
		}

		/// <summary>
		/// True between a 0 start byte and its 255 end byte, carried over between calls.
		/// </summary>
		private bool inMessage = false;
		/// <summary>
		/// Holds a tail of fewer than four bytes with no end byte, joined to the next read.
		/// </summary>
		private MemoryStream leftover;

		public override void Deserialize(byte[] bytes, int start, int count, MessageHandler messageHandler)
		{
			// A group that the previous read ended inside is joined with this read.
			if (leftover != null)
			{
				leftover.Write(bytes, start, count);
				bytes = leftover.ToArray();
				leftover = null;
				start = 0;
				count = bytes.Length;
			}
			int end = start + count;
			int messageStart = 0;
			int writeIndex = 0;
			for(int i = start; i<end;i++)
			{
				if (!inMessage)
				{
					if (bytes[i] == 0)
					{
						inMessage = true;

						// Decoded bytes overwrite the encoded ones from here on; four input bytes
						// give at most three, so writing never passes reading.
						messageStart = writeIndex = i + 1;
					}
				}
				else
				{
					// A partial group without the end marker cannot be decoded yet, so it waits
					// for the next read.
					if (end - i < 4 && Array.IndexOf(bytes, (byte)255, i, end - i) < 0)
					{
						leftover = new MemoryStream(end - i);
						leftover.Write(bytes, i, end - i);
						break;
					}
					byte a = bytes[i];
					// Bytes past the end read as 64, the index that padding maps to.
					byte c = (++i < end) ? bytes[i] : (byte)64;
					byte e = (++i < end) ? bytes[i] : (byte)64;
					byte g = (++i < end) ? bytes[i] : (byte)64;
					// Each check below ends the frame at the 255 and steps i back so the loop
					// resumes just after it; group bytes after the 255 are treated as padding.
					if (a == 255)
					{
						inMessage = false;
						i -= 3;
					}
					else
					{
						if (c == 255)
						{
							inMessage = false;
							i -= 2;
							e = g = c = 64;
						}
						else if (e == 255)
						{
							inMessage = false;
							i--;
							g = e = 64;
						}
						else if (g == 255)
						{
							inMessage = false;
							g = 64;
						}
						int p = inverseCodex[a];
						int q = inverseCodex[c];
						int r = inverseCodex[e];
						int s = inverseCodex[g];
						// Rebuilds three bytes from four 6-bit values; e.g. "TWFu" gives 19, 22,
						// 5, 46, so t = 77, u = 97, v = 110.
						int t = (p << 2) | (q >> 4);
						int u = ((q & 15) << 4) | (r >> 2);
						int v = ((r & 3) << 6) | s;
						bytes[writeIndex++] = (byte)t;
						// Padding (64) in the third or fourth place means the group carried only
						// one or two bytes.
						if (r != 64)
						{
							bytes[writeIndex++] = (byte)u;
							if (s != 64)
								bytes[writeIndex++] = (byte)v;
						}
					}
					if (!inMessage)
						underlyingDeserializer.Deserialize(bytes, messageStart, writeIndex - messageStart, messageHandler);
				}
			}
			// A frame still open at the end of the read has its bytes decoded so far passed on
			// now.
			if (inMessage)
				underlyingDeserializer.Deserialize(bytes, messageStart, writeIndex - messageStart, messageHandler);
		}

		static byte[] codex = Array.ConvertAll("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/=".ToCharArray(),
			delegate(char c) { return (byte)c; });
		static int[] inverseCodex;

		static WebsocketProtocolFrameExtractor75()
		{
			inverseCodex = new int[256];
			for (int i = 0; i != codex.Length; i++)
				inverseCodex[codex[i]] = i;
			// Positions set to 64 in Deserialize are looked up here too, so 64 must map to itself
			// to still read as padding.
			inverseCodex[64] = 64;
		}


		internal static Message.Bytes Frame(OutputMemoryStream writer, Message message, MessageSerializer serializer, out Message.Bytes serializedMessage)
		{
			serializer.Serialize(message, writer);
			serializedMessage = new Message.Bytes(writer.GetBytes());
			// The writer is rewound and reused for the framed output.
			writer.SetPosition(0);
			return Frame(writer, serializedMessage);
		}

		internal static Message.Bytes Frame(OutputMemoryStream writer, Message.Bytes serializedMessage)
		{
			writer.Write(0);

			int end = serializedMessage.Start + serializedMessage.Count;
			byte[] sa = serializedMessage.Array;
			// Each pass takes three input bytes (the loop step plus two ++i) and writes four
			// characters.
			for (int i = serializedMessage.Start; i < end; i++)
			{
				bool last2 = false, last1 = false;
				byte a = sa[i];
				byte b, c;
				if (++i < end)
				{
					b = sa[i];
					if (++i < end)
					{
						c = sa[i];
					}
					else
					{
						last1 = true;
						c = 0;
					}
				}
				else
				{
					last2 = last1 = true;
					b = 0;
					c = 0;
					
				}
				int a1 = a >> 2;
				int a2 = ((a & 3) << 4) | (b >> 4);
				int a3 = ((b & 15) << 2) | (c >> 6);
				int a4 = c & 63;
				// A short final group is padded with '=' (codex index 64); e.g. "Ma" gives 19, 22,
				// 4, 64, written as "TWE=".
				if (last2)
				{
					a3 = a4 = 64;
				}
				else if (last1)
				{
					a4 = 64;
				}
				writer.Write(codex[a1]);
				writer.Write(codex[a2]);
				writer.Write(codex[a3]);
				writer.Write(codex[a4]);
			}
			writer.Write(0xFF);
			byte[] bytes = writer.GetBytes();
			// The length comes from WritePosition, the end of what this call wrote.
			return new Message.Bytes(bytes, 0, (int)writer.WritePosition);
		}
	}
}
