using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace PlayerIOClient
{
	/// <summary>
	/// Represents a connection between the server and the client. Use this class for communicating with the server and receive server events.
	/// </summary>
	public partial class Connection
	{
		/// <summary>
		/// Passes raw messages to the owning Connection. When queue is non-null, messages are held
		/// in it instead of being raised as events.
		/// </summary>
		private class MsgConnection : Internal.BaseConnection
		{
			internal List<Message> queue;

			public Connection Owner;

			public override void GotMessage(Internal.Message message)
			{
				// Checks queue outside the lock first so the common path raises the event without
				// locking. It is checked again inside the lock because it may become null in
				// between; in that case the call repeats and takes the direct path.
				if (queue != null)
				{
					lock (this)
					{
						if (queue == null)
						{
							GotMessage(message);
						}
						else
						{
							queue.Add(message);
						}
					}
				}
				else
				{
					Owner.fireMessage(message);
				}
			}

			/// <summary>
			/// Hands the held messages to the OnMessage handlers in the order they arrived, then
			/// stops holding. Messages arriving meanwhile wait on the lock, so they follow the held
			/// ones.
			/// </summary>
			public void FlushQueue()
			{
				lock (this)
				{
					while (queue != null && queue.Count > 0)
					{
						var message = queue[0];
						queue.RemoveAt(0);
						Owner.fireMessage(message);
					}
					queue = null;
				}
			}
			
			/// <summary>
			/// Clears Connected before raising the event so that handlers already see the
			/// connection as closed. A null message is passed on as an empty string.
			/// </summary>
			public override void Disconnected(SocketError error, string message)
			{
				Owner.Connected = false;
				Owner.fireDisconnected(message ?? "");
			}
		}

		private MessageReceivedEventHandler _onMessage;
		private DisconnectEventHandler _onDisconnect;

		/// <summary>
		/// Returns true if the player is still connected to the server
		/// </summary>
		public Boolean Connected { get; private set; }

		/// <summary>
		/// Triggered when the player gets disconnected from the server
		/// </summary>
		public event DisconnectEventHandler OnDisconnect {
			// Adding and removing take a lock on this, but AddOnMessage and AddOnDisconnect below
			// do not.
			add { lock (this) _onDisconnect += value; }
			remove { lock (this) _onDisconnect -= value; }
		}

		/// <summary>
		/// Triggered by the server
		/// </summary>
		public event MessageReceivedEventHandler OnMessage {
			add { lock (this) _onMessage += value; if (con != null) con.FlushQueue(); }
			remove { lock (this) _onMessage -= value; }
		}

		/// <summary>
		/// Add event listener for message event from server
		/// This method is here for backwards compatabillity with Java version. In C# you can use lambda expressions.
		/// </summary>
		public void AddOnMessage(MessageReceivedEventHandler onMessageHandler) {
			_onMessage += onMessageHandler;
			if (con != null) con.FlushQueue();
		}

		/// <summary>
		/// Add event listener for disconnect event from server
		/// This method is here for backwards compatabillity with Java version. In C# you can use lambda expressions.
		/// </summary>
		public void AddOnDisconnect(DisconnectEventHandler disconnectHandler) {
			_onDisconnect += disconnectHandler;
		}

		/// <summary>
		/// Handlers run on whichever thread delivers the message.
		/// </summary>
		private void fireMessage(Message message) {
			if (_onMessage != null) {
				_onMessage.Invoke(this, message);
			}
		}

		private void fireDisconnected(string message) {
			if (_onDisconnect != null) {
				_onDisconnect.Invoke(this, message ?? "");
			}
		}
	}
}
