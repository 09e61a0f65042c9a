/*
 * Removes RFC 6455 websocket framing from incoming bytes, passing the unmasked payload to an inner
 * deserializer, and builds outgoing binary frames. Deserialize is a state machine kept across
 * calls. expectedBytes counts the payload bytes the current frame still owes, and mask with
 * maskIndex carries the unmasking position. leftover holds a header cut off at a buffer's end, and
 * pingReply collects the pong that answers a ping with the ping's length and payload. The Frame
 * methods write ten padding bytes before the payload, so frame can place a 2, 4 or 10 byte header
 * directly in front of it without moving the data.
 */
using System;
using System.Text;
using System.IO;

namespace PlayerIOClient.Internal
{
	class WebsocketProtocolFrameExtractor6455 : MessageDeserializer
	{
		private MessageDeserializer underlyingDeserializer;
		public WebsocketProtocolFrameExtractor6455(MessageDeserializer underlyingDeserializer)
		{
			this.underlyingDeserializer = underlyingDeserializer;
		}

		private byte[] mask = new byte[4];
		private int maskIndex = 0;
		private int expectedBytes = 0;
		private MemoryStream pingReply;
		private MemoryStream leftover;
		public override void Deserialize(byte[] buffer, int start, int count, MessageHandler messageHandler)
		{
			// A header split across calls was saved here; the new bytes are appended so that the
			// header and its payload are read from one array.
			if (leftover != null)
			{
				leftover.Write(buffer, start, count);
				buffer = leftover.ToArray();
				leftover = null;
				start = 0;
				count = buffer.Length;
			}
			int end = start + count;
			while (count > 0)
			{
				if(expectedBytes == 0)
				{
					// Six bytes are the most a basic header needs: 2 bytes plus a 4-byte mask key.
					// A shorter remainder waits in leftover until more bytes arrive.
					if (count >= 6)
					{
						// Only the low four bits are read, so the final-fragment bit is ignored
						// and continuation frames pass through like any other data frame.
						int opcode = buffer[start] & 0xF;
						switch (opcode)
						{
							case 0:	//Continuation Frame
							case 1:	//Text frame, we'll handle this as Binary due to protocol select packet
							case 2:	//Binary frame
								{
									int payloadLength = buffer[start + 1] & 0x7F;
									int offset = start + 2;
									// 126 means a 2-byte big-endian length follows, and 127 means
									// an 8-byte one. The bytes are reversed in place in the
									// caller's buffer so BitConverter can read them; for example,
									// 0x01 0x00 gives 256.
									if (payloadLength == 126 || payloadLength == 127)
									{
										if (payloadLength == 126 && count >= 8)
										{
											Array.Reverse(buffer, start + 2, 2);
											payloadLength = BitConverter.ToUInt16(buffer, start + 2);
											offset = start + 4;
										}
										else if (payloadLength == 127 && count >= 14)
										{
											Array.Reverse(buffer, start + 2, 8);
											ulong longLength = BitConverter.ToUInt64(buffer, start + 2);
											if (longLength > int.MaxValue)
												throw new ApplicationException("Websocket frame length out of range: " + longLength);
											payloadLength = (int)longLength;
											offset = start + 10;
										}
										else
										{
											// The extended length is not complete yet, so the
											// whole frame start is kept and parsed again on the
											// next call.
											leftover = new MemoryStream(count);
											leftover.Write(buffer, start, count);
											return;
										}
									}
									// For a ping, the pong repeats the 7-bit length with the mask
									// bit cleared, followed by any extended length bytes.
									if (pingReply != null)
									{
										byte b = (byte)(buffer[start + 1] & 0x7F);
										pingReply.WriteByte(b);
										if (b==126)
											pingReply.Write(buffer, start + 2, 2);
										else if (b==127)
											pingReply.Write(buffer, start + 2, 8);
									}

									//Note: client-to-server masking is required for receiving from client, server-to-client masking is prohibited.
									if ((buffer[start + 1] & 0x80) != 0)
									{
										// A masked frame carries a 4-byte key after the length,
										// and the payload starts after the key.
										Array.Copy(buffer, offset, mask, 0, 4);

										start = offset + 4;
									}
									else
									{
										start = offset;
									}
									count = end - start;
									// A nonzero expectedBytes switches the loop into payload mode.
									// maskIndex restarts so that key byte 0 lines up with the
									// first payload byte.
									expectedBytes = payloadLength;
									maskIndex = 0;
									// A ping without payload is answered at once.
									if (expectedBytes == 0 && pingReply != null)
									{
										messageHandler.SendBytes(pingReply.ToArray());
										pingReply = null;
									}
								} break;
							case 8:	//Close Frame
								messageHandler.Disconnect();
								return;
							case 9: //Ping
								pingReply = new MemoryStream();
								pingReply.WriteByte(0x8A); // final, Pong
								goto case 0;
							default:
								throw new ApplicationException("Unkown websocket opcode: " + opcode);
						}
					}
					else
					{
						leftover = new MemoryStream(count);
						leftover.Write(buffer, start, count);
						return;
					}
				}
				else
				{
					//Process the left over frame data
					int packetEnd = Math.Min(end, start + expectedBytes);
					// Unmasks in place, cycling through the four key bytes. maskIndex survives
					// between calls, so a payload split over two buffers resumes at the correct
					// key byte.
					for (int i = start; i < packetEnd; i++)
						buffer[i] = (byte)(buffer[i] ^ mask[maskIndex++ % 4]);
					int bytesRead = packetEnd - start;
					expectedBytes -= bytesRead;

					// A ping's payload goes into the pong rather than to the inner deserializer,
					// and the pong is sent once all of it has arrived.
					if (pingReply != null)
					{
						pingReply.Write(buffer, start, bytesRead);
						if (expectedBytes == 0)
						{
							messageHandler.SendBytes(pingReply.ToArray());
							pingReply = null;
						}
					}
					else

					underlyingDeserializer.Deserialize(buffer, start, bytesRead, messageHandler);

					// Any bytes left over belong to the next frame header.
					start = packetEnd;
					count = end - start;
				}
			}
		}

		static byte[] websocketPadding = new byte[10];

		/// <summary>
		/// frame writes the header into bytes 0 to 9 of GetBytes, so writer must hold nothing
		/// before the padding. serializedMessage gives the bare payload range for reuse.
		/// </summary>
		internal static Message.Bytes Frame(OutputMemoryStream writer, Message message, MessageSerializer serializer, out Message.Bytes serializedMessage)
		{	//Adds room for header in the writer
			writer.Write(websocketPadding);
			serializer.Serialize(message, writer);
			byte[] data = writer.GetBytes();
			// For example, a message of 40 bytes leaves WritePosition at 50, so messageSize is 40.
			int messageSize = (int)(writer.WritePosition - websocketPadding.Length);
			serializedMessage = new Message.Bytes(data, websocketPadding.Length, messageSize);
			return frame(data, messageSize);
		}

		internal static Message.Bytes Frame(OutputMemoryStream writer, Message.Bytes serializedMessage)
		{
			writer.Write(websocketPadding);
			writer.Write(serializedMessage.Array, serializedMessage.Start, serializedMessage.Count);

			return frame(writer.GetBytes(), serializedMessage.Count);
		}

		/// <summary>
		/// The header is right-aligned against the payload, which starts at index 10, and 0x82
		/// marks a final binary frame. A 40-byte payload uses bytes 8 and 9, so the frame starts at
		/// 8 and is 42 bytes long. A 300-byte payload uses 126 plus a 2-byte length at bytes 6 to
		/// 9, so the frame starts at 6 and is 304 bytes long.
		/// </summary>
		static Message.Bytes frame(byte[] bytes, int bytesWritten)
		{
			if (bytesWritten < 126)
			{
				bytes[8] = 0x80 | 2;
				bytes[9] = (byte)bytesWritten;
				return new Message.Bytes(bytes, 8, bytesWritten + 2);
			}
			else if (bytesWritten < 0xFFFF)
			{
				byte[] size = ByteOrderConverter.GetBytes((ushort)bytesWritten);
				bytes[6] = 0x80 | 2;
				bytes[7] = 126;
				bytes[8] = size[0];
				bytes[9] = size[1];
				return new Message.Bytes(bytes, 6, bytesWritten + 4);
			}
			else 
			{
				byte[] size = ByteOrderConverter.GetBytes((ulong)bytesWritten);
				bytes[0] = 0x80 | 2;
				bytes[1] = 127;
				Array.Copy(size, 0, bytes, 2, 8);
				return new Message.Bytes(bytes, 0, bytesWritten + 10);
			}
		}
	}
}
