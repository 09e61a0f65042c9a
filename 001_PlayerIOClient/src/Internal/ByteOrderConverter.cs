/*
 * Converts numbers to big-endian byte arrays and back. It does this by reversing the bytes that
 * BitConverter produces or reads, and it does not check the host's byte order. The GetBytes
 * methods reverse a fresh array. The To methods reverse a range of the caller's array in place
 * before reading it.
 */
using System;
using System.Linq;

namespace PlayerIOClient.Internal {
  class ByteOrderConverter {

    public static byte[] GetBytes(int value) {
      return swap(BitConverter.GetBytes(value), 4);
    }
    public static byte[] GetBytes(uint value) {
      return swap(BitConverter.GetBytes(value), 4);
    }
    public static byte[] GetBytes(long value) {
      return swap(BitConverter.GetBytes(value), 8);
    }
    public static byte[] GetBytes(ushort value) {
      return swap(BitConverter.GetBytes(value), 2);
    }
    public static byte[] GetBytes(ulong value) {
      return swap(BitConverter.GetBytes(value), 8);
    }
    public static byte[] GetBytes(float value) {
      return swap(BitConverter.GetBytes(value), 4);
    }
    public static byte[] GetBytes(double value) {
      return swap(BitConverter.GetBytes(value), 8);
    }
    /// <summary>
    /// Changes the caller's array: the bytes read are left reversed. For example, with length 4 and
    /// bytes 00 00 01 02 at startIndex, the read sees 02 01 00 00, which is 258 on a little-endian
    /// host.
    /// </summary>
    public static Int32 ToInt32(byte[] value, int startIndex, int length) {
      return BitConverter.ToInt32(swap(value, length, startIndex), startIndex);
    }
    public static UInt32 ToUInt32(byte[] value, int startIndex, int length) {
      return BitConverter.ToUInt32(swap(value, length, startIndex), startIndex);
    }
    public static Int64 ToInt64(byte[] value, int startIndex, int length) {
      return BitConverter.ToInt64(swap(value, length, startIndex), startIndex);
    }
    public static UInt64 ToUInt64(byte[] value, int startIndex, int length) {
      return BitConverter.ToUInt64(swap(value, length, startIndex), startIndex);
    }
    public static Single ToSingle(byte[] value, int startIndex, int length) {
      return BitConverter.ToSingle(swap(value, length, startIndex), startIndex);
    }
    public static double ToDouble(byte[] value, int startIndex, int length) {
      return BitConverter.ToDouble(swap(value, length, startIndex), startIndex);
    }

    /// <summary>
    /// Reverses length bytes starting at startIndex and returns the same array, not a copy.
    /// startIndex defaults to 0 for the GetBytes calls.
    /// </summary>
    static byte[] swap(byte[] input, int length, int startIndex = 0) {
      Array.Reverse(input, startIndex, length);
      return input;
    }
  }
}
