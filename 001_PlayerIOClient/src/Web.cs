/*
 * Declares HTTP GET and POST access, each as a blocking call returning an HttpResponse plus two
 * callback forms. Unlike QuickConnect, even the shorter callback forms without an error callback
 * are abstract, and POST sends the given dictionary of fields.
 */
using System.Collections.Generic;

namespace PlayerIOClient
{
	public abstract class Web
	{
		public abstract HttpResponse Get(string url);
		public abstract void Get(string url, Callback<HttpResponse> successCallback);
		public abstract void Get(string url, Callback<HttpResponse> successCallback, Callback<PlayerIOError> errorCallback);

		public abstract HttpResponse Post(string url, Dictionary<string, string> post);
		public abstract void Post(string url, Dictionary<string, string> post, Callback<HttpResponse> successCallback);
		public abstract void Post(string url, Dictionary<string, string> post, Callback<HttpResponse> successCallback, Callback<PlayerIOError> errorCallback);
	}
}
