using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// The module's start, its settings and globals, and the host's entry.
/// </summary>
internal unsafe partial class Module1
{
    internal static short _constFMAPIVersion;
    internal static byte _constFMProduct;
    internal static bool _teldaraMultiThreaded;
    internal static void* _teldaraConfigLock;
    internal static void* _pluginConfigLock;
    internal static DebugModeType _debugMode;
    internal static bool _extraDebugInfo;
    internal static bool _useSystemLog;
    internal static bool _debugLockCreated;
    internal static void* _debugLock;
    internal static uint _fileFuncMask;

    /// <summary>
    /// The module's globals, each in a native block of its own so its address never moves.
    /// _pluginVariables holds PluginVariables* and _debugVariables DebugVariables*.
    /// </summary>
    internal static readonly std.LayoutBlock32D* _pluginVariables = (std.LayoutBlock32D*)NativeMemory.AllocZeroed((nuint)sizeof(std.LayoutBlock32D));
    internal static readonly std.LayoutBlock32C* _scriptQueue = (std.LayoutBlock32C*)NativeMemory.AllocZeroed((nuint)sizeof(std.LayoutBlock32C));
    internal static readonly std.LayoutBlock32A* _barcodeProfiles = (std.LayoutBlock32A*)NativeMemory.AllocZeroed((nuint)sizeof(std.LayoutBlock32A));
    internal static readonly std.LayoutBlock32H* _regexCache = (std.LayoutBlock32H*)NativeMemory.AllocZeroed((nuint)sizeof(std.LayoutBlock32H));
    internal static readonly std.LayoutBlock32D* _debugVariables = (std.LayoutBlock32D*)NativeMemory.AllocZeroed((nuint)sizeof(std.LayoutBlock32D));

    /// <summary>
    /// What the module constructor of a mixed-mode image does: initialize, and release the
    /// language support whatever happens.
    /// </summary>
    [SecuritySafeCritical]
    static Module1()
    {
        o.LanguageSupport languageSupport;
        ConstructLanguageSupport(&languageSupport);
        try
        {
            Initialize(&languageSupport);
        }
        finally
        {
            DestroyLanguageSupport(&languageSupport);
        }
    }

    /// <summary>
    /// The host's entry: 0 init, 1 idle, 3 shutdown, 7 session shutdown, 8 file shutdown.
    /// </summary>
    internal static void FMExternCallProc(fmx.FMX_ExternCallStruct* pb)
    {
        switch (pb->whichCall)
        {
            case 0:
                _constFMAPIVersion = pb->extnVersion;
                _constFMProduct = pb->parm1;
                _teldaraConfigLock = CreateMutexW(null, 0, null);
                _pluginConfigLock = CreateMutexW(null, 0, null);
                _debugLock = CreateMutexW(null, 0, null);
                _debugLockCreated = true;
                pb->result = (ulong)_constFMAPIVersion;
                break;
            case 1:
                glueIdle(pb->parm1, pb->parm2);
                break;
            case 3:
                destroyDebugLock();
                CloseHandle(_teldaraConfigLock);
                CloseHandle(_pluginConfigLock);
                _teldaraConfigLock = null;
                _pluginConfigLock = null;
                break;
            case 7:
                glueSessionShutdown(pb->parm2);
                break;
            case 8:
                glueFileShutdown(pb->parm2, pb->parm3);
                break;
        }
    }

    /// <summary>
    /// The plug-in has no idle work.
    /// </summary>
    internal static void pluginFMIdle(byte idleLevel, ulong sessionID)
    {
    }

    /// <summary>
    /// Each entry of the session has its variables destroyed, is freed and leaves the vector.
    /// </summary>
    internal static void pluginVariablesCleanup(ulong sessionID)
    {
        std.uo iterator;
        Begin(_pluginVariables, &iterator);
        while (iterator._Ptr != _pluginVariables->_Mylast)
        {
            PluginVariables** entry = IteratorValue(&iterator);
            if ((*entry)->_SessionID != sessionID)
            {
                IteratorIncrement(&iterator);
                continue;
            }

            FreePluginVariables((nint*)entry);
            memmove(entry, entry + 1, (ulong)((byte*)_pluginVariables->_Mylast - (byte*)(entry + 1)));
            _pluginVariables->_Mylast--;
        }
    }

    private static void FreePluginVariables(nint* entry)
    {
        PluginVariables* variables = (PluginVariables*)*entry;
        std.Vector.Destroy<TELDARAVariable>(&variables->_Variables, &DestroyVariable);
        delete(variables);
    }

    private static void DeleteEntry(nint* entry)
    {
        delete((void*)*entry);
    }

    internal static void trp()
    {
        std.Vector.Destroy<nint>(_pluginVariables, &FreePluginVariables);
    }

    internal static void vht()
    {
        Destroy(_scriptQueue);
    }

    internal static void vjv()
    {
        Destroy(_barcodeProfiles);
    }

    internal static void vjx()
    {
        Destroy(_regexCache);
    }

    internal static void vjz()
    {
        std.Vector.Destroy<nint>(_debugVariables, &DeleteEntry);
    }
}
