/*
 * Fixed 28-byte (0x1c) value type whose copy and destroy steps are static pointer methods that
 * cast both pointers to bl* before forwarding to Module1.
 */
using Microsoft.VisualC;
using std;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=0x1c), UnsafeValueType, NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct ucstring_CaseInsensitiveCompare_Equal {
    // Methods
    [SpecialName]
    public static unsafe void CopyConstruct(ucstring_CaseInsensitiveCompare_Equal* self, ucstring_CaseInsensitiveCompare_Equal* other) {
        Module1.raf((bl*) self, (bl*) other);
    }

    [SpecialName]
    public static unsafe void Destruct(ucstring_CaseInsensitiveCompare_Equal* self) {
        // Destruct uses the same Module1.rag call as the two 32-byte ucstring comparer structs,
        // even though their sizes differ.
        Module1.rag((bl*) self);
    }
}
