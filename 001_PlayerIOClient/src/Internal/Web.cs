/*
 * Performs HTTP GET and POST requests through WebRequest with a 5-second timeout. Each request
 * calls back either with the full body buffered in memory or with a PlayerIOError. The synchronous
 * Get and Post call the callback forms and block on an event until either callback fires, then
 * rethrow any error. POST bodies are form-encoded from a dictionary by a local URL encoder.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.IO;
using System.Text;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal
{
  class Web : PlayerIOClient.Web
  {
    /// <summary>
    /// Blocks the calling thread until a callback fires. A URL that is not http or https throws
    /// from the inner call before the wait, so that exception reaches the caller directly.
    /// </summary>
    public override HttpResponse Get(string url)
    {
      var gotReply = new AutoResetEvent(false);
      HttpResponse response = null;
      PlayerIOError error = null;
      Get(url, (r) => { response = r; gotReply.Set(); }, (e) => { error = e; gotReply.Set(); });
      gotReply.WaitOne();
      if (error != null) throw error;
      return response;
    }

    /// <summary>
    /// Without an error callback, failures are not reported to the caller.
    /// </summary>
    public override void Get(string url, Callback<HttpResponse> successCallback)
    {
      request(url, "GET", null, successCallback, null);
    }

    public override void Get(string url, Callback<HttpResponse> successCallback, Callback<PlayerIOError> errorCallback)
    {
      request(url, "GET", null, successCallback, errorCallback);
    }

    public override HttpResponse Post(string url, Dictionary<string, string> post)
    {
      var gotReply = new AutoResetEvent(false);
      HttpResponse response = null;
      PlayerIOError error = null;
      Post(url, post, (r) => { response = r; gotReply.Set(); }, (e) => { error = e; gotReply.Set(); });
      gotReply.WaitOne();
      if (error != null) throw error;
      return response;
    }

    public override void Post(string url, Dictionary<string, string> post, Callback<HttpResponse> successCallback)
    {
      request(url, "POST", post, successCallback, null);
    }

    public override void Post(string url, Dictionary<string, string> post, Callback<HttpResponse> successCallback, Callback<PlayerIOError> errorCallback)
    {
      request(url, "POST", post, successCallback, errorCallback);
    }
    
    
    void request(string url, string method, Dictionary<string, string> post, Callback<HttpResponse> successCallback, Callback<PlayerIOError> errorCallback)
    {
      request_(url, method, post, successCallback, errorCallback);
    }
    
    void request_(string url, string method, Dictionary<string, string> post, Callback<HttpResponse> successCallback, Callback<PlayerIOError> errorCallback)
    {
      bool isHttp = url.StartsWith("http://");
      var isHttps = url.StartsWith("https://");
      if (!isHttp && !isHttps) {
        var msg = "Urls for web requests must start with http:// or https://";
        var er = new PlayerIOError(ErrorCode.GeneralError, msg);
        throw er;
      }
      
      var request = WebRequest.Create(url);
      request.Proxy = null;
      request.Timeout = 5000;
      request.Method = method;
      
      try {
        // Shared by GET and POST, this callback reads the response fully into a MemoryStream in 5
        // KB chunks and rewinds it. It then passes the stream on with status 200. HTTP error
        // statuses arrive as a WebException instead of reaching this path.
        AsyncCallback getResponse = delegate(IAsyncResult res2) {
          try {
            var response = request.EndGetResponse(res2);
            using(var stream = response.GetResponseStream()) {
              countBandwidth(response, isHttps);
              if (successCallback != null) {
                var outputStream = new MemoryStream();
                var bytesRead = 0;
                var buffer = new byte[5*1024];
                while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) != 0) {
                  outputStream.Write(buffer, 0, bytesRead);
                }
                outputStream.Position = 0;
                var r = new HttpResponse(200, outputStream);
                successCallback(r);
              }
            }
          } catch (WebException we) {
            // Closes the error response. The error callback gets only the exception message, not
            // the status code.
            if (we.Response != null) {
              countBandwidth(we.Response, isHttps);
              we.Response.Close();
            }
            if (errorCallback != null) errorCallback(new PlayerIOError(ErrorCode.GeneralError, we.Message));
          } catch (Exception e) {
            // Other failures, such as a reply that breaks off or a throwing success callback, go
            // to errorCallback as InternalError, as failures while writing the body do.
            if (errorCallback != null) errorCallback(new PlayerIOError(ErrorCode.InternalError, e.Message));
          }
        };
        // GET starts the response at once. POST first opens the request stream, writes the form
        // body, and only then asks for the response.
        if (method == "GET") {
          countBandwidth(request, isHttps);
          request.BeginGetResponse(getResponse, null);
        } else {
          request.ContentType = "application/x-www-form-urlencoded";
          request.BeginGetRequestStream(delegate(IAsyncResult res) {
            try {
              var requestStream = request.EndGetRequestStream(res);
              // Writes key=value pairs joined by '&', treating a null key or value as empty. For
              // example, {a: "x y", b: "1"} gives a=x+y&b=1.
              if (post != null) {
                bool first = true;
                foreach(var field in post) {
                  if (!first) requestStream.WriteByte((byte)'&');
                  urlEncode(field.Key ?? "", Encoding.UTF8, requestStream);
                  requestStream.WriteByte((byte)'=');
                  urlEncode(field.Value ?? "", Encoding.UTF8, requestStream);
                  first = false;
                }
              }
              // The stream is closed before BeginGetResponse so the body is complete when sent.
              requestStream.Close();
              countBandwidth(request, isHttps);
              request.BeginGetResponse(getResponse, null);
            } catch(Exception se) {
              var er = new PlayerIOError(ErrorCode.InternalError, se.Message);
              if (errorCallback != null) errorCallback(er);
            }
          }, null);
        }
      } catch (Exception ue) {
        // Only failures while starting the request are rethrown here. Failures inside the
        // callbacks go to errorCallback instead.
        throw new PlayerIOError(ErrorCode.InternalError, ue.Message);
      }
    }

    void countBandwidth(WebRequest request, bool isHttps) {
    }
    
    void countBandwidth(WebResponse response, bool isHttps) {
    }
    
    /// <summary>
    /// Letters, digits and -_.!()* pass through, and a space becomes '+'. Every other UTF-8 byte
    /// becomes %xx in lowercase hex. For example, "é" (bytes C3 A9) gives %c3%a9.
    /// </summary>
    static void urlEncode(String input, Encoding e, Stream output)
    {
      byte[] bytes = e.GetBytes(input);
      for (int i = 0; i != bytes.Length; ++i) {
        byte value = bytes[i];
        if (isUrlSafeChar((char)value)) output.WriteByte(value);
        else if (value == 32) output.WriteByte(43);
        else {
          output.WriteByte(37);
          output.WriteByte((byte)intToHex((value >> 4) & 15));
          output.WriteByte((byte)intToHex(value & 15));
        }
      }
    }
    
    /// <summary>
    /// Maps 0-15 to '0'-'9' and 'a'-'f'; for example, 12 gives 12 - 10 + 97, which is 'c'.
    /// </summary>
    static char intToHex(int n)
    {
      if (n <= 9)
        return (char)(n + 48);
      else
        return (char)(n - 10 + 97);        
    }
    
    static bool isUrlSafeChar(char ch)
    {
      if (
          (ch >= 'a' && ch <= 'z') ||
          (ch >= 'A' && ch <= 'Z') ||
          (ch >= '0' && ch <= '9')
         )
        return true;
      else {
        switch (ch)
        {
          case '-':
          case '_':
          case '.':
          case '!':
          case '(':
          case ')':
          case '*':
            return true;
        }
      }
      return false;
    }
  }
}
