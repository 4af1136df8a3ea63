using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PListConverter
{
    /// <summary>
    /// Writes a bplist00 file: the header, the objects (the top entry is object 0), the offset
    /// table and the 32-byte trailer. The sizes come from the caller, counted beforehand by
    /// XmlPListReader; the writer checks that what it wrote matches them.
    /// </summary>
    public class BinaryPListWriter
    {
        internal int objectCount;            // number of objects
        internal byte objectRefSize;         // width of an object reference
        internal byte offsetEntrySize;       // width of an offset table entry
        internal int dataSectionLength;      // header plus objects: where the offset table starts
        internal int padding;                // zero bytes between the objects and the offset table
        private readonly Stream outStream;
        private readonly List<int> offsets = new List<int>();
        private readonly Dictionary<string, int> strings = new Dictionary<string, int>();
        private byte[] offsetsTable;

        public BinaryPListWriter(string fileName)
        {
            outStream = File.Create(fileName);
        }

        public void Close()
        {
            outStream.Close();
        }

        public void WriteHeader()
        {
            Write(Encoding.ASCII.GetBytes("bplist00"));
        }

        public void WriteEntry(PListEntry entry)
        {
            // Objects are numbered in the order they are queued and written in that order, so a
            // container's references are known when it is written.
            List<PListEntry> objects = new List<PListEntry>();
            Add(entry, objects);
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add((int)outStream.Position);
                WriteObject(objects[i], objects);
            }
        }

        public void BuildOffsetsTable()
        {
            if (offsets.Count != objectCount)
            {
                throw new InvalidOperationException("Wrote " + offsets.Count + " objects, expected " + objectCount);
            }
            offsetsTable = new byte[offsets.Count * offsetEntrySize];
            for (int i = 0; i < offsets.Count; i++)
            {
                for (int j = 0; j < offsetEntrySize; j++)
                {
                    offsetsTable[(i + 1) * offsetEntrySize - 1 - j] = (byte)(offsets[i] >> (8 * j));
                }
            }
        }

        public void WriteOffsetsTable()
        {
            if (outStream.Position != dataSectionLength)
            {
                throw new InvalidOperationException("Wrote " + outStream.Position + " bytes of objects, expected " + dataSectionLength);
            }
            Write(new byte[padding]);
            Write(offsetsTable);
        }

        public void WriteTrailer()
        {
            // Five unused bytes, the sort version, the two widths, then the object count, the
            // top object's index and the offset table's position as 64-bit big-endian numbers.
            Write(new byte[6]);
            outStream.WriteByte(offsetEntrySize);
            outStream.WriteByte(objectRefSize);
            WriteBigEndian(objectCount, 8);
            WriteBigEndian(0, 8);
            WriteBigEndian(dataSectionLength + padding, 8);
        }

        /// <summary>
        /// Gives the object index of an entry, queueing it if it is new. Equal strings share one
        /// object.
        /// </summary>
        int Add(PListEntry entry, List<PListEntry> objects)
        {
            int index;
            if (entry.Type == "string" && strings.TryGetValue(entry.AsString, out index))
            {
                return index;
            }
            index = objects.Count;
            objects.Add(entry);
            if (entry.Type == "string")
            {
                strings[entry.AsString] = index;
            }
            return index;
        }

        void WriteObject(PListEntry entry, List<PListEntry> objects)
        {
            switch (entry.Type)
            {
                case "dict":
                    Dictionary<string, PListEntry> dict = (Dictionary<string, PListEntry>)entry.Value;
                    WriteMarker(0xD0, dict.Count);
                    foreach (string key in dict.Keys)
                    {
                        WriteBigEndian(Add(new PListEntry("string", key), objects), objectRefSize);
                    }
                    foreach (PListEntry value in dict.Values)
                    {
                        WriteBigEndian(Add(value, objects), objectRefSize);
                    }
                    break;
                case "array":
                    PListEntry[] array = (PListEntry[])entry.Value;
                    WriteMarker(0xA0, array.Length);
                    foreach (PListEntry item in array)
                    {
                        WriteBigEndian(Add(item, objects), objectRefSize);
                    }
                    break;
                case "string":
                    string text = entry.AsString;
                    bool ascii = IsAscii(text);
                    WriteMarker(ascii ? 0x50 : 0x60, text.Length);
                    Write((ascii ? Encoding.ASCII : Encoding.BigEndianUnicode).GetBytes(text));
                    break;
                case "data":
                    byte[] data = (byte[])entry.Value;
                    WriteMarker(0x40, data.Length);
                    Write(data);
                    break;
                case "integer":
                    WriteInt(entry.AsInt64);
                    break;
                case "double":
                    outStream.WriteByte(0x23);
                    WriteBigEndian(BitConverter.DoubleToInt64Bits((double)entry.Value), 8);
                    break;
                case "date":
                    // seconds since 2001-01-01 as an 8-byte float
                    outStream.WriteByte(0x33);
                    WriteBigEndian(BitConverter.DoubleToInt64Bits(((DateTime)entry.Value - new DateTime(2001, 1, 1)).TotalSeconds), 8);
                    break;
                case "bool":
                    outStream.WriteByte((bool)entry.Value ? (byte)0x09 : (byte)0x08);
                    break;
                default:
                    throw new InvalidOperationException("Unexpected type: " + entry.Type);
            }
        }

        /// <summary>
        /// Writes the type nibble with the count; from 15 on the count follows as an integer.
        /// </summary>
        void WriteMarker(int type, int count)
        {
            if (count < 15)
            {
                outStream.WriteByte((byte)(type | count));
            }
            else
            {
                outStream.WriteByte((byte)(type | 0x0F));
                WriteInt(count);
            }
        }

        void WriteInt(long value)
        {
            int power = IntSizePower(value);
            outStream.WriteByte((byte)(0x10 | power));
            WriteBigEndian(value, 1 << power);
        }

        /// <summary>
        /// Gives n for an integer of 2^n bytes. Integers of 1, 2 and 4 bytes are unsigned and of
        /// 8 bytes signed, so negative values take 8 bytes.
        /// </summary>
        internal static int IntSizePower(long value)
        {
            if (value < 0 || value > uint.MaxValue)
            {
                return 3;
            }
            if (value > ushort.MaxValue)
            {
                return 2;
            }
            return value > byte.MaxValue ? 1 : 0;
        }

        internal static bool IsAscii(string text)
        {
            foreach (char c in text)
            {
                if (c > 0x7F)
                {
                    return false;
                }
            }
            return true;
        }

        void WriteBigEndian(long value, int length)
        {
            for (int i = length - 1; i >= 0; i--)
            {
                outStream.WriteByte((byte)(value >> (8 * i)));
            }
        }

        void Write(byte[] bytes)
        {
            outStream.Write(bytes, 0, bytes.Length);
        }
    }
}
