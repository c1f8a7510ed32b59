/*
 * 32-byte (0x20) value type whose only operation is destruction, which casts its pointer to bl*
 * and passes it to Module1.rag.
 */
using Microsoft.VisualC;
using std;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=0x20), NativeCppClass, UnsafeValueType, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct ucstring_CaseInsensitiveNameCompare_Equal {
    // Methods
    [SpecialName]
    public static unsafe void Destruct(ucstring_CaseInsensitiveNameCompare_Equal* self) {
        Module1.rag((bl*) self);
    }
}
