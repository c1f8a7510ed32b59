// Stand-in for the C++/CLI runtime that a mixed-mode image links in: the startup phases, the exit
// lists, the managed lock and the gcroot handle wrappers. .NET has one domain, so the default
// domain's work runs directly.
using System;
using System.Runtime.InteropServices;

namespace o
{
    internal struct LanguageSupport
    {
        internal acw _Handle;
    }

    internal class ModuleLoadException : Exception
    {
        internal ModuleLoadException(string message)
            : base(message)
        {
        }

        internal ModuleLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        internal Exception NestedException { get; }
    }

    internal sealed class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        internal void AddHandler(EventHandler handler)
        {
            AppDomain.CurrentDomain.ProcessExit += handler;
        }
    }

    internal static class Progress
    {
        internal enum State
        {
            Uninitialized,
        }
    }

    internal static class ThisModule
    {
    }
}

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized,
}

/// <summary>
/// gcroot wrappers of a string, a FileSystemInfo[] and a FileStream: one pointer holding a
/// GCHandle.
/// </summary>
internal unsafe struct acw { internal void* _Handle; }
internal unsafe struct px { internal void* _Handle; }
internal unsafe struct qe { internal void* _Handle; }

internal unsafe partial class Module1
{
    internal static bool thq;
    internal static bool tht;
    internal static bool ths;
    internal static bool thx;
    internal static int thu;
    internal static __enative_startup_state __native_startup_state;
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;

    /// <summary>
    /// The per-process exit list, begin and end both kept encoded, and its size in slots.
    /// </summary>
    internal static delegate*<void>* tif;
    internal static delegate*<void>* tig;
    internal static ulong tie;

    internal static bool wde()
    {
        return true;
    }

    internal static bool wdf()
    {
        return true;
    }

    internal static void wdi()
    {
        DoNothing(null);
    }

    internal static void wdz()
    {
        UninitializeDefaultDomain(null);
    }

    /// <summary>
    /// Runs the startup phases, each first naming itself as the message a failure reports.
    /// </summary>
    internal static void wdw(o.LanguageSupport* ls)
    {
        if (NeedsInitialization())
        {
            InitializeDefaultAppDomain(ls);
        }

        if (wdf())
        {
            SetTarget((acw*)ls, "The C++ module failed to load during native initialization.\n");
            __native_startup_state = __enative_startup_state.__initializing;
            __native_startup_state = __enative_startup_state.__initialized;
            tht = true;
            thx = true;
        }

        if (wde())
        {
            SetTarget((acw*)ls, "The C++ module failed to load during process initialization.\n");
            _initatexit_m();
            RegisterExitHandler1();
            RegisterExitHandler2();
            RegisterExitHandler3();
            RegisterExitHandler4();
            RegisterExitHandler5();
            thq = true;
        }

        SetTarget((acw*)ls, "The C++ module failed to load during appdomain initialization.\n");
        _initatexit_app_domain();
        RegisterUnloadEvents(ls);
        UninitializerCount = UninitializerCount + 1;
        ths = true;
    }

    /// <summary>
    /// Appends f to the per-process exit list, growing it when full: 0, or -1 when there is no
    /// list.
    /// </summary>
    internal static int _atexit_m(delegate*<void> f)
    {
        if (tif == null)
        {
            return -1;
        }

        delegate*<void>* begin = (delegate*<void>*)DecodePointer(tif);
        delegate*<void>* end = (delegate*<void>*)DecodePointer(tig);
        ulong count = (ulong)(end - begin);
        if (count == tie)
        {
            tie = tie * 2UL;
            begin = (delegate*<void>*)Marshal.ReAllocHGlobal((IntPtr)begin, (IntPtr)(long)(tie * 8UL)).ToPointer();
            end = begin + count;
            tif = (delegate*<void>*)EncodePointer(begin);
        }

        *end = (delegate*<void>)EncodePointer(f);
        tig = (delegate*<void>*)EncodePointer(end + 1);
        return 0;
    }

    internal static void _exit_callback()
    {
        RunExitList(ref tif, ref tig, ref tie);
    }

    internal static void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
    }

    /// <summary>
    /// Runs an exit list newest first, frees and clears it, and drops the lock reference its
    /// start took.
    /// </summary>
    private static void RunExitList(ref delegate*<void>* encodedBegin, ref delegate*<void>* encodedEnd, ref ulong size)
    {
        if (encodedBegin == null)
        {
            return;
        }

        delegate*<void>* begin = (delegate*<void>*)DecodePointer(encodedBegin);
        for (delegate*<void>* end = (delegate*<void>*)DecodePointer(encodedEnd); end > begin;)
        {
            end--;
            ((delegate*<void>)DecodePointer(*end))();
        }

        Marshal.FreeHGlobal((IntPtr)begin);
        encodedBegin = null;
        encodedEnd = null;
        size = 0UL;
        ReleaseLockReference();
    }

    internal static void wem(object value)
    {
        ManagedLockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    internal static object wen()
    {
        return ManagedLockHandle == null ? null : GCHandle.FromIntPtr((IntPtr)ManagedLockHandle).Target;
    }

    internal static void weo()
    {
        GCHandle.FromIntPtr((IntPtr)ManagedLockHandle).Free();
        ManagedLockHandle = null;
    }
}
