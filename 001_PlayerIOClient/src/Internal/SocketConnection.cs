/*
 * Wraps a socket in a stream, optionally TLS, and runs a receive loop and a batched send queue,
 * reporting incoming bytes and disconnects to a subclass through ReceivedBytes and Disconnected.
 * Setup must be called first: it marks the connection live, delivers any initial bytes, and, after
 * the optional handshake, starts receiving and sending. sendFromQueue keeps one write in flight at
 * a time, guarded by isSendPaused, and merges queued chunks into batches of up to 1 MiB. shutdown
 * is the single exit path and runs at most once. UseAsynchronousSockets chooses between Begin/End
 * callbacks and a background thread doing blocking reads.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;

namespace PlayerIOClient.Internal
{
	abstract class SocketConnection : MarshalByRefObject
	{
		/// <summary>
		/// Static, so it applies to every connection; it is read during Setup and on each read and
		/// write.
		/// </summary>
		public static bool UseAsynchronousSockets = true;

		/// <summary>
		/// Reused by every read, so the bytes passed to ReceivedBytes hold only until that call
		/// returns and the next read begins.
		/// </summary>
		byte[] receiveBuffer = new byte[65536];
		/// <summary>
		/// Pending outgoing chunks; a null entry marks a requested disconnect. Locking this queue
		/// also guards isSendPaused and wasDisconnectCalled.
		/// </summary>
		Queue<Message.Bytes> sendQueue = new Queue<Message.Bytes>();
		bool wasDisconnectCalled = false;
		const int maxBatchSize = 1048576;
		int MaxOutstandingPackets = 200;

		protected bool IsDebugEnabled;

		/// <summary>
		/// Stored as an int so Interlocked and VolatileRead can switch it between 1 (live) and 0.
		/// </summary>
		int isConnected;
		public bool IsConnected
		{
			get
			{
				return Thread.VolatileRead(ref isConnected) != 0;
			}
		}

		public abstract void ReceivedBytes(byte[] buffer, int start, int count);

		public abstract void Disconnected(SocketError error, string message);

		/// <summary>
		/// The null marker goes behind data already queued, so those chunks are written before the
		/// shutdown it triggers. Setting the flag stops further reads from being started.
		/// </summary>
		public void Disconnect()
		{
			lock (sendQueue)
			{
				sendQueue.Enqueue(null);
				wasDisconnectCalled = true;
			}
			sendFromQueue();
		}

		bool socketIsClosed;
		Socket socket;

		Stream stream;

		protected void LogDebug(string message)
		{
		}

		protected void LogDebug(string message, Exception e)
		{
		}

		protected void LogWarn(string message, Exception e)
		{
		}

		static int errorCounter = 0;

		void saveError(String message, Exception e)
		{
			// The counter is static, so only the first three errors across all connections are
			// reported; reporting runs on the thread pool and any failure there is swallowed.
			if (errorCounter++ < 3)
				ThreadPool.QueueUserWorkItem((_) =>
				{
					try
					{
						LogWarn(message, e);
						System.Collections.Generic.Dictionary<string, string> obj = null;
						string source = "PlayerIOClient.SocketLibrary";
						string notice = e.Message;


						PlayerIOChannel channel = PlayerIO.GetChannel();
						channel.WriteError(source, notice, Environment.MachineName, e.StackTrace, obj);
					}
					catch
					{
					}
				});
		}

		System.Net.EndPoint remoteEndPoint;
		public System.Net.EndPoint RemoteEndPoint { get { return remoteEndPoint; } }

		/// <summary>
		/// isSendPaused starts true so that anything sent before the handshake finishes waits in
		/// the queue. Initial bytes reach the subclass before the stream exists.
		/// </summary>
		public void Setup(Socket socket, System.Net.EndPoint remoteEndPoint, byte[] initialBytes, int initalBytesStart, int initialBytesCount, bool useSecureConnection)
		{
			if (IsDebugEnabled)
				LogDebug("Connection setup from " + remoteEndPoint);
			this.socket = socket;
			this.remoteEndPoint = remoteEndPoint;

			Interlocked.Exchange(ref isConnected, 1);
			isSendPaused = true;

			if (initialBytes != null)
			{
				try
				{
					ReceivedBytes(initialBytes, initalBytesStart, initialBytesCount);
				}
				catch (Exception e)
				{
					saveError("Initial SocketConnection.ReceivedBytes ERROR: " + e.Message + ", Appdomain@ " +
						AppDomain.CurrentDomain.FriendlyName, e);
				}
			}

			// NetworkStream needs a blocking socket.
			this.socket.Blocking = true;
			stream = new NetworkStream(this.socket);
			NetworkFix.SetKeepAlive(socket);
			socket.NoDelay = true;

			if (useSecureConnection)
			{
				try
				{
					LogDebug("client ssl handshake started");
					var targetHost = "*.playerio.com";
					var sslStream = new SslStream(stream, false, isValidCertificate);

					if (UseAsynchronousSockets)
					{
						// The handshake finishes in authenticateAsClientComplete, which swaps in
						// the TLS stream.
						sslStream.BeginAuthenticateAsClient(
							targetHost,
							authenticateAsClientComplete, sslStream);
					}
					else
					{
						sslStream.AuthenticateAsClient(targetHost);
						stream = sslStream;
						LogDebug("client ssl handshake completed");
						startCommunicatingWithServerPostSslHandshake();
					}
				}
				catch (Exception e)
				{
					shutdown(SocketError.SocketError, "client ssl handshake failed. " + e.GetType().Name + ' ' + e.Message);
				}
			}
			else
			{
				startCommunicatingWithServerPostSslHandshake();
			}
		}

		/// <summary>
		/// Accepts a server certificate only when there are no policy errors.
		/// </summary>
		private bool isValidCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == SslPolicyErrors.None;
		}

		/// <summary>
		/// In async mode this issues one BeginRead and receiveCallback chains the next. In blocking
		/// mode it performs a single read per call and the background thread keeps calling it. A
		/// read of zero bytes means the peer closed the connection.
		/// </summary>
		private void startNextReceive()
		{
			if (IsConnected)
			{
				if (!wasDisconnectCalled)
				{
					try
					{
						if (UseAsynchronousSockets)
							stream.BeginRead(receiveBuffer, 0, receiveBuffer.Length, receiveCallback, null);
						else
						{
							int bytesRead = stream.Read(receiveBuffer, 0, receiveBuffer.Length);
							if (bytesRead == 0)
								shutdown(SocketError.Fault, "Read returned 0.");
							else
								receiveFinish(bytesRead);
						}
					}
					catch (Exception e)
					{
						shutdown(GetSocketError(e), "Read failed. " + e.GetType().Name + ' ' + e.Message);
					}
				}
			}
			else
			{
				shutdown(SocketError.NotConnected, "IsConnected=false in startNextReceive");
			}
		}

		private void receiveCallback(IAsyncResult ar)
		{
			try
			{
				Exception readException = null;
				int received = 0;
				try
				{
					received = stream.EndRead(ar);
				}
				catch (Exception e)
				{
					readException = e;
				}

				// Example: a successful read of 0 bytes while connected gives Disconnecting with
				// reason "receivedBytes == 0"; any read after the connection went down gives
				// NotConnected.
				SocketError error = SocketError.NotConnected;
				string reason = "not connected";

				if (readException == null)
				{
					if (IsConnected)
					{
						error = SocketError.Success;
						if (received == 0)
						{
							error = SocketError.Disconnecting; // remotely closed
							reason = "receivedBytes == 0";
						}
					}
				}
				else
				{
					error = GetSocketError(readException);
					reason = "EndRead failed. " + readException.GetType().Name + ' ' + readException.Message;
				}
				if (received == 0 || error != SocketError.Success)
				{
					shutdown(error, reason);
					return;
				}

				receiveFinish(received);

				startNextReceive();
			}
			catch (Exception e)
			{
				shutdown(GetSocketError(e), "receiveCallback failed. " + e.GetType().Name + ' ' + e.Message);
			}
		}

		private void receiveFinish(int read)
		{
			if (Bandwidth != null)
				Bandwidth.Received(read, 0);

			// Exceptions from the subclass are reported, not rethrown, so a faulty handler does
			// not close the connection.
			try
			{
				ReceivedBytes(receiveBuffer, 0, read);
			}
			catch (Exception e)
			{
				saveError("SocketConnection.ReceivedBytes ERROR: " + e.Message + ", Appdomain: " + AppDomain.CurrentDomain.FriendlyName, e);
			}
		}

		private void shutdown(SocketError errorCode, string message)
		{
			// shutdown owns the disconnect logic
			if (Interlocked.Exchange(ref isConnected, 0) == 0)
				return;

			if (IsDebugEnabled)
				LogDebug("Connection from " + remoteEndPoint + " was closed. Errorcode: " + errorCode + ", message: " + message);

			// Each close step has its own try so that one failure does not skip the rest.
			if (!socketIsClosed)
			{
				try { stream.Close(); }
				catch { }
				try { socket.Disconnect(false); }
				catch { }
				try { socket.Close(); }
				catch { }
			}
			if (Bandwidth != null)
				Bandwidth.Closed();

			try
			{
				Disconnected(errorCode, message);
			}
			catch
			{
			}
		}

		public void SendBytes(byte[] bytes)
		{
			SendBytes(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// Example: with 200 chunks already waiting, the next call shuts the connection down and
		/// its chunk is dropped.
		/// </summary>
		public void SendBytes(byte[] bytes, int start, int count)
		{
			if (sendQueue.Count >= MaxOutstandingPackets)
			{
				shutdown(SocketError.IOPending, "connection was dropped because there were too many outstanding packets");
				return;
			}

			if (IsDebugEnabled)
				LogDebug("SendBytes count = " + count);
			lock (sendQueue)
			{
				sendQueue.Enqueue(new Message.Bytes(bytes, start, count));
			}
			sendFromQueue();
		}

		bool isSendPaused = false;
		/// <summary>
		/// Example: a queue holding chunks of 100, 200 and 300 bytes is drained in one pass into a
		/// single 600-byte array and written once. Draining stops when the queue empties, when the
		/// total reaches 1048576, or when a null marker reaches the head. A marker at the head
		/// leaves the list empty, so item2 stays null and the connection shuts down.
		/// </summary>
		private void sendFromQueue()
		{
			if (!IsConnected)
				return;

			try
			{
				var list = new List<Message.Bytes>();
				int total = 0;

				lock (sendQueue)
				{
					if (isSendPaused)
						return;
					if (sendQueue.Count == 0)
						return; // no data waiting

					// Set inside the lock so only one caller proceeds to write; it is cleared when
					// that write completes.
					isSendPaused = true;
					while (true)
					{
						var item = sendQueue.Peek();
						if (item == null)
							break; // null means disconnect, we cannot batch those
						list.Add(sendQueue.Dequeue());
						total += item.Count;
						if (sendQueue.Count > 0 && total < maxBatchSize)
							continue; // just dequeue another one to bundle up
						break;
					}
				}

				Message.Bytes item2 = null;
				if (list.Count == 1)
				{
					item2 = list[0];
				}
				else if (list.Count > 1) // we have batched multiple items together, lets combine them
				{
					byte[] combined = new byte[total];
					int at = 0;
					foreach (var i in list)
					{
						Buffer.BlockCopy(i.Array, i.Start, combined, at, i.Count);
						at += i.Count;
					}
					item2 = new Message.Bytes(combined);
				}

				if (item2 == null)
				{
					shutdown(SocketError.Disconnecting, "Disconnect");
				}
				else if (!UseAsynchronousSockets)
				{
					// Blocking mode writes inline, then recurses to drain whatever was queued
					// meanwhile.
					stream.Write(item2.Array, item2.Start, item2.Count);
					if (Bandwidth != null)
						Bandwidth.Sent(item2.Count, 0);
					isSendPaused = false;
					sendFromQueue();
				}
				else
				{
					stream.BeginWrite(item2.Array, item2.Start, item2.Count, sentCallback, item2);
				}
			}
			catch (Exception e)
			{
				shutdown(GetSocketError(e), "BeginWrite failed. " + e.GetType().Name + ' ' + e.Message);
			}
		}

		/// <summary>
		/// Counts the bytes once the write completes, then unpauses and continues draining the
		/// queue.
		/// </summary>
		private void sentCallback(IAsyncResult ar)
		{
			try
			{
				Message.Bytes data = (Message.Bytes)ar.AsyncState;
				try
				{
					stream.EndWrite(ar);
					if (Bandwidth != null)
						Bandwidth.Sent(data.Count, 0);
				}
				catch (Exception e)
				{
					shutdown(GetSocketError(e), "EndWrite failed. " + e.GetType().Name + ' ' + e.Message);
				}

				if (IsConnected)
				{
					isSendPaused = false;
					sendFromQueue();
				}
			}
			catch (Exception e)
			{
				shutdown(GetSocketError(e), "error in sentCallback. " + e.GetType().Name + ' ' + e.Message);
			}
		}

		private BandwidthCounter _bandwidth;
		public BandwidthCounter Bandwidth
		{
			get
			{
				// Created on first use with a one-second window.
				return _bandwidth ?? (_bandwidth = new WindowedBandwidthCounter(TimeSpan.FromSeconds(1)));
			}
			set { _bandwidth = value; }
		}

		/// <summary>
		/// Returns null if Bandwidth was replaced with a counter of another type.
		/// </summary>
		public WindowedBandwidthCounter.Snapshot GetBandwidthSnapshot()
		{
			var bc = Bandwidth as WindowedBandwidthCounter;
			if (bc != null)
				return bc.GetSnapshot();
			else
				return null;
		}

		private void authenticateAsClientComplete(IAsyncResult ar)
		{
			try
			{
				var sslStream = (SslStream)ar.AsyncState;
				sslStream.EndAuthenticateAsClient(ar);
				stream = sslStream;

				LogDebug("client ssl handshake completed");

				startCommunicatingWithServerPostSslHandshake();
			}
			catch (Exception e)
			{
				shutdown(SocketError.SocketError, "client ssl handshake failed. " + e.GetType().Name + ' ' + e.Message);
			}
		}

		private void startCommunicatingWithServerPostSslHandshake()
		{
			if (!IsConnected)
				return;

			// Unpausing here lets data queued during the handshake be flushed.
			isSendPaused = false;
			if (UseAsynchronousSockets)
			{
				startNextReceive();
				sendFromQueue();
			}
			else
			{
				// Loops blocking reads until the connection goes down; marking it as a background
				// thread keeps it from holding the process open.
				new Thread(() =>
				{
					while (IsConnected)
					{
						startNextReceive();
					}
				}) { IsBackground = true }.Start();
				sendFromQueue();
			}
		}

		/// <summary>
		/// Example: an IOException wrapping a SocketException yields the inner code; any other
		/// exception yields the generic SocketError value.
		/// </summary>
		private static SocketError GetSocketError(Exception e)
		{
			SocketException se = e as SocketException;
			if (se == null)
				se = e.InnerException as SocketException;
			if (se == null)
				return SocketError.SocketError;

			return se.SocketErrorCode;
		}
	}
}
