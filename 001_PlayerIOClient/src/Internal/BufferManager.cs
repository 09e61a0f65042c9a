using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
  /// <summary>
  /// Pool of fixed-size byte arrays on a LIFO stack. bufferCount arrays are created up front, then
  /// growSize more whenever the stack runs dry.
  /// </summary>
  class BufferManager {
    
    private readonly int growSize;
    private readonly int bytesPerBuffer;
    private int buffersCreated = 0;

    private bool isDebugEnabled = false;
    private void logDebug(String message) {
    }
    private void logDebug(String message, Exception e) {
    }


    private int checkout = 0;
    private int checkin = 0;

    // Used to identify the instance of this class in the log. Especially relevant if 
    // there are multiple instances. Used for debugging.
    private string id = Guid.NewGuid().ToString();


    public string Status {
      get {
        lock (this) {
          return id + 
              "   -> Created: " + buffersCreated + ", BuffersHome: " + bufferStack.Count+ ",  Checkouts: " + checkout + ", Checkins: " + checkin;
        }
      }
    }

    public bool IsBalanced {
      // True when every created buffer is back on the stack and checkouts equal checkins. This
      // read takes no lock.
      get { return (buffersCreated == bufferStack.Count) && (checkout == checkin); }
    }

    public BufferManager(int bytesPerBuffer, int bufferCount, int growSize, string id) : this(bytesPerBuffer, bufferCount, growSize) {
      this.id = id;
    }


    /// <summary>
    /// When the LIFO stack is empty AND we need more buffers, add a new batch of buffers. 
    /// </summary>
    private Stack<byte[]> bufferStack = new Stack<byte[]>();

    public BufferManager(int bytesPerBuffer, int bufferCount, int growSize) {
      this.growSize = growSize;
      this.bytesPerBuffer = bytesPerBuffer;
      if (isDebugEnabled == true)
        logDebug(id + " Initial allocation of " + bufferCount + " buffers of size " + bytesPerBuffer);
      for (var x=0; x<bufferCount; x++) {
        bufferStack.Push(new byte[bytesPerBuffer]);
        this.buffersCreated++;  
      }
    }

    public byte[] CheckoutBuffer() {
      lock (this) {
        checkout++;
        if (bufferStack.Count > 0) return bufferStack.Pop();
        if (isDebugEnabled == true)
          logDebug(id + " Allocating " + growSize + " more buffers of size " + bytesPerBuffer + ". Status: (Balanced: " + IsBalanced + ") " + Status);

        // growSize must be at least 1; otherwise the Pop below throws on the empty stack.
        for (var x=0; x<growSize; x++) {
          bufferStack.Push(new byte[bytesPerBuffer]);
          this.buffersCreated++;  
        }
        return bufferStack.Pop();
      }
    }

    /// <summary>
    /// Return a buffer to the collection.
    /// </summary>
    public void ReturnBuffer(byte[] buffers) {
      // Any array is accepted and counted as a checkin. There is no size or origin check, and
      // returning one twice stacks it twice.
      lock (this) {
        checkin++;
        bufferStack.Push(buffers);
      }
    }

  }

}
