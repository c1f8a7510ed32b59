// Stand-in for the zint encoders and plotters that the managed half calls, handing on to Debian's
// libzint2.11 (libzint.so.2.11). The symbol comes from ZBarcode_Create and already holds its
// symbology, so each encoder is the library's ZBarcode_Encode; the plotters' fixed 200 asks for
// the in-memory bitmap, which is the library's ZBarcode_Buffer.
using System.Runtime.InteropServices;

internal struct zint_symbol { }

internal unsafe partial class Module1
{
    private const string ZintLibrary = "libzint.so.2.11";

    /// <summary>
    /// The Reed-Solomon tables that rs_free releases.
    /// </summary>
    internal static int* sxh;
    internal static int* sxc;
    internal static int* sxb;

    [DllImport(ZintLibrary, EntryPoint = "ZBarcode_Encode")]
    internal static extern int qr_code(zint_symbol* symbol, byte* source, int length);

    [DllImport(ZintLibrary, EntryPoint = "ZBarcode_Encode")]
    internal static extern int microqr(zint_symbol* symbol, byte* source, int length);

    [DllImport(ZintLibrary, EntryPoint = "ZBarcode_Encode")]
    internal static extern int grid_matrix(zint_symbol* symbol, byte* source, int length);

    [DllImport(ZintLibrary, EntryPoint = "ZBarcode_Buffer")]
    private static extern int ZBarcodeBuffer(zint_symbol* symbol, int rotate_angle);

    internal static int png_plot(zint_symbol* symbol, int rotate_angle, int mode)
    {
        return ZBarcodeBuffer(symbol, rotate_angle);
    }

    internal static int maxi_png_plot(zint_symbol* symbol, int rotate_angle, int mode)
    {
        return ZBarcodeBuffer(symbol, rotate_angle);
    }
}
