namespace PListConverter
{
    /// <summary>
    /// One value of a property list. Type is "dict" (Dictionary&lt;string, PListEntry&gt;),
    /// "array" (PListEntry[]), "string", "data" (byte[]), "date" (DateTime), "double",
    /// "integer" (long) or "bool".
    /// </summary>
    public class PListEntry
    {
        public readonly string Type;
        public readonly object Value;

        public PListEntry(string type, object value)
        {
            Type = type;
            Value = value;
        }

        public long AsInt64
        {
            get { return (long)Value; }
        }

        public string AsString
        {
            get { return (string)Value; }
        }
    }
}
