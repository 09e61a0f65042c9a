/*
 * xUnit builds a new instance for every test and disposes it afterwards, so each test gets its own
 * listener, port and serving thread. The Web object comes from its own sign-in before the
 * constructor body runs. Each request kind is tried in blocking form and in callback form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using PlayerIOClient;
using Xunit;

namespace Tests
{
	/// <summary>
	/// client.Web against a listener on 127.0.0.1 that the test starts: it answers a GET of /hello with
	/// "hi", echoes the method and body of any other request, answers /missing with 404 and breaks
	/// off its reply to /broken.
	/// </summary>
	[Collection("Backend")]
	public class WebTests : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly string url;
		private readonly Web web = PlayerIO.QuickConnect.SimpleConnect("game", "web-user", "pw", null).Web;

		public WebTests()
		{
			url = "http://127.0.0.1:" + Backend.WebApi.FreePort() + "/";
			listener.Prefixes.Add(url);
			listener.Start();
			// A background thread does not keep the process alive after the tests finish.
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			// Closing the listener makes the pending GetContext throw, which ends Serve through
			// one of its catch blocks.
			listener.Close();
		}

		private void Serve()
		{
			try
			{
				while (true)
				{
					HttpListenerContext context = listener.GetContext();
					string path = context.Request.Url.AbsolutePath;
					// The body is read in full before replying; for a GET it is empty, so the echo
					// is the method and a space.
					string body = new StreamReader(context.Request.InputStream).ReadToEnd();
					byte[] reply = Encoding.UTF8.GetBytes(path == "/hello" ? "hi" : context.Request.HttpMethod + " " + body);
					context.Response.StatusCode = path == "/missing" ? 404 : 200;
					// Content-Length is declared 10 bytes longer than the reply, and Abort then
					// drops the connection before those bytes arrive.
					if (path == "/broken") context.Response.ContentLength64 = reply.Length + 10;
					context.Response.OutputStream.Write(reply, 0, reply.Length);
					if (path == "/broken") context.Response.Abort();
					else context.Response.Close();
				}
			}
			catch (HttpListenerException) { }
			catch (ObjectDisposedException) { }
		}

		[Fact]
		public void GetReadsTheResponse()
		{
			HttpResponse response = web.Get(url + "hello");
			Assert.Equal(200, response.StatusCode);
			Assert.Equal("hi", response.Text);
			Assert.Equal("hi", BackendFixture.Await<HttpResponse>((ok, err) => web.Get(url + "hello", ok, err)).Text);
		}

		[Fact]
		public void PostSendsTheFieldsUrlEncoded()
		{
			Dictionary<string, string> fields = new Dictionary<string, string> { { "a", "x y" }, { "b", "é&" } };
			// Spaces become +, the non-ASCII letter is percent-escaped as UTF-8 and the & is
			// escaped, with fields kept in insertion order.
			Assert.Equal("POST a=x+y&b=%c3%a9%26", web.Post(url + "form", fields).Text);
			Assert.Equal("POST a=x+y&b=%c3%a9%26", BackendFixture.Await<HttpResponse>((ok, err) => web.Post(url + "form", fields, ok, err)).Text);
		}

		[Fact]
		public void FailingStatusOrNonHttpUrlIsAnError()
		{
			// A 404 gives GeneralError, a non-HTTP URL is refused, and a reply cut off mid-body
			// gives InternalError through the callback.
			Assert.Equal(ErrorCode.GeneralError, Assert.Throws<PlayerIOError>(() => web.Get(url + "missing")).ErrorCode);
			Assert.Throws<PlayerIOError>(() => web.Get("ftp://127.0.0.1/file"));
			PlayerIOError error = Assert.Throws<PlayerIOError>(() => BackendFixture.Await<HttpResponse>((ok, err) => web.Get(url + "broken", ok, err)));
			Assert.Equal(ErrorCode.InternalError, error.ErrorCode);
		}
	}
}
