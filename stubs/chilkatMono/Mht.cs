// Stand-in for the vendor's native library chilkatMono-9_5_0: class Mht; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class MhtObj : CkBase
{
}

static unsafe class MhtApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new MhtObj());
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getAbortCurrentW")] static int getAbortCurrent(IntPtr p) => N.Base(p).AbortCurrent ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putAbortCurrentW")] static void putAbortCurrent(IntPtr p, int v) => N.Base(p).AbortCurrent = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_IsUnlockedW")] static int IsUnlocked(IntPtr p) => 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    // TODO CkMhtU_baseUrlW: IntPtr(IntPtr)
    // TODO CkMhtU_putBaseUrlW: void(IntPtr,string)
    // TODO CkMhtU_getConnectTimeoutW: int(IntPtr)
    // TODO CkMhtU_putConnectTimeoutW: void(IntPtr,int)
    // TODO CkMhtU_debugHtmlAfterW: IntPtr(IntPtr)
    // TODO CkMhtU_putDebugHtmlAfterW: void(IntPtr,string)
    // TODO CkMhtU_debugHtmlBeforeW: IntPtr(IntPtr)
    // TODO CkMhtU_putDebugHtmlBeforeW: void(IntPtr,string)
    // TODO CkMhtU_getDebugTagCleaningW: int(IntPtr)
    // TODO CkMhtU_putDebugTagCleaningW: void(IntPtr,int)
    // TODO CkMhtU_getEmbedImagesW: int(IntPtr)
    // TODO CkMhtU_putEmbedImagesW: void(IntPtr,int)
    // TODO CkMhtU_getEmbedLocalOnlyW: int(IntPtr)
    // TODO CkMhtU_putEmbedLocalOnlyW: void(IntPtr,int)
    // TODO CkMhtU_getFetchFromCacheW: int(IntPtr)
    // TODO CkMhtU_putFetchFromCacheW: void(IntPtr,int)
    // TODO CkMhtU_getIgnoreMustRevalidateW: int(IntPtr)
    // TODO CkMhtU_putIgnoreMustRevalidateW: void(IntPtr,int)
    // TODO CkMhtU_getIgnoreNoCacheW: int(IntPtr)
    // TODO CkMhtU_putIgnoreNoCacheW: void(IntPtr,int)
    // TODO CkMhtU_getNoScriptsW: int(IntPtr)
    // TODO CkMhtU_putNoScriptsW: void(IntPtr,int)
    // TODO CkMhtU_getNtlmAuthW: int(IntPtr)
    // TODO CkMhtU_putNtlmAuthW: void(IntPtr,int)
    // TODO CkMhtU_getNumCacheLevelsW: int(IntPtr)
    // TODO CkMhtU_putNumCacheLevelsW: void(IntPtr,int)
    // TODO CkMhtU_getNumCacheRootsW: int(IntPtr)
    // TODO CkMhtU_getPreferIpv6W: int(IntPtr)
    // TODO CkMhtU_putPreferIpv6W: void(IntPtr,int)
    // TODO CkMhtU_getPreferMHTScriptsW: int(IntPtr)
    // TODO CkMhtU_putPreferMHTScriptsW: void(IntPtr,int)
    // TODO CkMhtU_proxyW: IntPtr(IntPtr)
    // TODO CkMhtU_putProxyW: void(IntPtr,string)
    // TODO CkMhtU_proxyLoginW: IntPtr(IntPtr)
    // TODO CkMhtU_putProxyLoginW: void(IntPtr,string)
    // TODO CkMhtU_proxyPasswordW: IntPtr(IntPtr)
    // TODO CkMhtU_putProxyPasswordW: void(IntPtr,string)
    // TODO CkMhtU_getReadTimeoutW: int(IntPtr)
    // TODO CkMhtU_putReadTimeoutW: void(IntPtr,int)
    // TODO CkMhtU_getRequireSslCertVerifyW: int(IntPtr)
    // TODO CkMhtU_putRequireSslCertVerifyW: void(IntPtr,int)
    // TODO CkMhtU_socksHostnameW: IntPtr(IntPtr)
    // TODO CkMhtU_putSocksHostnameW: void(IntPtr,string)
    // TODO CkMhtU_socksPasswordW: IntPtr(IntPtr)
    // TODO CkMhtU_putSocksPasswordW: void(IntPtr,string)
    // TODO CkMhtU_getSocksPortW: int(IntPtr)
    // TODO CkMhtU_putSocksPortW: void(IntPtr,int)
    // TODO CkMhtU_socksUsernameW: IntPtr(IntPtr)
    // TODO CkMhtU_putSocksUsernameW: void(IntPtr,string)
    // TODO CkMhtU_getSocksVersionW: int(IntPtr)
    // TODO CkMhtU_putSocksVersionW: void(IntPtr,int)
    // TODO CkMhtU_getUnpackDirectW: int(IntPtr)
    // TODO CkMhtU_putUnpackDirectW: void(IntPtr,int)
    // TODO CkMhtU_getUnpackUseRelPathsW: int(IntPtr)
    // TODO CkMhtU_putUnpackUseRelPathsW: void(IntPtr,int)
    // TODO CkMhtU_getUpdateCacheW: int(IntPtr)
    // TODO CkMhtU_putUpdateCacheW: void(IntPtr,int)
    // TODO CkMhtU_getUseCidsW: int(IntPtr)
    // TODO CkMhtU_putUseCidsW: void(IntPtr,int)
    // TODO CkMhtU_getUseFilenameW: int(IntPtr)
    // TODO CkMhtU_putUseFilenameW: void(IntPtr,int)
    // TODO CkMhtU_getUseIEProxyW: int(IntPtr)
    // TODO CkMhtU_putUseIEProxyW: void(IntPtr,int)
    // TODO CkMhtU_getUseInlineW: int(IntPtr)
    // TODO CkMhtU_putUseInlineW: void(IntPtr,int)
    // TODO CkMhtU_webSiteLoginW: IntPtr(IntPtr)
    // TODO CkMhtU_putWebSiteLoginW: void(IntPtr,string)
    // TODO CkMhtU_webSiteLoginDomainW: IntPtr(IntPtr)
    // TODO CkMhtU_putWebSiteLoginDomainW: void(IntPtr,string)
    // TODO CkMhtU_webSitePasswordW: IntPtr(IntPtr)
    // TODO CkMhtU_putWebSitePasswordW: void(IntPtr,string)
    // TODO CkMhtU_AddCacheRootW: void(IntPtr,string)
    // TODO CkMhtU_AddCustomHeaderW: void(IntPtr,string,string)
    // TODO CkMhtU_AddExternalStyleSheetW: void(IntPtr,string)
    // TODO CkMhtU_ClearCustomHeadersW: void(IntPtr)
    // TODO CkMhtU_ExcludeImagesMatchingW: void(IntPtr,string)
    // TODO CkMhtU_GetAndSaveEMLW: int(IntPtr,string,string)
    // TODO CkMhtU_GetAndSaveEMLAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkMhtU_GetAndSaveMHTW: int(IntPtr,string,string)
    // TODO CkMhtU_GetAndSaveMHTAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkMhtU_GetAndZipEMLW: int(IntPtr,string,string,string)
    // TODO CkMhtU_GetAndZipEMLAsyncW: IntPtr(IntPtr,string,string,string)
    // TODO CkMhtU_GetAndZipMHTW: int(IntPtr,string,string,string)
    // TODO CkMhtU_GetAndZipMHTAsyncW: IntPtr(IntPtr,string,string,string)
    // TODO CkMhtU_getCacheRootW: IntPtr(IntPtr,int)
    // TODO CkMhtU_getEMLW: IntPtr(IntPtr,string)
    // TODO CkMhtU_GetEMLAsyncW: IntPtr(IntPtr,string)
    // TODO CkMhtU_getMHTW: IntPtr(IntPtr,string)
    // TODO CkMhtU_GetMHTAsyncW: IntPtr(IntPtr,string)
    // TODO CkMhtU_htmlToEMLW: IntPtr(IntPtr,string)
    // TODO CkMhtU_HtmlToEMLAsyncW: IntPtr(IntPtr,string)
    // TODO CkMhtU_HtmlToEMLFileW: int(IntPtr,string,string)
    // TODO CkMhtU_HtmlToEMLFileAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkMhtU_htmlToMHTW: IntPtr(IntPtr,string)
    // TODO CkMhtU_HtmlToMHTAsyncW: IntPtr(IntPtr,string)
    // TODO CkMhtU_HtmlToMHTFileW: int(IntPtr,string,string)
    // TODO CkMhtU_HtmlToMHTFileAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkMhtU_RemoveCustomHeaderW: void(IntPtr,string)
    // TODO CkMhtU_RestoreDefaultsW: void(IntPtr)
    // TODO CkMhtU_UnpackMHTW: int(IntPtr,string,string,string,string)
    // TODO CkMhtU_UnpackMHTStringW: int(IntPtr,string,string,string,string)
}
