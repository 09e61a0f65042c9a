namespace PlayerIOClient.Internal
{
	/// <summary>
	/// A sink for bytes, written at Position.
	/// </summary>
	internal abstract class OutputStream
	{
		public abstract long Position { get; }

		public long WritePosition { get { return Position; } }

		public abstract void Write(byte value);

		public abstract void Write(byte[] bytes, int offset, int count);

		public void Write(byte[] bytes)
		{
			Write(bytes, 0, bytes.Length);
		}
	}
}
