/// <summary>
/// The protocol object a socket's events report to; it lives in the native half.
/// </summary>
public struct clsGenericProtocol
{
}

/// <summary>
/// A point in time in microseconds, the unit ToTicks uses.
/// </summary>
internal struct TELDARADateTime
{
    internal long _Microseconds;
}

internal struct TELDARAFileRef
{
    internal std.bc _Path;
}

internal struct TELDARAFileRefEx
{
    internal TELDARAFileRef _Ref;
}

internal struct TELDARAVariable
{
    internal std.bc _Name;
    internal std.bc _Value;
}

/// <summary>
/// The plug-in variables of one session.
/// </summary>
internal struct PluginVariables
{
    internal ulong _SessionID;
    internal std.og _Variables;
}

internal struct FMPScript
{
    internal std.bc _FileName;
    internal std.bc _ScriptName;
    internal std.bc _Parameter;
}

internal struct BarcodeProfile
{
    internal std.bc _Name;
    internal int _Symbology;
}

internal struct TELDARAThread
{
}

internal struct DebugVariables
{
}

internal struct FunctionDebug
{
}

internal enum DebugModeType
{
    None,
}

internal enum StringListTrimLineType
{
    None,
    Leading,
    Trailing,
    Both,
}
