/*
 * 32-byte value type with the same size and attributes as
 * ucstring_CaseInsensitiveNameCompare_Equal, destroyed by passing it as bl* to Module1.rag.
 */
using Microsoft.VisualC;
using std;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=0x20), NativeCppClass, UnsafeValueType, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct ucstring_NameCompare_Equal {
    // Methods
    [SpecialName]
    public static unsafe void Destruct(ucstring_NameCompare_Equal* self) {
        Module1.rag((bl*) self);
    }
}
