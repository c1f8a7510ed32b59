/*
 * Drives Module1's low-level string, memory, tree, formatting and parsing helpers over unmanaged
 * or pinned memory and checks the bytes they leave behind. Fixed blocks pin managed arrays so that
 * raw pointers stay valid during each call. NativeMemory allocations are freed by the test that
 * made them.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

/// <summary>
/// The native plumbing as the first commit calls it: strings, copies, tree iterators, memchr,
/// vsprintf, the locale, digit parsing and exceptions.
/// </summary>
public unsafe class PlumbingTests
{
    /// <summary>
    /// The tree node header comes first, so an IntNode pointer can be treated as a node pointer,
    /// with the node's value right behind it.
    /// </summary>
    private struct IntNode
    {
        internal std.TreeNode _Header;
        internal int _Value;
    }

    [Fact]
    public void WideAndNarrowStringsAssign()
    {
        std.bc source = default;
        source.Value = "hello";
        std.bc target = default;
        target.Value = "old";
        Assert.Equal("hello", Module1.Assign(&target, &source)->Value);
        Assert.Equal("hello", Module1.AssignSubstring(&target, &source)->Value);
        // Assigning a string to itself must keep its text.
        Assert.Equal("hello", Module1.Assign(&target, &target)->Value);
        std.bc constructed;
        // SetFrom builds into an uninitialized local, either from a string or from one character
        // followed by a terminator.
        Assert.Equal("hello", Module1.SetFrom(&constructed, &source)->Value);
        Assert.Equal("x", Module1.SetFrom(&constructed, 'x')->Value);
        Assert.Equal('\0', constructed._Ptr[1]);

        std.bb narrowSource = default;
        narrowSource.Value = "caf\u00e9";
        std.bb narrow = default;
        Assert.Equal("caf\u00e9", Module1.Assign(&narrow, &narrowSource)->Value);
        Assert.Equal("caf\u00e9", Module1.AssignSubstring(&narrow, &narrowSource)->Value);
        // Four characters give a size of 4, so é is held as one narrow byte.
        Assert.Equal(4UL, narrow._Size);
        Assert.Equal("y", Module1.SetFrom(&narrow, (sbyte)'y')->Value);
        source.Free();
        target.Free();
    }

    [Fact]
    public void OverlappingCopies()
    {
        char[] wide = "abcdef".ToCharArray();
        fixed (char* p = wide)
        {
            // The destination comes first. Copying 4 characters from p to p + 1 overlaps forward,
            // so the source must be read before it is overwritten, giving aabcdf; the return value
            // is the destination.
            Assert.True(Module1.CopyChars(p + 1, p, 4) == p + 1);
        }

        Assert.Equal("aabcdf", new string(wide));
        byte[] narrow = Encoding.ASCII.GetBytes("abcdef");
        fixed (byte* p = narrow)
        {
            // Here the source p + 2 lies after the destination p, so cdef moves to the front and
            // the last two bytes stay, giving cdefef.
            Module1.CopyBytes((sbyte*)p, (sbyte*)p + 2, 4);
        }

        Assert.Equal("cdefef", Encoding.ASCII.GetString(narrow));
    }

    [Fact]
    public void TreeIteratorsWalkInOrderThroughTheHead()
    {
        IntNode* head = (IntNode*)NativeMemory.AllocZeroed((nuint)(4 * sizeof(IntNode)));
        IntNode* one = head + 1;
        IntNode* two = head + 2;
        IntNode* three = head + 3;
        // The head is the sentinel: it is marked nil, its parent is the root two, and its left and
        // right are the smallest and largest nodes. Each leaf's empty children point back to the
        // head, and the zeroed allocation leaves every real node's nil flag at 0.
        head->_Header._Isnil = 1;
        head->_Header._Parent = &two->_Header;
        head->_Header._Left = &one->_Header;
        head->_Header._Right = &three->_Header;
        two->_Header = new std.TreeNode { _Left = &one->_Header, _Right = &three->_Header, _Parent = &head->_Header };
        one->_Header = new std.TreeNode { _Left = &head->_Header, _Right = &head->_Header, _Parent = &two->_Header };
        three->_Header = new std.TreeNode { _Left = &head->_Header, _Right = &head->_Header, _Parent = &two->_Header };
        one->_Value = 1;
        two->_Value = 2;
        three->_Value = 3;

        // The iterator is the node pointer itself, so its address is passed as the iterator.
        // Stepping past three lands on the head, and stepping back from the head returns to three.
        IntNode* iterator = one;
        Assert.True(Module1.IteratorIncrement((std.de*)&iterator) != null && iterator == two);
        Module1.IteratorIncrement((std.de*)&iterator);
        Assert.Equal(3, iterator->_Value);
        Module1.IteratorIncrement((std.de*)&iterator);
        Assert.True(iterator == head);
        Module1.IteratorDecrement((std.de*)&iterator);
        Assert.Equal(3, iterator->_Value);
        Module1.IteratorDecrement((std.de*)&iterator);
        Module1.IteratorDecrement((std.de*)&iterator);
        Assert.Equal(1, iterator->_Value);
        NativeMemory.Free(head);
    }

    [Fact]
    public void MemchrFindsTheFirstByte()
    {
        byte[] bytes = Encoding.ASCII.GetBytes("abcdc");
        fixed (byte* p = bytes)
        {
            // The first c, at offset 2, is returned, not the one at offset 4.
            Assert.True(Module1.memchr(p, 'c', 5) == p + 2);
            // Adding 256 does not change the match, because memchr compares only the value's low
            // byte. With a count of 2 the search never reaches c.
            Assert.True(Module1.memchr(p, 'c' + 256, 5) == p + 2);
            Assert.True(Module1.memchr(p, 'c', 2) == null);
        }
    }

    [Fact]
    public void VsprintfFormatsAVaList()
    {
        byte[] text = Encoding.ASCII.GetBytes("ab\0");
        byte[] format = Encoding.ASCII.GetBytes("%s:%c:%d:%05i:%05d:%u:%x:%X:%3d%%\0");
        byte[] output = new byte[64];
        fixed (byte* s = text, f = format, d = output)
        {
            // Each argument takes one 8-byte slot, pointers and integers alike, and the formatter
            // walks them in the order of the format string.
            long* args = stackalloc long[] { (long)s, 'z', -7, 42, -42, 4000000000L, 255, 255, 9 };
            int count = Module1.__insecure_vsprintf((sbyte*)d, (sbyte*)f, (sbyte*)args);
            // Zero padding puts the sign first, so %05d of -42 gives -0042. %u prints 4000000000,
            // beyond the int range, %3d pads 9 with two spaces, and %% gives one percent sign.
            string expected = "ab:z:-7:00042:-0042:4000000000:ff:FF:  9%";
            // The count excludes the terminator, which is still written right after the text.
            Assert.Equal(expected.Length, count);
            Assert.Equal(expected, Encoding.ASCII.GetString(output, 0, count));
            Assert.Equal(0, output[count]);
        }
    }

    [Fact]
    public void UserLocaleIsTheCurrentCulture()
    {
        Assert.Equal((uint)CultureInfo.CurrentCulture.LCID, Module1.GetUserLocaleId());
    }

    [Fact]
    public void ParseWideReadsDigitsBelowTheRadix()
    {
        fixed (char* text = "1a7z")
        {
            char* position = text;
            // In base 16 the digits 1, a and 7 give 1 × 256 + 10 × 16 + 7 = 423, and the cursor
            // stops on z. In base 10 the a already ends the number after one digit.
            Assert.Equal(0x1a7, Module1.ParseWide(null, &position, text + 4, 16));
            Assert.True(position == text + 3);
            position = text;
            Assert.Equal(1, Module1.ParseWide(null, &position, text + 4, 10));
            Assert.True(position == text + 1);
            position = text + 3;
            // Starting on a non-digit returns -1 and leaves the cursor where it was. An end of
            // text + 2 limits the read to 1a, which is 26.
            Assert.Equal(-1, Module1.ParseWide(null, &position, text + 4, 16));
            Assert.True(position == text + 3);
            position = text;
            Assert.Equal(0x1a, Module1.ParseWide(null, &position, text + 2, 16));
        }
    }

    [Fact]
    public void ExceptionsFreeTheirMessageAndRaiseIt()
    {
        std.exception* error = (std.exception*)NativeMemory.AllocZeroed((nuint)sizeof(std.exception));
        error->_What = (sbyte*)NativeMemory.Alloc(4);
        Encoding.ASCII.GetBytes("bad\0", new System.Span<byte>(error->_What, 4));
        // With _DoFree set, the exception owns its message buffer. HandleRuntimeError raises it as
        // an SEHException carrying that text, and DestroyException frees the buffer and nulls the
        // pointer.
        error->_DoFree = 1;
        SEHException raised = Assert.Throws<SEHException>(() => Module1.HandleRuntimeError((std.runtime_error*)error));
        Assert.Equal("bad", raised.Message);
        Module1.DestroyException((std.runtime_error*)error);
        Assert.True(error->_What == null);
        NativeMemory.Free(error);
    }
}
