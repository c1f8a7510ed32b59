/*
 * Exercises Module1's zbar and zint entry points against objects that the real libzbar and libzint
 * create. Each result is compared with what the library itself reports, or with fields read at
 * fixed offsets. BlankImage builds an 8 by 8 image over caller-owned pixels, and its cleanup
 * callback bumps the static cleanups counter, so a test can see when the library releases the
 * image data. The zint tests write a symbology number into a symbol's first int before encoding,
 * then read rows or bitmap width back from raw offsets.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

/// <summary>
/// Barcode reading and writing through the first commit's methods, on objects that Debian's
/// libzbar0 and libzint2.11 create.
/// </summary>
public unsafe class BarcodeLibraryTests
{
    private const uint Y800 = 0x30303859;

    /// <summary>
    /// Offsets in libzint 2.11's zint_symbol.
    /// </summary>
    private const int RowsOffset = 660;
    /// <summary>
    /// These offsets fit only that library's layout; any other zint_symbol layout makes the rows
    /// and bitmap-width checks read the wrong memory.
    /// </summary>
    private const int BitmapWidthOffset = 30376;

    /// <summary>
    /// CountCleanup bumps this each time libzbar releases an image's data. It is static because an
    /// UnmanagedCallersOnly callback must be a static method and cannot capture state.
    /// </summary>
    private static int cleanups;

    [DllImport("libzbar.so.0")]
    private static extern zbar_image_s* zbar_image_create();

    [DllImport("libzbar.so.0")]
    private static extern uint zbar_image_get_format(zbar_image_s* image);

    [DllImport("libzbar.so.0")]
    private static extern void zbar_image_set_size(zbar_image_s* image, uint width, uint height);

    [DllImport("libzbar.so.0")]
    private static extern void zbar_image_set_data(zbar_image_s* image, void* data, ulong length, delegate* unmanaged[Cdecl]<zbar_image_s*, void> cleanup);

    [DllImport("libzbar.so.0")]
    private static extern zbar_symbol_set_s* zbar_image_get_symbols(zbar_image_s* image);

    [DllImport("libzbar.so.0")]
    private static extern void zbar_image_destroy(zbar_image_s* image);

    [DllImport("libzbar.so.0")]
    private static extern zbar_decoder_s* zbar_decoder_create();

    [DllImport("libzbar.so.0")]
    private static extern void zbar_decoder_destroy(zbar_decoder_s* decoder);

    [DllImport("libzbar.so.0", EntryPoint = "zbar_decoder_get_configs")]
    private static extern uint LibraryConfigs(zbar_decoder_s* decoder, zbar_symbol_type_e symbology);

    [DllImport("libzbar.so.0")]
    private static extern zbar_image_scanner_s* zbar_image_scanner_create();

    [DllImport("libzbar.so.0")]
    private static extern void zbar_image_scanner_destroy(zbar_image_scanner_s* scanner);

    [DllImport("libzbar.so.0")]
    private static extern int zbar_scan_image(zbar_image_scanner_s* scanner, zbar_image_s* image);

    [DllImport("libzbar.so.0")]
    private static extern uint zbar_scanner_get_width(zbar_scanner_s* scanner);

    [DllImport("libzint.so.2.11")]
    private static extern zint_symbol* ZBarcode_Create();

    [DllImport("libzint.so.2.11")]
    private static extern int ZBarcode_Encode(zint_symbol* symbol, byte* source, int length);

    [DllImport("libzint.so.2.11")]
    private static extern void ZBarcode_Delete(zint_symbol* symbol);

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
    private static void CountCleanup(zbar_image_s* image)
    {
        cleanups++;
    }

    /// <summary>
    /// The format is set through Module1 rather than the library, so every image test also depends
    /// on it. The pixels must hold 64 bytes, one per pixel at 8 by 8, and must outlive the image.
    /// </summary>
    private static zbar_image_s* BlankImage(byte* pixels)
    {
        zbar_image_s* image = zbar_image_create();
        Module1.zbar_image_set_format(image, Y800);
        zbar_image_set_size(image, 8, 8);
        zbar_image_set_data(image, pixels, 64, &CountCleanup);
        return image;
    }

    [Fact]
    public void ImageFormatAndReferences()
    {
        byte* pixels = stackalloc byte[64];
        zbar_image_s* image = BlankImage(pixels);
        Assert.Equal(Y800, zbar_image_get_format(image));
        // Reset after building the image so that counts left by other tests do not leak into this
        // one.
        cleanups = 0;
        Module1.zbar_image_ref(image, 1);
        Module1.zbar_image_ref(image, -1);
        Assert.Equal(0, cleanups);
        Assert.Equal(Y800, zbar_image_get_format(image));
        // Undoing the extra reference leaves the image alive. This further drop must release it
        // and run the cleanup exactly once, so the test does not destroy the image itself.
        Module1.zbar_image_ref(image, -1);
        Assert.Equal(1, cleanups);
    }

    [Fact]
    public void DecoderConfigsAreTheLibrarys()
    {
        zbar_decoder_s* decoder = zbar_decoder_create();
        foreach (int symbology in new[] { 13, 64 })
        {
            // The library's own answer is the reference. Both symbologies must report nonzero
            // configs, so the comparison cannot pass on two zeros.
            uint expected = LibraryConfigs(decoder, (zbar_symbol_type_e)symbology);
            Assert.NotEqual(0u, expected);
            Assert.Equal(expected, Module1.zbar_decoder_get_configs(decoder, (zbar_symbol_type_e)symbology));
        }

        // Symbology 7 is expected to report 0, which checks Module1 on the empty case.
        Assert.Equal(0u, Module1.zbar_decoder_get_configs(decoder, (zbar_symbol_type_e)7));
        zbar_decoder_destroy(decoder);
    }

    [Fact]
    public void ScannedSymbolSetCountsReferences()
    {
        byte* pixels = stackalloc byte[64];
        zbar_image_s* image = BlankImage(pixels);
        zbar_image_scanner_s* scanner = zbar_image_scanner_create();
        Module1.QuietBorder(scanner);
        // Reads the image scanner's first field as a pointer to its line scanner; after
        // QuietBorder, that scanner's width is expected to be 0.
        Assert.Equal(0u, zbar_scanner_get_width(*(zbar_scanner_s**)scanner));
        Assert.Equal(0, zbar_scan_image(scanner, image));
        zbar_symbol_set_s* symbols = zbar_image_get_symbols(image);
        // The set's first int is its reference count, expected to be 2 after a scan that finds
        // nothing. The +1 and -1 steps then trace it to 3 and back to 2.
        Assert.Equal(2, *(int*)symbols);
        Module1.zbar_symbol_set_ref(symbols, 1);
        Assert.Equal(3, *(int*)symbols);
        Module1.zbar_symbol_set_ref(symbols, -1);
        Assert.Equal(2, *(int*)symbols);
        zbar_image_destroy(image);
        zbar_image_scanner_destroy(scanner);
    }

    [Fact]
    public void ExtendedCharsetEncodesItsThreeSymbologies()
    {
        byte[] hello = Encoding.ASCII.GetBytes("HELLO");
        byte[] tooLong = Encoding.ASCII.GetBytes(new string('A', 100));
        fixed (byte* source = hello, longSource = tooLong)
        {
            foreach (int symbology in new[] { 58, 142 })
            {
                // The symbology number is written straight into the symbol's first int before
                // encoding.
                zint_symbol* symbol = ZBarcode_Create();
                *(int*)symbol = symbology;
                Assert.Equal(0, Module1.extended_charset(symbol, source, hello.Length));
                Assert.True(*(int*)((byte*)symbol + RowsOffset) > 0);
                ZBarcode_Delete(symbol);
            }

            zint_symbol* micro = ZBarcode_Create();
            *(int*)micro = 97;
            zint_symbol* direct = ZBarcode_Create();
            *(int*)direct = 97;
            // The same 100-character input goes through the library directly on a separate symbol,
            // so that call cannot change micro's state. zint reports errors from 5 up, and Module1
            // must answer the same code.
            int error = ZBarcode_Encode(direct, longSource, tooLong.Length);
            Assert.True(error >= 5);
            Assert.Equal(error, Module1.extended_charset(micro, longSource, tooLong.Length));
            ZBarcode_Delete(micro);
            ZBarcode_Delete(direct);

            zint_symbol* other = ZBarcode_Create();
            *(int*)other = 20;
            // For symbology 20 the call succeeds, yet rows stay 0, so nothing was encoded.
            Assert.Equal(0, Module1.extended_charset(other, source, hello.Length));
            Assert.Equal(0, *(int*)((byte*)other + RowsOffset));
            ZBarcode_Delete(other);
        }
    }

    [Fact]
    public void BitmapAfterEncoding()
    {
        byte[] hello = Encoding.ASCII.GetBytes("HELLO");
        fixed (byte* source = hello)
        {
            foreach (int symbology in new[] { 58, 57 })
            {
                zint_symbol* symbol = ZBarcode_Create();
                *(int*)symbol = symbology;
                Assert.Equal(0, ZBarcode_Encode(symbol, source, hello.Length));
                // bmp_handle runs on a symbol that is already encoded; the bitmap width is read
                // from its offset afterwards.
                Assert.Equal(0, Module1.bmp_handle(symbol, 0));
                Assert.True(*(int*)((byte*)symbol + BitmapWidthOffset) > 0);
                ZBarcode_Delete(symbol);
            }
        }
    }

    [Fact]
    public void ReedSolomonTablesAreReleased()
    {
        Module1.sxh = (int*)NativeMemory.Alloc(16);
        Module1.sxc = (int*)NativeMemory.Alloc(16);
        Module1.sxb = (int*)NativeMemory.Alloc(16);
        Module1.rs_free();
        // Only sxb is checked: the test expects rs_free to free the tables and set that pointer to
        // null.
        Assert.True(Module1.sxb == null);
    }
}
