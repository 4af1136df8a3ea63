using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.CompilerServices;

internal static partial class StringDecoder
{
    /// <summary>
    /// Holds decoded strings by id so that each id is read from the resource stream at most once
    /// unless its header asks to skip the cache.
    /// </summary>
    private static StringDecoder.StringCache cache;
    private static StringDecoder.ResourceReader reader;
    private static byte[] sharedKey;
    private static short keyLength;
    private static int callerState;
    private static byte[] publicKeyToken;
    private static int seed;
    private static int initState;
    private static StringDecoder.CallerFlags callerFlags;

    /// <summary>
    /// Runs once per type. It records in callerFlags what kind of method triggered the first use,
    /// and folds a matching value into initState, which DecodeString later reads as part of its
    /// seed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static StringDecoder()
    {
        int keyA = 538981848;
        int keyB = 405034864 ^ keyA;
        StringDecoder.cache = new StringDecoder.StringCache(-400829542 - keyA + keyB);
        int depth = 1;
        // Skipping one frame and then reading frame 0 of that trace inspects the method that
        // caused this initializer to run.
        System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(depth, false);
        depth--;
        System.Diagnostics.StackFrame frame = stackTrace.GetFrame(depth);
        int state = -~-~~-~-(-~~(-698984571 ^ keyA ^ keyB)) ^ -~~-~-~-(-~~(1164589722 - keyA - keyB));
        System.Reflection.MethodBase methodBase = (frame != null) ? frame.GetMethod() : null;
        if (frame != null)
        {
            state ^= ~-(-~~-(-~-~~(-1256051504 + keyA ^ keyB)));
        }
        Type type = (methodBase != null) ? methodBase.DeclaringType : null;
        // A RuntimeMethodHandle caller, a missing caller, a foreign assembly and this assembly
        // each set a different flag. Later code tests these flags, so the order of the checks
        // matters.
        if (type == typeof(System.RuntimeMethodHandle))
        {
            state ^= 1478794151 - keyA - keyB + depth;
            StringDecoder.callerFlags |= CallerFlags.RuntimeHandle;
        }
        else if (type == null)
        {
            StringDecoder.callerFlags = CallerFlags.NoCaller | StringDecoder.callerFlags;
            state ^= -~~-(-~~-~-~((keyA ^ -405063304) + keyB));
        }
        else if (type.Assembly != typeof(StringDecoder).Assembly)
        {
            state ^= keyA + 1125031865 - keyB;
            StringDecoder.callerFlags = CallerFlags.ForeignAssembly | StringDecoder.callerFlags;
        }
        else
        {
            StringDecoder.callerFlags = CallerFlags.OwnAssembly | StringDecoder.callerFlags;
            state ^= ~-(-~~-~-(-~~(-400820598 - keyA ^ keyB))) - depth;
        }
        // Added rather than assigned. DecodeString consumes this value once and then resets it to
        // zero.
        StringDecoder.initState += state;
    }

    /// <summary>
    /// Back-reference expansion. One control byte governs the next eight items, low bit first. A
    /// set bit means a two-byte copy token; a clear bit means one literal byte. Stops when target
    /// is full.
    /// </summary>
    private static void Expand(byte[] source, int index, byte[] target)
    {
        int written = 0;
        int control = 0;
        int bit = 128;
        int length = target.Length;
        while (written != length)
        {
            // bit starts at 128 so the first shift reaches 256 and forces a control byte to be
            // read before any item.
            if ((bit <<= 1) == 256)
            {
                bit = 1;
                control = (int)source[index++];
            }
            if ((control & bit) != 0)
            {
                // Copy length is the top six bits plus 3 (3..66). Distance is the low ten bits
                // across both bytes (0..1023). For example, bytes 0x0C 0x05 copy 6 bytes from 5
                // back.
                int count = (int)(source[index] >> 2) + 3;
                int distance = ((int)source[index] << 8 | (int)source[index + 1]) & 1023;
                index += 2;
                int from = written - distance;
                // A distance reaching before the start of the output ends expansion early and
                // leaves the rest of target as zeros.
                if (from < 0)
                {
                    break;
                }
                while (true)
                {
                    // Copying byte by byte lets a copy overlap its own output, so a distance of 1
                    // repeats the last byte.
                    if ((count = count - 1) < 0 || written == length)
                    {
                        break;
                    }
                    target[written++] = target[from++];
                }
            }
            else
            {
                target[written++] = source[index++];
            }
        }
    }

    /// <summary>
    /// Returns the string stored under id. All work runs under the cache lock, so concurrent
    /// callers see one reader and one cache. Ids whose header marks a redirect loop back with a new
    /// id.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string DecodeString(int id)
    {
        string text = null;
        byte[] key = null;
        int header = 0;
        int position = 0;
        int localSeed = 0;
        int keyA = -1870299251;
        int keyB = keyA + 1545242382;
        object lockObject = StringDecoder.cache;
        System.Threading.Monitor.Enter(lockObject);
        try
        {
            while (true)
            {
                // Checked on every pass, so a redirected id that is already cached returns
                // immediately.
                text = StringDecoder.cache.Find(id);
                if (text != null)
                {
                    return text;
                }
                // The first successful call opens the resource and reads the key setup. After the
                // cache fills, the reader is dropped and this block runs again on the next miss.
                if (StringDecoder.reader == null)
                {
                    System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                    System.Reflection.Assembly callingAssembly = System.Reflection.Assembly.GetCallingAssembly();
                    StringDecoder.callerState |= (keyA ^ -2080508822) + keyB;
                    System.Text.StringBuilder nameBuilder = new System.Text.StringBuilder();
                    int part = -1657887190 - keyA - keyB;
                    nameBuilder.Append((char)part).Append((char)(part >> 16));
                    part = -1562732064 + keyA + keyB;
                    nameBuilder.Append((char)(part >> 16)).Append((char)part);
                    part = 1563338278 - keyA ^ keyB;
                    nameBuilder.Append((char)part).Append((char)(part >> 16));
                    part = (-1675536111 ^ keyA) - keyB;
                    nameBuilder.Append((char)part).Append((char)(part >> 16));
                    part = 1008772870 + keyA ^ keyB;
                    nameBuilder.Append((char)(part >> 16)).Append((char)part);
                    part = (keyA ^ -1545312533) + keyB;
                    nameBuilder.Append((char)(part >> 16)).Append((char)part);
                    part = 1563403820 - keyA ^ keyB;
                    nameBuilder.Append((char)part).Append((char)(part >> 16));
                    Stream resourceStream = executingAssembly.GetManifestResourceStream(nameBuilder.ToString());
                    int depth = 1;
                    System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(depth, false);
                    StringDecoder.callerState ^= (-2099604706 + keyA + keyB | depth);
                    depth--;
                    System.Diagnostics.StackFrame frame = stackTrace.GetFrame(depth);
                    System.Reflection.MethodBase methodBase = (frame != null) ? frame.GetMethod() : null;
                    StringDecoder.callerState ^= depth + ((2082830486 ^ keyA) - keyB);
                    Type type = (methodBase != null) ? methodBase.DeclaringType : null;
                    if (frame == null)
                    {
                        StringDecoder.callerState ^= -1545023067 - keyA + keyB;
                    }
                    bool isSystemCaller = type == typeof(System.RuntimeMethodHandle);
                    StringDecoder.callerState ^= (1545242286 + keyA ^ keyB);
                    if (!isSystemCaller)
                    {
                        isSystemCaller = (type == null);
                        if (isSystemCaller)
                        {
                            StringDecoder.callerState ^= (keyA ^ 2082873507) - keyB;
                        }
                    }
                    if (isSystemCaller == (stackTrace != null))
                    {
                        StringDecoder.callerState = (0x20 ^ StringDecoder.callerState);
                    }
                    StringDecoder.callerState ^= (-2099604674 + keyA + keyB | depth + 1);
                    // The stream begins with a 16-bit size. Nonzero means one shared key of that
                    // length follows. Zero means another 16-bit value follows: a fixed per-entry
                    // key length, or -1 if each entry stores its own length.
                    StringDecoder.reader = new StringDecoder.ResourceReader(resourceStream);
                    short keySize = (short)(StringDecoder.reader.ReadInt16() ^ (short)(-~-~-~~-~((2082831194 ^ keyA) - keyB)));
                    if (keySize == 0)
                    {
                        StringDecoder.keyLength = (short)(StringDecoder.reader.ReadInt16() ^ (short)~-~-(-~~-~(-1545268126 - keyA + keyB)));
                    }
                    else
                    {
                        StringDecoder.sharedKey = StringDecoder.reader.ReadBytes(keySize);
                    }
                    System.Reflection.Assembly assembly = executingAssembly;
                    System.Reflection.AssemblyName name;
                    try
                    {
                        name = assembly.GetName();
                    }
                    catch
                    {
                        name = new System.Reflection.AssemblyName(assembly.FullName);
                    }
                    StringDecoder.publicKeyToken = name.GetPublicKeyToken();
                    // An empty token is treated the same as no token, so the later token mixing
                    // depends only on whether a real token exists.
                    if (StringDecoder.publicKeyToken != null && StringDecoder.publicKeyToken.Length == 0)
                    {
                        StringDecoder.publicKeyToken = null;
                    }
                    // initState is taken once and cleared. The derived seed is kept in seed so
                    // that later calls reuse it without recomputing.
                    localSeed = StringDecoder.initState;
                    StringDecoder.initState = 0;
                    long integrityToken = AssemblyIntegrity.GetIntegrityToken();
                    localSeed ^= (int)(uint)integrityToken;
                    localSeed ^= (keyA + -1913730978 - keyB);
                    localSeed ^= (334809774 - keyA ^ keyB);
                    localSeed ^= (keyA + -2098896118 + keyB + -~~-(-~-~~(keyA ^ -2082830375 ^ keyB)));
                    localSeed ^= -~~-(-~-~~(2075114972 - keyA - keyB));
                    StringDecoder.callerState = (StringDecoder.callerState & (-1277524134 ^ keyA) + keyB ^ keyA + 1545249170 - keyB);
                    StringDecoder.seed = localSeed;
                    // If none of the tested caller flags are set, callerState is forced to a fixed
                    // value. That changes which of the branches below is taken.
                    if (((int)StringDecoder.callerFlags & -~~-(-~-~~-~(-2082830618 ^ keyA ^ keyB))) == 0)
                    {
                        StringDecoder.callerState = 1545286344 + keyA - keyB;
                    }
                }
                else
                {
                    localSeed = StringDecoder.seed;
                }
                // For this callerState the method returns a fixed three-character string and reads
                // nothing from the stream.
                if (StringDecoder.callerState == (2082853548 ^ keyA ^ keyB))
                {
                    char[] marker = new char[] { (char)(keyA + -2099611088 + keyB), '0', (char)(2099611264 - keyA - keyB) };
                    return new string(marker);
                }
                position = id ^ -1049601819 + keyA + keyB ^ localSeed;
                position ^= (-1153584291 ^ keyA) - keyB;
                // The entry offset is derived from id and the seed, so a wrong seed lands at an
                // unrelated position.
                StringDecoder.reader.GetStream().Position = (long)position;
                if (StringDecoder.sharedKey != null)
                {
                    key = StringDecoder.sharedKey;
                }
                else
                {
                    short size;
                    // Per-entry key bytes are unmasked with the seed, one byte of it per position,
                    // cycling through its four bytes.
                    if (StringDecoder.keyLength == -1)
                    {
                        size = (short)(StringDecoder.reader.ReadInt16() ^ -1545265633 - keyA + keyB ^ position);
                    }
                    else
                    {
                        size = StringDecoder.keyLength;
                    }
                    if (size == 0)
                    {
                        key = null;
                    }
                    else
                    {
                        key = StringDecoder.reader.ReadBytes((int)size);
                        for (int i = 0; i != key.Length; i++)
                        {
                            key[i] ^= (byte)(StringDecoder.seed >> ((i & 3) << 3));
                        }
                    }
                }
                header = StringDecoder.reader.ReadInt32() ^ position ^ -~~-(-~-~~(215865033 ^ keyA ^ keyB)) ^ localSeed;
                // Any header other than the redirect marker ends the loop. The marker is followed
                // by four bytes that form the next id to look up.
                if (header != -2099611178 + keyA + keyB)
                {
                    break;
                }
                byte[] redirect = StringDecoder.reader.ReadBytes(4);
                id = (-350082768 ^ keyA) - keyB ^ localSeed;
                id = (((int)redirect[2] | ((int)redirect[3] << 16 | (int)redirect[0] << 8 | (int)redirect[1] << 24)) ^ -id);
            }
            // The high bits of the header are flags: compressed, don't cache, one byte per char.
            // The masked remainder is the byte count of the payload.
            bool compressed = (header & ((-1138394858 ^ keyA) - keyB)) != 0;
            bool skipCache = (header & (-1562740264 + keyA + keyB)) != 0;
            bool singleByte = (header & (-47872472 - keyA ^ keyB)) != 0;
            header &= (1944418545 - keyA ^ keyB);
            // XorCipher reads key[0..2], so a null key or one shorter than three bytes throws
            // here. The lock is still released by the finally block.
            byte[] decrypted = XorCipher.Decrypt(key, StringDecoder.reader.ReadBytes(header));
            // Payload bytes are mixed with the assembly's public key token, rotated left by three,
            // cycling over its eight bytes. This happens only when token presence matches the
            // callerState test.
            if ((StringDecoder.publicKeyToken != null) == (StringDecoder.callerState == (2084434092 ^ keyA) - keyB))
            {
                for (int j = 0; j < header; j++)
                {
                    int tokenByte = (int)StringDecoder.publicKeyToken[7 & j];
                    tokenByte = (int)((byte)((tokenByte << 3 | tokenByte >> 5)));
                    decrypted[j] ^= (byte)tokenByte;
                }
            }
            int mode = StringDecoder.callerState - 12;
            int length;
            byte[] plain;
            if (!compressed)
            {
                length = header;
                plain = decrypted;
            }
            else
            {
                // A compressed payload starts with its expanded length in four bytes, in an
                // unusual byte order, followed by the token stream from offset 4.
                length = ((int)decrypted[2] | ((int)decrypted[0] << 16 | (int)decrypted[3] << 8 | (int)decrypted[1] << 24));
                plain = new byte[length];
                StringDecoder.Expand(decrypted, 4, plain);
            }
            // Single-byte text widens each byte to a char. Otherwise the bytes are read as UTF-16
            // little-endian.
            if (singleByte && mode == -1543634580 - keyA + keyB)
            {
                char[] chars = new char[length];
                for (int k = 0; k < length; k++)
                {
                    chars[k] = (char)plain[k];
                }
                text = new string(chars);
            }
            else
            {
                text = System.Text.Encoding.Unicode.GetString(plain, 0, plain.Length);
            }
            mode += (2082830487 ^ keyA) - keyB + (mode & 3) << 5;
            // For other callerState values, the string is replaced by a number formatted with a
            // one-letter format string.
            if (mode != -1543630452 - keyA + keyB)
            {
                int number = header + id ^ (2083204766 ^ keyA) - keyB ^ (mode & (2099610403 - keyA ^ keyB));
                System.Text.StringBuilder formatBuilder = new System.Text.StringBuilder();
                int formatChar = (-2082830800 ^ keyA) + keyB;
                formatBuilder.Append((char)((byte)formatChar));
                text = number.ToString(formatBuilder.ToString());
            }
            if (!skipCache)
            {
                // Interning makes repeated lookups of one id return the same instance.
                text = string.Intern(text);
                StringDecoder.cache.Add(id, text);
                // Once the cache holds a set number of entries, the stream and keys are released.
                // Any later miss reopens them through the first-call path.
                if (StringDecoder.cache.GetCount() == keyA + 1545242488 - keyB)
                {
                    StringDecoder.reader.CloseStream();
                    StringDecoder.reader = null;
                    StringDecoder.publicKeyToken = null;
                    StringDecoder.sharedKey = null;
                }
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(lockObject);
        }
        return text;
    }

    /// <summary>
    /// Little-endian reader over the resource stream. Fixed-size reads throw EndOfStreamException
    /// when the data is short.
    /// </summary>
    private sealed class ResourceReader
    {
        private Stream stream;

        private byte[] buffer;

        public ResourceReader(Stream source)
        {
            this.stream = source;
            this.buffer = new byte[4];
        }

        public Stream GetStream()
        {
            return this.stream;
        }

        public short ReadInt16()
        {
            this.FillBuffer(2);
            return (short)((int)this.buffer[0] | (int)this.buffer[1] << 8);
        }

        public int ReadInt32()
        {
            this.FillBuffer(4);
            return (int)this.buffer[0] | (int)this.buffer[1] << 8 | (int)this.buffer[2] << 16 | (int)this.buffer[3] << 24;
        }

        private void ThrowEndOfStream()
        {
            throw new EndOfStreamException();
        }

        private void FillBuffer(int count)
        {
            int offset = 0;
            int read = 0;
            bool single = count == 1;
            if (single)
            {
                read = this.stream.ReadByte();
                bool atEnd = read == -1;
                if (atEnd)
                {
                    this.ThrowEndOfStream();
                }
                this.buffer[0] = (byte)read;
            }
            else
            {
                do
                {
                    // Stream.Read may return fewer bytes than asked, so this loops until the count
                    // is met.
                    read = this.stream.Read(this.buffer, offset, count - offset);
                    bool nothingRead = read == 0;
                    if (nothingRead)
                    {
                        this.ThrowEndOfStream();
                    }
                    offset += read;
                }
                while (offset < count);
            }
        }

        public void CloseStream()
        {
            Stream current = this.stream;
            this.stream = null;
            bool hasStream = current != null;
            if (hasStream)
            {
                current.Close();
            }
            this.buffer = null;
        }

        /// <summary>
        /// Unlike FillBuffer, a short stream returns a shorter array instead of throwing.
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            if (count < 0) {
                throw new ArgumentOutOfRangeException();
            }
            byte[] array = new byte[count];
            int offset = 0;
            do
            {
                int read = this.stream.Read(array, offset, count);
                if (read == 0) {
                    break;
                }
                offset += read;
                count -= read;
            }
            while (count > 0);
            if (offset != array.Length)
            {
                byte[] trimmed = new byte[offset];
                System.Buffer.BlockCopy(array, 0, trimmed, 0, offset);
                array = trimmed;
            }
            return array;
        }
    }

    /// <summary>
    /// Open-addressing hash table with linear probing. The table size is always a power of two, so
    /// key &amp; (size-1) selects the starting slot.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    internal sealed class StringCache
    {
        private StringDecoder.StringCache.StringCacheEntry[] entries;
        private int count;
        public StringCache() { this.entries = new StringDecoder.StringCache.StringCacheEntry[16]; }
        /// <summary>
        /// Rounds twice the capacity up to a power of two, with at least 16 slots. If the shift
        /// overflows to a negative size, it falls back to 16.
        /// </summary>
        public StringCache(int capacity)
        {
            int size = 16;
            capacity <<= 1;
            for (; size < capacity && size > 0; size <<= 1) { }
            if (size < 0) { size = 16; }
            this.entries = new StringDecoder.StringCache.StringCacheEntry[size];
        }
        public int GetCount()
        {
            return this.count;
        }
        private void Grow()
        {
            StringDecoder.StringCache.StringCacheEntry[] table = this.entries;
            int oldSize = table.Length;
            int newSize = oldSize * 2;
            // If doubling overflows, growth stops and the table keeps filling past half full.
            if (newSize <= 0) { return; }
            StringDecoder.StringCache.StringCacheEntry[] array = new StringDecoder.StringCache.StringCacheEntry[newSize];
            int filled = 0;
            for (int i = 0; i < oldSize; i++)
            {
                string text = table[i].Text;
                if (text != null)
                {
                    int key = table[i].Key;
                    int slot = key & newSize - 1;
                    while (true)
                    {
                        if (array[slot].Text == null)
                        {
                            array[slot].Text = text;
                            array[slot].Key = key;
                            filled++;
                            break;
                        }
                        slot++;
                        if (slot >= newSize)
                        {
                            slot = 0;
                        }
                    }
                }
            }
            this.entries = array;
            this.count = filled;
        }
        /// <summary>
        /// Stops at the matching key or at the first empty slot. A missing key with key 0 can match
        /// an empty slot and return null, which callers treat as a miss.
        /// </summary>
        public string Find(int key)
        {
            StringDecoder.StringCache.StringCacheEntry[] table = this.entries;
            int size = table.Length;
            int slot = key & size - 1;
            string result = null;
            while (true)
            {
                if (table[slot].Key == key)
                {
                    result = table[slot].Text;
                    break;
                }
                if (table[slot].Text == null) { break; }
                slot++;
                if (slot >= size) { slot = 0; }
            }
            return result;
        }
        public void Add(int key, string value)
        {
            StringDecoder.StringCache.StringCacheEntry[] table = this.entries;
            int size = table.Length;
            // The table grows once more than half the slots are used, so probes always reach an
            // empty slot.
            int limit = size >> 1;
            int slot = key & size - 1;
            while (true)
            {
                int existingKey = table[slot].Key;
                bool empty = table[slot].Text == null;
                // Reusing a key overwrites its text without changing the count.
                if (existingKey == key || empty)
                {
                    table[slot].Text = value;
                    if (empty)
                    {
                        table[slot].Key = key;
                        this.count++;
                        if (this.count > limit)
                        {
                            this.Grow();
                        }
                    }
                    break;
                }
                slot++;
                if (slot >= size) { slot = 0; }
            }
        }
        internal struct StringCacheEntry
        {
            public int Key;
            public string Text;
        }
    }
}

/// <summary>
/// Stream cipher seeded from key bytes 0-2 and the data length. Each output byte depends on the
/// previous ciphertext byte, so bytes must be processed in order. Decrypts in place and returns the
/// same array.
/// </summary>
internal static class XorCipher
{
    public static byte[] Decrypt(byte[] key, byte[] data)
    {
        byte b = key[1];
        int length = data.Length;
        byte previous = (byte)(length + 11 ^ b + 7);
        uint state = (uint)((uint)((uint)key[0] | (uint)key[2] << 8) + ((uint)previous << 3));
        ushort random = 0;
        for (int i = 0; i < length; i++)
        {
            if ((i & 1) == 0)
            {
                // Linear congruential step. Each step yields 16 bits, which serve two consecutive
                // bytes: low byte first, then high.
                state = (uint)(state * 214013u + 2531011u);
                random = (ushort)(state >> 16);
            }
            int low = (int)((byte)random);
            random = (ushort)(random >> 8);
            int current = (int)data[i];
            data[i] = (byte)(current ^ (int)b ^ (int)(previous + 3) ^ low);
            previous = (byte)current;
        }
        return data;
    }
}
