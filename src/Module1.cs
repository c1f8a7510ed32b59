using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal unsafe partial class Module1
{
    /// <summary>
    /// Every static below has a fixed address for its lifetime, so native code may keep pointers to
    /// it.
    /// </summary>
    [FixedAddressValueType]
    internal static o.Progress.State ShutdownState;

    [FixedAddressValueType]
    internal static bool IsUnloadRegistered;

    [FixedAddressValueType]
    internal static o.Progress.State InitState;

    [FixedAddressValueType]
    internal static o.Progress.State LoadState;

    [FixedAddressValueType]
    internal static int UninitializeGuard;

    [FixedAddressValueType]
    internal static int UninitializerCount;

    [FixedAddressValueType]
    internal static o.Progress.State UnwindState;

    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Stored encoded with EncodePointer and must be decoded before use. Begin equal to end means
    /// the list is empty.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;

    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;

    [FixedAddressValueType]
    internal static int ManagedLockDepth;

    [FixedAddressValueType]
    internal static void* ManagedLockHandle;

#if MIXED_MODE
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern void* DecodePointer(void* Ptr);

    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl)]
    [ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern void* _encoded_null();

    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern void* EncodePointer(void* Ptr);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* @new(ulong p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxQueryExceptionSize();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxDetectRethrow(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void delete(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ReleaseNative(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern boost.scoped_static_mutex_lock* LockScopedMutex(boost.scoped_static_mutex_lock* p0, boost.static_mutex* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void UnlockScopedMutex(boost.scoped_static_mutex_lock* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* memmove(void* p0, void* p1, ulong p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ThrowNativeError1(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ThrowNativeError2(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.exception* ConstructException(std.exception* p0, std.exception* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.exception* ConstructException(std.exception* p0, sbyte** p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ExceptionDestructor(std.exception* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ContainerBaseDestructor(std._Container_base0* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int strcpy_s(sbyte* p0, ulong p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _wassert(char* p0, char* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int isdigit(int p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int strtol(sbyte* p0, sbyte** p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int CloseHandle(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void* AllocateNative(ulong p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int LCMapStringW(uint p0, uint p1, char* p2, int p3, char* p4, int p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern HINSTANCE__* LoadLibraryA(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int GetStringTypeExW(uint p0, uint p1, char* p2, int p3, ushort* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int LoadStringW(HINSTANCE__* p0, uint p1, char* p2, int p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint GetUserDefaultLCID();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int FreeLibrary(HINSTANCE__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool TypeInfoEquals(type_info* p0, type_info* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int iswdigit(ushort p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int iswalpha(ushort p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int wcstol(char* p0, char** p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* FindByte(void* p0, int p1, ulong p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.Locale* FM_Locale_Constructor1(int p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Locale_Delete(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.QuadChar* FM_QuadChar_Constructor2(sbyte p0, sbyte p1, sbyte p2, sbyte p3, fmx._fmxcpt* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_ExprEnv_UnRegisterExternalFunction(fmx.QuadChar* p0, short p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.Text* FM_Text_Constructor1(fmx._fmxcpt* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Text_AppendText(void* p0, fmx.Text* p1, uint p2, uint p3, fmx._fmxcpt* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_Data_SetAsText(void* p0, fmx.Text* p1, fmx.Locale* p2, int p3, fmx._fmxcpt* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_QuadChar_Delete(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Text_Delete(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Text_AssignUnicodeWithLength(void* p0, ushort* p1, uint p2, fmx._fmxcpt* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Text_AssignWithLength(void* p0, sbyte* p1, uint p2, int p3, fmx._fmxcpt* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.Data* FM_DataVect_At(void* p0, uint p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.exception* ConstructException(std.exception* p0, sbyte** p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.exception* ConstructException(std.exception* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Text_GetBytes(void* p0, sbyte* p1, uint p2, uint p3, uint p4, int p5, fmx._fmxcpt* p6);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool FM_Data_IsEmpty(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.QuadChar* FM_QuadChar_Constructor1(fmx._fmxcpt* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Data_SetBinaryData(void* p0, fmx.BinaryData* p1, [MarshalAs(UnmanagedType.U1)] bool p2, fmx._fmxcpt* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool FM_BinaryData_Remove(void* p0, fmx.QuadChar* p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.BinaryData* FM_BinaryData_Constructor3(fmx.Text* p0, uint p1, void* p2, fmx._fmxcpt* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_BinaryData_Delete(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.BinaryData* FM_BinaryData_Constructor1(fmx._fmxcpt* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_BinaryData_Add(void* p0, fmx.QuadChar* p1, uint p2, void* p3, fmx._fmxcpt* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_QuadChar_SetMacType(void* p0, uint p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Text_GetUnicode(void* p0, ushort* p1, uint p2, uint p3, fmx._fmxcpt* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint FM_Text_GetSize(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.ExprEnv* FM_ExprEnv_Constructor1(fmx._fmxcpt* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool FM_Data_IsValid(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.Text* FM_Data_GetAsText(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int FM_BinaryData_GetIndex(void* p0, fmx.QuadChar* p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.BinaryData* FM_Data_GetBinaryData(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int FM_Data_GetNativeType(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint FM_BinaryData_GetSize(void* p0, int p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_ExprEnv_Delete(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int FM_BinaryData_GetCount(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern byte FM_QuadChar_operatorAR(void* p0, int p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.BinaryData* FM_BinaryData_operatorAS(void* p0, fmx.BinaryData* p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_BinaryData_GetData(void* p0, int p1, uint p2, uint p3, void* p4, fmx._fmxcpt* p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_BinaryData_GetType(void* p0, int p1, fmx.QuadChar* p2, fmx._fmxcpt* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int ReleaseMutex(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint WaitForSingleObject(void* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* CreateMutexW(_SECURITY_ATTRIBUTES* p0, int p1, char* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern HINSTANCE__* GetModuleHandleW(char* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int DeleteTimerQueueEx(void* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* CreateTimerQueue();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern tm* _localtime64(long* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void GetSystemTimeAsFileTime(boost.date_time.winapi.FILETIME* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* CreateEventW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int TerminateThread(void* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int SetEvent(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int SHGetFolderPathW(HWND__* p0, int p1, void* p2, uint p3, char* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint WNetUseConnectionW(HWND__* p0, _NETRESOURCEW* p1, char* p2, char* p3, uint p4, char* p5, uint* p6, uint* p7);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern HWND__* GetActiveWindow();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern double modf(double p0, double* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.BinaryData* FM_DataVect_AtAsBinaryData(void* p0, uint p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void free(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.Text* FM_DataVect_AtAsText(void* p0, uint p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_DateTime_Delete(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_FixPt_Delete(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Data_Delete(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_DataVect_Delete(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_FixPt_AssignInt(void* p0, int p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.DataVect* FM_DataVect_Constructor1(fmx._fmxcpt* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_DateTime_SetNormalizedTime1(void* p0, long p1, short p2, short p3, int p4, fmx._fmxcpt* p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Data_ConvertData(void* p0, int p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Data_SetAsNumber(void* p0, fmx.FixPt* p1, int p2, fmx._fmxcpt* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.Locale* FM_Locale_operatorAS(void* p0, fmx.Locale* p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_DateTime_SetNormalizedDate1(void* p0, short p1, short p2, short p3, fmx._fmxcpt* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_DataVect_PushBack(void* p0, fmx.Data* p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint FM_DataVect_Size(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.Locale* FM_Data_GetLocale(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.FixPt* FM_FixPt_Constructor1(int p0, int p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_FixPt_AssignDouble(void* p0, double p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.DateTime* FM_DateTime_Constructor1(fmx._fmxcpt* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Data_SetAsDate(void* p0, fmx.DateTime* p1, int p2, fmx._fmxcpt* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Data_SetAsTimeStamp(void* p0, fmx.DateTime* p1, int p2, fmx._fmxcpt* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Data_SetAsTime(void* p0, fmx.DateTime* p1, int p2, fmx._fmxcpt* p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void shutdownPluginThread();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.Data* FM_Data_Constructor1(fmx._fmxcpt* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int DuplicateHandle(void* p0, void* p1, void* p2, void** p3, uint p4, int p5, uint p6);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint GetCurrentThreadId();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int GetExitCodeThread(void* p0, uint* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* GetCurrentThread();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* GetCurrentProcess();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int TranslateMessage(tagMSG* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int PeekMessageW(tagMSG* p0, HWND__* p1, uint p2, uint p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern long DispatchMessageW(tagMSG* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int rand();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool FM_RowVect_IsEmpty(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool FM_DataVect_IsEmpty(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_RowVect_Delete(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint FM_Text_Find(void* p0, fmx.Text* p1, uint p2, fmx._fmxcpt* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.RowVect* FM_RowVect_Constructor1(fmx._fmxcpt* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint FM_RowVect_Size(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_ExprEnv_Evaluate(void* p0, fmx.Text* p1, fmx.Data* p2, fmx._fmxcpt* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.DataVect* FM_RowVect_At(void* p0, uint p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_ExprEnv_ExecuteFileSQL(void* p0, fmx.Text* p1, fmx.Text* p2, fmx.DataVect* p3, fmx.RowVect* p4, fmx._fmxcpt* p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_ExprEnv_ExecuteFileSQLTextResult(void* p0, fmx.Text* p1, fmx.Text* p2, fmx.DataVect* p3, fmx.Data* p4, ushort p5, ushort p6, fmx._fmxcpt* p7);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Data_Clear(void* p0, int p1, fmx._fmxcpt* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FM_Text_Assign(void* p0, sbyte* p1, int p2, fmx._fmxcpt* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_DateTime_GetMinute(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.DateTime* FM_Data_GetAsTime(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.FixPt* FM_Data_GetAsNumber(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_DateTime_GetSec(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.DateTime* FM_Data_GetAsTimeStamp(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern double FM_FixPt_AsFloat(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int FM_DateTime_GetHour(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_DateTime_GetDay(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int FM_DateTime_GetUSec(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_DateTime_GetMonth(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern fmx.DateTime* FM_Data_GetAsDate(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern short FM_DateTime_GetYear(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int FM_FixPt_AsLong(void* p0, fmx._fmxcpt* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern double wcstod(char* p0, char** p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int iswalnum(ushort p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern long _time64(long* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int clock();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern _iobuf* __iob_func();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* malloc(ulong p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* calloc(ulong p0, ulong p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* realloc(void* p0, ulong p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int vsprintf(sbyte* p0, sbyte* p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int fclose(_iobuf* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern _iobuf* fopen(sbyte* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int fflush(_iobuf* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint timeGetTime();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern ulong libiconv(void* p0, sbyte** p1, ulong* p2, sbyte** p3, ulong* p4);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void* libiconv_open(sbyte* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern int libiconv_close(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int atoi(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int fputs(sbyte* p0, _iobuf* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint strtoul(sbyte* p0, sbyte** p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern sbyte* setlocale(int p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern double atof(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void* _getFiberPtrId();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _amsg_exit(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void __security_init_cookie();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void Sleep(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _cexit();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void terminate();
#endif

    internal static char* CopyChars(char* _First1, char* _First2, ulong _Count)
    {
        // _Count is in chars, so the byte count is twice it. memmove allows the ranges to overlap.
        return (char*)memmove(_First1, _First2, _Count * 2UL);
    }

    internal static sbyte* CopyBytes(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    internal static void DestroyException(std.runtime_error* a)
    {
        ExceptionDestructor((std.exception*)a);
    }

    internal static std.bb* AssignSubstring(std.bb* a, std.bb* _Right)
    {
        // A count of ulong.MaxValue means "to the end", so the whole of _Right is copied from
        // position 0.
        return tjb(a, _Right, 0UL, ulong.MaxValue);
    }

    internal static void delete(void* a, void* b)
    {
    }

    internal static void DestroyException(std.logic_error* a)
    {
        ExceptionDestructor((std.exception*)a);
    }

    internal static void Destroy(std.dq* a)
    {
        tkh((std.ds*)a);
    }

    internal static std.bb* Assign(std.bb* a, std.bb* _Right)
    {
        return tjb(a, _Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorEquals(std.de* a, std.de* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool KeyLess(std.dk* a, int* _Left, int* _Right)
    {
        return *_Left < *_Right;
    }

    internal static std.ea._Node* IteratorNode(std.ec* a)
    {
        return (std.ea._Node*)*(long*)a;
    }

    internal static std.ea._Node** NodeAddress(std.ea._Node* _Pnode)
    {
        return (std.ea._Node**)_Pnode;
    }

    internal static void Deallocate(std.ed* a, std.ea._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static std.de* IteratorIncrement(std.de* a)
    {
        tlp((std.ec*)a);
        return a;
    }

    internal static void Deallocate(std.dy* a, std.bb* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static int* PairKey(std.dv* _Val)
    {
        return (int*)_Val;
    }

    internal static std.de* IteratorDecrement(std.de* a)
    {
        tmi((std.ec*)a);
        return a;
    }

    internal static void ConstructElement(std.dz* _Alval, std.dv* _Pdest, std.dv* _Src)
    {
        tmr(_Alval, _Pdest, _Src);
    }

    internal static void DestroyException(std.invalid_argument* a)
    {
        ExceptionDestructor((std.exception*)a);
    }

    internal static void Deallocate(std.dw* a, boost.re_detail_106100.named_subexpressions.name* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static void Deallocate(std.hi* a, std.he* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static void Deallocate(std.hk* a, long* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static void Deallocate(std.hl* a, uint* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool KeyLess(std.gp* a, uint* _Left, uint* _Right)
    {
        return *_Left < *_Right;
    }

    internal static void Deallocate(std.hu* a, std.ht* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static void Destroy(boost.hw*** a)
    {
    }

    internal static void Destroy(boost.regex_error* a)
    {
        trs(a);
    }

    internal static void HandleRuntimeError(std.runtime_error* ex)
    {
        tov(ex);
    }

    internal static void RegisterExitHandler1()
    {
        // The handler is registered with _atexit_m, the same as the other RegisterExitHandler
        // methods.
        _atexit_m((delegate*<void>)&trp);
    }

    internal static uint GetUserLocaleId()
    {
        return GetUserDefaultLCID();
    }

    internal static void UnloadLibrary(void* mod)
    {
        FreeLibrary((HINSTANCE__*)mod);
    }

    internal static std.bc* AssignSubstring(std.bc* a, std.bc* _Right)
    {
        return tjg(a, _Right, 0UL, ulong.MaxValue);
    }

    internal static std.bc* Assign(std.bc* a, std.bc* _Right)
    {
        return tjg(a, _Right);
    }

    internal static void Deallocate(std.jn* a, boost.re_detail_106100.jo* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool QueryFirst(boost.re_detail_106100.kj* a)
    {
        return txk(a);
    }

    /// <summary>
    /// The first field holds the owned pointer. A null pointer skips both the cleanup call and the
    /// delete.
    /// </summary>
    internal static void Destroy(boost.ko* a)
    {
        boost.kg* owned = (boost.kg*)*(long*)a;
        if (owned != null)
        {
            tvb(owned);
            delete((void*)owned);
        }
    }

    internal static void Destroy(std.LayoutBlock32H* a)
    {
        tvy(a);
    }

    internal static void Deallocate(std.kh* a, boost.ki* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static void Deallocate(std.kr* a, boost.re_detail_106100.kv* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool QuerySecond(boost.re_detail_106100.kj* a)
    {
        return twh(a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool QueryNever(boost.re_detail_106100.kj* a)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorEquals(std.jz* a, std.jz* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool KeyLess(std.kc* a, char* _Left, char* _Right)
    {
        return *_Left < *_Right;
    }

    internal static std.ll._Node* IteratorNode(std.li* a)
    {
        return (std.ll._Node*)*(long*)a;
    }

    internal static std.ll._Node** NodeAddress(std.ll._Node* _Pnode)
    {
        return (std.ll._Node**)_Pnode;
    }

    internal static char* PairKey(std.lj* _Val)
    {
        return (char*)_Val;
    }

    internal static int ParseWide(boost.kl* a, char** p1, char* p2, int radix)
    {
        return ufx(p1, p2, radix, a);
    }

    internal static void* GetDeleter(boost.detail.lt* a, type_info* b)
    {
        return null;
    }

    internal static void* GetUntypedDeleter(boost.detail.lt* a)
    {
        return null;
    }

    internal static void* GetDeleter(boost.detail.lv* a, type_info* b)
    {
        return null;
    }

    internal static void* GetUntypedDeleter(boost.detail.lv* a)
    {
        return null;
    }

    internal static void Destroy(std.mb* a)
    {
        delete((void*)*(long*)a);
    }

    internal static void Deallocate(std.md* a, std.mc._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorEquals(std.jw* a, std.jw* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    internal static std.mi._Node* IteratorNode(std.mj* a)
    {
        return (std.mi._Node*)*(long*)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorEquals(std.jy* a, std.jy* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    internal static std.ma._Node* IteratorNode(std.lw* a)
    {
        return (std.ma._Node*)*(long*)a;
    }

    internal static void Deallocate(std.mk* a, std.mi._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static std.ma._Node** NodeAddress(std.ma._Node* _Pnode)
    {
        return (std.ma._Node**)_Pnode;
    }

    internal static std.mi._Node** NodeAddress(std.mi._Node* _Pnode)
    {
        return (std.mi._Node**)_Pnode;
    }

    internal static std.jw* IteratorIncrement(std.jw* a)
    {
        ufd((std.mj*)a);
        return a;
    }

    /// <summary>
    /// Null is allowed and ignored. Otherwise the cleanup call runs before the memory is freed.
    /// </summary>
    internal static void Destroy(boost.re_detail_106100.km* x)
    {
        if (x != null)
        {
            tzo((boost.re_detail_106100.kf*)x);
            delete((void*)x);
        }
    }

    internal static std.bc* PairKey(std.lx* _Val)
    {
        return (std.bc*)_Val;
    }

    internal static uint* PairKey(std.lu* _Val)
    {
        return (uint*)_Val;
    }

    internal static void Destroy(std.mn* a)
    {
        ugi((std.lp*)a);
    }

    internal static void Destroy(std.mo* a)
    {
        ugj((std.mq*)a);
    }

    internal static void Destroy(std.mp* a)
    {
        ugg((std.lh*)a);
    }

    internal static std.jw* IteratorDecrement(std.jw* a)
    {
        uhc((std.mj*)a);
        return a;
    }

    internal static void Deallocate(std.mw* a, std.ll._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static void Deallocate(std.mx* a, std.ma._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static std.mz._Node** NodeAddress(std.mz._Node* _Pnode)
    {
        return (std.mz._Node**)_Pnode;
    }

    internal static std.jz* IteratorIncrement(std.jz* a)
    {
        uic((std.li*)a);
        return a;
    }

    internal static std.jy* IteratorIncrement(std.jy* a)
    {
        uid((std.lw*)a);
        return a;
    }

    /// <summary>
    /// Maps an ASCII hex digit to its value, case-insensitively, and returns -1 for anything else.
    /// The ranges are tested from the top down, so each test assumes the higher ranges were already
    /// excluded. 'a' (97) - 87 = 10, 'F' (70) - 55 = 15, '7' (55) - 48 = 7.
    /// </summary>
    internal static int HexDigitValue([MarshalAs(UnmanagedType.U2)] char c)
    {
        if (c > 102u)
        {
            return -1;
        }

        if (c >= 97u)
        {
            return c - 87;
        }

        if (c > 70u)
        {
            return -1;
        }

        if (c >= 65u)
        {
            return c - 55;
        }

        if (c > 57u)
        {
            return -1;
        }

        if (c >= 48u)
        {
            return c - 48;
        }

        return -1;
    }

    internal static void DestroyElement(std.mt* _Alval, std.na* _Pdest)
    {
        ujj((std.nf*)_Pdest);
    }

    internal static std.jy* IteratorDecrement(std.jy* a)
    {
        ujb((std.lw*)a);
        return a;
    }

    internal static void ConstructElement(std.ly* _Alval, std.ln* _Pdest, std.ln* _Src)
    {
        ujm(_Alval, _Pdest, _Src);
    }

    internal static void* GetDeleter(boost.detail.ng* a, type_info* b)
    {
        return null;
    }

    internal static void* GetUntypedDeleter(boost.detail.ng* a)
    {
        return null;
    }

    internal static std.jz* IteratorDecrement(std.jz* a)
    {
        uju((std.li*)a);
        return a;
    }

    /// <summary>
    /// Same null rule and order as the Destroy overload above.
    /// </summary>
    internal static void Destroy(boost.re_detail_106100.ku* x)
    {
        if (x != null)
        {
            ujz(x);
            delete((void*)x);
        }
    }

    internal static void ConstructElement(std.mr* _Alval, std.lx* _Pdest, std.lx* _Src)
    {
        ukb(_Alval, _Pdest, _Src);
    }

    internal static std.bb* SetFrom(std.bb* a, sbyte _Ch)
    {
        // Builds a one-character string from _Ch.
        return tjp(a, 1UL, _Ch);
    }

    internal static void DestroyException(std.out_of_range* a)
    {
        ExceptionDestructor((std.exception*)a);
    }

    internal static void DestroyException(boost.gregorian.bad_day_of_month* a)
    {
        ExceptionDestructor((std.exception*)a);
    }

    internal static void DestroyException(boost.gregorian.bad_year* a)
    {
        ExceptionDestructor((std.exception*)a);
    }

    internal static void DestroyException(boost.gregorian.bad_month* a)
    {
        ExceptionDestructor((std.exception*)a);
    }

    internal static void Destroy(TELDARAFileRefEx* a)
    {
        ukx((TELDARAFileRef*)a);
    }

    internal static std.oh* Begin(std.LayoutBlock32K* a, std.oh* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal static std.bc* IteratorValue(std.oh* a)
    {
        return (std.bc*)*(long*)a;
    }

    /// <summary>
    /// Moves by one 40-byte element, matching the stride in StringAt.
    /// </summary>
    internal static std.oh* IteratorIncrement(std.oh* a)
    {
        *(long*)a = *(long*)a + 40L;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorNotEquals(std.nx* a, std.nx* _Right)
    {
        return *(long*)a != *(long*)_Right;
    }

    internal static void Deallocate(std.oo* a, std.bc* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static std.bc* IteratorValue(std.nx* a)
    {
        return (std.bc*)*(long*)a;
    }

    internal static std.nx* IteratorIncrement(std.nx* a)
    {
        *(long*)a = *(long*)a + 40L;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorEquals(std.nx* a, std.nx* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TransferTo(TELDARAFileRefEx* a, TELDARAFileRef* destRef, std.bc* addSrcFileName, std.bc* addDestItemName)
    {
        // The two transfer methods differ only in the final flag passed to uph.
        return uph(a, destRef, addSrcFileName, addDestItemName, false);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TransferToWithFlag(TELDARAFileRefEx* a, TELDARAFileRef* destRef, std.bc* addSrcFileName, std.bc* addDestItemName)
    {
        return uph(a, destRef, addSrcFileName, addDestItemName, true);
    }

    internal static std.bc* SetFrom(std.bc* a, std.bc* _Right)
    {
        return tsy(a, _Right, 0UL, ulong.MaxValue);
    }

    internal static std.pw* Reset(std.pw* a, FunctionDebug* _Ptr)
    {
        *(long*)a = (long)_Ptr;
        return a;
    }

    internal static FunctionDebug* Get(std.pw* a)
    {
        return (FunctionDebug*)*(long*)a;
    }

    internal static FunctionDebug* Deref(std.pw* a)
    {
        return (FunctionDebug*)*(long*)a;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static px* AllocHandle(px* a)
    {
        // The handle starts with a null target and is stored in the first 8 bytes of the wrapper.
        // It must be released by FreeHandle exactly once.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)a = handle.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandle(px* a)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
        handle.Free();
        *(long*)a = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static px* SetTarget(px* a, FileSystemInfo[] t)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
        handle.Target = t;
        return a;
    }

    [SecuritySafeCritical]
    internal static FileSystemInfo[] GetTarget(px* a)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
        return (FileSystemInfo[])handle.Target;
    }

    internal static void Destroy(std.oq* a)
    {
        delete((void*)*(long*)a);
    }

    internal static void Deallocate(std.ot* a, std.os._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Three tick values are reserved: long.MinValue, long.MaxValue and long.MaxValue - 1. Any
    /// other value, including 0, is ordinary.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSpecialDuration(boost.date_time.nt* a)
    {
        long ticks = *(long*)a;
        return ticks == long.MinValue || ticks == long.MaxValue || ticks == 9223372036854775806L;
    }

    /// <summary>
    /// Three day counts are reserved: 0, uint.MaxValue and uint.MaxValue - 1. Any other count is an
    /// ordinary date.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSpecialDate(boost.date_time.nr* a)
    {
        uint days = *(uint*)a;
        return days == 0u || days == uint.MaxValue || days == 4294967294u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SetPath(TELDARAFileRef* a, std.bc* newPath)
    {
        return vbq(a, newPath);
    }

    internal static void fileChooseFunctions(uint mask)
    {
        _fileFuncMask = mask;
    }

    internal static void Destroy(fmx.TextAutoPtr* a)
    {
        usd((fmx.Text*)*(long*)a);
    }

    internal static void Destroy(fmx.QuadCharAutoPtr* a)
    {
        urp((fmx.QuadChar*)*(long*)a);
    }

    internal static void Destroy(fmx.LocaleAutoPtr* a)
    {
        urr((fmx.Locale*)*(long*)a);
    }

    internal static void Destroy(std.rm* a)
    {
        urp((fmx.QuadChar*)*(long*)a);
    }

    internal static fmx.QuadChar* Get(std.rm* a)
    {
        return (fmx.QuadChar*)*(long*)a;
    }

    internal static void Destroy(std.rn* a)
    {
        urr((fmx.Locale*)*(long*)a);
    }

    internal static fmx.Locale* Get(std.rn* a)
    {
        return (fmx.Locale*)*(long*)a;
    }

    internal static void Destroy(std.rv* a)
    {
        usd((fmx.Text*)*(long*)a);
    }

    internal static fmx.Text* Get(std.rv* a)
    {
        return (fmx.Text*)*(long*)a;
    }

    internal static fmx.Text* Deref(std.rv* a)
    {
        return (fmx.Text*)*(long*)a;
    }

    internal static std.nv* IteratorInit(std.nv* a)
    {
        *(long*)a = 0L;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorEquals(std.nv* a, std.nv* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorNotEquals(std.nv* a, std.nv* _Right)
    {
        return *(long*)a != *(long*)_Right;
    }

    internal static TELDARAVariable* NodeVariable(std.ou* a)
    {
        // The variable starts 16 bytes into the node the iterator holds.
        return (TELDARAVariable*)(*(long*)a + 16L);
    }

    internal static TELDARAVariable* NodeVariable(std.ny* a)
    {
        return (TELDARAVariable*)(*(long*)a + 16L);
    }

    internal static void Destroy(fmx.BinaryDataAutoPtr* a)
    {
        uvz((fmx.BinaryData*)*(long*)a);
    }

    internal static fmx.QuadChar* Deref(std.rm* a)
    {
        return (fmx.QuadChar*)*(long*)a;
    }

    internal static void Destroy(std.ro* a)
    {
        uvz((fmx.BinaryData*)*(long*)a);
    }

    internal static fmx.BinaryData* Get(std.ro* a)
    {
        return (fmx.BinaryData*)*(long*)a;
    }

    internal static fmx.BinaryData* Deref(std.ro* a)
    {
        return (fmx.BinaryData*)*(long*)a;
    }

    /// <summary>
    /// Elements are 40 bytes apart from the start stored in the first field, so position 3 is at
    /// base + 120. No bounds check is made.
    /// </summary>
    internal static std.bc* StringAt(std.LayoutBlock32K* a, ulong _Pos)
    {
        return (std.bc*)((long)(_Pos * 40UL) + *(long*)a);
    }

    internal static std.bc* IteratorDeref(std.oh* a)
    {
        return (std.bc*)*(long*)a;
    }

    /// <summary>
    /// Only a less-than comparison of vak values is used. For equal times IsBefore and IsAfter are
    /// both false and IsNotAfter is true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBefore(TELDARADateTime* a, TELDARADateTime* compareDateTime)
    {
        return vak(a) < vak(compareDateTime);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAfter(TELDARADateTime* a, TELDARADateTime* compareDateTime)
    {
        // The operands are swapped so the same less-than comparison decides "after".
        return vak(compareDateTime) < vak(a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotAfter(TELDARADateTime* a, TELDARADateTime* compareDateTime)
    {
        return !(vak(compareDateTime) < vak(a));
    }

    internal static std.bc* SetFrom(std.bc* a, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        return tsy(a, 1UL, _Ch);
    }

    internal static void Destroy(fmx.ExprEnvAutoPtr* a)
    {
        uyp((fmx.ExprEnv*)*(long*)a);
    }

    internal static void Destroy(std.rr* a)
    {
        uyp((fmx.ExprEnv*)*(long*)a);
    }

    /// <summary>
    /// Same 40-byte stride as StringAt.
    /// </summary>
    internal static std.bc* StringAtConst(std.LayoutBlock32K* a, ulong _Pos)
    {
        return (std.bc*)((long)(_Pos * 40UL) + *(long*)a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool teldaraMultiThreaded()
    {
        return _teldaraMultiThreaded;
    }

    internal static void setTELDARAMultiThreaded([MarshalAs(UnmanagedType.U1)] bool newValue)
    {
        _teldaraMultiThreaded = newValue;
    }

    /// <summary>
    /// Releases only while multithreaded mode is on. The flag must not change between the matching
    /// lock and this unlock, or the mutex is left held or released unowned.
    /// </summary>
    internal static void unlockTELDARAConfigLock()
    {
        if (_teldaraMultiThreaded)
        {
            ReleaseMutex(_teldaraConfigLock);
        }
    }

    /// <summary>
    /// Converts to ticks of one millionth of a second: 1 h 2 min 3 s with fs = 4 gives ((60 + 2)*60
    /// + 3)*1,000,000 + 4 = 3,723,000,004. If any part is negative, all magnitudes are summed and
    /// the total is negated, so (-1, 2, 3, 4) gives -3,723,000,004.
    /// </summary>
    internal static long ToTicks(int hours, int minutes, int seconds, long fs)
    {
        if (hours >= 0 && minutes >= 0 && seconds >= 0 && fs >= 0L)
        {
            return ((hours * 60L + minutes) * 60L + seconds) * 1000000L + fs;
        }

        int absHours = hours < 0 ? -hours : hours;
        int absMinutes = minutes < 0 ? -minutes : minutes;
        int absSeconds = seconds < 0 ? -seconds : seconds;
        long absFraction = fs < 0L ? -fs : fs;
        return -absFraction - ((absHours * 60L + absMinutes) * 60L + absSeconds) * 1000000L;
    }

    /// <summary>
    /// long.MaxValue - 1 maps to not_a_date_time, long.MinValue to neg_infin and long.MaxValue to
    /// pos_infin. These must stay aligned with IsSpecialDuration.
    /// </summary>
    internal static boost.date_time.special_values GetSpecialValue(boost.date_time.nt* a)
    {
        long ticks = *(long*)a;
        if (ticks == 9223372036854775806L)
        {
            return boost.date_time.special_values.not_a_date_time;
        }

        if (ticks == long.MinValue)
        {
            return boost.date_time.special_values.neg_infin;
        }

        if (ticks == long.MaxValue)
        {
            return boost.date_time.special_values.pos_infin;
        }

        return boost.date_time.special_values.not_special;
    }

    internal static void ThreadCleanup(TELDARAThread* a)
    {
    }

    internal static std.oh* IteratorInit(std.oh* a)
    {
        *(long*)a = 0L;
        return a;
    }

    internal static std.oh* IteratorDecrement(std.oh* a)
    {
        *(long*)a = *(long*)a + -40L;
        return a;
    }

    internal static std.nx* IteratorInit(std.nx* a)
    {
        *(long*)a = 0L;
        return a;
    }

    internal static std.nx* IteratorDecrement(std.nx* a)
    {
        *(long*)a = *(long*)a + -40L;
        return a;
    }

    internal static std.oh* Insert(std.LayoutBlock32K* a, std.oh* b, std.nx _Where, std.bc* _Val)
    {
        vcj(a, b, _Where, _Val);
        return b;
    }

    internal static std.oh* Emplace(std.LayoutBlock32K* a, std.oh* b, std.nx _Where, std.bc* _Val)
    {
        vck(a, b, _Where, _Val);
        return b;
    }

    internal static std.nx* Begin(std.LayoutBlock32K* a, std.nx* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal static void InsertRange(std.LayoutBlock32K* a, std.nx _Where, std.nx _First, std.nx _Last)
    {
        vdf(a, _Where, _First, _Last, default(std.forward_iterator_tag));
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static qe* AllocHandle(qe* a)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)a = handle.ToPointer();
        return a;
    }

    /// <summary>
    /// The handle keeps the stream reachable until FreeHandle, whatever else references it.
    /// </summary>
    internal static qe* AllocHandle(qe* a, FileStream t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(void**)a = handle.ToPointer();
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeHandle(qe* a)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
        handle.Free();
        *(long*)a = 0L;
    }

    [SecuritySafeCritical]
    internal static FileStream GetTarget(qe* a)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
        return (FileStream)handle.Target;
    }

    [SecuritySafeCritical]
    internal static FileStream GetTargetConst(qe* a)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
        return (FileStream)handle.Target;
    }

    internal static void stringlistSplitString(std.LayoutBlock32K* outResult, std.bc* working, [MarshalAs(UnmanagedType.U2)] char delimiter, StringListTrimLineType trimLineType, [MarshalAs(UnmanagedType.U1)] bool checkForQuotedDelimiters)
    {
        vgk(outResult, working, delimiter, trimLineType, checkForQuotedDelimiters);
    }

    internal static std.oh* stringlistIterOfString(std.oh* a, std.LayoutBlock32K* working, std.bc* find, [MarshalAs(UnmanagedType.U1)] bool caseSensitive)
    {
        vgs(a, working, find, caseSensitive);
        return a;
    }

    internal static ulong stringlistIndexOfName(std.LayoutBlock32K* working, std.bc* name, [MarshalAs(UnmanagedType.U2)] char delimiter, [MarshalAs(UnmanagedType.U1)] bool caseSensitive)
    {
        return vgx(working, name, delimiter, caseSensitive, ulong.MaxValue);
    }

    internal static void stringlistAppendLines(std.LayoutBlock32K* ioResult, std.bc* lines)
    {
        vgz(ioResult, lines);
    }

    internal static std.st* IteratorInit(std.st* a)
    {
        *(long*)a = 0L;
        return a;
    }

    internal static BarcodeProfile* Get(std.st* a)
    {
        return (BarcodeProfile*)*(long*)a;
    }

    internal static void RegisterExitHandler2()
    {
        _atexit_m((delegate*<void>)&vht);
    }

    internal static short constFMAPIVersion()
    {
        return _constFMAPIVersion;
    }

    internal static byte constFMProduct()
    {
        return _constFMProduct;
    }

    /// <summary>
    /// Same pairing rule as unlockTELDARAConfigLock, on the plugin config mutex.
    /// </summary>
    internal static void unlockPluginConfigLock()
    {
        if (teldaraMultiThreaded())
        {
            ReleaseMutex(_pluginConfigLock);
        }
    }

    internal static void Destroy(std.LayoutBlock32C* a)
    {
        vhx(a);
    }

    internal static void Deallocate(std.sz* a, FMPScript* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static void Deallocate(std.th* a, PluginVariables** _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static void glueIdle(byte idleLevel, ulong sessionID)
    {
        pluginFMIdle(idleLevel, sessionID);
    }

    internal static void glueSessionShutdown(ulong sessionID)
    {
        pluginFMSessionShutdown(sessionID);
    }

    internal static void glueFileShutdown(ulong sessionID, ulong fileID)
    {
        pluginFMFileShutdown(sessionID, fileID);
    }

    internal static void pluginFMSessionShutdown(ulong sessionID)
    {
        // Shared variables are cleaned per session when that session shuts down.
        pluginVariablesCleanup(sessionID);
    }

    internal static void pluginFMFileShutdown(ulong sessionID, ulong fileID)
    {
    }

    internal static void Destroy(fmx.FixPtAutoPtr* a)
    {
        viv((fmx.FixPt*)*(long*)a);
    }

    internal static void Destroy(fmx.DateTimeAutoPtr* a)
    {
        vir((fmx.DateTime*)*(long*)a);
    }

    internal static void Destroy(fmx.DataVectAutoPtr* a)
    {
        vif((fmx.DataVect*)*(long*)a);
    }

    internal static void Destroy(fmx.DataAutoPtr* a)
    {
        vin((fmx.Data*)*(long*)a);
    }

    internal static void Destroy(std.rp* a)
    {
        vif((fmx.DataVect*)*(long*)a);
    }

    internal static fmx.DataVect* Get(std.rp* a)
    {
        return (fmx.DataVect*)*(long*)a;
    }

    internal static void Destroy(std.rs* a)
    {
        vin((fmx.Data*)*(long*)a);
    }

    internal static fmx.Data* Get(std.rs* a)
    {
        return (fmx.Data*)*(long*)a;
    }

    internal static fmx.Data* Deref(std.rs* a)
    {
        return (fmx.Data*)*(long*)a;
    }

    internal static void Destroy(std.rt* a)
    {
        vir((fmx.DateTime*)*(long*)a);
    }

    internal static void Destroy(std.ru* a)
    {
        viv((fmx.FixPt*)*(long*)a);
    }

    internal static void RegisterExitHandler3()
    {
        _atexit_m((delegate*<void>)&vjv);
    }

    internal static void RegisterExitHandler4()
    {
        _atexit_m((delegate*<void>)&vjx);
    }

    internal static void RegisterExitHandler5()
    {
        _atexit_m((delegate*<void>)&vjz);
    }

    internal static DebugModeType debugMode()
    {
        return _debugMode;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool extraDebugInfo()
    {
        return _extraDebugInfo;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool useSystemLog()
    {
        return _useSystemLog;
    }

    /// <summary>
    /// The handle is closed only if it was created, and the flag is cleared afterwards, so repeated
    /// calls close nothing more.
    /// </summary>
    internal static void destroyDebugLock()
    {
        if (_debugLockCreated)
        {
            CloseHandle(_debugLock);
        }

        _debugLockCreated = false;
    }

    internal static void logCallStack()
    {
    }

    internal static fmx.ExprEnv* Get(std.rr* a)
    {
        return (fmx.ExprEnv*)*(long*)a;
    }

    internal static void Deallocate(std.tx* a, DebugVariables** _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// A null destination is a no-op. If the copy throws, the two-argument delete runs before the
    /// exception propagates. That delete is empty, so the storage stays owned by the caller.
    /// </summary>
    internal static void ConstructElement(std.op* _Alval, TELDARAVariable* _Pdest, TELDARAVariable* _Src)
    {
        if (_Pdest == null)
        {
            return;
        }

        bool constructed = false;
        try
        {
            usj(_Pdest, _Src);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Pdest, (void*)_Pdest);
            }
        }
    }

    internal static void FillVariables(TELDARAVariable* _First, int _Count, TELDARAVariable* _Pval, std.op* _Al)
    {
        vmb(_First, _Count, _Pval, _Al, 0L, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Same construction and failure rule as ConstructElement.
    /// </summary>
    internal static void ConstructVariable(std.op* _Alval, TELDARAVariable* _Pdest, TELDARAVariable* _Src)
    {
        if (_Pdest == null)
        {
            return;
        }

        bool constructed = false;
        try
        {
            usj(_Pdest, _Src);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Pdest, (void*)_Pdest);
            }
        }
    }

    internal static void InsertRange(std.og* a, std.nv _Where, std.nv _First, std.nv _Last)
    {
        vmg(a, _Where, _First, _Last, default(std.forward_iterator_tag));
    }

    internal static FMPScript* Get(std.ub* a)
    {
        return (FMPScript*)*(long*)a;
    }

    /// <summary>
    /// Same construction and failure rule, applied to FMPScript.
    /// </summary>
    internal static void ConstructElement(std.sz* _Alval, FMPScript* _Pdest, FMPScript* _Src)
    {
        if (_Pdest == null)
        {
            return;
        }

        bool constructed = false;
        try
        {
            vnx(_Pdest, _Src);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Pdest, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// Whitespace test covering the ASCII control range and a fixed set of Unicode space
    /// characters.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool charIsSpace([MarshalAs(UnmanagedType.U2)] char test)
    {
        // 9 to 13 is tab through carriage return.
        if (test >= 9u && test <= 13u)
        {
            return true;
        }

        switch (test)
        {
            case ' ':
            case '\u0085':
            case '\u00A0':
            case '\u1680':
            case '\u180E':
                return true;
        }

        // 8192 to 8202 is U+2000 through U+200A.
        if (test >= 8192u && test <= 8202u)
        {
            return true;
        }

        switch (test)
        {
            case '\u200C':
            case '\u2028':
            case '\u2029':
            case '\u202F':
            case '\u205F':
            case '\u3000':
                return true;
        }

        return false;
    }

    internal static void Destroy(fmx.RowVectAutoPtr* a)
    {
        vot((fmx.RowVect*)*(long*)a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool envIsFM_11_0_Plus()
    {
        // The threshold is API version 52 or greater. Each later check raises it by one.
        return constFMAPIVersion() >= 52;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool envIsFM_12_0_Plus()
    {
        return constFMAPIVersion() >= 53;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool envIsFM_13_0_Plus()
    {
        return constFMAPIVersion() >= 54;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool envIsFM_14_0_Plus()
    {
        return constFMAPIVersion() >= 55;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool envIsFM_15_0_Plus()
    {
        return constFMAPIVersion() >= 56;
    }

    internal static void Destroy(std.rq* a)
    {
        vot((fmx.RowVect*)*(long*)a);
    }

    internal static fmx.RowVect* Get(std.rq* a)
    {
        return (fmx.RowVect*)*(long*)a;
    }

    internal static fmx.RowVect* Deref(std.rq* a)
    {
        return (fmx.RowVect*)*(long*)a;
    }

    internal static void stringReplaceAllInPlace(std.bb* ioWorking, sbyte find, sbyte replacement, [MarshalAs(UnmanagedType.U1)] bool caseInsensitive)
    {
        vqo(ioWorking, find, replacement, caseInsensitive);
    }

    internal static void stringReplaceAllInPlace(std.bc* ioWorking, [MarshalAs(UnmanagedType.U2)] char find, [MarshalAs(UnmanagedType.U2)] char replacement, [MarshalAs(UnmanagedType.U1)] bool caseInsensitive)
    {
        vqp(ioWorking, find, replacement, caseInsensitive);
    }

    internal static void stringReplaceAllInPlace(std.bb* ioWorking, std.bb* find, std.bb* replacement, [MarshalAs(UnmanagedType.U1)] bool caseInsensitive)
    {
        vqo(ioWorking, find, replacement, caseInsensitive);
    }

    internal static void stringReplaceAllInPlace(std.bc* ioWorking, std.bc* find, std.bc* replacement, [MarshalAs(UnmanagedType.U1)] bool caseInsensitive)
    {
        vqp(ioWorking, find, replacement, caseInsensitive);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool stringStartsWith(std.bc* working, std.bc* search, [MarshalAs(UnmanagedType.U1)] bool caseInsensitive)
    {
        return vqq(working, search, caseInsensitive);
    }

    internal static ulong stringFindNth(std.bc* working, [MarshalAs(UnmanagedType.U2)] char find, [MarshalAs(UnmanagedType.U1)] bool caseInsensitive, ulong start, short occurrence)
    {
        return vqs(working, find, caseInsensitive, start, occurrence);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool stringIsNumeric(std.bc* working, [MarshalAs(UnmanagedType.U1)] bool decimalOK, [MarshalAs(UnmanagedType.U1)] bool whitespaceOK, [MarshalAs(UnmanagedType.U1)] bool allowMultipleDecimals)
    {
        // The callee takes its flags in a different order. decimalOK and whitespaceOK swap places,
        // and the two fixed values come first, so keep this mapping when editing either side.
        return vqu(working, false, true, whitespaceOK, decimalOK, allowMultipleDecimals);
    }

    internal static std.uo* Begin(std.LayoutBlock32D* a, std.uo* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal static std.uo* IteratorInit(std.uo* a)
    {
        *(long*)a = 0L;
        return a;
    }

    internal static PluginVariables** IteratorValue(std.uo* a)
    {
        return (PluginVariables**)*(long*)a;
    }

    /// <summary>
    /// Elements here are 8-byte pointers, so one step is 8 bytes.
    /// </summary>
    internal static std.uo* IteratorIncrement(std.uo* a)
    {
        *(long*)a = *(long*)a + 8L;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorNotEquals(std.un* a, std.un* _Right)
    {
        return *(long*)a != *(long*)_Right;
    }

    internal static void Destroy(std.LayoutBlock32A* a)
    {
        vuq(a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorNotEquals(std.su* a, std.su* _Right)
    {
        return *(long*)a != *(long*)_Right;
    }

    internal static void Deallocate(std.uq* a, BarcodeProfile* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Same construction and failure rule, applied to BarcodeProfile.
    /// </summary>
    internal static void ConstructElement(std.uq* _Alval, BarcodeProfile* _Pdest, BarcodeProfile* _Src)
    {
        if (_Pdest == null)
        {
            return;
        }

        bool constructed = false;
        try
        {
            vtc(_Pdest, _Src);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_Pdest, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// A missing config block reads as 0, so an unknown symbology reports no options rather than
    /// failing.
    /// </summary>
    internal static uint zbar_decoder_get_configs(zbar_decoder_s* dcode, zbar_symbol_type_e sym)
    {
        uint* configs = vvo(dcode, sym);
        if (configs == null)
        {
            return 0u;
        }

        return *configs;
    }

    /// <summary>
    /// Maps e against the total s onto a width index: (e*144 + 1)/s, minus 3, halved. With e = 10
    /// and s = 40 that gives 1441/40 = 36, then 33, then 16. A quotient under 3 wraps the unsigned
    /// subtraction and truncates to 254 or 255, so it is rejected like any width over 18. A width
    /// of 7 to 18 shifts a 1 bit into enc, and 0 to 6 shifts a 0 bit. 255 means the element is
    /// unusable.
    /// </summary>
    internal static byte EncodeElement72(byte enc, uint e, uint s)
    {
        byte element = (byte)((e * 144u + 1u) / s - 3u >> 1);
        byte width = element >= 69u ? (byte)255 : element;
        if (width > 18u)
        {
            return 255;
        }

        enc = (byte)((uint)enc << 1);
        if (width > 6u)
        {
            enc = (byte)(enc | 1u);
        }

        return enc;
    }

    /// <summary>
    /// Width index on an n-based scale: (e*n*2 + 1)/s, minus 3, halved, accepted only below n - 3.
    /// With e = 10, s = 40, n = 15: 301/40 = 7, then 4, then 2. A quotient under 3 wraps to 254 or
    /// 255 and is rejected as long as n - 3 is at most 254.
    /// </summary>
    internal static int DecodeElementA(uint e, uint s, uint n)
    {
        byte element = (byte)((e * n * 2u + 1u) / s - 3u >> 1);
        return element >= n - 3u ? -1 : element;
    }

    /// <summary>
    /// Reads five 2-bit fields from the low end of sig, alternating between the even and the odd
    /// accumulators. Three fields go to even and two to odd, and each nibble holds a running
    /// difference. The smallest odd difference, times 273 (0x111), is added to every nibble of the
    /// even value and taken from every nibble of the odd value. Masking with 2184 (0x888) keeps the
    /// top bit of each of the three nibbles. A nonzero result therefore means some adjusted nibble
    /// has its top bit set.
    /// </summary>
    internal static int ValidateSignature(int sig)
    {
        int sum = 0;
        int minimum = 0;
        int oddSignature = 0;
        int evenSignature = 0;
        for (int i = 2; i >= 0; i--)
        {
            int element = sig & 3;
            sig = sig >> 2;
            // Each new field is taken minus the previous running value, so the accumulators hold
            // alternating differences rather than raw fields.
            sum = element - sum;
            evenSignature = evenSignature * 16 + sum;
            if (i == 0)
            {
                // The last round reads only the even field, which is why the odd accumulator gets
                // just two nibbles.
                break;
            }

            element = sig & 3;
            sig = sig >> 2;
            sum = element - sum;
            oddSignature = oddSignature << 4;
            // minimum starts at 0 and only odd differences feed it, so it is never positive.
            minimum = minimum <= sum ? minimum : sum;
            oddSignature = oddSignature + sum;
        }

        minimum = minimum * 273;
        return (evenSignature + minimum | oddSignature - minimum) & 2184;
    }

    /// <summary>
    /// Same formula and bound as DecodeElementA.
    /// </summary>
    internal static int DecodeElementB(uint e, uint s, uint n)
    {
        byte element = (byte)((e * n * 2u + 1u) / s - 3u >> 1);
        return element >= n - 3u ? -1 : element;
    }

    /// <summary>
    /// Returns 1 when 14*wd lies between wf*(n-3) and wf*(n+3) inclusive. With wf = 10 and n = 14
    /// the range is 110..170, so wd from 8 to 12 passes and 7 or 13 fails.
    /// </summary>
    internal static int CheckWidthN(uint wf, uint wd, uint n)
    {
        uint tolerance = wf * 3u;
        wd = wd * 14u;
        wf = wf * n;
        return wf - tolerance <= wd && wd <= tolerance + wf ? 1 : 0;
    }

    /// <summary>
    /// Folds four nibble pairs of sig1 and sig0 into one base-3 accumulator, low nibbles first, and
    /// adds 4 at every step. Each round multiplies by 9. Reducing modulo mod after every second
    /// round keeps the accumulator small.
    /// </summary>
    internal static uint CalculateCheck(uint sig0, uint sig1, uint side, uint mod)
    {
        uint check = 0u;
        for (int i = 3; i >= 0; i--)
        {
            check = (check * 3u + (sig1 & 15u)) * 3u + (sig0 & 15u) + 4u;
            sig1 = sig1 >> 4;
            sig0 = sig0 >> 4;
            if ((i & 1) == 0)
            {
                check = check % mod;
            }
        }

        if (side != 0u)
        {
            // 6561 is 3^8, the weight four further rounds would add. A nonzero side is scaled as
            // if it sat that many places higher, and the result stays below mod.
            check = 6561u % mod * check % mod;
        }

        return check;
    }

    /// <summary>
    /// Derives a combinatorial value from four 4-bit widths packed in sig, read from the top nibble
    /// (bits 12-15) down to the bottom nibble (bits 0-3). It returns -1 when any width exceeds
    /// wmax. It also returns -1 when the last width is not 1 while every earlier width was wider
    /// than 1. All terms are unsigned and rely on 32-bit wraparound wherever an intermediate
    /// difference would go below zero.
    /// </summary>
    internal static int CalculateValue4(uint sig, uint n, uint wmax, uint nonarrow)
    {
        uint value = 0u;
        // Adding uint.MaxValue subtracts one modulo 2^32, so n holds n - 1 from here on. Every
        // later formula assumes this decremented value.
        n = n + uint.MaxValue;
        uint width3 = sig >> 12 & 15u;
        // A width of 0 or 1 takes the else branch and sets nonarrow. That switches off the
        // narrow-width adjustments in the later stages and lets the last width be other than 1.
        if (width3 > 1u)
        {
            if (width3 > wmax)
            {
                return -1;
            }

            uint rest = n - width3;
            uint doubleN = n * 2u;
            uint total = (doubleN - 1u) * (n - 1u) * n;
            uint tail = (rest * 2u + 1u) * (rest + 1u) * rest;
            uint span = doubleN - width3;
            value = total - (width3 - 1u) * span * 3u - tail;
            // This adjustment applies only while no earlier width has been 0 or 1 and enough
            // elements remain. Changing the guard changes which sequences are counted.
            if (nonarrow == 0u && width3 > 2u && n > 4u)
            {
                value = value + ((span * 7u - 31u) * (width3 - 2u) * 3u - (doubleN - 3u) * (n - 2u) * (n - 1u) + tail);
            }

            // This branch is taken only when the remaining elements could exceed wmax.
            // Combinations that would need a width above wmax are then removed from the count.
            if (n - 2u > wmax)
            {
                uint correction;
                uint limit = (wmax + 1u) * wmax * 2u;
                uint doubleMax = wmax * 2u;
                uint oddMax = doubleMax + 1u;
                if (rest > wmax)
                {
                    correction = (limit - span * oddMax) * (width3 - 1u) * 3u - tail + total;
                }
                else
                {
                    correction = (limit - (n + wmax + 1u) * oddMax) * (n - wmax - 2u) * 3u - (doubleMax + 3u) * (wmax + 2u) * (wmax + 1u) + total;
                }

                // 4294967293 is -3 as a uint, so this subtracts three times the correction through
                // wraparound.
                value = value + correction * 4294967293u;
            }

            // The division comes only after every correction has been added, so truncation is
            // applied once to the complete sum.
            value = value / 12u;
        }
        else
        {
            nonarrow = 1u;
        }

        // Each later stage works only on the elements left after the widths already consumed, so n
        // shrinks by each width in turn.
        n = n - width3;
        uint width2 = sig >> 8 & 15u;
        if (width2 > 1u)
        {
            if (width2 > wmax)
            {
                return -1;
            }

            uint span = n * 2u - width2;
            value = value + ((width2 - 1u) * span >> 1);
            if (nonarrow == 0u && width2 > 2u && n > 3u)
            {
                value = value - ((span - 5u) * (width2 - 2u) >> 1);
            }

            // This trims combinations that would need a width above wmax in the remaining
            // positions, as the top stage does.
            if (n - 1u > wmax)
            {
                if (n - width2 > wmax)
                {
                    value = value - ((n - wmax) * 2u - width2) * (width2 - 1u);
                }
                else
                {
                    uint excess = n - wmax;
                    value = value - (excess - 1u) * excess;
                }
            }
        }
        else
        {
            nonarrow = 1u;
        }

        n = n - width2;
        uint width1 = sig >> 4 & 15u;
        if (width1 > 1u)
        {
            if (width1 > wmax)
            {
                return -1;
            }

            value = value + (width1 - 1u);
            if (nonarrow == 0u && width1 > 2u && n > 2u)
            {
                value = value + (2u - n);
            }

            if (n > wmax)
            {
                value = value + (wmax - n);
            }
        }
        else
        {
            nonarrow = 1u;
        }

        uint width0 = sig & 15u;
        if (width0 != 1u)
        {
            if (width0 > wmax)
            {
                return -1;
            }

            // Reaching here with nonarrow still 0 means no earlier width was 0 or 1. In that case
            // the last width must be exactly 1.
            if (nonarrow == 0u)
            {
                return -1;
            }
        }

        return (int)value;
    }

    /// <summary>
    /// Same formula and bound as DecodeElementA.
    /// </summary>
    internal static int DecodeElementC(uint e, uint s, uint n)
    {
        byte element = (byte)((e * n * 2u + 1u) / s - 3u >> 1);
        return element >= n - 3u ? -1 : element;
    }

    /// <summary>
    /// Returns 1 when w1 is within one eighth of w0 either way. With w0 = 16, 8*w1 must lie in
    /// 112..144, so w1 from 14 to 18 passes.
    /// </summary>
    internal static int CheckWidthPair(uint w0, uint w1)
    {
        uint tolerance = w0;
        w0 = w0 * 8u;
        w1 = w1 * 8u;
        return w0 - tolerance <= w1 && w1 <= tolerance + w0 ? 1 : 0;
    }

    /// <summary>
    /// Same formula and bound as DecodeElementA.
    /// </summary>
    internal static int DecodeElementD(uint e, uint s, uint n)
    {
        byte element = (byte)((e * n * 2u + 1u) / s - 3u >> 1);
        return element >= n - 3u ? -1 : element;
    }

    /// <summary>
    /// Same scheme on a 90 scale. With e = 5 and s = 40: 451/40 = 11, then 8, then 4, which is
    /// above 2, so a 1 bit is shifted in. Widths above 7 and quotients under 3 return 255.
    /// </summary>
    internal static byte EncodeElement45(byte enc, uint e, uint s)
    {
        byte element = (byte)((e * 90u + 1u) / s - 3u >> 1);
        byte width = element >= 42u ? (byte)255 : element;
        if (width > 7u)
        {
            return 255;
        }

        enc = (byte)((uint)enc << 1);
        if (width > 2u)
        {
            enc = (byte)(enc | 1u);
        }

        return enc;
    }

    /// <summary>
    /// Same formula and bound as DecodeElementA.
    /// </summary>
    internal static int DecodeElementE(uint e, uint s, uint n)
    {
        byte element = (byte)((e * n * 2u + 1u) / s - 3u >> 1);
        return element >= n - 3u ? -1 : element;
    }

    /// <summary>
    /// Same formula and bound as DecodeElementA.
    /// </summary>
    internal static int DecodeElementF(uint e, uint s, uint n)
    {
        byte element = (byte)((e * n * 2u + 1u) / s - 3u >> 1);
        return element >= n - 3u ? -1 : element;
    }

    /// <summary>
    /// A byte without the high bit returns 24. Otherwise only the low 7 bits are classed: below 48
    /// gives 16, except 23, which gives 32. 48 to 60 gives 32. 61 to 79 gives 16, except 77. 80 to
    /// 102 gives 32, and 103 and above give 16.
    /// </summary>
    internal static byte ClassifyByte(byte c)
    {
        if ((byte)(c & 128) == 0)
        {
            return 24;
        }

        c = (byte)(c & 127u);
        if (c < 61u)
        {
            return (byte)(c < 48u && c != 23 ? 16 : 32);
        }

        if (c < 80u)
        {
            return (byte)(c != 77 ? 16 : 32);
        }

        return (byte)(c >= 103u ? 16 : 32);
    }

    internal static int __insecure_vsprintf(sbyte* _Dest, sbyte* _Format, sbyte* _ArgList)
    {
        return vsprintf(_Dest, _Format, _ArgList);
    }

    internal static void zbar_image_ref(zbar_image_s* img, int refs)
    {
        vyv(img, refs);
    }

    /// <summary>
    /// The format code is stored in the first int of the image struct.
    /// </summary>
    internal static void zbar_image_set_format(zbar_image_s* img, uint fmt)
    {
        *(int*)img = (int)fmt;
    }

    /// <summary>
    /// Two flushes followed by a new scan end the current line before the next one starts. The
    /// second flush acts on the state left by the first.
    /// </summary>
    internal static void QuietBorder(zbar_image_scanner_s* iscn)
    {
        // The first field of the image scanner is read as its scanner pointer.
        zbar_scanner_s* scanner = (zbar_scanner_s*)*(long*)iscn;
        zbar_scanner_flush(scanner);
        zbar_scanner_flush(scanner);
        zbar_scanner_new_scan(scanner);
    }

    /// <summary>
    /// Counts differing bits by clearing the lowest set bit of the XOR on each pass. The count
    /// stops at _maxdiff, so callers only learn "at least _maxdiff" past that point. A _maxdiff of
    /// 0 or less returns 0 without comparing. Example: 0b1011 against 0b0001 differ in two bits and
    /// give 2.
    /// </summary>
    internal static int HammingDistance(uint _y1, uint _y2, int _maxdiff)
    {
        uint difference = _y1 ^ _y2;
        int distance = 0;
        if (0 < _maxdiff)
        {
            while (difference != 0u)
            {
                difference = difference & difference - 1u;
                distance = distance + 1;
                if (distance >= _maxdiff)
                {
                    break;
                }
            }
        }

        return distance;
    }

    /// <summary>
    /// Total codewords for a version. Version 1 is special-cased because the general formula would
    /// give (144 - 80 + 36 + 83) &gt;&gt; 3 = 22 for it. Version 2: alignment 2, small 1, (320 - 80
    /// + 36 + 83) &gt;&gt; 3 = 44. Version 7: alignment 3, small 0, (1680 - 195 + 83) &gt;&gt; 3 =
    /// 196.
    /// </summary>
    internal static int CodewordCount(uint _version)
    {
        if (_version == 1u)
        {
            return 26;
        }

        uint alignment = _version / 7u + 2u;
        // Versions below 7 get an extra 36 modules added before the final division by 8.
        int small = _version < 7u ? 1 : 0;
        return (int)((uint)(((int)_version + 8) * ((int)_version << 4) - ((int)alignment * 5 - 2) * (int)alignment * 5 + small * 36 + 83) >> 3);
    }

    internal static void* memchr(void* _Pv, int _C, ulong _N)
    {
        return FindByte(_Pv, _C, _N);
    }

    /// <summary>
    /// Integer square root, one result bit per pass over 16 passes, rounded down. 99 gives 9, 100
    /// gives 10, and uint.MaxValue gives 65535.
    /// </summary>
    internal static uint qr_isqrt(uint _val)
    {
        uint root = 0u;
        uint bit = 32768u;
        int shift = 16;
        do
        {
            shift = shift - 1;
            // trial is (2*root + bit) shifted into place, the amount the remainder must cover for
            // this bit to be set.
            uint trial = root * 2u + bit << shift;
            if (trial <= _val)
            {
                root = root + bit;
                _val = _val - trial;
            }

            bit = bit >> 1;
        }
        while (shift > 0);

        return root;
    }

    /// <summary>
    /// Approximates sqrt(x² + y²) in integers with shift-and-add rotations. Math.Abs throws
    /// OverflowException for int.MinValue, so either argument at that value fails before any
    /// arithmetic.
    /// </summary>
    internal static uint qr_ihypot(int _x, int _y)
    {
        _x = Math.Abs(_x);
        _y = Math.Abs(_y);
        // The conditional XOR swap leaves the larger magnitude in _y without branching. The
        // normalization shift is taken from that larger value.
        int swap = (uint)_x > (uint)_y ? 1 : 0;
        int mask = (_x ^ _y) & -swap;
        uint x = (uint)(mask ^ _x);
        _y = _y ^ mask;
        // Shifts the larger magnitude up to fill 32 bits for precision. The next two lines clamp a
        // negative shift to 0.
        int shift = 31 - qr_ilog((uint)_y);
        int negative = 0 > shift ? 1 : 0;
        shift = shift - (-negative & shift);
        x = (uint)((x << shift) * 2608131498UL >> 32);
        _y = (int)((_y << shift) * 2608131497L >> 32);
        int previousX = (int)x;
        int sign = -(_y < 0 ? 1 : 0);
        x = x + (uint)(sign + _y ^ sign);
        _y = _y - (previousX + sign ^ sign);
        int halfX = (int)((x + 1u) >> 1);
        int halfY = _y + 1 >> 1;
        sign = -(_y < 0 ? 1 : 0);
        x = x + (uint)(halfY + sign ^ sign);
        _y = _y - (halfX + sign ^ sign);
        // Each pass halves the rotation step. The sign of _y picks the direction, and _y is
        // doubled to keep its scale matched to x.
        for (int i = 2; i < 32; i += 2)
        {
            halfX = (int)((x + 1u) >> 2);
            halfY = ((1 << i >> 1) + _y) >> i;
            sign = -(_y < 0 ? 1 : 0);
            x = x + (uint)(halfY + sign ^ sign);
            _y = (_y - (halfX + sign ^ sign)) * 2;
        }

        // Adds half of the divisor before shifting back, so undoing the normalization rounds to
        // nearest. When shift is 0 nothing is added.
        return ((1u << shift >> 1) + x) >> shift;
    }

    /// <summary>
    /// Returns the number of significant bits, found by a binary search over 16, 8, 4, 2 and 1 bit
    /// spans. 0 gives 0, 1 gives 1, 255 gives 8 and 256 gives 9.
    /// </summary>
    internal static int qr_ilog(uint _v)
    {
        int shift = ((_v & 4294901760u) == 0u ? 0 : 1) << 4;
        _v = _v >> shift;
        int log = shift;
        shift = ((_v & 65280u) == 0u ? 0 : 1) << 3;
        _v = _v >> shift;
        log = log | shift;
        shift = ((_v & 240u) == 0u ? 0 : 1) << 2;
        _v = _v >> shift;
        log = log | shift;
        shift = ((_v & 12u) == 0u ? 0 : 1) << 1;
        _v = _v >> shift;
        log = log | shift;
        log = log | (int)(_v >> 1 & 1u);
        return (_v == 0u ? 0 : 1) + log;
    }

    internal static void _zbar_refcnt_init()
    {
    }

    internal static void zbar_scanner_destroy(zbar_scanner_s* scn)
    {
        free((void*)scn);
    }

    /// <summary>
    /// Frees the set only when wce returns zero for a release or a zero change. A positive delta
    /// never frees, whatever the count.
    /// </summary>
    internal static void zbar_symbol_set_ref(zbar_symbol_set_s* syms, int delta)
    {
        if (wce((int*)syms, delta) == 0 && delta <= 0)
        {
            _zbar_symbol_set_free(syms);
        }
    }

    /// <summary>
    /// Accepts carriage return, '*', '&gt;', space, digits and uppercase A-Z. Adding 191 in byte
    /// arithmetic wraps 65..90 onto 0..25.
    /// </summary>
    internal static int isedi(byte input)
    {
        int result = 0;
        if (input == 13 || input == 42 || input == 62 || input == 32)
        {
            result = 1;
        }
        else
        {
            if (input >= 48u && input <= 57u)
            {
                result = 1;
            }

            if ((byte)(input + 191) <= 25u)
            {
                result = 1;
            }
        }

        return result;
    }

    /// <summary>
    /// Classifies a byte by range. The digit test (48 to 57) must run before the test for 95 or
    /// below, or digits would be classed with the other characters under 96. Below 32 and 128 to
    /// 159 give 90, 96 to 127 and above 223 give 92, and the remaining ranges give 96.
    /// </summary>
    internal static int parunmodd(byte llyth)
    {
        if (llyth <= 31u)
        {
            return 90;
        }

        // Adding 208 in byte arithmetic wraps 48..57 onto 0..9, so a single comparison tests for
        // an ASCII digit.
        if ((byte)(llyth + 208) <= 9u)
        {
            return 97;
        }

        if (llyth <= 95u)
        {
            return 96;
        }

        if (llyth <= 127u)
        {
            return 92;
        }

        if (llyth <= 159u)
        {
            return 90;
        }

        return llyth > 223u ? 92 : 96;
    }

    /// <summary>
    /// Digits map to 0-9. Every other byte has 55 subtracted, so 'A' gives 10, while lowercase
    /// letters give values above 35.
    /// </summary>
    internal static int ctoi(sbyte source)
    {
        if ((byte)(source + 208) <= 9u)
        {
            return source - 48;
        }

        return source - 55;
    }

    /// <summary>
    /// Inverse of ctoi: 0-9 give '0'-'9' and 10 gives 'A'. The uint cast sends negatives down the
    /// +55 branch.
    /// </summary>
    internal static sbyte itoc(int source)
    {
        if ((uint)source <= 9u)
        {
            return (sbyte)(source + 48);
        }

        return (sbyte)(source + 55);
    }

    internal static int is_stackable(int symbology)
    {
        if (symbology < 55)
        {
            return 1;
        }

        if (symbology == 60 || symbology == 69 || symbology == 72 || symbology == 75 || symbology == 77 || symbology == 86 || symbology == 87 || symbology == 89)
        {
            return 1;
        }

        return symbology == 129 ? 1 : 0;
    }

    internal static int is_extendable(int symbology)
    {
        if (symbology == 13 || symbology == 34 || symbology == 37 || symbology == 69 || symbology == 135 || symbology == 136)
        {
            return 1;
        }

        return symbology == 130 ? 1 : 0;
    }

    /// <summary>
    /// Truncates toward zero, then adds 1 only when the dropped fraction is above 0.1. 2.05 gives 2
    /// and 2.2 gives 3. A negative input has a negative fraction, so -2.5 gives -2.
    /// </summary>
    internal static int roundup(float input)
    {
        int result = (int)(double)input;
        if ((float)((double)input - (double)(float)result) > 0.1)
        {
            result = result + 1;
        }

        return result;
    }

    /// <summary>
    /// Threshold is 0.01 here, and a value within it comes back unchanged rather than truncated.
    /// 3.005 stays 3.005, while 3.2 becomes 4.0.
    /// </summary>
    internal static float froundup(float input)
    {
        float fraction = (float)((double)input - (double)(float)(int)(double)input);
        if (fraction > 0.01)
        {
            return (float)((double)input - (double)fraction + 1d);
        }

        return input;
    }

    /// <summary>
    /// Accepts the same set as isedi.
    /// </summary>
    internal static int isx12(byte source)
    {
        if (source == 13 || source == 42 || source == 62 || source == 32)
        {
            return 1;
        }

        if ((byte)(source + 208) <= 9u)
        {
            return 1;
        }

        return (byte)(source + 191) > 25u ? 0 : 1;
    }

    /// <summary>
    /// The first int of the symbol selects the encoder. Any id other than 58, 97 and 142 returns 0
    /// without encoding.
    /// </summary>
    internal static int extended_charset(zint_symbol* symbol, byte* source, int length)
    {
        int result = 0;
        switch (*(int*)symbol)
        {
            case 58:
                result = qr_code(symbol, source, length);
                break;
            case 97:
                result = microqr(symbol, source, length);
                break;
            case 142:
                result = grid_matrix(symbol, source, length);
                break;
        }

        return result;
    }

    /// <summary>
    /// Bytes above 127 are negative as sbyte, so they fail every test here and return 901.
    /// </summary>
    internal static int quelmode(sbyte codeascii)
    {
        if ((byte)(codeascii + 208) <= 9u)
        {
            return 902;
        }

        if (codeascii == 9 || codeascii == 10 || codeascii == 13 || (codeascii >= 32 && codeascii <= 126))
        {
            return 900;
        }

        return 901;
    }

    /// <summary>
    /// Id 57 takes its own plot routine. Every other id uses png_plot, and both receive the same
    /// fixed value 200.
    /// </summary>
    internal static int bmp_handle(zint_symbol* symbol, int rotate_angle)
    {
        if (*(int*)symbol == 57)
        {
            return maxi_png_plot(symbol, rotate_angle, 200);
        }

        return png_plot(symbol, rotate_angle, 200);
    }

    internal static void rs_free()
    {
        free((void*)sxh);
        free((void*)sxc);
        free((void*)sxb);
        sxb = null;
    }

    /// <summary>
    /// Binomial coefficient n over r. The larger denominator factor cancels against the top of n!,
    /// and the smaller one is divided out as the loop goes, which keeps the intermediates small.
    /// Every division is exact because a product of k consecutive integers is divisible by k!.
    /// combins(5, 2): min 2, max 3, so 5/1 = 5, then 20/2 = 10. Arithmetic is unchecked int, so
    /// results that do not fit wrap.
    /// </summary>
    internal static int combins(int n, int r)
    {
        int maxDenominator;
        int minDenominator;
        if (n - r > r)
        {
            minDenominator = r;
            maxDenominator = n - r;
        }
        else
        {
            minDenominator = n - r;
            maxDenominator = r;
        }

        int value = 1;
        int j = 1;
        for (int i = n; i > maxDenominator; i--)
        {
            value = value * i;
            if (j <= minDenominator)
            {
                value = value / j;
                j = j + 1;
            }
        }

        // Finishes the remaining divisions when the smaller denominator has more factors than the
        // loop above had steps.
        for (; j <= minDenominator; j++)
        {
            value = value / j;
        }

        return value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        // uint.MaxValue means the reason was never recorded. Reasons 1 (process attach) and 0
        // (process detach) mean the call runs inside DllMain under the loader lock, where managed
        // code must not run.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }

        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }

        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new o.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new o.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new o.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        o.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal static int DoNothing(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        return (wde() && !thq) || (wdf() && !tht && __native_startup_state == __enative_startup_state.__uninitialized);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsUninitialization()
    {
        return ths;
    }

    internal static void ResetUninitializerCount()
    {
        UninitializerCount = 0;
    }

    internal static void ResetUninitializeGuard()
    {
        UninitializeGuard = 0;
    }

    internal static void ResetIsUnloadRegistered()
    {
        IsUnloadRegistered = false;
    }

    internal static void ResetShutdownState()
    {
        ShutdownState = o.Progress.State.Uninitialized;
    }

    internal static void ResetLoadState()
    {
        LoadState = o.Progress.State.Uninitialized;
    }

    internal static void ResetUnwindState()
    {
        UnwindState = o.Progress.State.Uninitialized;
    }

    internal static void ResetInitState()
    {
        InitState = o.Progress.State.Uninitialized;
    }

    [SecurityCritical]
    internal static void InitializeDefaultAppDomain(o.LanguageSupport* a)
    {
        // Sets the failure message before the step it describes, so an exception from wdi reports
        // this phase.
        SetTarget((acw*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        wdi();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void RegisterUnloadEvents(o.LanguageSupport* a)
    {
        // Same pattern for the unload registration step.
        SetTarget((acw*)a, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(DomainUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallbacks()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Exit callbacks run first, then the flags are cleared. Resetting the native startup state
    /// lets a later load initialize again. _cexit runs only if thx was set, and thx is cleared so
    /// it cannot run twice.
    /// </summary>
    [SecurityCritical]
    internal static int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        thq = false;
        if (thx)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            thx = false;
        }

        tht = false;
        return 0;
    }

    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        // Runs only when uninitializers were registered. The exchange on UninitializeGuard lets
        // exactly one caller through even if the event fires more than once.
        if (UninitializerCount != 0 && Interlocked.Exchange(ref UninitializeGuard, 1) == 0)
        {
            // thu counts loaded domains. Only the call that takes it to zero runs wdz.
            bool lastDomain = Interlocked.Decrement(ref thu) == 0;
            RunAppExitCallbacks();
            if (lastDomain)
            {
                wdz();
            }
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void Cleanup(o.LanguageSupport* a, Exception innerException)
    {
        try
        {
            // Undoes the increment made in Initialize. A failure here is thrown wrapped together
            // with the original load failure, so neither is lost.
            bool lastDomain = Interlocked.Decrement(ref thu) == 0;
            RunAppExitCallbacks();
            if (lastDomain)
            {
                wdz();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [SecurityCritical]
    internal static o.LanguageSupport* ConstructLanguageSupport(o.LanguageSupport* a)
    {
        AllocHandle((acw*)a);
        return a;
    }

    [SecurityCritical]
    internal static void DestroyLanguageSupport(o.LanguageSupport* a)
    {
        FreeHandle((acw*)a);
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void Initialize(o.LanguageSupport* a)
    {
        // counted records whether thu was incremented, so the failure path only undoes an
        // increment that really happened.
        bool counted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The handle holds the message reported if loading fails. Later phases replace it so
            // the message names the phase that failed.
            SetTarget((acw*)a, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // Done in the finally of an empty try inside a constrained region, so the
                // increment and the flag cannot be split by an asynchronous abort.
                Interlocked.Increment(ref thu);
                counted = true;
            }

            wdw(a);
        }
        catch (Exception ex)
        {
            if (counted)
            {
                Cleanup(a, ex);
            }

            // The message is read after any Cleanup, and still reflects the last phase that set
            // it.
            ThrowModuleLoadException(GetTarget((acw*)a), ex);
        }
        catch
        {
            if (counted)
            {
                Cleanup(a, null);
            }

            ThrowModuleLoadException(GetTarget((acw*)a), (Exception)null);
        }
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static acw* AllocHandle(acw* a)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)a = handle.ToPointer();
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeHandle(acw* a)
    {
        // Same release rule as the other FreeHandle overloads: one call per AllocHandle, after
        // which the field reads 0.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
        handle.Free();
        *(long*)a = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static acw* SetTarget(acw* a, string t)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
        handle.Target = t;
        return a;
    }

    [SecuritySafeCritical]
    internal static string GetTarget(acw* a)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
        return (string)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static ValueType GetLockHandle()
    {
        // Returns the handle boxed as a ValueType, or null when no lock handle is stored.
        if (ManagedLockHandle != null)
        {
            return GCHandle.FromIntPtr(new IntPtr(ManagedLockHandle));
        }

        return null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void SetLockObject(object value)
    {
        // The old handle is dropped before wem stores the new object, so the field never points at
        // a stale target.
        ManagedLockHandle = null;
        wem(value);
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockValid()
    {
        return wen() != null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockReference()
    {
        // The lock object is created lazily on first use, and the depth restarts at 0 with it.
        if (!IsLockValid())
        {
            SetLockObject(new object());
            ManagedLockDepth = 0;
        }

        ManagedLockDepth = ManagedLockDepth + 1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RemoveLockReference()
    {
        // Calls must be paired with AddLockReference. The call that brings the depth to 0 runs
        // weo, and an unmatched extra call would take the depth negative.
        ManagedLockDepth = ManagedLockDepth - 1;
        if (ManagedLockDepth == 0)
        {
            weo();
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AcquireLock()
    {
        Monitor.Enter(wen());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLock()
    {
        Monitor.Exit(wen());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryAcquireLock()
    {
        // Returns false without blocking when no lock object exists. Release only when this
        // returned true.
        bool acquired = false;
        if (IsLockValid())
        {
            AcquireLock();
            acquired = true;
        }

        return acquired;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryReleaseLock()
    {
        bool released = false;
        if (IsLockValid())
        {
            ReleaseLock();
            released = true;
        }

        return released;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AddLockReferenceAndCheck()
    {
        AddLockReference();
        return IsLockValid();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseLockReference()
    {
        RemoveLockReference();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static int _initatexit_m()
    {
        // Returns 0 and allocates nothing if the lock is not valid.
        int result = 0;
        if (AddLockReferenceAndCheck())
        {
            // 256 bytes hold 32 eight-byte function pointers, which is why the size is set to 32
            // entries.
            IntPtr block = Marshal.AllocHGlobal(256);
            // The block address is kept only in encoded form. Begin and end start equal, meaning
            // no handlers yet.
            tif = (delegate*<void>*)EncodePointer(block.ToPointer());
            tig = tif;
            tie = 32UL;
            result = 1;
        }

        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static int _initatexit_app_domain()
    {
        if (AddLockReferenceAndCheck())
        {
            // Same layout as _initatexit_m: 32 pointer slots in 256 bytes, stored encoded and
            // starting empty.
            IntPtr block = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32UL;
        }

        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(o.ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        ModuleHandle module = GetThisModuleHandle();
        // The incoming pointer value is used as a metadata token and resolved inside this module
        // only.
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)(nint)methodToken);
        IntPtr pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
}
