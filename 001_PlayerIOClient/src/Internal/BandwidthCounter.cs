/*
 * Counts bytes sent and received on a connection and turns them into per-second rates. The
 * abstract counter defines the three callbacks a connection makes. The windowed counter keeps
 * running totals plus totals for the current window. GetSnapshot computes rates and starts a new
 * window only once the configured window has elapsed; otherwise it returns the cached snapshot.
 * The message counts passed in are ignored.
 */
using System;

namespace PlayerIOClient.Internal
{
  internal abstract class BandwidthCounter
  {
    public abstract void Sent(int bytes, int messages);
    public abstract void Received(int bytes, int messages);
    public abstract void Closed();
  }

  class WindowedBandwidthCounter : BandwidthCounter
  {
    TimeSpan measureWindow;

    DateTime windowStart;
    int sentBytesWindow;
    int receivedBytesWindow;

    /// <summary>
    /// Running totals since construction; unlike the window fields they are never reset.
    /// </summary>
    int sentBytes;
    int receivedBytes;

    Snapshot lastSnapshot;

    /// <summary>
    /// The first call always computes, because lastSnapshot starts null. With a 1-second window,
    /// 3000 bytes sent over 1.5 s gives SendSpeed 3000 / 1.5 = 2000 bytes per second, and the
    /// window counters return to zero. A call 0.2 s later returns that same object.
    /// </summary>
    public Snapshot GetSnapshot()
    {
      DateTime now = DateTime.UtcNow;
      TimeSpan window = now - windowStart;
      if (window > measureWindow || lastSnapshot == null)
      {
        var snapshot = new Snapshot
        {
          SendSpeed = sentBytesWindow / window.TotalSeconds,
          ReceiveSpeed = receivedBytesWindow / window.TotalSeconds
        };
        windowStart = now;
        sentBytesWindow = 0;
        receivedBytesWindow = 0;
        return lastSnapshot = snapshot;
      }
      return lastSnapshot;
    }

    public WindowedBandwidthCounter(TimeSpan measureWindow)
    {
      this.measureWindow = measureWindow;
      this.windowStart = DateTime.UtcNow;
    }

    public override void Sent(int bytes, int messages)
    {
      sentBytes += bytes;
      sentBytesWindow += bytes;
    }

    public override void Received(int bytes, int messages)
    {
      receivedBytes += bytes;
      receivedBytesWindow += bytes;
    }

    public override void Closed()
    {
    }

    [Serializable]
    public class Snapshot
    {
      double sendSpeed;
      double receiveSpeed;

      /// <summary>
      /// Combined send and receive rate, in bytes per second.
      /// </summary>
      public double Speed
      {
        get { return SendSpeed + ReceiveSpeed; }
      }

      public double SendSpeed
      {
        get
        {
          return sendSpeed;
        }
        internal set
        {
          sendSpeed = value;
        }
      }

      public double ReceiveSpeed
      {
        get
        {
          return receiveSpeed;
        }
        internal set
        {
          receiveSpeed = value;
        }
      }
    }
  }
}
