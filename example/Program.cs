// Plays the database host, and no more: it fills the call struct as the host does, calls the
// plug-in's entry for init, idle, session shutdown, file shutdown and shutdown, and prints what
// the plug-in answered. Usage: dotnet run --project example [API version] [product]
using System;

internal static unsafe class Program
{
    private static void Main(string[] args)
    {
        short version = args.Length > 0 ? short.Parse(args[0]) : (short)57;
        byte product = args.Length > 1 ? byte.Parse(args[1]) : (byte)1;
        const ulong sessionID = 1;
        const ulong fileID = 1;

        Call("init", 0, version, product, 0, 0);
        Console.WriteLine($"  envIsFM_11_0_Plus: {Module1.envIsFM_11_0_Plus()}");
        Console.WriteLine($"  envIsFM_12_0_Plus: {Module1.envIsFM_12_0_Plus()}");
        Console.WriteLine($"  envIsFM_13_0_Plus: {Module1.envIsFM_13_0_Plus()}");
        Console.WriteLine($"  envIsFM_14_0_Plus: {Module1.envIsFM_14_0_Plus()}");
        Console.WriteLine($"  envIsFM_15_0_Plus: {Module1.envIsFM_15_0_Plus()}");
        Call("idle", 1, version, 0, sessionID, 0);
        Call("session shutdown", 7, version, 0, sessionID, 0);
        Call("file shutdown", 8, version, 0, sessionID, fileID);
        Call("shutdown", 3, version, 0, 0, 0);
    }

    private static void Call(string name, byte whichCall, short version, byte parm1, ulong parm2, ulong parm3)
    {
        fmx.FMX_ExternCallStruct pb = default;
        pb.extnVersion = version;
        pb.whichCall = whichCall;
        pb.parm1 = parm1;
        pb.parm2 = parm2;
        pb.parm3 = parm3;
        Module1.FMExternCallProc(&pb);
        Console.WriteLine($"{name} (whichCall {whichCall}, parm1 {parm1}, parm2 {parm2}, parm3 {parm3}): result {pb.result}");
    }
}
