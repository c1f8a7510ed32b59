using System;

/// <summary>
/// The plug-in's text and string list logic.
/// </summary>
internal unsafe partial class Module1
{
    internal static void vqo(std.bb* ioWorking, sbyte find, sbyte replacement, bool caseInsensitive)
    {
        ioWorking->Value = ReplaceAll(ioWorking->Value, ((char)(byte)find).ToString(), ((char)(byte)replacement).ToString(), caseInsensitive);
    }

    internal static void vqo(std.bb* ioWorking, std.bb* find, std.bb* replacement, bool caseInsensitive)
    {
        ioWorking->Value = ReplaceAll(ioWorking->Value, find->Value, replacement->Value, caseInsensitive);
    }

    internal static void vqp(std.bc* ioWorking, char find, char replacement, bool caseInsensitive)
    {
        ioWorking->Value = ReplaceAll(ioWorking->Value, find.ToString(), replacement.ToString(), caseInsensitive);
    }

    internal static void vqp(std.bc* ioWorking, std.bc* find, std.bc* replacement, bool caseInsensitive)
    {
        ioWorking->Value = ReplaceAll(ioWorking->Value, find->Value, replacement->Value, caseInsensitive);
    }

    /// <summary>
    /// Replaces every occurrence of find; an empty find changes nothing.
    /// </summary>
    private static string ReplaceAll(string working, string find, string replacement, bool caseInsensitive)
    {
        if (find.Length == 0)
        {
            return working;
        }

        return working.Replace(find, replacement, Comparison(!caseInsensitive));
    }

    private static StringComparison Comparison(bool caseSensitive)
    {
        return caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
    }

    internal static bool vqq(std.bc* working, std.bc* search, bool caseInsensitive)
    {
        return working->Value.StartsWith(search->Value, Comparison(!caseInsensitive));
    }

    /// <summary>
    /// The index of the n-th find at or after start, or ulong.MaxValue when there are fewer or n
    /// is below 1.
    /// </summary>
    internal static ulong vqs(std.bc* working, char find, bool caseInsensitive, ulong start, short occurrence)
    {
        string text = working->Value;
        string findText = find.ToString();
        int found = 0;
        for (ulong i = start; i < (ulong)text.Length; i++)
        {
            if (string.Compare(text, (int)i, findText, 0, 1, Comparison(!caseInsensitive)) == 0 && ++found == occurrence)
            {
                return i;
            }
        }

        return ulong.MaxValue;
    }

    /// <summary>
    /// Digits, with '.' only when decimalOK and more than one only when allowMultipleDecimals, a
    /// leading sign only when signOK, surrounding whitespace only when whitespaceOK, and at least
    /// one digit when digitRequired.
    /// </summary>
    internal static bool vqu(std.bc* working, bool signOK, bool digitRequired, bool whitespaceOK, bool decimalOK, bool allowMultipleDecimals)
    {
        string text = TrimSpaces(working->Value, whitespaceOK, whitespaceOK);
        int first = signOK && text.Length > 0 && (text[0] == '+' || text[0] == '-') ? 1 : 0;
        int digits = 0;
        int decimals = 0;
        for (int i = first; i < text.Length; i++)
        {
            if (char.IsAsciiDigit(text[i]))
            {
                digits++;
            }
            else if (text[i] != '.' || !decimalOK || (++decimals > 1 && !allowMultipleDecimals))
            {
                return false;
            }
        }

        return digits > 0 || !digitRequired;
    }

    /// <summary>
    /// Replaces outResult with the pieces of working split at delimiter, each trimmed as asked.
    /// With checkForQuotedDelimiters a delimiter between double quotes does not split.
    /// </summary>
    internal static void vgk(std.LayoutBlock32K* outResult, std.bc* working, char delimiter, StringListTrimLineType trimLineType, bool checkForQuotedDelimiters)
    {
        string text = working->Value;
        std.Vector.Destroy<std.bc>(outResult, &DestroyString);
        bool quoted = false;
        int pieceStart = 0;
        for (int i = 0; i <= text.Length; i++)
        {
            if (i < text.Length && (text[i] != delimiter || quoted))
            {
                quoted = quoted != (checkForQuotedDelimiters && text[i] == '"');
                continue;
            }

            string piece = text.Substring(pieceStart, i - pieceStart);
            bool leading = trimLineType == StringListTrimLineType.Leading || trimLineType == StringListTrimLineType.Both;
            bool trailing = trimLineType == StringListTrimLineType.Trailing || trimLineType == StringListTrimLineType.Both;
            AppendLine(outResult, TrimSpaces(piece, leading, trailing));
            pieceStart = i + 1;
        }
    }

    /// <summary>
    /// Drops the whitespace, as charIsSpace tells it, from the ends asked for.
    /// </summary>
    private static string TrimSpaces(string text, bool leading, bool trailing)
    {
        int first = 0;
        int end = text.Length;
        while (leading && first < end && charIsSpace(text[first]))
        {
            first++;
        }

        while (trailing && end > first && charIsSpace(text[end - 1]))
        {
            end--;
        }

        return text.Substring(first, end - first);
    }

    private static void DestroyString(std.bc* a)
    {
        a->Free();
    }

    private static void AppendLine(std.LayoutBlock32K* list, string line)
    {
        std.bc value = default;
        value.Value = line;
        std.Vector.Insert(list, list->_Mylast, &value, &value + 1, null);
    }

    /// <summary>
    /// Writes the iterator of the first line equal to find, or end, through a.
    /// </summary>
    internal static void vgs(std.oh* a, std.LayoutBlock32K* working, std.bc* find, bool caseSensitive)
    {
        string findText = find->Value;
        Begin(working, a);
        while (a->_Ptr != working->_Mylast && !string.Equals(IteratorValue(a)->Value, findText, Comparison(caseSensitive)))
        {
            IteratorIncrement(a);
        }
    }

    /// <summary>
    /// The index of the first line, among the first maxLines, whose text before its first
    /// delimiter is name, or ulong.MaxValue.
    /// </summary>
    internal static ulong vgx(std.LayoutBlock32K* working, std.bc* name, char delimiter, bool caseSensitive, ulong maxLines)
    {
        string nameText = name->Value;
        ulong count = (ulong)(working->_Mylast - working->_Myfirst);
        for (ulong i = 0; i < count && i < maxLines; i++)
        {
            string line = StringAt(working, i)->Value;
            int delimiterIndex = line.IndexOf(delimiter);
            string lineName = delimiterIndex < 0 ? line : line.Substring(0, delimiterIndex);
            if (string.Equals(lineName, nameText, Comparison(caseSensitive)))
            {
                return i;
            }
        }

        return ulong.MaxValue;
    }

    /// <summary>
    /// Appends each line of lines, split at CR, LF or CRLF.
    /// </summary>
    internal static void vgz(std.LayoutBlock32K* ioResult, std.bc* lines)
    {
        foreach (string line in lines->Value.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None))
        {
            AppendLine(ioResult, line);
        }
    }
}
