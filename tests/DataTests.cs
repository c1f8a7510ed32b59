/*
 * Exercises Module1's date comparisons, its file reference copy and move, and deep copies of
 * variables, scripts and barcode profiles, all through raw pointers to stack structs. The file
 * test works in a fresh temporary folder that its finally block deletes, and its steps are
 * chained: each SetPath reassigns the source or target reference that the next TransferTo or
 * TransferToWithFlag reads, so the order of the steps matters. The copy tests free the source's
 * strings before asserting, which passes only if each copy holds its own text.
 */
using System.IO;
using Xunit;

/// <summary>
/// Dates, file references, variables, scripts and barcode profiles, through the first commit's
/// methods.
/// </summary>
public unsafe class DataTests
{
    [Fact]
    public void DatesCompare()
    {
        // Only _Microseconds differs between the three values. IsBefore and IsAfter are strict, so
        // both are false for two equal values, while IsNotAfter holds for them.
        TELDARADateTime earlier = new TELDARADateTime { _Microseconds = 1 };
        TELDARADateTime later = new TELDARADateTime { _Microseconds = 2 };
        TELDARADateTime same = new TELDARADateTime { _Microseconds = 2 };
        Assert.True(Module1.IsBefore(&earlier, &later));
        Assert.False(Module1.IsBefore(&later, &earlier));
        Assert.False(Module1.IsBefore(&later, &same));
        Assert.True(Module1.IsAfter(&later, &earlier));
        Assert.False(Module1.IsAfter(&earlier, &later));
        Assert.False(Module1.IsAfter(&later, &same));
        Assert.True(Module1.IsNotAfter(&earlier, &later));
        Assert.False(Module1.IsNotAfter(&later, &earlier));
        Assert.True(Module1.IsNotAfter(&later, &same));
    }

    [Fact]
    public void FileReferencesCopyAndMove()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            string file = Path.Combine(folder, "a.txt");
            File.WriteAllText(file, "data");
            TELDARAFileRefEx source = default;
            TELDARAFileRef target = default;
            std.bc path = TextTests.Wide(file);
            // SetPath reports whether the path exists: true for the written file and false for a
            // name never created.
            Assert.True(Module1.SetPath(&source._Ref, &path));
            path.Value = Path.Combine(folder, "missing.txt");
            Assert.False(Module1.SetPath(&target, &path));

            std.bc none = default;
            path.Value = folder;
            Module1.SetPath(&source._Ref, &path);
            std.bc sourceName = TextTests.Wide("a.txt");
            std.bc copyName = TextTests.Wide("b.txt");
            // The target still holds no path, so the copy fails. Once the target points to the
            // folder, a.txt is copied as b.txt and the original stays.
            Assert.False(Module1.TransferTo(&source, &target, &sourceName, &copyName));
            Module1.SetPath(&target, &path);
            Assert.True(Module1.TransferTo(&source, &target, &sourceName, &copyName));
            Assert.Equal("data", File.ReadAllText(Path.Combine(folder, "b.txt")));
            Assert.True(File.Exists(file));

            string sub = Path.Combine(folder, "sub");
            Directory.CreateDirectory(sub);
            path.Value = sub;
            Module1.SetPath(&target, &path);
            // With no new name the file keeps the name a.txt and moves into sub, leaving nothing
            // at the old place. The repeat fails because the source file is gone.
            Assert.True(Module1.TransferToWithFlag(&source, &target, &sourceName, &none));
            Assert.Equal("data", File.ReadAllText(Path.Combine(sub, "a.txt")));
            Assert.False(File.Exists(file));
            Assert.False(Module1.TransferToWithFlag(&source, &target, &sourceName, &none));

            File.WriteAllText(Path.Combine(sub, "c.txt"), "more");
            path.Value = sub;
            Module1.SetPath(&source._Ref, &path);
            // Source and target now both point at sub, so copying or moving a.txt onto itself
            // fails and its content is left intact.
            Assert.False(Module1.TransferTo(&source, &target, &sourceName, &none));
            Assert.False(Module1.TransferToWithFlag(&source, &target, &sourceName, &none));
            Assert.Equal("data", File.ReadAllText(Path.Combine(sub, "a.txt")));
            path.Value = Path.Combine(folder, "moved");
            Module1.SetPath(&target, &path);
            // With both names empty, the whole source folder moves to the new folder named moved,
            // taking a.txt and c.txt with it.
            Assert.True(Module1.TransferToWithFlag(&source, &target, &none, &none));
            Assert.False(Directory.Exists(sub));
            Assert.Equal("data", File.ReadAllText(Path.Combine(folder, "moved", "a.txt")));
            Assert.Equal("more", File.ReadAllText(Path.Combine(folder, "moved", "c.txt")));
            // Destroy releases the path and leaves its pointer null.
            Module1.Destroy(&source);
            Assert.True(source._Ref._Path._Ptr == null);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void VariableCopiesOutliveTheirSource()
    {
        TELDARAVariable source = default;
        source._Name.Value = "name";
        source._Value.Value = "value";
        TELDARAVariable copy;
        // ConstructVariable copies the source into uninitialized storage, and FillVariables writes
        // two copies into stack memory; InsertRange then copies that range of two into the empty
        // vector.
        Module1.ConstructVariable(null, &copy, &source);
        TELDARAVariable* filled = stackalloc TELDARAVariable[2];
        Module1.FillVariables(filled, 2, &source, null);
        std.og variables = default;
        std.nv where = default;
        std.nv first = new std.nv { _Ptr = filled };
        std.nv last = new std.nv { _Ptr = filled + 2 };
        Module1.InsertRange(&variables, where, first, last);
        // Freeing the source strings before the asserts shows that every copy holds its own text,
        // and the later write to filled[0] must not reach the vector's element.
        source._Name.Free();
        source._Value.Free();
        Assert.Equal("name", copy._Name.Value);
        Assert.Equal("value", filled[1]._Value.Value);
        Assert.Equal(2, variables._Mylast - variables._Myfirst);
        filled[0]._Name.Value = "changed";
        Assert.Equal("name", variables._Myfirst->_Name.Value);
        Assert.Equal("value", variables._Myfirst[1]._Value.Value);
    }

    [Fact]
    public void ScriptAndProfileCopiesOutliveTheirSource()
    {
        FMPScript script = default;
        script._FileName.Value = "file";
        script._ScriptName.Value = "script";
        script._Parameter.Value = "parameter";
        FMPScript scriptCopy;
        // The typed null first argument picks the ConstructElement overload for each element type.
        // The copies must keep every string and the symbology after the originals are freed.
        Module1.ConstructElement((std.sz*)null, &scriptCopy, &script);
        BarcodeProfile profile = default;
        profile._Name.Value = "profile";
        profile._Symbology = 58;
        BarcodeProfile profileCopy;
        Module1.ConstructElement((std.uq*)null, &profileCopy, &profile);
        script._FileName.Free();
        script._ScriptName.Free();
        script._Parameter.Free();
        profile._Name.Free();
        Assert.Equal("file", scriptCopy._FileName.Value);
        Assert.Equal("script", scriptCopy._ScriptName.Value);
        Assert.Equal("parameter", scriptCopy._Parameter.Value);
        Assert.Equal("profile", profileCopy._Name.Value);
        Assert.Equal(58, profileCopy._Symbology);
    }
}
