/*
 * Computes a 16-bit CRC with polynomial 0x1021, processed most-significant bit first from a zero
 * start, using a 256-entry lookup table that the constructor fills once per instance.
 */
using System;

namespace MiniOS7_Utility
{
  public class Crc16
  {
    private const ushort polynomial = 40961;
    private ushort[] table = new ushort[256];

    public Crc16()
    {
      for (int i = 0; i < 256; ++i)
      {
        int value = i << 8;
        int crc = 0;
        for (int bit = 0; bit < 8; ++bit)
        {
          crc = ((crc ^ value) & 32768) == 0 ? crc << 1 : crc << 1 ^ 4129;
          value <<= 1;
        }
        this.table[i] = (ushort) crc;
      }
    }

    public ushort ComputeChecksum(byte[] bytes)
    {
      ushort crc = 0;
      for (int i = 0; i < bytes.Length; ++i)
      {
        crc = (ushort) (this.table[crc >> 8 ^ bytes[i]] ^ crc << 8);
      }
      return crc;
    }

    public byte[] ComputeChecksumBytes(byte[] bytes)
    {
      // Byte order follows BitConverter, so on little-endian machines the low byte of the CRC
      // comes first.
      return BitConverter.GetBytes(this.ComputeChecksum(bytes));
    }
  }
}
