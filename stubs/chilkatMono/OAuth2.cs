// Stand-in for the vendor's native library chilkatMono-9_5_0: class OAuth2; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class OAuth2Obj : CkBase
{
    public string AccessToken = "";
}

static unsafe class OAuth2Api
{
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new OAuth2Obj());
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_accessTokenW")] static IntPtr accessToken(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).AccessToken);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putAccessTokenW")] static void putAccessToken(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).AccessToken = N.S(v) ?? "";
    // TODO CkOAuth2U_accessTokenResponseW: IntPtr(IntPtr)
    // TODO CkOAuth2U_getAuthFlowStateW: int(IntPtr)
    // TODO CkOAuth2U_authorizationEndpointW: IntPtr(IntPtr)
    // TODO CkOAuth2U_putAuthorizationEndpointW: void(IntPtr,string)
    // TODO CkOAuth2U_clientIdW: IntPtr(IntPtr)
    // TODO CkOAuth2U_putClientIdW: void(IntPtr,string)
    // TODO CkOAuth2U_clientSecretW: IntPtr(IntPtr)
    // TODO CkOAuth2U_putClientSecretW: void(IntPtr,string)
    // TODO CkOAuth2U_getCodeChallengeW: int(IntPtr)
    // TODO CkOAuth2U_putCodeChallengeW: void(IntPtr,int)
    // TODO CkOAuth2U_codeChallengeMethodW: IntPtr(IntPtr)
    // TODO CkOAuth2U_putCodeChallengeMethodW: void(IntPtr,string)
    // TODO CkOAuth2U_failureInfoW: IntPtr(IntPtr)
    // TODO CkOAuth2U_getListenPortW: int(IntPtr)
    // TODO CkOAuth2U_putListenPortW: void(IntPtr,int)
    // TODO CkOAuth2U_getListenPortRangeEndW: int(IntPtr)
    // TODO CkOAuth2U_putListenPortRangeEndW: void(IntPtr,int)
    // TODO CkOAuth2U_localHostW: IntPtr(IntPtr)
    // TODO CkOAuth2U_putLocalHostW: void(IntPtr,string)
    // TODO CkOAuth2U_redirectAllowHtmlW: IntPtr(IntPtr)
    // TODO CkOAuth2U_putRedirectAllowHtmlW: void(IntPtr,string)
    // TODO CkOAuth2U_redirectDenyHtmlW: IntPtr(IntPtr)
    // TODO CkOAuth2U_putRedirectDenyHtmlW: void(IntPtr,string)
    // TODO CkOAuth2U_refreshTokenW: IntPtr(IntPtr)
    // TODO CkOAuth2U_putRefreshTokenW: void(IntPtr,string)
    // TODO CkOAuth2U_resourceW: IntPtr(IntPtr)
    // TODO CkOAuth2U_putResourceW: void(IntPtr,string)
    // TODO CkOAuth2U_scopeW: IntPtr(IntPtr)
    // TODO CkOAuth2U_putScopeW: void(IntPtr,string)
    // TODO CkOAuth2U_tokenEndpointW: IntPtr(IntPtr)
    // TODO CkOAuth2U_putTokenEndpointW: void(IntPtr,string)
    // TODO CkOAuth2U_tokenTypeW: IntPtr(IntPtr)
    // TODO CkOAuth2U_putTokenTypeW: void(IntPtr,string)
    // TODO CkOAuth2U_CancelW: int(IntPtr)
    // TODO CkOAuth2U_getRedirectRequestParamW: IntPtr(IntPtr,string)
    // TODO CkOAuth2U_MonitorW: int(IntPtr)
    // TODO CkOAuth2U_MonitorAsyncW: IntPtr(IntPtr)
    // TODO CkOAuth2U_RefreshAccessTokenW: int(IntPtr)
    // TODO CkOAuth2U_RefreshAccessTokenAsyncW: IntPtr(IntPtr)
    // TODO CkOAuth2U_SleepMsW: void(IntPtr,int)
    // TODO CkOAuth2U_startAuthW: IntPtr(IntPtr)
    // TODO CkOAuth2U_UseConnectionW: int(IntPtr,IntPtr)
}
