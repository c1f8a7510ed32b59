/*
 * Sets and checks file paths, copies or moves files and folders, and copies and destroys the
 * plug-in's variables, scripts and barcode profiles. TransferItem recurses through folders and
 * releases each directory listing and file stream through its handle wrapper in finally blocks.
 * The copy routines copy-construct each string field of a struct, and the Destroy helpers free
 * those same fields; the vector routines use both kinds as their per-element callbacks.
 */
using System;
using System.IO;

/// <summary>
/// The plug-in's dates, file references, variables, scripts and barcode profiles.
/// </summary>
internal unsafe partial class Module1
{
    internal static long vak(TELDARADateTime* a)
    {
        return a->_Microseconds;
    }

    /// <summary>
    /// Stores the path and answers whether a file or folder is there.
    /// </summary>
    internal static bool vbq(TELDARAFileRef* a, std.bc* newPath)
    {
        // The path is stored even when nothing exists there, so a false result still leaves
        // a->_Path set.
        string path = newPath->Value;
        a->_Path.Value = path;
        return File.Exists(path) || Directory.Exists(path);
    }

    internal static void ukx(TELDARAFileRef* a)
    {
        a->_Path.Free();
    }

    /// <summary>
    /// Copies (flag false) or moves (flag true) the source, src's path joined with addSrcFileName
    /// when that is given, to the target: dest's path joined with addDestItemName when that is
    /// given, else with the source's name when dest is a folder, else dest's path. A folder goes
    /// with its contents. False when the source is missing or the transfer fails.
    /// </summary>
    internal static bool uph(TELDARAFileRefEx* a, TELDARAFileRef* destRef, std.bc* addSrcFileName, std.bc* addDestItemName, bool flag)
    {
        string source = a->_Ref._Path.Value;
        // An empty addSrcFileName leaves the source as src's own path.
        if (addSrcFileName->Value.Length > 0)
        {
            source = Path.Combine(source, addSrcFileName->Value);
        }

        string target = destRef->_Path.Value;
        if (addDestItemName->Value.Length > 0)
        {
            target = Path.Combine(target, addDestItemName->Value);
        }
        else if (Directory.Exists(target))
        {
            // The trailing separator is trimmed first because GetFileName returns empty for a path
            // ending in one: source C:\in\a\ into folder C:\out gives target C:\out\a.
            target = Path.Combine(target, Path.GetFileName(Path.TrimEndingDirectorySeparator(source)));
        }

        // The check comes after the target is worked out but before anything is written, so a
        // missing source touches nothing.
        if (!File.Exists(source) && !Directory.Exists(source))
        {
            return false;
        }

        // Only IOException and UnauthorizedAccessException turn into false; any other exception
        // propagates. Items transferred before a failure stay at the target, and when moving they
        // are already deleted at the source.
        try
        {
            TransferItem(source, target, flag);
            return true;
        }
        catch (IOException)
        {
            return false;
        }
        catch (UnauthorizedAccessException)
        {
            return false;
        }
    }

    private static void TransferItem(string source, string target, bool move)
    {
        if (Directory.Exists(source))
        {
            // CreateDirectory also succeeds when the folder exists, so the contents merge into an
            // existing target.
            Directory.CreateDirectory(target);
            px entries;
            AllocHandle(&entries);
            try
            {
                SetTarget(&entries, new DirectoryInfo(source).GetFileSystemInfos());
                foreach (FileSystemInfo entry in GetTarget(&entries))
                {
                    TransferItem(entry.FullName, Path.Combine(target, entry.Name), move);
                }
            }
            finally
            {
                FreeHandle(&entries);
            }

            if (move)
            {
                // This delete is not recursive; it can only succeed because every entry was moved
                // out above.
                Directory.Delete(source);
            }

            return;
        }

        qe input;
        qe output;
        AllocHandle(&input, new FileStream(source, FileMode.Open, FileAccess.Read));
        try
        {
            // FileMode.Create truncates an existing target file. Opening it inside input's try
            // means the input is still disposed if this open throws.
            AllocHandle(&output, new FileStream(target, FileMode.Create, FileAccess.Write, FileShare.None));
            try
            {
                GetTarget(&input).CopyTo(GetTarget(&output));
            }
            finally
            {
                GetTarget(&output).Dispose();
                FreeHandle(&output);
            }
        }
        finally
        {
            GetTarget(&input).Dispose();
            FreeHandle(&input);
        }

        if (move)
        {
            // The source file is deleted only after both streams are closed and the copy has
            // finished.
            File.Delete(source);
        }
    }

    internal static void usj(TELDARAVariable* _Pdest, TELDARAVariable* _Src)
    {
        std.bc.CopyConstruct(&_Pdest->_Name, &_Src->_Name);
        std.bc.CopyConstruct(&_Pdest->_Value, &_Src->_Value);
    }

    private static void DestroyVariable(TELDARAVariable* a)
    {
        a->_Name.Free();
        a->_Value.Free();
    }

    /// <summary>
    /// Constructs count copies of *pval from first on.
    /// </summary>
    internal static void vmb(TELDARAVariable* _First, int _Count, TELDARAVariable* _Pval, std.op* _Al, long unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        // A count of zero or below constructs nothing.
        for (int i = 0; i < _Count; i++)
        {
            usj(_First + i, _Pval);
        }
    }

    internal static void vmg(std.og* a, std.nv _Where, std.nv _First, std.nv _Last, std.forward_iterator_tag tag)
    {
        // usj copy-constructs each inserted element.
        std.Vector.Insert(a, _Where._Ptr, _First._Ptr, _Last._Ptr, &usj);
    }

    internal static void vnx(FMPScript* _Pdest, FMPScript* _Src)
    {
        std.bc.CopyConstruct(&_Pdest->_FileName, &_Src->_FileName);
        std.bc.CopyConstruct(&_Pdest->_ScriptName, &_Src->_ScriptName);
        std.bc.CopyConstruct(&_Pdest->_Parameter, &_Src->_Parameter);
    }

    private static void DestroyScript(FMPScript* a)
    {
        a->_FileName.Free();
        a->_ScriptName.Free();
        a->_Parameter.Free();
    }

    internal static void vhx(std.LayoutBlock32C* a)
    {
        // Each element's three strings are freed through DestroyScript.
        std.Vector.Destroy<FMPScript>(a, &DestroyScript);
    }

    internal static void vtc(BarcodeProfile* _Pdest, BarcodeProfile* _Src)
    {
        std.bc.CopyConstruct(&_Pdest->_Name, &_Src->_Name);
        // The symbology is a plain int, so it is assigned directly, not copy-constructed.
        _Pdest->_Symbology = _Src->_Symbology;
    }

    private static void DestroyProfile(BarcodeProfile* a)
    {
        a->_Name.Free();
    }

    internal static void vuq(std.LayoutBlock32A* a)
    {
        // Each profile's name is freed through DestroyProfile.
        std.Vector.Destroy<BarcodeProfile>(a, &DestroyProfile);
    }
}
