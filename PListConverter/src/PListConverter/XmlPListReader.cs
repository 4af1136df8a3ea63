using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace PListConverter
{
    /// <summary>
    /// Reads an XML property list and counts the bytes BinaryPListWriter will write for it:
    /// strings, data, bools and container markers in dataCount, integers and the length markers
    /// of counts of 15 or more in intCount, reals and dates in floatCount, and the references of
    /// arrays and dicts in objectRefCount. Equal strings, keys included, are one object.
    /// </summary>
    public class XmlPListReader
    {
        internal int objectCount;
        internal int dataCount;
        internal int intCount;
        internal int floatCount;
        internal int objectRefCount;
        internal Dictionary<string, int> strings = new Dictionary<string, int>();
        private readonly XmlReader xml;

        public XmlPListReader(string fileName)
        {
            // The DOCTYPE names Apple's DTD by URL; it is neither fetched nor checked.
            xml = XmlReader.Create(fileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore });
        }

        public void SkipHeader()
        {
            // Moves past the declaration, the DOCTYPE and <plist> to the top element.
            xml.ReadToFollowing("plist");
            xml.Read();
            xml.MoveToContent();
        }

        public PListEntry ReadEntry()
        {
            // A plist holds one top entry, so the file is closed once it is read.
            using (xml)
            {
                return Read((XElement)XNode.ReadFrom(xml));
            }
        }

        PListEntry Read(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "dict":
                    XElement[] items = element.Elements().ToArray();
                    Dictionary<string, PListEntry> dict = new Dictionary<string, PListEntry>();
                    for (int i = 0; i + 1 < items.Length; i += 2)
                    {
                        CountString(items[i].Value);
                        dict.Add(items[i].Value, Read(items[i + 1]));
                    }
                    CountMarker(dict.Count);
                    objectRefCount += 2 * dict.Count;
                    return new PListEntry("dict", dict);
                case "array":
                    PListEntry[] array = element.Elements().Select(Read).ToArray();
                    CountMarker(array.Length);
                    objectRefCount += array.Length;
                    return new PListEntry("array", array);
                case "string":
                    CountString(element.Value);
                    return new PListEntry("string", element.Value);
                case "data":
                    byte[] data = Convert.FromBase64String(element.Value);
                    CountMarker(data.Length);
                    dataCount += data.Length;
                    return new PListEntry("data", data);
                case "integer":
                    long value = long.Parse(element.Value, CultureInfo.InvariantCulture);
                    objectCount++;
                    intCount += 1 + (1 << BinaryPListWriter.IntSizePower(value));
                    return new PListEntry("integer", value);
                case "real":
                    objectCount++;
                    floatCount += 9;
                    return new PListEntry("double", double.Parse(element.Value, CultureInfo.InvariantCulture));
                case "date":
                    objectCount++;
                    floatCount += 9;
                    return new PListEntry("date", DateTime.Parse(element.Value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal));
                case "true":
                case "false":
                    objectCount++;
                    dataCount++;
                    return new PListEntry("bool", element.Name.LocalName == "true");
                default:
                    throw new InvalidOperationException("Unexpected element: " + element.Name);
            }
        }

        void CountString(string text)
        {
            if (!strings.ContainsKey(text))
            {
                strings[text] = 1;
                CountMarker(text.Length);
                dataCount += BinaryPListWriter.IsAscii(text) ? text.Length : 2 * text.Length;
            }
        }

        /// <summary>
        /// Counts a new object with a marker byte whose count, from 15 on, follows as an integer.
        /// </summary>
        void CountMarker(int count)
        {
            objectCount++;
            dataCount++;
            if (count >= 15)
            {
                intCount += 1 + (1 << BinaryPListWriter.IntSizePower(count));
            }
        }
    }
}
