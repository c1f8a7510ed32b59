/*
 * Fixed-size 160-byte value type whose copy and destroy steps are static methods that take raw
 * pointers and forward them to Module1 routines.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=160), DebugInfoInPDB, UnsafeValueType, MiscellaneousBits(64), NativeCppClass]
internal struct clsSingleVar {
    // Methods
    [SpecialName]
    public static unsafe void CopyConstruct(clsSingleVar* self, clsSingleVar* other) {
        // Both pointers are passed on unchanged and in the same order.
        Module1.pwp(self, other);
    }

    [SpecialName]
    public static unsafe void Destruct(clsSingleVar* self) {
        Module1.pwq(self);
    }
}
