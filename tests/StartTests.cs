/*
 * Tests the module's life cycle and its shared static state: the encoded exit list between tif and
 * tig, the domain unload that runs that list, the host entry point FMExternCallProc, the
 * per-session variable list and the configuration locks. The facts read and change the same
 * Module1 statics, which is why parallel test runs are turned off. Several facts pair a Call(0,
 * ...) that sets up the locks with a Call(3) that tears them down, so the next fact starts without
 * them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The module's start and stop, the host's entry, and the settings and locks.
/// </summary>
public unsafe class StartTests
{
    /// <summary>
    /// Collects callback names in run order for the exit list check.
    /// </summary>
    private static readonly List<string> Ran = new List<string>();

    private static void RecordFirst()
    {
        Ran.Add("first");
    }

    private static void RecordLater()
    {
        Ran.Add("later");
    }

    /// <summary>
    /// Both ends of the list and every entry are stored encoded, so each is decoded before it is
    /// followed or compared. The walk stops at tig, one past the last entry.
    /// </summary>
    private static List<IntPtr> ExitList()
    {
        List<IntPtr> entries = new List<IntPtr>();
        delegate*<void>* end = (delegate*<void>*)Module1.DecodePointer(Module1.tig);
        for (delegate*<void>* entry = (delegate*<void>*)Module1.DecodePointer(Module1.tif); entry < end; entry++)
        {
            entries.Add((IntPtr)Module1.DecodePointer(*entry));
        }

        return entries;
    }

    /// <summary>
    /// Fills a call block the way the host would and returns the result field that the entry point
    /// writes.
    /// </summary>
    private static ulong Call(byte whichCall, short version = 0, byte parm1 = 0, ulong parm2 = 0)
    {
        fmx.FMX_ExternCallStruct pb = default;
        pb.whichCall = whichCall;
        pb.extnVersion = version;
        pb.parm1 = parm1;
        pb.parm2 = parm2;
        Module1.FMExternCallProc(&pb);
        return pb.result;
    }

    /// <summary>
    /// Allocates zeroed session storage holding one named variable and appends its pointer at the
    /// end of the shared session list.
    /// </summary>
    private static PluginVariables* AddSession(ulong sessionID, string name)
    {
        PluginVariables* variables = (PluginVariables*)NativeMemory.AllocZeroed((nuint)sizeof(PluginVariables));
        variables->_SessionID = sessionID;
        TELDARAVariable variable = default;
        variable._Name.Value = name;
        std.Vector.Insert(&variables->_Variables, null, &variable, &variable + 1, null);
        std.Vector.Insert(Module1._pluginVariables, (nint*)Module1._pluginVariables->_Mylast, (nint*)&variables, (nint*)&variables + 1, null);
        return variables;
    }

    [Fact]
    public void ModuleStartsAndStopsThroughItsExitList()
    {
        Assert.False(Module1.NeedsInitialization());
        // After start the exit list holds five entries, in this order.
        Assert.Equal(new[] { (IntPtr)(delegate*<void>)&Module1.trp, (IntPtr)(delegate*<void>)&Module1.vht, (IntPtr)(delegate*<void>)&Module1.vjv, (IntPtr)(delegate*<void>)&Module1.vjx, (IntPtr)(delegate*<void>)&Module1.vjz }, ExitList());
        // A session is left in place, so the unload must also empty the session list.
        AddSession(9, "left at exit");

        Ran.Clear();
        // Registering 41 callbacks grows the list from 5 to 46 entries. Unload runs them last in,
        // first out, so the first callback registered is recorded last, at index 40.
        Assert.Equal(0, Module1._atexit_m(&RecordFirst));
        for (int i = 0; i < 40; i++)
        {
            Assert.Equal(0, Module1._atexit_m(&RecordLater));
        }

        Assert.Equal(46, ExitList().Count);
        Module1.DomainUnload(null, EventArgs.Empty);
        Assert.Equal(41, Ran.Count);
        Assert.Equal("first", Ran[40]);
        // After unload the list pointer is cleared, no session remains, the module needs
        // initialization again and its lock is invalid.
        Assert.True(Module1.tif == null);
        Assert.True(Module1._pluginVariables->_Myfirst == null);
        Assert.True(Module1.NeedsInitialization());
        Assert.False(Module1.IsLockValid());

        // The lock counts references: one add makes it valid, and the matching remove makes it
        // invalid again.
        Module1.AddLockReference();
        Assert.True(Module1.IsLockValid());
        Module1.RemoveLockReference();
        Assert.False(Module1.IsLockValid());

        // The guard is reset, and language support is built, used and destroyed around Initialize,
        // which must restore the five exit entries.
        Module1.ResetUninitializeGuard();
        o.LanguageSupport languageSupport;
        Module1.ConstructLanguageSupport(&languageSupport);
        Module1.Initialize(&languageSupport);
        Module1.DestroyLanguageSupport(&languageSupport);
        Assert.False(Module1.NeedsInitialization());
        Assert.Equal(5, ExitList().Count);
    }

    [Fact]
    public void ManagedCodeIsUnsafeOnlyUnderTheLoaderLock()
    {
        try
        {
            // With both reason fields at uint.MaxValue, managed code is safe. A dllmain reason of
            // 1 or 0 makes it unsafe unless the vcclrit reason is 1, and a dllmain reason of 2 is
            // safe again.
            Assert.True(Module1.IsSafeForManagedCode());
            Module1.__native_dllmain_reason = 1;
            Assert.False(Module1.IsSafeForManagedCode());
            Module1.__native_dllmain_reason = 0;
            Assert.False(Module1.IsSafeForManagedCode());
            Module1.__native_vcclrit_reason = 1;
            Assert.True(Module1.IsSafeForManagedCode());
            Module1.__native_vcclrit_reason = uint.MaxValue;
            Module1.__native_dllmain_reason = 2;
            Assert.True(Module1.IsSafeForManagedCode());
        }
        finally
        {
            // Both fields go back to uint.MaxValue, so later facts see the default state.
            Module1.__native_dllmain_reason = uint.MaxValue;
            Module1.__native_vcclrit_reason = uint.MaxValue;
        }
    }

    [Fact]
    public void HostInitRecordsVersionAndProduct()
    {
        // The result echoes the version 55, which then counts as 14.0 or later but not 15.0, and
        // the product 3 is kept; Call(3) shuts down again.
        Assert.Equal(55UL, Call(0, 55, 3));
        Assert.True(Module1.envIsFM_14_0_Plus());
        Assert.False(Module1.envIsFM_15_0_Plus());
        Assert.Equal(3, Module1.constFMProduct());
        Call(3);
    }

    [Fact]
    public void SessionShutdownRemovesThatSessionsVariablesOnly()
    {
        // trp runs first, so the count below starts from an empty list.
        Module1.trp();
        AddSession(1, "a");
        PluginVariables* other = AddSession(2, "b");
        AddSession(1, "c");
        // Ending session 1 drops both of its entries and keeps session 2's entry, with its
        // variable. Ending session 2 then empties the list.
        Call(7, parm2: 1);
        Assert.Equal(1, Module1._pluginVariables->_Mylast - Module1._pluginVariables->_Myfirst);
        Assert.True(*Module1._pluginVariables->_Myfirst == other);
        Assert.Equal("b", other->_Variables._Myfirst->_Name.Value);
        Call(7, parm2: 2);
        Assert.True(Module1._pluginVariables->_Mylast == Module1._pluginVariables->_Myfirst);
    }

    [Fact]
    public void ShutdownClosesTheDebugLockOnce()
    {
        // Shutdown clears the debug flag and nulls the config lock. A second shutdown and a direct
        // destroyDebugLock afterwards must not fail.
        Call(0, 57, 1);
        Assert.True(Module1._debugLockCreated);
        Call(3);
        Assert.False(Module1._debugLockCreated);
        Assert.True(Module1._teldaraConfigLock == null);
        Call(3);
        Module1.destroyDebugLock();
    }

    [Fact]
    public void ConfigLocksReleaseOnlyWhileMultithreaded()
    {
        Call(0, 57, 1);
        try
        {
            foreach (bool multiThreaded in new[] { false, true })
            {
                Module1.setTELDARAMultiThreaded(multiThreaded);
                // The lock fields hold GCHandle pointers to Mutex objects, so the test can take
                // each lock itself.
                Mutex teldaraLock = (Mutex)GCHandle.FromIntPtr((IntPtr)Module1._teldaraConfigLock).Target;
                Mutex pluginLock = (Mutex)GCHandle.FromIntPtr((IntPtr)Module1._pluginConfigLock).Target;
                teldaraLock.WaitOne();
                pluginLock.WaitOne();
                // In multithreaded mode, unlock releases the mutex, so the test's own ReleaseMutex
                // then fails with 0. Otherwise unlock leaves the mutex held, and that release
                // succeeds with 1.
                Module1.unlockTELDARAConfigLock();
                Module1.unlockPluginConfigLock();
                int stillHeld = multiThreaded ? 0 : 1;
                Assert.Equal(stillHeld, Module1.ReleaseMutex(Module1._teldaraConfigLock));
                Assert.Equal(stillHeld, Module1.ReleaseMutex(Module1._pluginConfigLock));
            }
        }
        finally
        {
            // Restores single-threaded mode and shuts down, so later facts start without these
            // locks.
            Module1.setTELDARAMultiThreaded(false);
            Call(3);
        }
    }
}
