using System;
using System.Collections.Generic;
using System.Text;

using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;

namespace PlayerIOClient
{
	/// <summary>
	/// Represents a connection between the server and the client. Use this class for communicating with the server and receive server events.
	/// </summary>
	public partial class Connection
	{
		private MsgConnection con;

		/// <summary>
		/// Creates a connection to the server
		/// </summary>
		internal Connection(IPEndPoint ipEndpoint, string joinKey, Dictionary<string, string> joinData, Callback<Connection> connectedCallback,
				Callback<SocketError> socketConnectError, Callback<PlayerIOError> errorCallback, bool useSecureConnection)
		{
			var con = this;
			var s = new Socket(ipEndpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

			MessageReceivedEventHandler msgHandler = null;
			DisconnectEventHandler disconnectHandler = null;
			// Handles only the first playerio.joinresult. Both temporary handlers are detached
			// before the result is acted on, so later messages and disconnects are not seen as
			// join failures.
			msgHandler = delegate(object sx, Message m) {
				if (m.Type == "playerio.joinresult")
				{
					OnDisconnect -= disconnectHandler;
					OnMessage -= msgHandler;

					// Field 0 is the success flag. On failure, fields 1 and 2 carry the error code
					// and the message text.
					if (!m.GetBoolean(0))
					{
						// Authentication error
						var error = new PlayerIOError((ErrorCode)m.GetInt(1), m.GetString(2));
						if (errorCallback != null)
						{
							errorCallback(error);
						}
						else
						{
							throw error;
						}
						return;
					}

					// Connected becomes true only after the server accepts the join, not when the
					// socket connects.
					Connected = true;
					// Messages that follow the join result are held until the first OnMessage
					// handler is attached (this.con is the socket side; con here is this Connection).
					this.con.queue = new List<Message>();
					connectedCallback(con);
				}
			};
			// A disconnect before the join result arrives is reported as NetworkIssue.
			disconnectHandler = delegate(object o, string m) {
				OnDisconnect -= disconnectHandler;
				OnMessage -= msgHandler;

				var error = new PlayerIOError(ErrorCode.NetworkIssue, m);

				if (errorCallback != null)
				{
					errorCallback(error);
				}
				else
				{
					throw error;
				}
			};

			// Both branches attach the handlers only after the socket has connected, and before
			// the join is sent, so the join result cannot arrive before a handler is in place.
			if (Internal.SocketConnection.UseAsynchronousSockets)
			{
				var args = new SocketAsyncEventArgs();
				args.RemoteEndPoint = ipEndpoint;
				EventHandler<SocketAsyncEventArgs> connected = delegate(object sender, SocketAsyncEventArgs ax)
				{
					if (args.SocketError == SocketError.Success)
					{
						OnDisconnect += disconnectHandler;
						OnMessage += msgHandler;
						sendJoin(s, ipEndpoint, joinKey, joinData, useSecureConnection);
					}
					else
					{
						// A failed socket connect goes to socketConnectError, not errorCallback,
						// so the caller can retry with another endpoint.
						s.Close();
						socketConnectError(args.SocketError);
					}
				};
				args.Completed += connected;
				// A connect that completes at once raises no Completed event.
				if (!s.ConnectAsync(args)) connected(s, args);
			}
			else
			{
			    ThreadPool.QueueUserWorkItem(delegate
			    {
			        try
			        {
			            s.Connect(ipEndpoint);
			        }
			        catch (SocketException socketException)
			        {
			            s.Close();
			            socketConnectError(socketException.SocketErrorCode);
			            return;
			        }
			        OnDisconnect += disconnectHandler;
			        OnMessage += msgHandler;
			        sendJoin(s, ipEndpoint, joinKey, joinData, useSecureConnection);
			    });
			}
		}

		void sendJoin(Socket s, EndPoint endpoint, string joinKey, Dictionary<string, string> joinData, bool useSecureConnection)
		{
			// con is assigned only here, after a successful connect. Until then, Send and
			// Disconnect have no connection object to use.
			con = new MsgConnection { Owner = this };

			con.Setup(s, endpoint, null, 0, 0, useSecureConnection);

			// setup what protocol to use
			con.SendProtocolSelection(Internal.ConnectionProtocol.Binary);

			// send the init message for initializing the connection
			var message = PlayerIOClient.Message.Create("join", joinKey);

			// A null joinData sends a join carrying only the key. Otherwise, each entry is added
			// as a key followed by its value.
			if (joinData != null)
			{
				foreach (var e in joinData)
				{
					message.Add(e.Key);
					message.Add(e.Value);
				}
			}
			Send(message);
		}

		/// <summary>
		/// Disconnect from the server
		/// </summary>
		public void Disconnect()
		{
			Connected = false;
			con.Disconnect();
		}

		/// <summary>
		/// Send a message to the server 
		/// </summary>
		/// <param name="message">The message to send</param>
		public void Send(Message message)
		{
			con.Send((Internal.Message)message);
		}

		/// <summary>
		/// Send a message to the server
		/// </summary>
		/// <param name="type">The type of the message</param>
		/// <param name="parameters">The parameters of the message</param>
		public void Send(string type, params object[] parameters)
		{
			con.Send((Internal.Message)Message.Create(type, parameters));
		}
	}
}
