using System;
using System.Collections.Generic;

namespace PlayerIOClient
{
	/// <summary>
	/// A message to or from a game server: a type and an ordered list of values. A value is a
	/// string, int, uint, long, ulong, double, float, bool or byte[].
	/// </summary>
	public abstract class Message
	{
		private readonly List<object> values = new List<object>();

		internal Message(string type)
		{
			Type = type;
		}

		/// <summary>
		/// The type of the message.
		/// </summary>
		public string Type { get; private set; }

		/// <summary>
		/// The number of values in the message.
		/// </summary>
		public int Count { get { return values.Count; } }

		internal object this[int index] { get { return values[index]; } }

		/// <summary>
		/// Creates a message of the given type holding the given values, in order.
		/// </summary>
		public static Message Create(string type, params object[] parameters)
		{
			var message = new Internal.Message(type);
			message.Add(parameters);
			return message;
		}

		/// <summary>
		/// Adds values to the end of the message. A value of any other type than those listed on
		/// the class, or null, throws ArgumentException and nothing is added.
		/// </summary>
		public void Add(params object[] parameters)
		{
			foreach (var value in parameters)
				Internal.MessageSerializer.TypeCodeOf(value);
			values.AddRange(parameters);
			Changed();
		}

		/// <summary>
		/// The value at index, which must be a bool.
		/// </summary>
		public bool GetBoolean(int index)
		{
			return (bool)values[index];
		}

		/// <summary>
		/// The value at index, which must be an int.
		/// </summary>
		public int GetInt(int index)
		{
			return (int)values[index];
		}

		/// <summary>
		/// The value at index, which must be a string.
		/// </summary>
		public string GetString(int index)
		{
			return (string)values[index];
		}

		internal abstract void Changed();
	}
}
