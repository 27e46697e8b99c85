// Stand-in for the vendor's native library chilkatMono-9_5_0: class TrustedRoots; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class TrustedRootsObj : CkBase
{
}

static unsafe class TrustedRootsApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new TrustedRootsObj());
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    // TODO CkTrustedRootsU_getNumCertsW: int(IntPtr)
    // TODO CkTrustedRootsU_getTrustSystemCaRootsW: int(IntPtr)
    // TODO CkTrustedRootsU_putTrustSystemCaRootsW: void(IntPtr,int)
    // TODO CkTrustedRootsU_ActivateW: int(IntPtr)
    // TODO CkTrustedRootsU_AddCertW: int(IntPtr,IntPtr)
    // TODO CkTrustedRootsU_AddJavaKeyStoreW: int(IntPtr,IntPtr)
    // TODO CkTrustedRootsU_AddJavaKeyStoreAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkTrustedRootsU_DeactivateW: int(IntPtr)
    // TODO CkTrustedRootsU_GetCertW: IntPtr(IntPtr,int)
    // TODO CkTrustedRootsU_LoadCaCertsPemW: int(IntPtr,string)
    // TODO CkTrustedRootsU_LoadCaCertsPemAsyncW: IntPtr(IntPtr,string)
}
