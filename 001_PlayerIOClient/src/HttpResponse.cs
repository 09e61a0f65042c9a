/*
 * Wraps a status code and a body stream, and decodes the body to text lazily on the first read of
 * Text.
 */
using System.IO;

namespace PlayerIOClient
{
  public class HttpResponse
  {
    public int StatusCode { get; private set; }
    public Stream ResponseStream { get; private set; }
    private string _text;

    public string Text
    {
      get
      {
        if (_text == null)
        {
          _text = new StreamReader(ResponseStream).ReadToEnd();
          // Rewinds the stream so ResponseStream can be read again after Text; the stream must be
          // seekable.
          ResponseStream.Position = 0;
        }
        return _text;
      }
    }
    public HttpResponse(int statusCode, Stream responseStream)
    {
      StatusCode = statusCode;
      ResponseStream = responseStream;
    }
  }
}
