using System;

namespace PListConverter
{
    /// <summary>
    /// BitConverter with the byte order given by the caller instead of the machine's.
    /// </summary>
    public static class XBitConverter
    {
        public static ushort ToUInt16(byte[] value, int startIndex, bool littleEndian)
        {
            return BitConverter.ToUInt16(Ordered(value, startIndex, 2, littleEndian), 0);
        }

        public static int ToInt32(byte[] value, int startIndex, bool littleEndian)
        {
            return BitConverter.ToInt32(Ordered(value, startIndex, 4, littleEndian), 0);
        }

        public static long ToInt64(byte[] value, int startIndex, bool littleEndian)
        {
            return BitConverter.ToInt64(Ordered(value, startIndex, 8, littleEndian), 0);
        }

        public static float ToSingle(byte[] value, int startIndex, bool littleEndian)
        {
            return BitConverter.ToSingle(Ordered(value, startIndex, 4, littleEndian), 0);
        }

        public static double ToDouble(byte[] value, int startIndex, bool littleEndian)
        {
            return BitConverter.ToDouble(Ordered(value, startIndex, 8, littleEndian), 0);
        }

        static byte[] Ordered(byte[] value, int startIndex, int length, bool littleEndian)
        {
            byte[] bytes = new byte[length];
            Array.Copy(value, startIndex, bytes, 0, length);
            if (littleEndian != BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }
    }
}
