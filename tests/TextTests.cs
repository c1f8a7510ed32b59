/*
 * Exercises the plug-in's string and string-list routines in Module1 through xUnit facts. Small
 * helpers build inputs by setting a Value field and read a list back into a string array. Each
 * fact passes pointers to local values, then checks the results against literal strings or
 * indices, where ulong.MaxValue is the expected result of a search that finds nothing. List facts
 * start from a default list and fill it through the append, split or insert routines before
 * reading it back.
 */
using Xunit;

/// <summary>
/// The plug-in's text and string list logic, through the first commit's methods.
/// </summary>
public unsafe class TextTests
{
    /// <summary>
    /// Wide and Narrow start from a default value and set only its Value field. The facts then take
    /// the addresses of these locals with &amp;, which the unsafe class allows for stack variables.
    /// </summary>
    internal static std.bc Wide(string text)
    {
        std.bc value = default;
        value.Value = text;
        return value;
    }

    private static std.bb Narrow(string text)
    {
        std.bb value = default;
        value.Value = text;
        return value;
    }

    /// <summary>
    /// The array length is the pointer difference between _Mylast and _Myfirst, so three stored
    /// items give 3. Each item is then read by index through StringAt.
    /// </summary>
    private static string[] Lines(std.LayoutBlock32K* list)
    {
        string[] lines = new string[list->_Mylast - list->_Myfirst];
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i] = Module1.StringAt(list, (ulong)i)->Value;
        }

        return lines;
    }

    [Fact]
    public void ReplaceAllOnWideAndNarrowStrings()
    {
        // The bool argument chooses case-insensitive matching. With false, only the lowercase 'a'
        // in "aAbA" becomes 'x', giving "xAbA". With true, both 'A's become 'y', giving "xyby".
        std.bc wide = Wide("aAbA");
        Module1.stringReplaceAllInPlace(&wide, 'a', 'x', false);
        Assert.Equal("xAbA", wide.Value);
        Module1.stringReplaceAllInPlace(&wide, 'a', 'y', true);
        Assert.Equal("xyby", wide.Value);
        std.bc text = Wide("Hello hello");
        std.bc find = Wide("hello");
        std.bc replacement = Wide("bye");
        Module1.stringReplaceAllInPlace(&text, &find, &replacement, false);
        Assert.Equal("Hello bye", text.Value);
        Module1.stringReplaceAllInPlace(&text, &find, &replacement, true);
        Assert.Equal("bye bye", text.Value);
        // An empty search string leaves the text unchanged rather than matching at every position.
        std.bc empty = default;
        Module1.stringReplaceAllInPlace(&text, &empty, &replacement, true);
        Assert.Equal("bye bye", text.Value);

        std.bb narrow = Narrow("aAbA");
        Module1.stringReplaceAllInPlace(&narrow, (sbyte)'a', (sbyte)'x', false);
        Assert.Equal("xAbA", narrow.Value);
        Module1.stringReplaceAllInPlace(&narrow, (sbyte)'a', (sbyte)'y', true);
        Assert.Equal("xyby", narrow.Value);
        // When case must match, "BY" is not found in "xyby". Ignoring case, it matches the final
        // "by", which gives "xy--".
        std.bb narrowFind = Narrow("BY");
        std.bb narrowReplacement = Narrow("--");
        Module1.stringReplaceAllInPlace(&narrow, &narrowFind, &narrowReplacement, false);
        Assert.Equal("xyby", narrow.Value);
        Module1.stringReplaceAllInPlace(&narrow, &narrowFind, &narrowReplacement, true);
        Assert.Equal("xy--", narrow.Value);
    }

    [Fact]
    public void StartsWithBothWays()
    {
        std.bc working = Wide("Hello");
        std.bc lower = Wide("he");
        std.bc exact = Wide("He");
        // A true flag ignores case, so "he" is a prefix of "Hello". With false, only the exact
        // "He" matches.
        Assert.True(Module1.stringStartsWith(&working, &lower, true));
        Assert.False(Module1.stringStartsWith(&working, &lower, false));
        Assert.True(Module1.stringStartsWith(&working, &exact, false));
    }

    [Fact]
    public void FindNthOccurrence()
    {
        // The commas in "a,b,c,d" sit at 1, 3 and 5. Searching from 0, the second comma is at 3. A
        // fourth comma does not exist and an Nth of zero finds nothing, so both give
        // ulong.MaxValue. Starting at 2, the first comma is at 3.
        std.bc working = Wide("a,b,c,d");
        Assert.Equal(3UL, Module1.stringFindNth(&working, ',', false, 0, 2));
        Assert.Equal(ulong.MaxValue, Module1.stringFindNth(&working, ',', false, 0, 4));
        Assert.Equal(ulong.MaxValue, Module1.stringFindNth(&working, ',', false, 0, 0));
        Assert.Equal(3UL, Module1.stringFindNth(&working, ',', false, 2, 1));
        // In "xAyaz", ignoring case counts 'A' at 1 and then 'a' at 3. Matching case, the first
        // 'a' is already at 3.
        std.bc mixed = Wide("xAyaz");
        Assert.Equal(3UL, Module1.stringFindNth(&mixed, 'a', true, 0, 2));
        Assert.Equal(3UL, Module1.stringFindNth(&mixed, 'a', false, 0, 1));
    }

    [Fact]
    public void IsNumericByItsFlags()
    {
        bool IsNumeric(string text, bool decimalOK, bool whitespaceOK, bool allowMultipleDecimals)
        {
            std.bc working = Wide(text);
            return Module1.stringIsNumeric(&working, decimalOK, whitespaceOK, allowMultipleDecimals);
        }

        // Whitespace is accepted only around the digits, so " 7 8" fails. A sign fails, so "-3" is
        // rejected. The empty string and a lone "." also fail.
        Assert.True(IsNumeric("12", false, false, false));
        Assert.True(IsNumeric("1.5", true, false, false));
        Assert.False(IsNumeric("1.5", false, false, false));
        Assert.False(IsNumeric("1.2.3", true, false, false));
        Assert.True(IsNumeric("1.2.3", true, false, true));
        Assert.False(IsNumeric(" 7 ", false, false, false));
        Assert.True(IsNumeric(" 7 ", false, true, false));
        Assert.False(IsNumeric(" 7 8", false, true, false));
        Assert.False(IsNumeric("-3", false, true, false));
        Assert.False(IsNumeric("", true, true, true));
        Assert.False(IsNumeric(".", true, false, false));
    }

    [Fact]
    public void SplitTrimsAndKeepsQuotedDelimiters()
    {
        // Each split replaces the list's contents instead of appending, since every assertion sees
        // exactly one call's pieces. With the quote flag true, the comma inside "c,d" stays in one
        // piece; with false, it splits into "\"c" and "d\"". Leading trim strips both the space
        // and the tab.
        std.LayoutBlock32K list = default;
        std.bc working = Wide(" a ,\t b ,\"c,d\" ");
        Module1.stringlistSplitString(&list, &working, ',', StringListTrimLineType.None, true);
        Assert.Equal(new[] { " a ", "\t b ", "\"c,d\" " }, Lines(&list));
        Module1.stringlistSplitString(&list, &working, ',', StringListTrimLineType.Leading, true);
        Assert.Equal(new[] { "a ", "b ", "\"c,d\" " }, Lines(&list));
        Module1.stringlistSplitString(&list, &working, ',', StringListTrimLineType.Trailing, true);
        Assert.Equal(new[] { " a", "\t b", "\"c,d\"" }, Lines(&list));
        Module1.stringlistSplitString(&list, &working, ',', StringListTrimLineType.Both, false);
        Assert.Equal(new[] { "a", "b", "\"c", "d\"" }, Lines(&list));
    }

    [Fact]
    public void FindLinesAndNames()
    {
        std.LayoutBlock32K list = default;
        // The list holds "x=1", "Name=2" and "b". Here a true flag means case-sensitive, so "B" is
        // not found and the iterator equals _Mylast. With false, the search lands on "b".
        std.bc working = Wide("x=1\nName=2\nb");
        Module1.stringlistAppendLines(&list, &working);
        std.oh found;
        std.bc find = Wide("B");
        Module1.stringlistIterOfString(&found, &list, &find, true);
        Assert.True(found._Ptr == list._Mylast);
        Module1.stringlistIterOfString(&found, &list, &find, false);
        Assert.Equal("b", Module1.IteratorValue(&found)->Value);

        // "name" matches the name part of "Name=2" at index 1 only when case is ignored (false).
        // With true, nothing matches and the result is ulong.MaxValue. For vgx, the test only
        // checks that it returns ulong.MaxValue for these arguments.
        std.bc name = Wide("name");
        Assert.Equal(1UL, Module1.stringlistIndexOfName(&list, &name, '=', false));
        Assert.Equal(ulong.MaxValue, Module1.stringlistIndexOfName(&list, &name, '=', true));
        Assert.Equal(ulong.MaxValue, Module1.vgx(&list, &name, '=', false, 1));
    }

    [Fact]
    public void AppendLinesSplitsAtEveryLineEnd()
    {
        std.LayoutBlock32K list = default;
        std.bc first = Wide("z");
        // "\r", "\n" and "\r\n" each end one line, and "\r\n" produces no empty line between "c"
        // and "d". The new lines are appended after the existing "z".
        std.bc lines = Wide("a\rb\nc\r\nd");
        Module1.stringlistAppendLines(&list, &first);
        Module1.stringlistAppendLines(&list, &lines);
        Assert.Equal(new[] { "z", "a", "b", "c", "d" }, Lines(&list));
    }

    [Fact]
    public void InsertEmplaceAndInsertRange()
    {
        std.LayoutBlock32K list = default;
        std.bc b = Wide("b");
        std.bc d = Wide("d");
        std.nx where;
        std.oh inserted;
        // Insert into the empty list gives ["b"]. Emplace at begin plus one, which is the end,
        // then gives ["b","d"].
        Module1.Begin(&list, &where);
        Module1.Insert(&list, &inserted, where, &b);
        Assert.Equal("b", Module1.IteratorDeref(&inserted)->Value);
        Module1.Begin(&list, &where);
        Module1.IteratorIncrement(&where);
        Module1.Emplace(&list, &inserted, where, &d);
        Assert.Equal("d", inserted._Ptr->Value);

        // other holds "a", "c" and "e". The range first..last covers one item, and both ends step
        // forward after each insert. So "a" goes to the front, "c" goes before "d" at begin plus
        // two, and "e" goes at the end. where is rebuilt each time from the list's current begin
        // or _Mylast.
        std.LayoutBlock32K other = default;
        std.bc parts = Wide("a\nc\ne");
        Module1.stringlistAppendLines(&other, &parts);
        std.nx first;
        std.nx last;
        Module1.Begin(&other, &first);
        last = first;
        Module1.IteratorIncrement(&last);
        Module1.Begin(&list, &where);
        Module1.InsertRange(&list, where, first, last);
        Module1.IteratorIncrement(&first);
        Module1.IteratorIncrement(&last);
        Module1.Begin(&list, &where);
        Module1.IteratorIncrement(&where);
        Module1.IteratorIncrement(&where);
        Module1.InsertRange(&list, where, first, last);
        where._Ptr = list._Mylast;
        Module1.IteratorIncrement(&first);
        Module1.IteratorIncrement(&last);
        Module1.InsertRange(&list, where, first, last);
        Assert.Equal(new[] { "a", "b", "c", "d", "e" }, Lines(&list));
        where._Ptr = list._Mylast;
        // Decrementing from _Mylast reaches the last item, "e".
        Module1.IteratorDecrement(&where);
        Assert.Equal("e", Module1.IteratorValue(&where)->Value);
    }
}
