/*
 * Chooses the conversion direction from a file's first eight characters and writes the result next
 * to the input. Files that start with "bplist" are decoded by BinaryPListReader and written as XML
 * by XmlPListWriter. Any other file is parsed by XmlPListReader and written by BinaryPListWriter,
 * with widths and lengths derived from the reader's counts. Console feedback goes through Print,
 * Warning and Error, which set the text color; Error throws, which ends the conversion.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using System.IO;
using System.Text;

namespace PListConverter
{
    public class StaticPlistConverter
    {
        /// <summary>
        /// Captured once when the type initializes, so Print can restore the normal color after a
        /// warning has turned the text yellow.
        /// </summary>
        static readonly ConsoleColor originalColor = Console.ForegroundColor;

        public static void Convert(string fileName)
        {
            Print("Converting ");
            // 40 is the eight header characters checked below plus the 32-byte trailer that
            // BinaryPListReader reads.
            if (new FileInfo(fileName).Length < 40)
            {
                Error(fileName + " is not a valid .plist file (file too small)");
            }
            string mode;
            using (StreamReader reader = new StreamReader(fileName, Encoding.Default))
            {
                char[] buffer = new char[8];
                reader.Read(buffer, 0, 8);
                // The characters are decoded with Encoding.Default; the size check above ensures
                // all eight exist for the Substring call.
                mode = new string(buffer); // read the first characters, to check whether the file is in binary or XML format
            }
            if (mode.Substring(0, 6) == "bplist")
            {
                // The pattern is unanchored within the eight characters. A version mismatch only
                // warns, and the conversion still goes ahead.
                if (!Regex.IsMatch(mode, "bplist(00|0P)"))
                {
                    Warning("Only version 0P is supported):" + mode.Substring(6));
                }
                ToXml(fileName);
            }
            else
            {
                ToBinary(fileName);
            }
        }

        static void ToBinary(string fileName)
        {
            string binFileName = GetOutFileName(fileName, ".xml", ".plist");
            Print("Reading XML");
            XmlPListReader reader = new XmlPListReader(fileName);
            reader.SkipHeader();
            PListEntry topEntry = reader.ReadEntry();
            // Reference width is the number of bytes needed to hold the object count, so 300
            // objects give 2.
            int offsetsBytesCount = GetBytesCount(reader.objectCount);
            // Estimates the trailer position as the summed data, integer and float counts, plus
            // one reference per reference slot, plus 40.
            int trailerOffset = reader.dataCount + reader.intCount + reader.floatCount + reader.objectRefCount * offsetsBytesCount + 40;
            // The offset table entry width is the number of bytes needed to hold that estimated
            // position.
            int topOffsetBytes = GetBytesCount(trailerOffset);
            // calculate the padding
            int paddingSize = trailerOffset - 32;
            Print(String.Format(CultureInfo.CurrentCulture, "  top offset bytes: {0}\n", topOffsetBytes));
            Print(String.Format(CultureInfo.CurrentCulture, "  offset byte size: {0}\n", offsetsBytesCount));
            Print(String.Format(CultureInfo.CurrentCulture, "Object count: {0}\n", reader.objectCount));
            Print(String.Format(CultureInfo.CurrentCulture, "    toplevel: {0}\n", 0));
            Print(String.Format(CultureInfo.CurrentCulture, "   Pad length: {0}\n", paddingSize));
            Print(String.Format(CultureInfo.CurrentCulture, " Int count: {0}\n", reader.intCount));
            Print(String.Format(CultureInfo.CurrentCulture, " Float count: {0}\n", reader.floatCount));
            Print(String.Format(CultureInfo.CurrentCulture, " Data count: {0}\n", reader.dataCount));
            Print(String.Format(CultureInfo.CurrentCulture, " Offset Table: {0}:{1}\n", reader.objectRefCount, reader.objectRefCount * offsetsBytesCount));
            Print(String.Format(CultureInfo.CurrentCulture, " Trailer Start: {0}\n", trailerOffset));
            Print(String.Format(CultureInfo.CurrentCulture, "   Write Top At {0}\n", trailerOffset + reader.objectCount * topOffsetBytes));
            Print("Strings");
            foreach (string val in reader.strings.Keys)
            {
                Print(val + "\n");
            }
            BinaryPListWriter writer = new BinaryPListWriter(binFileName) {
                objectCount = reader.objectCount,
                objectRefSize = (byte)offsetsBytesCount,
                offsetEntrySize = (byte)topOffsetBytes,
                dataSectionLength = paddingSize, 
                padding = 0
                };
            // The writer calls must run in this order, and the finally block closes the output
            // even when one of them throws.
            try
            {
                writer.WriteHeader();
                writer.WriteEntry(topEntry);
                writer.BuildOffsetsTable();
                writer.WriteOffsetsTable();
                writer.WriteTrailer();
            }
            finally
            {
                writer.Close();
            }
        }

        /// <summary>
        /// Counts how many divisions by 256 bring the number below 1: 0 gives 0, 255 gives 1, 256
        /// gives 2, 65536 gives 3.
        /// </summary>
        static int GetBytesCount(int number)
        {
            int byteCount = 0;
            while (number >= 1)
            {
                byteCount++;
                number /= 256;
            }
            return byteCount;
        }

        /// <summary>
        /// Take a binary plist and turn into XML.
        /// </summary>
        static void ToXml(string fileName)
        {
            string xmlFileName = GetOutFileName(fileName, ".plist", ".xml");
            Print("Reading binary");
            BinaryPListReader reader = new BinaryPListReader(fileName);
            try
            {
                // The reader requires this order: trailer, then offsets table, then the top
                // object.
                reader.GetTrailer();
                Print(String.Format(CultureInfo.CurrentCulture, "  top offset bytes: {0}\n", reader.offsetIntSize));
                Print(String.Format(CultureInfo.CurrentCulture, "  offset byte size: {0}\n", reader.objectRefSize));
                Print(String.Format(CultureInfo.CurrentCulture, "Object count: {0}\n", reader.numObjects));
                Print(String.Format(CultureInfo.CurrentCulture, "    toplevel: {0}\n", reader.topObjectIndex));
                Print(String.Format(CultureInfo.CurrentCulture, "offsetOffset: {0}\n", reader.offsetTableOffset));
                reader.GetOffsetsTable();
                PListEntry topEntry = reader.ReadTopObject();
                Print(String.Format(CultureInfo.CurrentCulture, " Int count: {0}\n", reader.intBytes));
                Print(String.Format(CultureInfo.CurrentCulture, " Float count: {0}\n", reader.containerBytes));
                Print(String.Format(CultureInfo.CurrentCulture, " Data count: {0}\n", reader.stringBytes));
                Print("Strings");
                foreach (string val in reader.uniqueStrings.Keys)
                {
                    Print(val + "\n");
                }
                XmlPListWriter writer = new XmlPListWriter(xmlFileName);
                writer.WriteXmlHeader();
                writer.WriteTopXml(topEntry);
                writer.WriteXmlTrailer();
                writer.Close();
            }
            finally
            {
                // The input stream is closed even if decoding or writing fails.
                reader.Close();
            }
        }

        /// <summary>
        /// Makes the output name: a name that already ends in the new extension (after the old
        /// one, if present) gets the new extension twice, any other name gets it appended, so the
        /// output never replaces the input.
        /// </summary>
        static string GetOutFileName(string fileName, string remove, string addIfNotPresent)
        {
            Print(String.Format(CultureInfo.CurrentCulture, "Old file name: {0} replace {1} with {2}\n", fileName, remove, addIfNotPresent));
            // The pattern is run twice, first with a backslash and then with a slash in front of
            // each extension. With the backslash, the extension's leading dot matches literally,
            // so converting "a.plist.xml" back to XML gives "a" + ".xml.xml".
            string newFileName = HandleEscapes(fileName, remove, addIfNotPresent, "\\");
            newFileName = HandleEscapes(newFileName, remove, addIfNotPresent, "/");
            if (!newFileName.EndsWith(addIfNotPresent, StringComparison.Ordinal))
            {
                newFileName += addIfNotPresent;
            }
            return newFileName;
        }

        /// <summary>
        /// The escape and both extensions are joined directly into a regex anchored at the end. The
        /// first branch collapses old + new extensions into the new extension twice; the second
        /// doubles a lone new extension. Otherwise the name is returned unchanged.
        /// </summary>
        static string HandleEscapes(string fileName, string remove, string addIfNotPresent, string escape)
        {
            if (Regex.IsMatch(fileName, escape + remove + escape + addIfNotPresent + "$"))
            {
                Print("Removing escaped " + remove + escape + addIfNotPresent + "\n");
                fileName = Regex.Replace(fileName, escape + remove + escape + addIfNotPresent + "$", addIfNotPresent + addIfNotPresent);
            }
            else if (Regex.IsMatch(fileName, escape + addIfNotPresent + "$"))
            {
                Print("Removing escaped " + addIfNotPresent + "\n");
                fileName = Regex.Replace(fileName, escape + addIfNotPresent + "$", addIfNotPresent + addIfNotPresent);
            }
            Print("File now: " + fileName + "\n");
            return fileName;
        }

        #region Feedback / Error handling
        static void Warning(string text)
        {
            // The yellow color stays set until the next Print restores the original.
            Console.ForegroundColor = ConsoleColor.Yellow;
            Console.Write(text);
        }

        static void Error(string text)
        {
            // The color is set to red before throwing, so any text printed before the next Print
            // appears in red.
            Console.ForegroundColor = ConsoleColor.Red;
            throw new Exception(text);
        }

        static void Print(string text)
        {
            Console.ForegroundColor = originalColor;
            Console.Write(text);
        }
        #endregion
    }
}
