// Stand-in for the Win32 and C runtime functions of the native import table that the managed half
// calls, with the signatures it declares. Handles are GCHandles of System.Threading.Mutex.
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal struct HINSTANCE__ { }

internal struct _SECURITY_ATTRIBUTES { }

internal unsafe partial class Module1
{
    /// <summary>
    /// The per-process cookie that EncodePointer and DecodePointer XOR a pointer with.
    /// </summary>
    private static readonly nuint PointerCookie = (nuint)Random.Shared.NextInt64(1, long.MaxValue);

    public static void* EncodePointer(void* Ptr)
    {
        return (void*)((nuint)Ptr ^ PointerCookie);
    }

    public static void* DecodePointer(void* Ptr)
    {
        return (void*)((nuint)Ptr ^ PointerCookie);
    }

    internal static void* CreateMutexW(_SECURITY_ATTRIBUTES* attributes, int initialOwner, char* name)
    {
        Mutex mutex = new Mutex(initialOwner != 0, name == null ? null : new string(name));
        return GCHandle.ToIntPtr(GCHandle.Alloc(mutex)).ToPointer();
    }

    /// <summary>
    /// 1 when the calling thread held the mutex and released it, else 0.
    /// </summary>
    internal static int ReleaseMutex(void* handle)
    {
        if (handle == null)
        {
            return 0;
        }

        try
        {
            ((Mutex)GCHandle.FromIntPtr((IntPtr)handle).Target).ReleaseMutex();
            return 1;
        }
        catch (ApplicationException)
        {
            return 0;
        }
    }

    internal static int CloseHandle(void* handle)
    {
        if (handle == null)
        {
            return 0;
        }

        GCHandle target = GCHandle.FromIntPtr((IntPtr)handle);
        ((IDisposable)target.Target).Dispose();
        target.Free();
        return 1;
    }

    internal static int FreeLibrary(HINSTANCE__* module)
    {
        NativeLibrary.Free((IntPtr)module);
        return 1;
    }

    internal static uint GetUserDefaultLCID()
    {
        return (uint)CultureInfo.CurrentCulture.LCID;
    }

    /// <summary>
    /// This module has no native C exit table, so there is nothing to run.
    /// </summary>
    internal static void _cexit()
    {
    }

    internal static void delete(void* block)
    {
        NativeMemory.Free(block);
    }

    internal static void free(void* block)
    {
        NativeMemory.Free(block);
    }

    /// <summary>
    /// Copies count bytes even where the two ranges overlap, and answers the target.
    /// </summary>
    internal static void* memmove(void* dest, void* src, ulong count)
    {
        Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }

    /// <summary>
    /// memchr: the first of n bytes equal to (byte)c, or null.
    /// </summary>
    internal static void* FindByte(void* block, int c, ulong n)
    {
        int index = new ReadOnlySpan<byte>(block, (int)n).IndexOf((byte)c);
        return index < 0 ? null : (byte*)block + index;
    }

    /// <summary>
    /// Formats into dest with args as a Windows x64 va_list, one 8-byte slot an argument:
    /// %% %c %d %i %u %x %X %s, with a width and 0 padding. Answers the count written, the NUL
    /// not counted.
    /// </summary>
    internal static int vsprintf(sbyte* dest, sbyte* format, sbyte* args)
    {
        StringBuilder output = new StringBuilder();
        long* slot = (long*)args;
        for (sbyte* f = format; *f != 0; f++)
        {
            if (*f != '%')
            {
                output.Append((char)(byte)*f);
                continue;
            }

            f++;
            bool zeroPad = *f == '0';
            int width = 0;
            for (; *f >= '0' && *f <= '9'; f++)
            {
                width = width * 10 + (*f - '0');
            }

            string text;
            switch ((char)*f)
            {
                case 'c':
                    text = ((char)(byte)*slot++).ToString();
                    break;
                case 'd':
                case 'i':
                    text = ((int)*slot++).ToString(CultureInfo.InvariantCulture);
                    break;
                case 'u':
                    text = ((uint)*slot++).ToString(CultureInfo.InvariantCulture);
                    break;
                case 'x':
                    text = ((uint)*slot++).ToString("x");
                    break;
                case 'X':
                    text = ((uint)*slot++).ToString("X");
                    break;
                case 's':
                    byte* s = (byte*)*slot++;
                    text = Encoding.Latin1.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(s));
                    break;
                default:
                    text = ((char)(byte)*f).ToString();
                    break;
            }

            if (zeroPad && width > text.Length && text.StartsWith('-'))
            {
                text = "-" + text.Substring(1).PadLeft(width - 1, '0');
            }

            output.Append(text.PadLeft(width, zeroPad ? '0' : ' '));
        }

        byte[] bytes = Encoding.Latin1.GetBytes(output.ToString());
        Marshal.Copy(bytes, 0, (IntPtr)dest, bytes.Length);
        dest[bytes.Length] = 0;
        return bytes.Length;
    }
}
