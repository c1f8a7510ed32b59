// Stand-in for the database host's plug-in SDK (fmx). The host owns its objects and is not rebuilt
// here: the types are only pointed at, the deleters release a native block, and the call struct
// has just the fields the plug-in reads.
namespace fmx
{
    /// <summary>
    /// What the host passes to FMExternCallProc.
    /// </summary>
    internal struct FMX_ExternCallStruct
    {
        internal short extnVersion;
        internal byte whichCall;
        internal byte parm1;
        internal ulong parm2;
        internal ulong parm3;
        internal ulong result;
    }

    internal struct BinaryData { }
    internal struct BinaryDataAutoPtr { }
    internal struct Data { }
    internal struct DataAutoPtr { }
    internal struct DataVect { }
    internal struct DataVectAutoPtr { }
    internal struct DateTime { }
    internal struct DateTimeAutoPtr { }
    internal struct ExprEnv { }
    internal struct ExprEnvAutoPtr { }
    internal struct FixPt { }
    internal struct FixPtAutoPtr { }
    internal struct Locale { }
    internal struct LocaleAutoPtr { }
    internal struct QuadChar { }
    internal struct QuadCharAutoPtr { }
    internal struct RowVect { }
    internal struct RowVectAutoPtr { }
    internal struct Text { }
    internal struct TextAutoPtr { }
}

internal unsafe partial class Module1
{
    internal static void usd(fmx.Text* a)
    {
        delete(a);
    }

    internal static void urp(fmx.QuadChar* a)
    {
        delete(a);
    }

    internal static void urr(fmx.Locale* a)
    {
        delete(a);
    }

    internal static void uvz(fmx.BinaryData* a)
    {
        delete(a);
    }

    internal static void uyp(fmx.ExprEnv* a)
    {
        delete(a);
    }

    internal static void viv(fmx.FixPt* a)
    {
        delete(a);
    }

    internal static void vir(fmx.DateTime* a)
    {
        delete(a);
    }

    internal static void vif(fmx.DataVect* a)
    {
        delete(a);
    }

    internal static void vin(fmx.Data* a)
    {
        delete(a);
    }

    internal static void vot(fmx.RowVect* a)
    {
        delete(a);
    }
}
