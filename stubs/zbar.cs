// Stand-in for the zbar members that the managed half calls and the library does not export under
// those names; each hands on to Debian's libzbar0 (libzbar.so.0). The objects themselves come
// from the library, so their layouts are its own.
using System.Runtime.InteropServices;
using System.Threading;

internal struct zbar_image_s { }
internal struct zbar_image_scanner_s { }
internal struct zbar_scanner_s { }
internal struct zbar_decoder_s { }
internal struct zbar_symbol_set_s { }

/// <summary>
/// A symbology, with libzbar's numbering.
/// </summary>
internal enum zbar_symbol_type_e
{
}

internal unsafe partial class Module1
{
    private const string ZBarLibrary = "libzbar.so.0";

    /// <summary>
    /// The config word vvo answers a pointer to.
    /// </summary>
    private static readonly uint* DecoderConfigs = (uint*)NativeMemory.AllocZeroed(sizeof(uint));

    [DllImport(ZBarLibrary)]
    internal static extern zbar_symbol_type_e zbar_scanner_flush(zbar_scanner_s* scanner);

    [DllImport(ZBarLibrary)]
    internal static extern zbar_symbol_type_e zbar_scanner_new_scan(zbar_scanner_s* scanner);

    [DllImport(ZBarLibrary, EntryPoint = "zbar_image_ref")]
    internal static extern void vyv(zbar_image_s* img, int refs);

    [DllImport(ZBarLibrary, EntryPoint = "zbar_decoder_get_configs")]
    private static extern uint DecoderGetConfigs(zbar_decoder_s* dcode, zbar_symbol_type_e sym);

    [DllImport(ZBarLibrary, EntryPoint = "zbar_symbol_set_ref")]
    private static extern void SymbolSetRef(zbar_symbol_set_s* syms, int delta);

    /// <summary>
    /// A pointer to the config word the library reports for sym, or null when that is 0.
    /// </summary>
    internal static uint* vvo(zbar_decoder_s* dcode, zbar_symbol_type_e sym)
    {
        uint configs = DecoderGetConfigs(dcode, sym);
        if (configs == 0u)
        {
            return null;
        }

        *DecoderConfigs = configs;
        return DecoderConfigs;
    }

    /// <summary>
    /// Adds delta to the count atomically and answers the new count.
    /// </summary>
    internal static int wce(int* count, int delta)
    {
        return Interlocked.Add(ref *count, delta);
    }

    /// <summary>
    /// libzbar frees a set whose count drops to 0, so the count is set to 1 and released once.
    /// </summary>
    internal static void _zbar_symbol_set_free(zbar_symbol_set_s* syms)
    {
        *(int*)syms = 1;
        SymbolSetRef(syms, -1);
    }
}
