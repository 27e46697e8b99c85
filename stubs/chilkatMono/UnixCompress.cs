// Stand-in for the vendor's native library chilkatMono-9_5_0: class UnixCompress; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class UnixCompressObj : CkBase
{
}

static unsafe class UnixCompressApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new UnixCompressObj());
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_getAbortCurrentW")] static int getAbortCurrent(IntPtr p) => N.Base(p).AbortCurrent ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putAbortCurrentW")] static void putAbortCurrent(IntPtr p, int v) => N.Base(p).AbortCurrent = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_IsUnlockedW")] static int IsUnlocked(IntPtr p) => 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    // TODO CkUnixCompressU_CompressFileW: int(System.IntPtr,string,string)
    // TODO CkUnixCompressU_CompressFileAsyncW: System.IntPtr(System.IntPtr,string,string)
    // TODO CkUnixCompressU_CompressFileToMemW: int(System.IntPtr,string,System.IntPtr)
    // TODO CkUnixCompressU_CompressFileToMemAsyncW: System.IntPtr(System.IntPtr,string)
    // TODO CkUnixCompressU_CompressMemoryW: int(System.IntPtr,System.IntPtr,System.IntPtr)
    // TODO CkUnixCompressU_CompressMemToFileW: int(System.IntPtr,System.IntPtr,string)
    // TODO CkUnixCompressU_CompressStringW: int(System.IntPtr,string,string,System.IntPtr)
    // TODO CkUnixCompressU_CompressStringToFileW: int(System.IntPtr,string,string,string)
    // TODO CkUnixCompressU_UncompressFileW: int(System.IntPtr,string,string)
    // TODO CkUnixCompressU_UncompressFileAsyncW: System.IntPtr(System.IntPtr,string,string)
    // TODO CkUnixCompressU_UncompressFileToMemW: int(System.IntPtr,string,System.IntPtr)
    // TODO CkUnixCompressU_UncompressFileToMemAsyncW: System.IntPtr(System.IntPtr,string)
    // TODO CkUnixCompressU_uncompressFileToStringW: System.IntPtr(System.IntPtr,string,string)
    // TODO CkUnixCompressU_UncompressFileToStringAsyncW: System.IntPtr(System.IntPtr,string,string)
    // TODO CkUnixCompressU_UncompressMemoryW: int(System.IntPtr,System.IntPtr,System.IntPtr)
    // TODO CkUnixCompressU_UncompressMemToFileW: int(System.IntPtr,System.IntPtr,string)
    // TODO CkUnixCompressU_uncompressStringW: System.IntPtr(System.IntPtr,System.IntPtr,string)
    // TODO CkUnixCompressU_UnTarZW: int(System.IntPtr,string,string,int)
    // TODO CkUnixCompressU_UnTarZAsyncW: System.IntPtr(System.IntPtr,string,string,int)
}
