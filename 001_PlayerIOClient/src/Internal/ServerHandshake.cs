/*
 * Holds the parts of an HTTP reply to send back, defaulting to status 200 OK with content type
 * text/text.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
  class ServerHandshake {

    public int StatusCode = 200;
    public string StatusText = "OK";

    public Dictionary<string, string> Headers = new Dictionary<string, string>();
    public string ContentType = "text/text";
    public byte[] Content;
  }
}
