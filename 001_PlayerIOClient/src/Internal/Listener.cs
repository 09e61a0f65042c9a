using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace PlayerIOClient.Internal
{
	abstract class Listener
	{
		private AsyncCallback onAcceptCallback;
		public Listener()
		{
			onAcceptCallback = new AsyncCallback(acceptCallback);
		}

		public abstract void GotSocket(Socket socket, IPEndPoint remoteEndPoint);


		private List<Socket> listeners = new List<Socket>();

		public IEnumerable<IPEndPoint> Listeners
		{
			get	//	Not threadsafe
			{
				foreach (Socket listener in listeners)
				{
					yield return (IPEndPoint)listener.LocalEndPoint;
				}
			}
		}

		/// <summary>
		/// Adds a listening socket on any interface and on ipv4 (+ipv6 if supported and not confirmed linux platform)
		/// </summary>
		/// <param name="port"></param>
		public void AddListener(int port)
		{
			try
			{
				AddListener(new IPEndPoint(IPAddress.Any, port));
				if (Environment.OSVersion.Platform != PlatformID.Unix && Socket.OSSupportsIPv6)
					AddListener(new IPEndPoint(IPAddress.IPv6Any, port));
			}
			catch
			{
				StopListeners(port);
				throw;
			}
		}

		/// <summary>
		/// Adds a listening socket to the specified ip address
		/// </summary>
		/// <exception cref="System.ArgumentException">The addess isn't an address of the local machine</exception>
		/// <param name="address"></param>
		/// <param name="port"></param>
		public void AddListener(string address, int port)
		{	//We're going to find the correct endpoint
			string name = Dns.GetHostName();
			IPHostEntry host = Dns.GetHostEntry(name);
			foreach (IPAddress ip in host.AddressList)
				if (ip.ToString() == address)
				{
					AddListener(new IPEndPoint(ip, port));
					return;
				}
			throw new ArgumentException("That is not an ip of the current machine!", "address");
		}

		/// <summary>
		/// Adds a listening socket to the specified interface and ip address
		/// </summary>
		/// <exception cref="System.Exception">Unable to create socket</exception>
		/// <param name="endpoint"></param>
		public void AddListener(IPEndPoint endpoint)
		{
			Socket listener = null;
			try
			{
				listener = new Socket(endpoint.Address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				listener.Blocking = false;
				listener.Bind(endpoint);
				listener.Listen(2000);
				listener.BeginAccept(onAcceptCallback, listener);
				listeners.Add(listener);
			}
			catch(Exception e)
			{
				if (listener != null) listener.Close();
				if (e.Message == "An attempt was made to access a socket in a way forbidden by its access permissions")
					throw;
				throw new ListenerException(endpoint, e.Message);
			}
		}

		/// <summary>
		/// Stops the listener on the specified port
		/// </summary>
		/// <param name="port"></param>
		public void StopListeners(int port)
		{
			List<Socket> toRemove = new List<Socket>();
			foreach(Socket s in listeners)
				if (((IPEndPoint)s.LocalEndPoint).Port == port)
				{
					s.Close();
					toRemove.Add(s);
				}
			toRemove.ForEach(delegate(Socket s) { listeners.Remove(s); });
		}
		/// <summary>
		/// Stops all listeners
		/// </summary>
		public void StopListeners()
		{
			List<Socket> oldListeners = listeners;
			listeners = null;
			foreach (Socket s in oldListeners)
				s.Close();
		}

		void acceptCallback(IAsyncResult ar)
		{
			IPEndPoint remoteEP = null;
			try
			{
				Socket listener = (Socket)ar.AsyncState;
				Socket socket = null;
				try
				{
					if (listeners != null)
					{
						socket = listener.EndAccept(ar);
						remoteEP = (IPEndPoint)socket.RemoteEndPoint;
					}
					else return;
				}
				catch (ObjectDisposedException e) { FatalException(remoteEP,"Object Disposed", e); return; }
				catch (SocketException e) {
					if (e.SocketErrorCode != SocketError.ConnectionReset)
						FatalException(remoteEP,"Unable to end accept", e); 
				}
				catch (Exception e) { FatalException(remoteEP,"Unable to end accept", e); }
				try
				{
					listener.BeginAccept(onAcceptCallback, listener);
				}
				catch (Exception e) { FatalException(remoteEP,"Excepting setting up listner for next socket", e); }
				if (socket != null)
					GotSocket(socket, remoteEP);
			}
			catch (Exception e)
			{	//Fall back for anything that doesnt get logged somewhere else for some reason:
				FatalException(remoteEP,"Error in acceptCallback", e);
			}
		}

		public virtual void FatalException(EndPoint remoteEndpoint, string message, Exception e)
		{
		}
	}

	class ListenerException : Exception
	{
		public readonly IPEndPoint Endpoint;
		public ListenerException(IPEndPoint endpoint, string message)
			: base(message + " (Local Endpoint: " + endpoint.ToString() + ")")
		{
			this.Endpoint = endpoint;
		}
	}
}
