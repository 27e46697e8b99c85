// Stand-in for the vendor's native library chilkatMono-9_5_0: class Log; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class LogObj : CkBase
{
}

static unsafe class LogApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_CreateW")] static IntPtr Create() => N.New(new LogObj());
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkLogU_ClearW: void(IntPtr,string)
    // TODO CkLogU_EnterContextW: void(IntPtr,string)
    // TODO CkLogU_LeaveContextW: void(IntPtr)
    // TODO CkLogU_LogDataW: void(IntPtr,string,string)
    // TODO CkLogU_LogDataBase64W: void(IntPtr,string,IntPtr)
    // TODO CkLogU_LogDataHexW: void(IntPtr,string,IntPtr)
    // TODO CkLogU_LogDataMaxW: void(IntPtr,string,string,int)
    // TODO CkLogU_LogDateTimeW: void(IntPtr,string,int)
    // TODO CkLogU_LogErrorW: void(IntPtr,string)
    // TODO CkLogU_LogInfoW: void(IntPtr,string)
    // TODO CkLogU_LogIntW: void(IntPtr,string,int)
    // TODO CkLogU_LogInt64W: void(IntPtr,string,Int64)
    // TODO CkLogU_LogTimestampW: void(IntPtr,string)
}
