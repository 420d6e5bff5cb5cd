using System;

namespace FENLEVIA.Common.Utils {

  /// <summary>
  /// Contains helping functions for bitwise operations
  /// </summary>
  public static class BitwiseUtils {

    /// <summary>
    /// 32bit value - range: 0 - 31
    /// </summary>
    public static bool Bit(this uint value, int index) {

      if (index < 0 || index > 31) throw new ArgumentOutOfRangeException("index", "0 - 31");

      // The shift is done on a 64-bit 1UL, which is exact for any index from 0 to 31.
      bool result = (value & 1UL << index) != 0;
      return result;
    }

    /// <summary>
    /// 32bit value - range: 0 - 31
    /// </summary>
    public static uint Bit(this uint value, int index, bool state) {

      if (index < 0 || index > 31) throw new ArgumentOutOfRangeException("index", "0 - 31");

      // To clear a bit, the mask is built as int; value & mask widens to long, and the cast keeps
      // the low 32 bits. For example, value 0xFF with index 0 and false gives 0xFE.
      uint result = state ? value | ((uint)1 << index) : (uint)(value & ~(1 << index));
      return result;
    }

    /// <summary>
    /// 16bit value - range: 0 - 15
    /// </summary>
    public static bool Bit(this ushort value, int index) {

      if (index < 0 || index > 15) throw new ArgumentOutOfRangeException("index", "0 - 15");

      bool result = (value & 0x1 << index) != 0;
      return result;
    }

    /// <summary>
    /// 16bit value - range: 0 - 15
    /// </summary>
    public static ushort Bit(this ushort value, int index, bool state) {

      if (index < 0 || index > 15) throw new ArgumentOutOfRangeException("index", "0 - 15");

      // The arithmetic runs in int, and the cast drops everything above bit 15.
      ushort result = (ushort)(state ? value | ((ushort)1 << index) : value & ~(0x1 << index));
      return result;
    }

    /// <summary>
    /// 8bit value - range: 0 - 7
    /// </summary>
    public static bool Bit(this byte value, int index) {

      if (index < 0 || index > 7) throw new ArgumentOutOfRangeException("index", "0 - 7");

      bool result = (value & 0x1 << index) != 0;
      return result;
    }

    /// <summary>
    /// 8bit value - range: 0 - 7
    /// </summary>
    public static byte Bit(this byte value, int index, bool state) {

      if (index < 0 || index > 7) throw new ArgumentOutOfRangeException("index", "0 - 7");

      byte result = (byte)(state ? value | ((byte)1 << index) : value & ~(0x1 << index));
      return result;
    }

    /// <summary>
    /// 1 byte (8 bit) value - leftmost 4 bits
    /// </summary>
    public static byte HighNibble(this byte value) {

      // For example, 0xAB gives 0x0A.
      byte result = (byte)((value & 0xF0) >> 4);

      return result;
    }

    /// <summary>
    /// 1 byte (8 bit) value - rightmost 4 bits
    /// </summary>
    public static byte LowNibble(this byte value) {

      // For example, 0xAB gives 0x0B.
      byte result = (byte)(value & 0x0F);

      return result;
    }

    /// <summary>
    /// counts byte from low and high nibble
    /// </summary>
    public static byte ByteFromNibbles(byte high, byte low) {

      if (high < 0 || high > 0x7F) throw new ArgumentOutOfRangeException("high");
      if (low < 0 || low > 0x7F) throw new ArgumentOutOfRangeException("low");

      // For example, high 0x0A and low 0x0B give 0xAB.
      byte result = (byte)((high * 16) + low);

      return result;
    }


    /// <summary>
    /// Rotates 32 bit unsigned value from most significant bit positions to less significant bit by count
    /// </summary>
    public static uint RotateLeft(this uint value, int count) {

      // Moves bits toward the most significant end, and the top bits wrap to the bottom. count is
      // not checked, and C# uses only its low 5 bits. For example, 0x80000001 rotated by 1 gives
      // 0x00000003.
      uint result = value << count | value >> (32 - count);
      return result;
    }

    /// <summary>
    /// Rotates 32 bit unsigned value from less significant bit positions to more significant bit by count
    /// </summary>
    public static uint RotateRight(this uint value, int count) {

      // For example, 0x00000003 rotated right by 1 gives 0x80000001.
      uint result = value >> count | value << (32 - count);
      return result;
    }

    /// <summary>
    /// Rotates 16 bit unsigned value from most significant bit positions to less significant bit by count
    /// </summary>
    public static ushort RotateLeft(this ushort value, int count) {

      // The ushort is promoted to int, and the cast drops bits shifted past bit 15. For example,
      // 0x8001 rotated by 1 gives 0x0003.
      ushort result = (ushort)(value << count | value >> (16 - count));
      return result;
    }

    /// <summary>
    /// Rotates 16 bit unsigned value from less significant bit positions to more significant bit by count
    /// </summary>
    public static ushort RotateRight(this ushort value, int count) {

      ushort result = (ushort)(value >> count | value << (16 - count));
      return result;
    }
  }
}
