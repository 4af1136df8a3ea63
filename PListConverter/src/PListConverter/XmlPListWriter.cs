using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace PListConverter
{
    /// <summary>
    /// Writes entries as an XML property list in Apple's format.
    /// </summary>
    public class XmlPListWriter
    {
        private readonly XmlWriter xml;

        public XmlPListWriter(string fileName)
        {
            xml = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true, IndentChars = "\t", Encoding = new UTF8Encoding(false) });
        }

        public void Close()
        {
            xml.Close();
        }

        public void WriteXmlHeader()
        {
            xml.WriteStartDocument();
            xml.WriteDocType("plist", "-//Apple//DTD PLIST 1.0//EN", "http://www.apple.com/DTDs/PropertyList-1.0.dtd", null);
            xml.WriteStartElement("plist");
            xml.WriteAttributeString("version", "1.0");
        }

        public void WriteTopXml(PListEntry entry)
        {
            switch (entry.Type)
            {
                case "dict":
                    xml.WriteStartElement("dict");
                    foreach (KeyValuePair<string, PListEntry> pair in (Dictionary<string, PListEntry>)entry.Value)
                    {
                        xml.WriteElementString("key", pair.Key);
                        WriteTopXml(pair.Value);
                    }
                    xml.WriteEndElement();
                    break;
                case "array":
                    xml.WriteStartElement("array");
                    foreach (PListEntry item in (PListEntry[])entry.Value)
                    {
                        WriteTopXml(item);
                    }
                    xml.WriteEndElement();
                    break;
                case "string":
                    xml.WriteElementString("string", entry.AsString);
                    break;
                case "data":
                    xml.WriteElementString("data", Convert.ToBase64String((byte[])entry.Value));
                    break;
                case "date":
                    xml.WriteElementString("date", ((DateTime)entry.Value).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture));
                    break;
                case "double":
                    xml.WriteElementString("real", ((double)entry.Value).ToString("R", CultureInfo.InvariantCulture));
                    break;
                case "integer":
                    xml.WriteElementString("integer", entry.AsInt64.ToString(CultureInfo.InvariantCulture));
                    break;
                case "bool":
                    xml.WriteStartElement((bool)entry.Value ? "true" : "false");
                    xml.WriteEndElement();
                    break;
                default:
                    throw new InvalidOperationException("Unexpected type: " + entry.Type);
            }
        }

        public void WriteXmlTrailer()
        {
            xml.WriteEndElement();
            xml.WriteEndDocument();
        }
    }
}
