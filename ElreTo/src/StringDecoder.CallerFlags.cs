using System;

internal static partial class StringDecoder
{
    /// <summary>
    /// The kind of method that first used the decoder.
    /// </summary>
    [Flags]
    private enum CallerFlags
    {
        RuntimeHandle = 1,
        NoCaller = 2,
        ForeignAssembly = 4,
        OwnAssembly = 8
    }
}

internal static class AssemblyIntegrity
{
    /// <summary>
    /// No integrity data is kept for this build.
    /// </summary>
    public static long GetIntegrityToken()
    {
        return 0;
    }
}
