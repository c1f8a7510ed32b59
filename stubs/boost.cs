// Stand-in for the boost types that the managed half points at (date_time, regex, smart pointer
// details) and the few members it calls on them.
namespace boost
{
    namespace date_time
    {
        /// <summary>
        /// A duration in ticks.
        /// </summary>
        internal struct nt
        {
            internal long _Ticks;
        }

        /// <summary>
        /// A date as a day count.
        /// </summary>
        internal struct nr
        {
            internal uint _Days;
        }

        internal enum special_values
        {
            not_a_date_time,
            neg_infin,
            pos_infin,
            min_date_time,
            max_date_time,
            not_special,
        }
    }

    namespace detail
    {
        internal struct lt { }
        internal struct lv { }
        internal struct ng { }
    }

    namespace gregorian
    {
        internal struct bad_day_of_month { }
        internal struct bad_month { }
        internal struct bad_year { }
    }

    namespace re_detail_106100
    {
        /// <summary>
        /// Two flags, read as its first and second byte.
        /// </summary>
        internal struct kj
        {
            internal byte _First;
            internal byte _Second;
        }

        /// <summary>
        /// Objects that own one block at their first field.
        /// </summary>
        internal unsafe struct kf { internal void* _Block; }
        internal unsafe struct ku { internal void* _Block; }

        internal struct jo { }
        internal struct km { }
        internal struct kv { }

        internal struct named_subexpressions
        {
            internal struct name { }
        }
    }

    internal unsafe struct kg { internal void* _Block; }

    /// <summary>
    /// Starts with the kg it owns.
    /// </summary>
    internal unsafe struct ko { internal kg* _Ptr; }

    internal struct hw { }
    internal struct ki { }
    internal struct kl { }
    internal struct regex_error { }
}

internal unsafe partial class Module1
{
    /// <summary>
    /// Reads the digits below radix from *p1 up to p2, moving *p1 past them: the number, or -1
    /// when there is none.
    /// </summary>
    internal static int ufx(char** p1, char* p2, int radix, boost.kl* traits)
    {
        int result = -1;
        for (; *p1 != p2; (*p1)++)
        {
            int digit = HexDigitValue(**p1);
            if (digit < 0 || digit >= radix)
            {
                break;
            }

            result = (result < 0 ? 0 : result) * radix + digit;
        }

        return result;
    }

    internal static bool txk(boost.re_detail_106100.kj* a)
    {
        return a->_First != 0;
    }

    internal static bool twh(boost.re_detail_106100.kj* a)
    {
        return a->_Second != 0;
    }

    internal static void tvb(boost.kg* a)
    {
        delete(a->_Block);
        a->_Block = null;
    }

    internal static void tzo(boost.re_detail_106100.kf* a)
    {
        delete(a->_Block);
        a->_Block = null;
    }

    internal static void ujz(boost.re_detail_106100.ku* a)
    {
        delete(a->_Block);
        a->_Block = null;
    }

    internal static void trs(boost.regex_error* a)
    {
        ExceptionDestructor((std.exception*)a);
    }
}
