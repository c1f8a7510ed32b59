// Stand-in for the parts of MSVC's C++ standard library that the managed half points at: wide and
// narrow strings, vectors, tree nodes, the exceptions, and the members that build, copy and destroy
// them. Every native block comes from NativeMemory and goes back through delete or free.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace std
{
    /// <summary>
    /// A wide string: buffer, size and capacity, padded to the 40 bytes the code steps by. All zero
    /// is the empty string; a buffer ends with a NUL.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal unsafe struct bc
    {
        internal char* _Ptr;
        internal ulong _Size;
        internal ulong _Res;

        internal string Value
        {
            get => _Ptr == null ? string.Empty : new string(_Ptr, 0, (int)_Size);
            set
            {
                char* old = _Ptr;
                this = default;
                if (value.Length > 0)
                {
                    _Ptr = (char*)NativeMemory.Alloc((nuint)(value.Length + 1), sizeof(char));
                    value.AsSpan().CopyTo(new Span<char>(_Ptr, value.Length));
                    _Ptr[value.Length] = '\0';
                    _Size = _Res = (ulong)value.Length;
                }

                NativeMemory.Free(old);
            }
        }

        internal void Free()
        {
            NativeMemory.Free(_Ptr);
            this = default;
        }

        internal static void CopyConstruct(bc* dest, bc* src)
        {
            *dest = default;
            dest->Value = src->Value;
        }
    }

    /// <summary>
    /// A narrow string, laid out as bc; its bytes map one to one onto the characters of Latin-1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal unsafe struct bb
    {
        internal sbyte* _Ptr;
        internal ulong _Size;
        internal ulong _Res;

        internal string Value
        {
            get => _Ptr == null ? string.Empty : Encoding.Latin1.GetString((byte*)_Ptr, (int)_Size);
            set
            {
                sbyte* old = _Ptr;
                this = default;
                if (value.Length > 0)
                {
                    _Ptr = (sbyte*)NativeMemory.Alloc((nuint)(value.Length + 1));
                    Encoding.Latin1.GetBytes(value, new Span<byte>(_Ptr, value.Length));
                    _Ptr[value.Length] = 0;
                    _Size = _Res = (ulong)value.Length;
                }

                NativeMemory.Free(old);
            }
        }
    }

    /// <summary>
    /// Vectors: first, last and end pointers of one buffer. LayoutBlock32K holds wide strings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal unsafe struct LayoutBlock32K
    {
        internal bc* _Myfirst;
        internal bc* _Mylast;
        internal bc* _Myend;
    }

    /// <summary>
    /// A vector of pointers, each to a block the vector owns.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal unsafe struct LayoutBlock32D
    {
        internal void** _Myfirst;
        internal void** _Mylast;
        internal void** _Myend;
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal unsafe struct LayoutBlock32A
    {
        internal BarcodeProfile* _Myfirst;
        internal BarcodeProfile* _Mylast;
        internal BarcodeProfile* _Myend;
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal unsafe struct LayoutBlock32C
    {
        internal FMPScript* _Myfirst;
        internal FMPScript* _Mylast;
        internal FMPScript* _Myend;
    }

    /// <summary>
    /// The regex cache; the files show no element type, so its elements own nothing here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal unsafe struct LayoutBlock32H
    {
        internal void* _Myfirst;
        internal void* _Mylast;
        internal void* _Myend;
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal unsafe struct og
    {
        internal TELDARAVariable* _Myfirst;
        internal TELDARAVariable* _Mylast;
        internal TELDARAVariable* _Myend;
    }

    /// <summary>
    /// The one insert and destroy that serve every vector above.
    /// </summary>
    internal static unsafe class Vector
    {
        /// <summary>
        /// Inserts copies of [first, last) before where and answers the first new element. The
        /// source may lie in the vector itself: it is copied before the old buffer is freed.
        /// Elements move bitwise. A null copy copies bitwise too.
        /// </summary>
        internal static T* Insert<T>(void* vector, T* where, T* first, T* last, delegate*<T*, T*, void> copy) where T : unmanaged
        {
            T** v = (T**)vector;
            long offset = v[0] == null ? 0 : where - v[0];
            long size = v[1] - v[0];
            long count = last - first;
            T* buffer = (T*)NativeMemory.Alloc((nuint)(size + count), (nuint)sizeof(T));
            for (long i = 0; i < count; i++)
            {
                if (copy == null)
                {
                    buffer[offset + i] = first[i];
                }
                else
                {
                    copy(buffer + offset + i, first + i);
                }
            }

            long bytes = sizeof(T);
            Buffer.MemoryCopy(v[0], buffer, offset * bytes, offset * bytes);
            Buffer.MemoryCopy(v[0] + offset, buffer + offset + count, (size - offset) * bytes, (size - offset) * bytes);
            NativeMemory.Free(v[0]);
            v[0] = buffer;
            v[1] = v[2] = buffer + size + count;
            return buffer + offset;
        }

        /// <summary>
        /// Destroys every element (a null destroy leaves them), frees the buffer and leaves the
        /// vector empty.
        /// </summary>
        internal static void Destroy<T>(void* vector, delegate*<T*, void> destroy) where T : unmanaged
        {
            T** v = (T**)vector;
            if (destroy != null)
            {
                for (T* element = v[0]; element < v[1]; element++)
                {
                    destroy(element);
                }
            }

            NativeMemory.Free(v[0]);
            v[0] = v[1] = v[2] = null;
        }
    }

    /// <summary>
    /// The header every tree node starts with (ea, ll, ma, mi, mz, mc and os nodes), the value
    /// following it. The head node is nil; its parent is the root, its left the leftmost node and
    /// its right the rightmost. A leaf's children point at the head.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct TreeNode
    {
        internal TreeNode* _Left;
        internal TreeNode* _Parent;
        internal TreeNode* _Right;
        internal byte _Color;
        internal byte _Isnil;

        /// <summary>
        /// Moves the node pointer an iterator holds to the next node; past the last it reaches the
        /// head.
        /// </summary>
        internal static void Increment(void* iterator)
        {
            TreeNode* node = *(TreeNode**)iterator;
            if (node->_Right->_Isnil == 0)
            {
                node = node->_Right;
                while (node->_Left->_Isnil == 0)
                {
                    node = node->_Left;
                }
            }
            else
            {
                TreeNode* parent = node->_Parent;
                while (parent->_Isnil == 0 && node == parent->_Right)
                {
                    node = parent;
                    parent = parent->_Parent;
                }

                node = parent;
            }

            *(TreeNode**)iterator = node;
        }

        /// <summary>
        /// Moves to the previous node; from the head it reaches the last node.
        /// </summary>
        internal static void Decrement(void* iterator)
        {
            TreeNode* node = *(TreeNode**)iterator;
            if (node->_Isnil != 0)
            {
                node = node->_Right;
            }
            else if (node->_Left->_Isnil == 0)
            {
                node = node->_Left;
                while (node->_Right->_Isnil == 0)
                {
                    node = node->_Right;
                }
            }
            else
            {
                TreeNode* parent = node->_Parent;
                while (parent->_Isnil == 0 && node == parent->_Left)
                {
                    node = parent;
                    parent = parent->_Parent;
                }

                node = parent;
            }

            *(TreeNode**)iterator = node;
        }

        /// <summary>
        /// Frees a tree container laid out as (head, size): every node, then the head.
        /// </summary>
        internal static void DestroyTree(void* tree)
        {
            TreeNode* head = *(TreeNode**)tree;
            if (head != null)
            {
                Erase(head->_Parent);
                NativeMemory.Free(head);
            }

            *(TreeNode**)tree = null;
            ((ulong*)tree)[1] = 0;
        }

        private static void Erase(TreeNode* node)
        {
            while (node->_Isnil == 0)
            {
                Erase(node->_Right);
                TreeNode* left = node->_Left;
                NativeMemory.Free(node);
                node = left;
            }
        }
    }

    /// <summary>
    /// Tree containers, each laid out as (head, size).
    /// </summary>
    internal struct ds { }
    internal struct lh { }
    internal struct lp { }
    internal struct mq { }

    internal struct ea { internal struct _Node { } }
    internal struct ll { internal struct _Node { } }
    internal struct ma { internal struct _Node { } }
    internal struct mc { internal struct _Node { } }
    internal struct mi { internal struct _Node { } }
    internal struct mz { internal struct _Node { } }
    internal struct os { internal struct _Node { } }

    /// <summary>
    /// Iterators the code passes by value or that own code declares: one pointer.
    /// </summary>
    internal unsafe struct nx { internal bc* _Ptr; }
    internal unsafe struct nv { internal TELDARAVariable* _Ptr; }
    internal unsafe struct oh { internal bc* _Ptr; }
    internal unsafe struct uo { internal void** _Ptr; }

    /// <summary>
    /// A map element: an int key and an 8-byte value.
    /// </summary>
    internal struct dv
    {
        internal int _Key;
        internal long _Value;
    }

    /// <summary>
    /// A map element: a wide-string key and an 8-byte value.
    /// </summary>
    internal struct lx
    {
        internal bc _Key;
        internal long _Value;
    }

    /// <summary>
    /// Elements that are one wide string.
    /// </summary>
    internal struct ln { internal bc _Str; }
    internal struct na { internal bc _Str; }
    internal struct nf { internal bc _Str; }

    /// <summary>
    /// The vtable slot, the message and whether the exception owns it. Every other exception
    /// starts with one.
    /// </summary>
    internal unsafe struct exception
    {
        internal void* _Vftable;
        internal sbyte* _What;
        internal byte _DoFree;
    }

    internal struct runtime_error { }
    internal struct logic_error { }
    internal struct invalid_argument { }
    internal struct out_of_range { }

    internal struct _Nonscalar_ptr_iterator_tag { }
    internal struct forward_iterator_tag { }

    internal struct de { }
    internal struct dk { }
    internal struct dq { }
    internal struct dw { }
    internal struct dy { }
    internal struct dz { }
    internal struct ec { }
    internal struct ed { }
    internal struct gp { }
    internal struct he { }
    internal struct hi { }
    internal struct hk { }
    internal struct hl { }
    internal struct ht { }
    internal struct hu { }
    internal struct jn { }
    internal struct jw { }
    internal struct jy { }
    internal struct jz { }
    internal struct kc { }
    internal struct kh { }
    internal struct kr { }
    internal struct li { }
    internal struct lj { }
    internal struct lu { }
    internal struct lw { }
    internal struct ly { }
    internal struct mb { }
    internal struct md { }
    internal struct mj { }
    internal struct mk { }
    internal struct mn { }
    internal struct mo { }
    internal struct mp { }
    internal struct mr { }
    internal struct mt { }
    internal struct mw { }
    internal struct mx { }
    internal struct ny { }
    internal struct oo { }
    internal struct op { }
    internal struct oq { }
    internal struct ot { }
    internal struct ou { }
    internal struct pw { }
    internal struct rm { }
    internal struct rn { }
    internal struct ro { }
    internal struct rp { }
    internal struct rq { }
    internal struct rr { }
    internal struct rs { }
    internal struct rt { }
    internal struct ru { }
    internal struct rv { }
    internal struct st { }
    internal struct su { }
    internal struct sz { }
    internal struct th { }
    internal struct tx { }
    internal struct ub { }
    internal struct un { }
    internal struct uq { }
}

internal struct type_info { }

internal unsafe partial class Module1
{
    internal static std.bb* tjb(std.bb* a, std.bb* _Right, ulong pos, ulong count)
    {
        a->Value = Substring(_Right->Value, pos, count);
        return a;
    }

    internal static std.bb* tjb(std.bb* a, std.bb* _Right)
    {
        return tjb(a, _Right, 0UL, ulong.MaxValue);
    }

    internal static std.bc* tjg(std.bc* a, std.bc* _Right, ulong pos, ulong count)
    {
        a->Value = Substring(_Right->Value, pos, count);
        return a;
    }

    internal static std.bc* tjg(std.bc* a, std.bc* _Right)
    {
        return tjg(a, _Right, 0UL, ulong.MaxValue);
    }

    /// <summary>
    /// A count past the end runs to the end; a position past the end throws as out_of_range does.
    /// </summary>
    private static string Substring(string text, ulong pos, ulong count)
    {
        if (pos > (ulong)text.Length)
        {
            throw new ArgumentOutOfRangeException(nameof(pos), "invalid string position");
        }

        return text.Substring((int)pos, (int)Math.Min(count, (ulong)text.Length - pos));
    }

    internal static std.bc* tsy(std.bc* a, std.bc* _Right, ulong pos, ulong count)
    {
        *a = default;
        return tjg(a, _Right, pos, count);
    }

    internal static std.bc* tsy(std.bc* a, ulong count, char ch)
    {
        *a = default;
        a->Value = new string(ch, (int)count);
        return a;
    }

    internal static std.bb* tjp(std.bb* a, ulong count, sbyte ch)
    {
        *a = default;
        a->Value = new string((char)(byte)ch, (int)count);
        return a;
    }

    internal static void vcj(std.LayoutBlock32K* a, std.oh* b, std.nx _Where, std.bc* _Val)
    {
        b->_Ptr = std.Vector.Insert(a, _Where._Ptr, _Val, _Val + 1, &std.bc.CopyConstruct);
    }

    /// <summary>
    /// Emplacing a copy is inserting it.
    /// </summary>
    internal static void vck(std.LayoutBlock32K* a, std.oh* b, std.nx _Where, std.bc* _Val)
    {
        vcj(a, b, _Where, _Val);
    }

    internal static void vdf(std.LayoutBlock32K* a, std.nx _Where, std.nx _First, std.nx _Last, std.forward_iterator_tag tag)
    {
        std.Vector.Insert(a, _Where._Ptr, _First._Ptr, _Last._Ptr, &std.bc.CopyConstruct);
    }

    internal static void tkh(std.ds* a)
    {
        std.TreeNode.DestroyTree(a);
    }

    internal static void ugi(std.lp* a)
    {
        std.TreeNode.DestroyTree(a);
    }

    internal static void ugj(std.mq* a)
    {
        std.TreeNode.DestroyTree(a);
    }

    internal static void ugg(std.lh* a)
    {
        std.TreeNode.DestroyTree(a);
    }

    internal static void tvy(std.LayoutBlock32H* a)
    {
        std.Vector.Destroy<byte>(a, null);
    }

    internal static void ujj(std.nf* a)
    {
        a->_Str.Free();
    }

    internal static void tmr(std.dz* _Alval, std.dv* _Pdest, std.dv* _Src)
    {
        *_Pdest = *_Src;
    }

    internal static void ujm(std.ly* _Alval, std.ln* _Pdest, std.ln* _Src)
    {
        std.bc.CopyConstruct(&_Pdest->_Str, &_Src->_Str);
    }

    internal static void ukb(std.mr* _Alval, std.lx* _Pdest, std.lx* _Src)
    {
        std.bc.CopyConstruct(&_Pdest->_Key, &_Src->_Key);
        _Pdest->_Value = _Src->_Value;
    }

    internal static void tlp(std.ec* a)
    {
        std.TreeNode.Increment(a);
    }

    internal static void tmi(std.ec* a)
    {
        std.TreeNode.Decrement(a);
    }

    internal static void ufd(std.mj* a)
    {
        std.TreeNode.Increment(a);
    }

    internal static void uhc(std.mj* a)
    {
        std.TreeNode.Decrement(a);
    }

    internal static void uic(std.li* a)
    {
        std.TreeNode.Increment(a);
    }

    internal static void uju(std.li* a)
    {
        std.TreeNode.Decrement(a);
    }

    internal static void uid(std.lw* a)
    {
        std.TreeNode.Increment(a);
    }

    internal static void ujb(std.lw* a)
    {
        std.TreeNode.Decrement(a);
    }

    /// <summary>
    /// Frees the message when the exception owns it.
    /// </summary>
    internal static void ExceptionDestructor(std.exception* p0)
    {
        if (p0->_DoFree != 0)
        {
            free(p0->_What);
        }

        p0->_What = null;
        p0->_DoFree = 0;
    }

    /// <summary>
    /// Raises the native exception as a managed one carrying its message.
    /// </summary>
    internal static void tov(std.runtime_error* ex)
    {
        throw new SEHException(new string(((std.exception*)ex)->_What));
    }
}
