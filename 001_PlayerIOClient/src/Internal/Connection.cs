/*
 * Runs one end of a framed message connection over a byte transport. Outgoing Messages are
 * serialized and framed for the current protocol and passed to SendBytes, and incoming bytes go
 * through a deserializer chosen by that protocol. A connection starts in Auto mode, where the
 * first byte received picks raw binary or one of two WebSocket framings. Alternatively, an HTTP
 * request is gathered across reads and answered with either a WebSocket upgrade handshake or a
 * reply from GetHttpReply. setProtocol sets protocol and deserializer together, and sending is
 * refused until a protocol other than Auto is chosen.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net.Sockets;

namespace PlayerIOClient.Internal
{	
	abstract class BaseConnection : MessageHandler
	{
		/// <summary>
		/// Runs once per type; byte layouts built with BitConverter assume little-endian order, so
		/// other machines are refused before any connection exists.
		/// </summary>
		static BaseConnection()
		{
			if (!BitConverter.IsLittleEndian)
				throw new Exception("You can't run the socket library on big endian machines: we only currently support running on little endian machines.");
		}

		protected BaseConnection() {}


		/// <summary>
		/// Null until setProtocol picks a framed protocol; only receivedBytes uses it, and only for
		/// those three protocols.
		/// </summary>
		private MessageDeserializer deserializer;
		/// <summary>
		/// Holds a partly received HTTP request across reads; once non-null, later reads in Auto
		/// mode go on as HTTP regardless of their first byte.
		/// </summary>
		private ClientHandshake httpRequest;

		/// <summary>
		/// Tells the peer which framing to use with one byte, read by its Auto-mode receive path,
		/// then switches this side without calling OnAutoProtocolSelection.
		/// </summary>
		public void SendProtocolSelection(ConnectionProtocol newProtocol)
		{
			SendBytes(new byte[]{(byte)newProtocol});
			setProtocol(newProtocol, false);
		}

		private ConnectionProtocol _protocol = ConnectionProtocol.Auto;
		public ConnectionProtocol Protocol { get { return _protocol; } }
		/// <summary>
		/// Keeps the protocol and the deserializer in step; Auto and Http leave the deserializer as
		/// it was.
		/// </summary>
		private void setProtocol(ConnectionProtocol newProtocol, bool isAutoSelection)
		{
			_protocol = newProtocol;
			switch(_protocol)
			{
				case ConnectionProtocol.Binary:
					// Raw binary needs no de-framing, so the serializer, which also serves as
					// deserializer, reads the bytes directly; the WebSocket extractors below wrap
					// it and pass it the unframed payload.
					deserializer = serializer;
					break;
				case ConnectionProtocol.WebsocketRfc6544Binary:
					deserializer = new WebsocketProtocolFrameExtractor6455(serializer);
					break;
				case ConnectionProtocol.WebsocketV76Base64:
					deserializer = new WebsocketProtocolFrameExtractor75(serializer);
					break;
				default: break;
			}
			if (isAutoSelection)
				OnAutoProtocolSelection(newProtocol);
		}

		
		/// <summary>
		/// Shared by Send and by every deserializer built in setProtocol.
		/// </summary>
		private MessageSerializer serializer = new MessageSerializer();

		/// <summary>
		/// Serialized forms are cached on the Message itself, so sending one message over many
		/// connections serializes it once per framing; framed forms are built from the cached
		/// binary form when it exists, and fill it in when it does not.
		/// </summary>
		public void Send(Message message)
		{
			Bandwidth.Sent(0,1);
			Message.Bytes b = null;
			switch(Protocol)
			{
				case ConnectionProtocol.WebsocketRfc6544Binary:
					if (message.SerializedCache_Websocket6455Binary == null)
						using (var writer = new OutputMemoryStream())
							if (message.SerializedCache_Binary == null)
								message.SerializedCache_Websocket6455Binary = WebsocketProtocolFrameExtractor6455.Frame(	writer, 
																														message,serializer,
																														out message.SerializedCache_Binary);
							else
								message.SerializedCache_Websocket6455Binary = WebsocketProtocolFrameExtractor6455.Frame(writer, message.SerializedCache_Binary);
					b = message.SerializedCache_Websocket6455Binary;
					// Every framed case falls through to default, where the chosen byte range is
					// sent.
					goto default;
				case ConnectionProtocol.WebsocketV76Base64:
					if (message.SerializedCache_WebsocketV76Base64 == null)
						using(var writer = new OutputMemoryStream())
							if (message.SerializedCache_Binary == null)
								message.SerializedCache_WebsocketV76Base64 = WebsocketProtocolFrameExtractor75.Frame(	writer, 
																														message, serializer, 
																														out message.SerializedCache_Binary);
							else
								message.SerializedCache_WebsocketV76Base64 = WebsocketProtocolFrameExtractor75.Frame(writer,message.SerializedCache_Binary);
					b = message.SerializedCache_WebsocketV76Base64;
					goto default;
				case ConnectionProtocol.Binary:
					if (message.SerializedCache_Binary == null)
						using (var writer = new OutputMemoryStream())
						{
							serializer.Serialize(message, writer);
							message.SerializedCache_Binary = new Message.Bytes(writer.GetBytes());
						}
					b = message.SerializedCache_Binary;
					goto default;
				// Auto has no framing yet, so sending is an error until SendProtocolSelection or
				// an auto-selection has run.
				case ConnectionProtocol.Auto:
					throw new Exception("You can't send from a connection with Auto Protocol. First set the protcol to the desired type.");
					
				case ConnectionProtocol.Http:
				default:
					SendBytes(b.Array, b.Start, b.Count); break;
			}
		}

		public override void ReceivedBytes(byte[] buffer, int start, int count)
		{
			receivedBytes(buffer, start, count);
		}

		/// <summary>
		/// In Auto mode, exceptions such as an unknown protocol byte are not caught here and reach
		/// the caller; only deserializing errors under a set protocol are logged and end the
		/// connection.
		/// </summary>
		public void receivedBytes(byte[] buffer, int start, int count)
		{
			switch(Protocol)
			{
			case ConnectionProtocol.Binary:
			case ConnectionProtocol.WebsocketRfc6544Binary:
			case ConnectionProtocol.WebsocketV76Base64:
				try
				{
					deserializer.Deserialize(buffer, start, count, this);
				}
				catch(Exception exception)
				{	// Potentially, something fatally wrong could have happened, mark as bad
					LogWarn("Unhandled exception while deserializing message from client@" + RemoteEndPoint 
							+ ", disconnecting.", exception);
					Disconnect();
				} break;
			case ConnectionProtocol.Auto:
				// A request begun in an earlier read goes on as HTTP.
				ConnectionProtocol protocol = httpRequest != null ? ConnectionProtocol.Http : (ConnectionProtocol)buffer[start];
				switch(protocol)
				{
					case ConnectionProtocol.Binary:
					case ConnectionProtocol.WebsocketRfc6544Binary:
					case ConnectionProtocol.WebsocketV76Base64:
						setProtocol(protocol, true);
						// The protocol byte is consumed and the rest of the same read is handled
						// again under the new protocol, so data arriving with the selection byte
						// is not lost.
						if (count > 1) receivedBytes(buffer, start + 1, count - 1);
						break;
					case ConnectionProtocol.Http:
						handleHttp(buffer, start, count);
						break;
					default:
						throw new Exception("Invalid protocol received");
				} break;
			default: break;
			}
		}
		/// <summary>
		/// Bytes are added to one ClientHandshake until AddBytes reports the request complete; only
		/// then is it answered.
		/// </summary>
		private void handleHttp(byte[] buffer, int start, int count)
		{
			if (httpRequest == null)
				httpRequest = new ClientHandshake();

			if (httpRequest.AddBytes(buffer,start,count))
			{
				string upgrade = "";
				if(httpRequest.Headers.TryGetValue("upgrade",out upgrade) && string.Compare(upgrade, "websocket", true) == 0)
				{

					using (MemoryStream stream = new MemoryStream(2048))
					using(StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)))
					{
						Dictionary<string,string> h = httpRequest.Headers;
						writer.WriteLine("HTTP/1.1 101 WebSocket Protocol Handshake");
						writer.WriteLine("Upgrade: websocket");
						writer.WriteLine("Connection: Upgrade");
						if (h.ContainsKey("origin"))
							writer.WriteLine("Sec-WebSocket-Origin: " + h["origin"]);
						writer.WriteLine("Sec-WebSocket-Location: ws://" + h["host"] + httpRequest.Resource);
						string protocol = null;
						if (h.TryGetValue("sec-websocket-protocol", out protocol))
							writer.WriteLine("Sec-WebSocket-Protocol: " + protocol);
						if (h.ContainsKey("sec-websocket-key"))
						{
							// Newer handshake: the accept value is the Base64 SHA-1 of the client
							// key joined with the fixed WebSocket GUID, and the connection then
							// uses the binary WebSocket framing.
							string hash = h["sec-websocket-key"] + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
							string accept = Convert.ToBase64String(System.Security.Cryptography.SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(hash)));
							writer.WriteLine("Sec-WebSocket-Accept: " + accept);
							writer.WriteLine(""); writer.Flush();
							setProtocol(ConnectionProtocol.WebsocketRfc6544Binary, true);
						}
						else
						{
							writer.WriteLine(""); writer.Flush();
						
							// Older handshake: the 16-byte challenge holds key1's number in bytes
							// 0-3, key2's in 4-7 and the 8 body bytes in 8-15; its MD5 is written
							// straight after the blank line ending the headers.
							byte[] challengeResponse = new byte[16];

							httpRequest.Body.Read(challengeResponse, 8, 8);
							addKeyBytes(challengeResponse, 0, h["sec-websocket-key1"]);
							addKeyBytes(challengeResponse, 4, h["sec-websocket-key2"]);

							byte[] replyHash = System.Security.Cryptography.MD5.Create().ComputeHash(challengeResponse);
							stream.Write(replyHash, 0, replyHash.Length);
							setProtocol(ConnectionProtocol.WebsocketV76Base64, true);
						}
						SendBytes(stream.ToArray());
					}
				}
				else
				{
					// Plain HTTP: a null reply sends nothing, and either way the connection is
					// closed after one request.
					ServerHandshake response = GetHttpReply(httpRequest);
					if(response != null)
					{
						using (MemoryStream stream = new MemoryStream(2048))
						using(StreamWriter writer = new StreamWriter(stream))
						{
							writer.WriteLine("HTTP/1.1 200 OK");
							response.Headers["Cache-Control"] = "private";
							response.Headers["Content-Type"] = response.ContentType;
							response.Headers["Server"] = "GameServer";
							response.Headers["Connection"] = "close";
							// "R" gives the RFC 1123 date form used in HTTP headers, in invariant
							// culture so day and month names do not vary by locale.
							response.Headers["Date"] = DateTime.UtcNow.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
							response.Headers["Content-Length"] = response.Content.Length.ToString();
							foreach (KeyValuePair<string,string> pair in response.Headers)
							{
								writer.Write(pair.Key);
								writer.Write(": ");
								writer.WriteLine(pair.Value);
							}
							writer.WriteLine();
							writer.Flush();
							stream.Write(response.Content, 0, response.Content.Length);
							SendBytes(stream.ToArray());
						}
					}
					Disconnect();
				}
			}
		}

		/// <summary>
		/// Joins the key's digits into one number, divides it by the key's count of spaces and
		/// writes the quotient big-endian at position; e.g. "1 2 3" gives 123 / 2 = 61, so bytes 00
		/// 00 00 3D.
		/// </summary>
		private void addKeyBytes(byte[] challengeResponse, int position, string key)
		{
			char[] chars = key.ToCharArray();
			long number = long.Parse(new string(Array.FindAll(chars, delegate(char c) {return c >= '0' && c <= '9';} )));
			int spaces = Array.FindAll(chars, delegate(char c) {return c == ' ';}).Length;
			int value = (int)(number / spaces);
			byte[] valueBytes = BitConverter.GetBytes(value);
			if (BitConverter.IsLittleEndian) Array.Reverse(valueBytes);
			Array.Copy(valueBytes, 0, challengeResponse, position, 4);
		}


		/// <summary>
		/// Called only when the protocol was chosen from received data, not by
		/// SendProtocolSelection.
		/// </summary>
		public virtual void OnAutoProtocolSelection(ConnectionProtocol selectedProtocol)
		{}

		/// <summary>
		/// Returns null by default, so a plain HTTP request is closed without a reply unless a
		/// subclass answers it.
		/// </summary>
		public virtual ServerHandshake GetHttpReply(ClientHandshake request)
		{
			return null;
		}
	}
}
