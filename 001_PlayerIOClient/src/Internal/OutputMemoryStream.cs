/*
 * Collects written bytes in a growable in-memory buffer behind the OutputStream interface.
 * GetBytes copies out everything written.
 */
using System;
using System.IO;
using System.Linq;

namespace PlayerIOClient.Internal {
  internal class OutputMemoryStream : OutputStream, IDisposable {
    private MemoryStream stream;

    public OutputMemoryStream() {
      stream = new MemoryStream(128);
    }

    public override long Position { get { return stream.Position; } }

    public byte[] GetBytes() {
      stream.Flush();
      return stream.ToArray();
    }

    /// <summary>
    /// Moving back lets later writes overwrite earlier bytes. GetBytes still returns the whole
    /// stream length, not just the bytes up to the position.
    /// </summary>
    public void SetPosition(int position) {
      stream.Position = position;
    }



    public override void Write(byte value) {
      stream.WriteByte(value);
    }
    public override void Write(byte[] bytes, int offset, int count) {
      stream.Write(bytes, offset, count);
    }


    public void Dispose() {
      stream.Dispose();
    }
  }
}
