// Stand-in for the vendor's native library chilkatMono-9_5_0: class Tar; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class TarObj : CkBase
{
}

static unsafe class TarApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new TarObj());
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    // TODO CkTarU_getCaptureXmlListingW: int(IntPtr)
    // TODO CkTarU_putCaptureXmlListingW: void(System.IntPtr,int)
    // TODO CkTarU_charsetW: System.IntPtr(System.IntPtr)
    // TODO CkTarU_putCharsetW: void(System.IntPtr,string)
    // TODO CkTarU_getDirModeW: int(IntPtr)
    // TODO CkTarU_putDirModeW: void(System.IntPtr,int)
    // TODO CkTarU_dirPrefixW: System.IntPtr(System.IntPtr)
    // TODO CkTarU_putDirPrefixW: void(System.IntPtr,string)
    // TODO CkTarU_getFileModeW: int(IntPtr)
    // TODO CkTarU_putFileModeW: void(System.IntPtr,int)
    // TODO CkTarU_getGroupIdW: int(IntPtr)
    // TODO CkTarU_putGroupIdW: void(System.IntPtr,int)
    // TODO CkTarU_groupNameW: System.IntPtr(System.IntPtr)
    // TODO CkTarU_putGroupNameW: void(System.IntPtr,string)
    // TODO CkTarU_getMatchCaseSensitiveW: int(IntPtr)
    // TODO CkTarU_putMatchCaseSensitiveW: void(System.IntPtr,int)
    // TODO CkTarU_mustMatchW: System.IntPtr(System.IntPtr)
    // TODO CkTarU_putMustMatchW: void(System.IntPtr,string)
    // TODO CkTarU_mustNotMatchW: System.IntPtr(System.IntPtr)
    // TODO CkTarU_putMustNotMatchW: void(System.IntPtr,string)
    // TODO CkTarU_getNoAbsolutePathsW: int(IntPtr)
    // TODO CkTarU_putNoAbsolutePathsW: void(System.IntPtr,int)
    // TODO CkTarU_getNumDirRootsW: int(IntPtr)
    // TODO CkTarU_getPercentDoneScaleW: int(IntPtr)
    // TODO CkTarU_putPercentDoneScaleW: void(System.IntPtr,int)
    // TODO CkTarU_getScriptFileModeW: int(IntPtr)
    // TODO CkTarU_putScriptFileModeW: void(System.IntPtr,int)
    // TODO CkTarU_getSuppressOutputW: int(IntPtr)
    // TODO CkTarU_putSuppressOutputW: void(System.IntPtr,int)
    // TODO CkTarU_getUntarCaseSensitiveW: int(IntPtr)
    // TODO CkTarU_putUntarCaseSensitiveW: void(System.IntPtr,int)
    // TODO CkTarU_getUntarDebugLogW: int(IntPtr)
    // TODO CkTarU_putUntarDebugLogW: void(System.IntPtr,int)
    // TODO CkTarU_getUntarDiscardPathsW: int(IntPtr)
    // TODO CkTarU_putUntarDiscardPathsW: void(System.IntPtr,int)
    // TODO CkTarU_untarFromDirW: System.IntPtr(System.IntPtr)
    // TODO CkTarU_putUntarFromDirW: void(System.IntPtr,string)
    // TODO CkTarU_untarMatchPatternW: System.IntPtr(System.IntPtr)
    // TODO CkTarU_putUntarMatchPatternW: void(System.IntPtr,string)
    // TODO CkTarU_getUntarMaxCountW: int(IntPtr)
    // TODO CkTarU_putUntarMaxCountW: void(System.IntPtr,int)
    // TODO CkTarU_getUserIdW: int(IntPtr)
    // TODO CkTarU_putUserIdW: void(System.IntPtr,int)
    // TODO CkTarU_userNameW: System.IntPtr(System.IntPtr)
    // TODO CkTarU_putUserNameW: void(System.IntPtr,string)
    // TODO CkTarU_writeFormatW: System.IntPtr(System.IntPtr)
    // TODO CkTarU_putWriteFormatW: void(System.IntPtr,string)
    // TODO CkTarU_xmlListingW: System.IntPtr(System.IntPtr)
    // TODO CkTarU_putXmlListingW: void(System.IntPtr,string)
    // TODO CkTarU_AddDirRootW: int(System.IntPtr,string)
    // TODO CkTarU_AddDirRoot2W: int(System.IntPtr,string,string)
    // TODO CkTarU_AddFileW: int(System.IntPtr,string)
    // TODO CkTarU_AddFile2W: int(System.IntPtr,string,string)
    // TODO CkTarU_CreateDebW: int(System.IntPtr,string,string,string)
    // TODO CkTarU_getDirRootW: System.IntPtr(System.IntPtr,int)
    // TODO CkTarU_listXmlW: System.IntPtr(System.IntPtr,string)
    // TODO CkTarU_ListXmlAsyncW: System.IntPtr(System.IntPtr,string)
    // TODO CkTarU_UntarW: int(System.IntPtr,string)
    // TODO CkTarU_UntarAsyncW: System.IntPtr(System.IntPtr,string)
    // TODO CkTarU_UntarBz2W: int(System.IntPtr,string)
    // TODO CkTarU_UntarBz2AsyncW: System.IntPtr(System.IntPtr,string)
    // TODO CkTarU_UntarFirstMatchingToMemoryW: int(System.IntPtr,System.IntPtr,string,System.IntPtr)
    // TODO CkTarU_UntarFromMemoryW: int(System.IntPtr,System.IntPtr)
    // TODO CkTarU_UntarFromMemoryAsyncW: System.IntPtr(System.IntPtr,System.IntPtr)
    // TODO CkTarU_UntarGzW: int(System.IntPtr,string)
    // TODO CkTarU_UntarGzAsyncW: System.IntPtr(System.IntPtr,string)
    // TODO CkTarU_UntarZW: int(System.IntPtr,string)
    // TODO CkTarU_UntarZAsyncW: System.IntPtr(System.IntPtr,string)
    // TODO CkTarU_VerifyTarW: int(System.IntPtr,string)
    // TODO CkTarU_VerifyTarAsyncW: System.IntPtr(System.IntPtr,string)
    // TODO CkTarU_WriteTarW: int(System.IntPtr,string)
    // TODO CkTarU_WriteTarAsyncW: System.IntPtr(System.IntPtr,string)
    // TODO CkTarU_WriteTarBz2W: int(System.IntPtr,string)
    // TODO CkTarU_WriteTarBz2AsyncW: System.IntPtr(System.IntPtr,string)
    // TODO CkTarU_WriteTarGzW: int(System.IntPtr,string)
    // TODO CkTarU_WriteTarGzAsyncW: System.IntPtr(System.IntPtr,string)
    // TODO CkTarU_setFnNextTarFileW: void(System.IntPtr,NextTarFile)
}
