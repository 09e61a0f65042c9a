namespace PlayerIOClient
{
	/// <summary>
	/// Called when an operation that returns nothing has completed.
	/// </summary>
	public delegate void Callback();

	/// <summary>
	/// Called with the result of an operation, or with its error.
	/// </summary>
	public delegate void Callback<T>(T value);
}
