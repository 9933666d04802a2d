using System;

namespace MiniOS7_Utility
{
  public class Crc16
  {
    /// <summary>
    /// Only the 4129 value in the constructor feeds the table.
    /// </summary>
    private const ushort polynomial = 40961;
    private ushort[] table = new ushort[256];

    /// <summary>
    /// Builds an MSB-first lookup table for polynomial 4129 (0x1021), so each input byte costs one
    /// lookup. table[1] is 4129.
    /// </summary>
    public Crc16()
    {
      for (int index1 = 0; index1 < 256; ++index1)
      {
        int index2 = index1 << 8;
        int num = 0;
        for (int index3 = 0; index3 < 8; ++index3)
        {
          num = ((num ^ index2) & 32768) == 0 ? num << 1 : num << 1 ^ 4129;
          index2 <<= 1;
        }
        this.table[index1] = (ushort) num;
      }
    }

    /// <summary>
    /// Starts from 0 with no final XOR, so empty input returns 0. A single byte 0x01 gives table[0
    /// ^ 1] = 4129.
    /// </summary>
    public ushort ComputeChecksum(byte[] bytes)
    {
      int length = bytes.Length;
      int index1 = 0;
      ushort num = 0;
      for (int index2 = 0; index2 < length; ++index2)
      {
        // The shift goes past 16 bits, and the ushort cast drops the overflow.
        num = (ushort) ((uint) this.table[(int) num >> 8 ^ (int) bytes[index1]] ^ (uint) num << 8);
        ++index1;
      }
      return num;
    }

    public byte[] ComputeChecksumBytes(byte[] bytes)
    {
      // BitConverter uses machine byte order, which puts the low byte first on little-endian
      // hosts.
      return BitConverter.GetBytes(this.ComputeChecksum(bytes));
    }
  }
}
