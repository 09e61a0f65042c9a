#if WINDOWS_PHONE || WINDOWS_STORE || XBOX360
using System.Net.NetworkInformation;
#else
using System.Net.Sockets;
#endif
using System;

namespace PlayerIOClient.Internal {
  class NetworkFix {

    // Not possible on all platforms
    static byte[] keepAliveValues;
    public static void SetKeepAlive(Socket socket) {
      if (keepAliveValues == null) {
        byte[] on = BitConverter.GetBytes((uint)1);
        byte[] time = BitConverter.GetBytes((uint)10000); // 10 seconds without a reply = reconnect
        byte[] interval = BitConverter.GetBytes((uint)3000); // Send ping every third second

        if (BitConverter.IsLittleEndian)
          keepAliveValues = new[] { on[0], on[1], on[2], on[3], time[0], time[1], time[2], time[3], interval[0], interval[1], interval[2], interval[3] };
        else
          keepAliveValues = new[] { on[3], on[2], on[1], on[0], time[3], time[2], time[1], time[0], interval[3], interval[2], interval[1], interval[0] };
      }
      try {
        socket.IOControl(IOControlCode.KeepAliveValues, keepAliveValues, null);
      } catch (NotImplementedException) { // Not supported in some runtime evironments
        // Wont be guaranteed to reconnect if network changes i.e. no more wifi on iPad
      } catch (PlatformNotSupportedException) { // Not supported on some operating systems, e.g. Linux
      }
    }
  }
}
