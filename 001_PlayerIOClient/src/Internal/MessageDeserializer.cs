/*
 * Base type for decoding a byte range into messages that are handed to a MessageHandler.
 */
namespace PlayerIOClient.Internal {

  internal abstract class MessageDeserializer {
    public abstract void Deserialize(byte[] bytes, int start, int count, MessageHandler messageHandler);
  }
}
