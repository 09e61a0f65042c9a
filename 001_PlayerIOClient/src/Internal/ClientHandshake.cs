/*
 * Parses an incoming HTTP handshake request as its bytes arrive in chunks. AddBytes reads the
 * request line first, then header lines into a dictionary with lowercase keys. After the headers,
 * it reads an 8-byte body only when a sec-websocket-key1 header is present. Input that does not
 * yet complete a step is kept in leftover and joined to the next chunk. The caller keeps feeding
 * chunks until AddBytes returns true. The parse state persists across calls, so one instance
 * handles one request.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {

  class ClientHandshake {
    
    private bool done;
    
    public string Resource;   
    public Dictionary<String, String> Headers = new Dictionary<string, string>();
    public MemoryStream Body;
    private int state = 0;
    
    private MemoryStream leftover;
    
    public Boolean AddBytes(byte[] buffer, int start, int count) {
      
      // Joins the saved bytes with the new chunk, so a line split across reads is parsed whole
      // from the front of the joined array.
      if (leftover != null) {
        leftover.Write(buffer, start, count);
        buffer = leftover.ToArray();
        start = 0;
        count = buffer.Length;
      }
      
      while(!done) {
        switch(state) {
          case 0: // Reading status
            var status = readline(buffer, ref start, ref count);
            if (status != null) {
              // Takes the second space-separated token, so "GET /chat HTTP/1.1" gives "/chat". A
              // line without a space throws IndexOutOfRangeException.
              Resource = status.Split(' ')[1];
              state = 1;
            } else {
              leftover = new MemoryStream(count);
              leftover.Write(buffer, start, count);
              return false;
            }
            break;
          case 1: // Reading headers
            var line = readline(buffer, ref start, ref count);
            if (line == null) {
              leftover = new MemoryStream(count);
              leftover.Write(buffer, start, count);              
              return false;
            }
            // A blank line ends the headers.
            if (line == "") {
              state = 2;
            } else {
              var colon = line.IndexOf(":");
              // Names are lowercased. The value skips the colon and exactly one following
              // character, so "Host: a" gives "a"; "Empty:" gives "".
              Headers[line.Substring(0, colon).ToLower()] = line.Substring(Math.Min(colon + 2, line.Length));
            }
            break;
          case 2: // Reading body
            if (Headers.ContainsKey("sec-websocket-key1")) {
              // Only the first 8 bytes after the headers become the body; any further bytes in the
              // chunk are not kept.
              if (count >= 8) {
                Body = new MemoryStream(8);
                Body.Write(buffer, start, 8);
                Body.Position = 0;
                return true;
              } else {
                leftover = new MemoryStream(count);
                leftover.Write(buffer, start, count);              
                return false;
              }
            } else {
              return true;
            }
        }
      }
      return done;      
    }

    /// <summary>
    /// Scans for CR LF, starting by checking the second byte against the first. On a match, it
    /// returns the UTF-8 text before the CR and moves start and count past the LF. Otherwise it
    /// returns null and leaves start and count unchanged. For example, start 0 and count 6 over
    /// "ab\r\ncd" gives "ab", with start 4 and count 2.
    /// </summary>
    private String readline(byte[] buffer, ref int start, ref int count) {
      int end = start + count;
      int i = start + 1;
      var enc = System.Text.Encoding.UTF8;
      while(i < end) {
        if (buffer[i - 1] == 13 && buffer[i] == 10) {
          var line = enc.GetString(buffer, start, i - start - 1);
          start = i + 1;
          count = end - start;
          return line;
        }
        i++;
      }
      return null;
    }    
  }
}
