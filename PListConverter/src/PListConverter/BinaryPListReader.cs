/*
 * Parses a binary property list from a seekable stream into a tree of PListEntry values. Callers
 * must first call GetTrailer, which reads the fixed 32-byte tail giving the offset entry width,
 * the object reference width, the object count, the top object index and the offset table
 * position. GetOffsetsTable then loads one absolute stream offset per object, and ReadTopObject
 * decodes from the top object down, with containers resolving their children through the same
 * index lookup. While decoding, it adds up byte tallies in intBytes, containerBytes and
 * stringBytes and records each distinct string in uniqueStrings, which the caller reads
 * afterwards.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace PListConverter
{
    public class BinaryPListReader : IDisposable
    {
        /// <summary>
        /// Width in bytes of each offset table entry, taken from trailer byte 6; ReadOffsetsTable
        /// accepts widths 0 to 4.
        /// </summary>
        internal byte offsetIntSize;
        /// <summary>
        /// Width in bytes of each object reference stored inside arrays and dictionaries, taken
        /// from trailer byte 7.
        /// </summary>
        internal byte objectRefSize;
        internal int numObjects;
        internal int topObjectIndex;
        internal int offsetTableOffset;
        /// <summary>
        /// Maps an object index to its absolute stream offset; it stays null until GetOffsetsTable
        /// has run.
        /// </summary>
        internal int[] offsetTable;
        private Stream inStream;
        /// <summary>
        /// Running tally: each integer read adds its byte length plus one, and each repeated string
        /// subtracts CountInt32Size of its length.
        /// </summary>
        internal int intBytes;
        internal int containerBytes;
        internal int stringBytes;
        /// <summary>
        /// Keyed by decoded string text; the value is always 1, so only membership is used.
        /// </summary>
        internal Dictionary<string, int> uniqueStrings = new Dictionary<string, int>();
        /// <summary>
        /// Indices on the current ReadObject(int) recursion path. A repeat means an object contains
        /// itself, which would otherwise recurse without end. Removal in the finally block lets one
        /// object be referenced again from sibling positions.
        /// </summary>
        private readonly HashSet<int> objectsInProgress = new HashSet<int>();

        /// <summary>
        /// The reader opens the file itself and closes it in Close or Dispose.
        /// </summary>
        public BinaryPListReader(string fileName)
        {
            inStream = File.OpenRead(fileName);
        }

        /// <summary>
        /// Seeking is required because the trailer is read relative to the end and every object is
        /// reached by an absolute seek.
        /// </summary>
        public BinaryPListReader(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            if (!stream.CanSeek || !stream.CanRead)
            {
                throw new ArgumentException("The stream must be seekable and readable");
            }
            inStream = stream;
        }

        public void Close()
        {
            inStream.Close();
        }

        public void GetTrailer()
        {
            // The last 32 bytes hold two single-byte widths at 6 and 7, followed by three
            // eight-byte big-endian fields at 8, 16 and 24.
            inStream.Seek(-32, SeekOrigin.End);
            byte[] trailer = new byte[32];
            inStream.Read(trailer, 0, 32);
            offsetIntSize = trailer[6];
            objectRefSize = trailer[7];
            // Each ToInt32 reads the low four bytes of its eight-byte field (12–15, 20–23, 28–31),
            // so only values that fit an Int32 come through.
            numObjects = XBitConverter.ToInt32(trailer, 12, false);
            topObjectIndex = XBitConverter.ToInt32(trailer, 20, false);
            offsetTableOffset = XBitConverter.ToInt32(trailer, 28, false);
        }

        /// <summary>
        /// Requires GetTrailer to have run, since it uses numObjects, offsetIntSize and
        /// offsetTableOffset.
        /// </summary>
        public void GetOffsetsTable()
        {
            // The product is computed as a long so a large count times the width cannot wrap
            // before the check. For example, 1000 objects with 2-byte entries need 2000 bytes
            // between offsetTableOffset and the end of the stream.
            long tableLength = (long)numObjects * offsetIntSize;
            if (numObjects < 0 || offsetTableOffset < 0 || offsetTableOffset > inStream.Length || tableLength > inStream.Length - offsetTableOffset)
            {
                Error("Invalid offsets table: " + numObjects + " objects at " + offsetTableOffset);
            }
            inStream.Seek(offsetTableOffset, SeekOrigin.Begin);
            byte[] buffer = new byte[numObjects * offsetIntSize];
            int bytesRead = inStream.Read(buffer, 0, numObjects * offsetIntSize);
            // A short read throws rather than leaving zeroed entries in the table.
            if (bytesRead != numObjects * offsetIntSize)
            {
                throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, "Unable to read right amount of bytes from stream ({0} != {1})",
                    bytesRead, numObjects * offsetIntSize));
            }
            offsetTable = ReadOffsetsTable(offsetIntSize, buffer);
        }

        /// <summary>
        /// Decodes a run of big-endian unsigned integers of the given width. It serves both the
        /// offset table and the reference lists of containers. The entry count is the buffer length
        /// divided by the width, and width 0 treats each byte as one entry.
        /// </summary>
        static int[] ReadOffsetsTable(int offsetEntrySize, byte[] buffer)
        {
            int entries = offsetEntrySize == 0 ? buffer.Length : buffer.Length / offsetEntrySize;
            int[] rtn = new int[entries];
            switch (offsetEntrySize)
            {
                case 0:
                    for (int i = 0; i < entries; i++)
                    {
                        rtn[i] = buffer[i];
                    }
                    break;
                case 1:
                    // a byte-sized offset
                    for (int i = 0; i < entries; i++)
                    {
                        if (buffer[i] >= 0)
                        {
                            rtn[i] = buffer[i];
                        }
                        else
                        {
                            rtn[i] = 127 - buffer[i];
                        }
                    }
                    break;
                case 2:
                    // short-sized offsets
                    for (int i = 0; i < entries; i++)
                    {
                        rtn[i] = XBitConverter.ToUInt16(buffer, i * 2, false);
                    }
                    break;
                // Each three-byte value is copied into bytes 1–3 of a four-byte buffer behind a
                // zero byte, so the big-endian ToInt32 gives the unsigned 24-bit value; 01 02 03
                // becomes 0x00010203 = 66051.
                case 3:
                    // three-byte offsets
                    byte[] threeBytes = new byte[4];
                    // BlockCopy writes only at offset 1, so this leading zero survives every
                    // iteration.
                    threeBytes[0] = 0;
                    for (int i = 0; i < entries; i++)
                    {
                        Buffer.BlockCopy(buffer, 3 * i, threeBytes, 1, 3);
                        rtn[i] = XBitConverter.ToInt32(threeBytes, 0, false);
                    }
                    break;
                case 4:
                    // int-length integers
                    for (int i = 0; i < entries; i++)
                    {
                        // Four-byte entries are read as signed; values from 0x80000000 up become
                        // negative, and ReadObject(int) rejects negative offsets.
                        rtn[i] = XBitConverter.ToInt32(buffer, i * 4, false);
                    }
                    break;
                default:
                    // Widths above 4, such as 8, are rejected here.
                    throw new InvalidOperationException("Unexpected item size: " + offsetEntrySize);
            }
            return rtn;
        }

        /// <summary>
        /// Needs GetTrailer and then GetOffsetsTable to have been called, in that order.
        /// </summary>
        public PListEntry ReadTopObject()
        {
            return ReadObject(topObjectIndex);
        }

        /// <summary>
        /// Validates the index and its offset, guards against cycles, then seeks and decodes.
        /// Containers call this while walking their reference lists, but they read those lists
        /// fully into arrays first, so the seek here does not disturb them.
        /// </summary>
        PListEntry ReadObject(int index)
        {
            if (index < 0 || index >= offsetTable.Length)
            {
                Error("Object index out of range: " + index);
            }
            if (offsetTable[index] < 0 || offsetTable[index] >= inStream.Length)
            {
                Error("Object offset out of range: " + offsetTable[index]);
            }
            if (!objectsInProgress.Add(index))
            {
                Error("Circular object reference: " + index);
            }
            try
            {
                inStream.Seek(offsetTable[index], SeekOrigin.Begin);
                return ReadObject();
            }
            finally
            {
                objectsInProgress.Remove(index);
            }
        }

        private void CheckAvailable(long length)
        {
            if (length < 0 || length > inStream.Length - inStream.Position)
            {
                Error("Length exceeds the remaining data: " + length);
            }
        }

        /// <summary>
        /// The marker byte holds the type in the high nibble and the size in the low nibble. For
        /// any type except 0, a size of 15 means the real length follows as an integer object. For
        /// example, 0x5F 0x10 0x14 is an ASCII string whose length comes from the one-byte integer
        /// 0x14, giving 20 characters.
        /// </summary>
        PListEntry ReadObject()
        {
            int next = inStream.ReadByte();
            if (next == -1)
            {
                Error("Unexpected end of file in read object");
            }
            // get the format
            int size = next & 0x0F;
            int type = (next & 0xF0) >> 4;
            if (type != 0x00 && size == 0x0F)
            {
                // the size is the next "object", which is a natural integer
                int marker = inStream.ReadByte();
                // If ReadByte returns -1 here, masking gives 0xF0, so end of stream is also caught
                // by this check.
                if ((marker & 0xF0) != 0x10)
                {
                    Error("Unexpected length marker: " + marker);
                }
                long length = ReadInt(marker & 0x0F).AsInt64;
                // The length must fit an int because it sizes the byte arrays allocated below.
                if (length < 0 || length > int.MaxValue)
                {
                    Error("Unexpected length: " + length);
                }
                size = (int)length;
            }
            switch (type)
            {
                case 0x00: return ReadSimpleObject(size);
                case 0x01: return ReadInt(size);
                case 0x02: return ReadReal(size);
                case 0x03: return ReadDate(size);
                case 0x04: return ReadData(size);
                case 0x05: return ReadAsciiString(size);
                case 0x06: return ReadUnicodeString(size);
                case 0x0A: return ReadArray(size);
                case 0x0D: return ReadDictionary(size);
                default:
                    Error("Unexpected simple type: " + type);
                    break;
            }
            return null;
        }

        /// <summary>
        /// The layout is size key references followed by size value references, each objectRefSize
        /// wide. Keys are converted through AsString, and a duplicate key makes Dictionary.Add
        /// throw.
        /// </summary>
        PListEntry ReadDictionary(int size)
        {
            if (objectRefSize == 0 && size > 0)
            {
                Error("Unexpected object reference size");
            }
            // Both reference lists are checked at once: 2 × size × objectRefSize bytes must
            // remain.
            CheckAvailable(2L * size * objectRefSize);
            byte[] bytes = new byte[size * objectRefSize];
            inStream.Read(bytes, 0, size * objectRefSize);
            int[] keyList = ReadOffsetsTable(objectRefSize, bytes);
            // The same buffer is reused for the value references because the key references are
            // already decoded into keyList.
            inStream.Read(bytes, 0, size * objectRefSize);
            int[] valueList = ReadOffsetsTable(objectRefSize, bytes);
            Dictionary<string, PListEntry> dict = new Dictionary<string, PListEntry>();
            for (int i = 0; i < size; i++)
            {
                string key = ReadObject(keyList[i]).AsString;
                PListEntry value = ReadObject(valueList[i]);
                dict.Add(key, value);
            }
            // containerBytes grows by one per container, whatever its size.
            containerBytes++;
            return new PListEntry("dict", dict);
        }

        PListEntry ReadArray(int size)
        {
            if (objectRefSize == 0 && size > 0)
            {
                Error("Unexpected object reference size");
            }
            CheckAvailable((long)size * objectRefSize);
            byte[] bytes = new byte[size * objectRefSize];
            inStream.Read(bytes, 0, size * objectRefSize);
            int[] list = ReadOffsetsTable(objectRefSize, bytes);
            PListEntry[] rtn = new PListEntry[size];
            for (int i = 0; i < size; i++)
            {
                rtn[i] = ReadObject(list[i]);
            }
            containerBytes++;
            return new PListEntry("array", rtn);
        }

        /// <summary>
        /// size counts UTF-16 code units, so 2 × size bytes are read and decoded big-endian. The
        /// first occurrence adds 2 × size + 1 to stringBytes; a repeat instead subtracts
        /// CountInt32Size(size) from intBytes.
        /// </summary>
        PListEntry ReadUnicodeString(int size)
        {
            CheckAvailable(2L * size);
            byte[] bytes = new byte[size * 2];
            inStream.Read(bytes, 0, size * 2);
            string val = System.Text.Encoding.BigEndianUnicode.GetString(bytes);
            if (!uniqueStrings.ContainsKey(val))
            {
                stringBytes += 2 * size + 1;
                uniqueStrings[val] = 1;
            }
            else
            {
                intBytes -= CountInt32Size(size);
            }
            return new PListEntry("string", val);
        }

        PListEntry ReadAsciiString(int size)
        {
            CheckAvailable(size);
            byte[] bytes = new byte[size];
            inStream.Read(bytes, 0, size);
            // The bytes are decoded with Encoding.Default, so the resulting text depends on the
            // platform's default encoding.
            string val = System.Text.Encoding.Default.GetString(bytes);
            if (!uniqueStrings.ContainsKey(val))
            {
                stringBytes += size + 1;
                uniqueStrings[val] = 1;
            }
            else
            {
                intBytes -= CountInt32Size(size);
            }
            return new PListEntry("string", val);
        }

        PListEntry ReadData(int length)
        {
            CheckAvailable(length);
            byte[] val = new byte[length];
            inStream.Read(val, 0, length);
            containerBytes += length + 1;
            return new PListEntry("data", val);
        }

        /// <summary>
        /// size is an exponent (1 &lt;&lt; size bytes). Only 4-byte and 8-byte floats are decoded,
        /// as seconds added to the fixed reference date in the code.
        /// </summary>
        PListEntry ReadDate(int size)
        {
            if (size > 3)
            {
                Error("Unexpected date length - " + size);
            }
            // For example, size 3 gives 8 bytes, read as a double.
            int length = 1 << size;
            byte[] val = new byte[length];
            inStream.Read(val, 0, length);
            containerBytes += length + 1;

            DateTime d = DateTime.MinValue;
            if (size == 0)
            {
                Error("1 byte dates are reserved");
            }
            else if (size == 1)
            {
                Error("To interpret 2 byte dates, find the reference code!");
            }
            else if (size == 2)
            {
                // 4 byte float is in seconds
                d = new DateTime(2001, 1, 1).AddSeconds(XBitConverter.ToSingle(val, 0, false));
            }
            else if (size == 3)
            {
                // 8 byte float is in seconds
                d = new DateTime(2001, 1, 1).AddSeconds(XBitConverter.ToDouble(val, 0, false));
            }
            return new PListEntry("date", d);
        }

        /// <summary>
        /// Same exponent scheme as dates; a 4-byte float is widened to double.
        /// </summary>
        PListEntry ReadReal(int size)
        {
            if (size > 3)
            {
                Error("Unexpected size for real");
            }
            int length = 1 << size; // 2^size
            byte[] val = new byte[length];
            inStream.Read(val, 0, length);
            containerBytes += length + 1;

            double d = Double.NaN;
            if (size == 0)
            {
                Error("1 byte reals are not supported");
            }
            else if (size == 1)
            {
                Error("2 byte reals are not supported");
            }
            else if (size == 2)
            {
                // 4 byte float
                d = XBitConverter.ToSingle(val, 0, false);
            }
            else if (size == 3)
            {
                // 8 byte float
                d = XBitConverter.ToDouble(val, 0, false);
            }
            return new PListEntry("double", d);
        }

        PListEntry ReadInt(int size)
        {
            if (size > 3)
            {
                Error("Unexpected size for integer: " + size);
            }
            // Only sizes 0 to 3 are accepted, giving 1, 2, 4 or 8 big-endian bytes. Values of 1, 2
            // and 4 bytes are unsigned and 8-byte values are signed.
            int length = 1 << size; // 2^size
            byte[] val = new byte[length];
            inStream.Read(val, 0, length);
            long amount = 0L;
            if (size == 0)
            {
                amount = (long)val[0];
            }
            else if (size == 1)
            {
                amount = (long)XBitConverter.ToUInt16(val, 0, false);
            }
            else if (size == 2)
            {
                // Casting through uint keeps 4-byte values unsigned, so FF FF FF FF becomes
                // 4294967295, not -1.
                amount = (long)(uint)XBitConverter.ToInt32(val, 0, false);
            }
            else if (size == 3)
            {
                amount = XBitConverter.ToInt64(val, 0, false);
            }
            // For example, a 2-byte integer adds 3: two data bytes plus its marker byte.
            intBytes += length + 1;
            return new PListEntry("integer", amount);
        }

        /// <summary>
        /// The low nibble picks the value: 0 null, 8 false, 9 true, 3 as shown. Any other value
        /// returns null and leaves that slot empty in the parent container.
        /// </summary>
        PListEntry ReadSimpleObject(int size)
        {
            containerBytes++;
            if (size == 0x0) // null
            {
                return new PListEntry("null", null);
            }
            if (size == 0x8) // false
            {
                return new PListEntry("bool", false);
            }
            if (size == 0x9) // true
            {
                return new PListEntry("bool", true);
            }
            if (size == 0x3)
            {
                return new PListEntry("int", 15L);
            }
            return null;
        }

        /// <summary>
        /// Counts the extra bytes needed beyond the marker to encode a length. Lengths up to 14 fit
        /// in the marker nibble and give 0; 15–255 give 2; 256–65535 give 3; larger give 5. For
        /// example, 300 gives 2 + 1 = 3.
        /// </summary>
        public static int CountInt32Size(int number)
        {
            int rtn = 0;
            if (number > 14)
            {
                rtn += 2;
            }
            if (number > 0xFF)
            {
                rtn += 1;
            }
            if (number > 0xFFFF)
            {
                rtn += 2;
            }
            return rtn;
        }

        /// <summary>
        /// Always throws, so no caller continues past a call to Error.
        /// </summary>
        static void Error(string text)
        {
            throw new InvalidOperationException(text);
        }

        #region IDisposable implementation
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (inStream != null)
                {
                    inStream.Close();
                    inStream.Dispose();
                }
            }
        }

        /// <summary>
        /// The finalizer passes false, so it never touches the stream, which may already have been
        /// finalized.
        /// </summary>
        ~BinaryPListReader()
        {
            Dispose(false);
        }
        #endregion
    }
}
