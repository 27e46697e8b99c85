// Stand-in for the vendor's native library chilkatMono-9_5_0: class Bz2; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class Bz2Obj : CkBase
{
}

static unsafe class Bz2Api
{
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new Bz2Obj());
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getAbortCurrentW")] static int getAbortCurrent(IntPtr p) => N.Base(p).AbortCurrent ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putAbortCurrentW")] static void putAbortCurrent(IntPtr p, int v) => N.Base(p).AbortCurrent = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    // TODO CkBz2U_CompressFileW: int(IntPtr,string,string)
    // TODO CkBz2U_CompressFileAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkBz2U_CompressFileToMemW: int(IntPtr,string,IntPtr)
    // TODO CkBz2U_CompressFileToMemAsyncW: IntPtr(IntPtr,string)
    // TODO CkBz2U_CompressMemoryW: int(IntPtr,IntPtr,IntPtr)
    // TODO CkBz2U_CompressMemoryAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkBz2U_CompressMemToFileW: int(IntPtr,IntPtr,string)
    // TODO CkBz2U_CompressMemToFileAsyncW: IntPtr(IntPtr,IntPtr,string)
    // TODO CkBz2U_UncompressFileW: int(IntPtr,string,string)
    // TODO CkBz2U_UncompressFileAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkBz2U_UncompressFileToMemW: int(IntPtr,string,IntPtr)
    // TODO CkBz2U_UncompressFileToMemAsyncW: IntPtr(IntPtr,string)
    // TODO CkBz2U_UncompressMemoryW: int(IntPtr,IntPtr,IntPtr)
    // TODO CkBz2U_UncompressMemoryAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkBz2U_UncompressMemToFileW: int(IntPtr,IntPtr,string)
    // TODO CkBz2U_UncompressMemToFileAsyncW: IntPtr(IntPtr,IntPtr,string)
}
