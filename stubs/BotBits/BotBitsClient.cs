// Stand-in for BotBits' client and packages: a BotBitsClient is one bot, Package<T>.Of(client) its
// one instance of T. The client holds the bot's connection to its world, turns the world's "init"
// and "b" messages into InitEvent and ForegroundPlaceEvent, and raises them to the listeners that
// EventLoader registered.
using System;
using System.Collections.Generic;
using System.Reflection;
using BotBits.Events;
using PlayerIOClient;

namespace BotBits
{
	public class BotBitsClient
	{
		internal readonly Dictionary<Type, object> Packages = new Dictionary<Type, object>();
		internal readonly Dictionary<Type, List<MethodInfo>> Listeners = new Dictionary<Type, List<MethodInfo>>();

		/// <summary>The connection to the world, once joined.</summary>
		internal Connection Connection;

		/// <summary>Takes the world's messages from the connection and asks the world for its init.</summary>
		internal void Joined(Connection connection)
		{
			Connection = connection;
			connection.OnMessage += Got;
			connection.Send("init");
		}

		private void Got(object sender, Message message)
		{
			Blocks blocks = Package<Blocks>.Of(this);
			switch (message.Type)
			{
				case "init":
					blocks.Load(message);
					Raise(new InitEvent());
					break;
				case "b":
					// A placement before the init is already part of the init that follows.
					if (blocks.Loaded)
						Raise(blocks.Place(message.GetInt(0), message.GetInt(1), (Foreground.Id)message.GetInt(2)));
					break;
			}
		}

		/// <summary>Calls the listeners registered for the event's type, in the order they were registered.</summary>
		private void Raise(object e)
		{
			List<MethodInfo> listeners;
			lock (Listeners)
			{
				if (!Listeners.TryGetValue(e.GetType(), out listeners)) return;
				listeners = new List<MethodInfo>(listeners);
			}
			foreach (MethodInfo listener in listeners)
				listener.Invoke(null, new[] { e });
		}
	}

	/// <summary>
	/// The one instance of T that belongs to a client, made on first use.
	/// </summary>
	public static class Package<T> where T : class
	{
		public static T Of(BotBitsClient client)
		{
			lock (client.Packages)
			{
				object package;
				if (!client.Packages.TryGetValue(typeof(T), out package))
					client.Packages[typeof(T)] = package = Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { client }, null);
				return (T)package;
			}
		}
	}
}
