// Stand-in for BotBits' events: EventLoader registers a type's static [EventListener] methods by
// the type of their one parameter, the event; BotBitsClient raises InitEvent when the world's init
// arrives and ForegroundPlaceEvent for each placement the server reports.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BotBits.Events
{
	/// <summary>Marks a method that listens to the event of its parameter's type.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class EventListenerAttribute : Attribute
	{
	}

	public class EventLoader
	{
		private readonly BotBitsClient client;

		internal EventLoader(BotBitsClient client)
		{
			this.client = client;
		}

		/// <summary>Registers T's static methods marked [EventListener], public or not.</summary>
		public void LoadStatic<T>()
		{
			foreach (MethodInfo method in typeof(T).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!method.IsDefined(typeof(EventListenerAttribute))) continue;
				Type eventType = method.GetParameters()[0].ParameterType;
				lock (client.Listeners)
				{
					List<MethodInfo> listeners;
					if (!client.Listeners.TryGetValue(eventType, out listeners))
						client.Listeners[eventType] = listeners = new List<MethodInfo>();
					listeners.Add(method);
				}
			}
		}
	}

	/// <summary>The world's init has arrived: Blocks holds the whole world.</summary>
	public class InitEvent
	{
	}

	/// <summary>A foreground block was placed at (X, Y).</summary>
	public class ForegroundPlaceEvent
	{
		public class Placed
		{
			public ForegroundBlock Block { get; internal set; }
		}

		public int X { get; internal set; }
		public int Y { get; internal set; }
		public Placed New { get; internal set; }
	}
}
