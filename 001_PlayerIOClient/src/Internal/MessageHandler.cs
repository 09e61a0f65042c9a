/*
 * Adds message dispatch to a socket connection; subclasses implement GotMessage.
 */
using System;

namespace PlayerIOClient.Internal {
  abstract class MessageHandler : SocketConnection {    
    public abstract void GotMessage(Message message);
    
    /// <summary>
    /// Reports to Bandwidth first. Then it logs, rather than rethrows, any exception from
    /// GotMessage.
    /// </summary>
    internal void SafeFireGotMessage(Message message) {
      Bandwidth.Received(0, 1);
      try {
        GotMessage(message);
      } catch (Exception e) {
        LogWarn("Unhandled exception in GotMessage()", e);
      }
    }
  }
}
