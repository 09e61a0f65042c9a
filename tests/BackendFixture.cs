using System;
using System.Threading;
using PlayerIOClient;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Starts the stand-in backend on 127.0.0.1 once for the tests of the collection and points
	/// the library at it.
	/// </summary>
	public class BackendFixture : IDisposable
	{
		public Backend.WebApi Api { get; private set; }

		public BackendFixture()
		{
			Api = new Backend.WebApi(Backend.WebApi.FreePort()) { GameServer = new Backend.GameServer(0) };
			Environment.SetEnvironmentVariable(PlayerIO.EndpointVariable, Api.Url);
		}

		public void Dispose()
		{
			Api.Dispose();
			Api.GameServer.Dispose();
		}

		/// <summary>
		/// Runs a callback-form call and waits for either callback; returns the result or throws the error.
		/// </summary>
		public static T Await<T>(Action<Callback<T>, Callback<PlayerIOError>> call)
		{
			T result = default(T);
			PlayerIOError error = null;
			ManualResetEvent done = new ManualResetEvent(false);
			call(r => { result = r; done.Set(); }, e => { error = e; done.Set(); });
			Assert.True(done.WaitOne(10000), "no callback");
			if (error != null) throw error;
			return result;
		}
	}

	[CollectionDefinition("Backend")]
	public class BackendCollection : ICollectionFixture<BackendFixture> { }
}
