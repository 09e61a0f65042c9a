// Stand-in for the backend's web API: an HTTP server on 127.0.0.1 that takes POST <base>/<method id>,
// reads the call's arguments with the library's own message classes and answers as the library's
// transport reads it. It keeps everything in memory. Each [Call(id)] method answers one call; the
// partial files beside this one hold the calls of each service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend
{
	[AttributeUsage(AttributeTargets.Method)]
	public class CallAttribute : Attribute
	{
		public int Id { get; private set; }
		public CallAttribute(int id) { Id = id; }
	}

	/// <summary>
	/// A call refused with an error code and message, sent back as the error reply.
	/// </summary>
	public class ApiError : Exception
	{
		public ErrorCode Code { get; private set; }
		public ApiError(ErrorCode code, string message) : base(message) { Code = code; }
	}

	public partial class WebApi : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<int, MethodInfo> calls = new Dictionary<int, MethodInfo>();
		private readonly object sync = new object();

		/// <summary>The address to give the library, e.g. http://127.0.0.1:5123/api.</summary>
		public string Url { get; private set; }

		/// <summary>The signed-in user of the call being answered, from its token; null without one.</summary>
		[ThreadStatic] private static string caller;
		/// <summary>A token to send in the reply's header, set by a sign-in.</summary>
		[ThreadStatic] private static string replyToken;

		public WebApi(int port)
		{
			foreach (MethodInfo method in typeof(WebApi).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
			{
				CallAttribute call = method.GetCustomAttribute<CallAttribute>();
				if (call != null) calls[call.Id] = method;
			}
			Url = "http://127.0.0.1:" + port + "/api";
			listener.Prefixes.Add(Url + "/");
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		/// <summary>A port on 127.0.0.1 that nothing listens on now.</summary>
		public static int FreePort()
		{
			System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		public void Dispose()
		{
			listener.Close();
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (HttpListenerException) { return; }
				catch (ObjectDisposedException) { return; }
				ThreadPool.QueueUserWorkItem(_ => Answer(context));
			}
		}

		private void Answer(HttpListenerContext context)
		{
			MemoryStream reply = new MemoryStream();
			try
			{
				string token = context.Request.Headers["playertoken"];
				int id = int.Parse(context.Request.Url.Segments[context.Request.Url.Segments.Length - 1]);
				MethodInfo method;
				if (!calls.TryGetValue(id, out method)) throw new ApiError(ErrorCode.GeneralError, "Unknown method " + id);
				IMessage args = (IMessage)Activator.CreateInstance(method.GetParameters()[0].ParameterType);
				args.Deserialize(new MessageReader(context.Request.InputStream));
				caller = null;
				replyToken = null;
				lock (sync)
				{
					if (!String.IsNullOrEmpty(token) && !tokens.TryGetValue(token, out caller)) throw new ApiError(ErrorCode.AccessDenied, "Unknown or expired token");
					IMessage output = (IMessage)Invoke(method, args);
					WriteToken(reply, replyToken);
					reply.WriteByte(1);
					Serializer.Serialize(reply, output);
				}
			}
			catch (Exception e)
			{
				ApiError error = (e as ApiError) ?? (e.InnerException as ApiError);
				reply.SetLength(0);
				WriteToken(reply, null);
				reply.WriteByte(0);
				if (error is RegistrationError)
				{
					RegistrationError refused = (RegistrationError)error;
					Serializer.Serialize(reply, new PlayerIOChannel.RegistrationErrorOutput { ErrorCode = (int)refused.Code, Message = refused.Message, UsernameError = refused.UsernameError, PasswordError = refused.PasswordError, EmailError = refused.EmailError, CaptchaError = refused.CaptchaError });
				}
				else
				{
					Serializer.Serialize(reply, new PlayerIOChannel.GeneralError { ErrorCode = (int)(error != null ? error.Code : ErrorCode.InternalError), Message = (error ?? e.InnerException ?? e).Message });
				}
			}
			context.Response.StatusCode = 200;
			reply.WriteTo(context.Response.OutputStream);
			context.Response.Close();
		}

		private object Invoke(MethodInfo method, IMessage args)
		{
			try { return method.Invoke(this, new object[] { args }); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		private static void WriteToken(Stream reply, string token)
		{
			if (token == null)
			{
				reply.WriteByte(0);
				return;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(token);
			reply.WriteByte(1);
			reply.WriteByte((byte)(bytes.Length >> 8));
			reply.WriteByte((byte)bytes.Length);
			reply.Write(bytes, 0, bytes.Length);
		}

		/// <summary>The user id of the call's token; a call that needs a session is refused without one.</summary>
		protected string Caller
		{
			get
			{
				if (caller == null) throw new ApiError(ErrorCode.AccessDenied, "The call needs a signed-in user");
				return caller;
			}
		}
	}
}
