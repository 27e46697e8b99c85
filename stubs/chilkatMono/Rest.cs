// Stand-in for the vendor's native library chilkatMono-9_5_0: class Rest; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class RestObj : CkBase
{
}

static unsafe class RestApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new RestObj());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    // TODO CkRestU_getAllowHeaderFoldingW: Int32(IntPtr)
    // TODO CkRestU_putAllowHeaderFoldingW: void(IntPtr,Int32)
    // TODO CkRestU_getAllowHeaderQBW: Int32(IntPtr)
    // TODO CkRestU_putAllowHeaderQBW: void(IntPtr,Int32)
    // TODO CkRestU_authorizationW: IntPtr(IntPtr)
    // TODO CkRestU_putAuthorizationW: void(IntPtr,string)
    // TODO CkRestU_getConnectFailReasonW: Int32(IntPtr)
    // TODO CkRestU_hostW: IntPtr(IntPtr)
    // TODO CkRestU_putHostW: void(IntPtr,string)
    // TODO CkRestU_getIdleTimeoutMsW: Int32(IntPtr)
    // TODO CkRestU_putIdleTimeoutMsW: void(IntPtr,Int32)
    // TODO CkRestU_lastRequestHeaderW: IntPtr(IntPtr)
    // TODO CkRestU_lastRequestStartLineW: IntPtr(IntPtr)
    // TODO CkRestU_getNumResponseHeadersW: Int32(IntPtr)
    // TODO CkRestU_partSelectorW: IntPtr(IntPtr)
    // TODO CkRestU_putPartSelectorW: void(IntPtr,string)
    // TODO CkRestU_getPercentDoneOnSendW: Int32(IntPtr)
    // TODO CkRestU_putPercentDoneOnSendW: void(IntPtr,Int32)
    // TODO CkRestU_responseHeaderW: IntPtr(IntPtr)
    // TODO CkRestU_getResponseStatusCodeW: Int32(IntPtr)
    // TODO CkRestU_responseStatusTextW: IntPtr(IntPtr)
    // TODO CkRestU_getStreamNonChunkedW: Int32(IntPtr)
    // TODO CkRestU_putStreamNonChunkedW: void(IntPtr,Int32)
    // TODO CkRestU_AddHeaderW: Int32(IntPtr,string,string)
    // TODO CkRestU_AddMwsSignatureW: Int32(IntPtr,string,string,string,string)
    // TODO CkRestU_AddQueryParamW: Int32(IntPtr,string,string)
    // TODO CkRestU_AddQueryParamsW: Int32(IntPtr,string)
    // TODO CkRestU_AddQueryParamSbW: Int32(IntPtr,string,IntPtr)
    // TODO CkRestU_ClearAllHeadersW: Int32(IntPtr)
    // TODO CkRestU_ClearAllPartsW: Int32(IntPtr)
    // TODO CkRestU_ClearAllQueryParamsW: Int32(IntPtr)
    // TODO CkRestU_ClearAuthW: Int32(IntPtr)
    // TODO CkRestU_ClearResponseBodyStreamW: void(IntPtr)
    // TODO CkRestU_ConnectW: Int32(IntPtr,string,Int32,Int32,Int32)
    // TODO CkRestU_ConnectAsyncW: IntPtr(IntPtr,string,Int32,Int32,Int32)
    // TODO CkRestU_DisconnectW: Int32(IntPtr,Int32)
    // TODO CkRestU_DisconnectAsyncW: IntPtr(IntPtr,Int32)
    // TODO CkRestU_FullRequestBdW: Int32(IntPtr,string,string,IntPtr,IntPtr)
    // TODO CkRestU_FullRequestBdAsyncW: IntPtr(IntPtr,string,string,IntPtr,IntPtr)
    // TODO CkRestU_fullRequestBinaryW: IntPtr(IntPtr,string,string,IntPtr)
    // TODO CkRestU_FullRequestBinaryAsyncW: IntPtr(IntPtr,string,string,IntPtr)
    // TODO CkRestU_fullRequestFormUrlEncodedW: IntPtr(IntPtr,string,string)
    // TODO CkRestU_FullRequestFormUrlEncodedAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkRestU_fullRequestMultipartW: IntPtr(IntPtr,string,string)
    // TODO CkRestU_FullRequestMultipartAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkRestU_fullRequestNoBodyW: IntPtr(IntPtr,string,string)
    // TODO CkRestU_FullRequestNoBodyAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkRestU_FullRequestNoBodyBdW: Int32(IntPtr,string,string,IntPtr)
    // TODO CkRestU_FullRequestNoBodyBdAsyncW: IntPtr(IntPtr,string,string,IntPtr)
    // TODO CkRestU_FullRequestNoBodySbW: Int32(IntPtr,string,string,IntPtr)
    // TODO CkRestU_FullRequestNoBodySbAsyncW: IntPtr(IntPtr,string,string,IntPtr)
    // TODO CkRestU_FullRequestSbW: Int32(IntPtr,string,string,IntPtr,IntPtr)
    // TODO CkRestU_FullRequestSbAsyncW: IntPtr(IntPtr,string,string,IntPtr,IntPtr)
    // TODO CkRestU_fullRequestStreamW: IntPtr(IntPtr,string,string,IntPtr)
    // TODO CkRestU_FullRequestStreamAsyncW: IntPtr(IntPtr,string,string,IntPtr)
    // TODO CkRestU_fullRequestStringW: IntPtr(IntPtr,string,string,string)
    // TODO CkRestU_FullRequestStringAsyncW: IntPtr(IntPtr,string,string,string)
    // TODO CkRestU_ReadRespBdW: Int32(IntPtr,IntPtr)
    // TODO CkRestU_ReadRespBdAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkRestU_ReadRespBodyBinaryW: Int32(IntPtr,IntPtr)
    // TODO CkRestU_ReadRespBodyBinaryAsyncW: IntPtr(IntPtr)
    // TODO CkRestU_ReadRespBodyStreamW: Int32(IntPtr,IntPtr,Int32)
    // TODO CkRestU_ReadRespBodyStreamAsyncW: IntPtr(IntPtr,IntPtr,Int32)
    // TODO CkRestU_readRespBodyStringW: IntPtr(IntPtr)
    // TODO CkRestU_ReadRespBodyStringAsyncW: IntPtr(IntPtr)
    // TODO CkRestU_ReadResponseHeaderW: Int32(IntPtr)
    // TODO CkRestU_ReadResponseHeaderAsyncW: IntPtr(IntPtr)
    // TODO CkRestU_ReadRespSbW: Int32(IntPtr,IntPtr)
    // TODO CkRestU_ReadRespSbAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkRestU_RedirectUrlW: IntPtr(IntPtr)
    // TODO CkRestU_RemoveHeaderW: Int32(IntPtr,string)
    // TODO CkRestU_RemoveQueryParamW: Int32(IntPtr,string)
    // TODO CkRestU_responseHdrByNameW: IntPtr(IntPtr,string)
    // TODO CkRestU_responseHdrNameW: IntPtr(IntPtr,Int32)
    // TODO CkRestU_responseHdrValueW: IntPtr(IntPtr,Int32)
    // TODO CkRestU_SendReqBdW: Int32(IntPtr,string,string,IntPtr)
    // TODO CkRestU_SendReqBdAsyncW: IntPtr(IntPtr,string,string,IntPtr)
    // TODO CkRestU_SendReqBinaryBodyW: Int32(IntPtr,string,string,IntPtr)
    // TODO CkRestU_SendReqBinaryBodyAsyncW: IntPtr(IntPtr,string,string,IntPtr)
    // TODO CkRestU_SendReqFormUrlEncodedW: Int32(IntPtr,string,string)
    // TODO CkRestU_SendReqFormUrlEncodedAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkRestU_SendReqMultipartW: Int32(IntPtr,string,string)
    // TODO CkRestU_SendReqMultipartAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkRestU_SendReqNoBodyW: Int32(IntPtr,string,string)
    // TODO CkRestU_SendReqNoBodyAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkRestU_SendReqSbW: Int32(IntPtr,string,string,IntPtr)
    // TODO CkRestU_SendReqSbAsyncW: IntPtr(IntPtr,string,string,IntPtr)
    // TODO CkRestU_SendReqStreamBodyW: Int32(IntPtr,string,string,IntPtr)
    // TODO CkRestU_SendReqStreamBodyAsyncW: IntPtr(IntPtr,string,string,IntPtr)
    // TODO CkRestU_SendReqStringBodyW: Int32(IntPtr,string,string,string)
    // TODO CkRestU_SendReqStringBodyAsyncW: IntPtr(IntPtr,string,string,string)
    // TODO CkRestU_SetAuthAwsW: Int32(IntPtr,IntPtr)
    // TODO CkRestU_SetAuthAzureADW: Int32(IntPtr,IntPtr)
    // TODO CkRestU_SetAuthAzureSasW: Int32(IntPtr,IntPtr)
    // TODO CkRestU_SetAuthAzureStorageW: Int32(IntPtr,IntPtr)
    // TODO CkRestU_SetAuthBasicW: Int32(IntPtr,string,string)
    // TODO CkRestU_SetAuthGoogleW: Int32(IntPtr,IntPtr)
    // TODO CkRestU_SetAuthOAuth1W: Int32(IntPtr,IntPtr,Int32)
    // TODO CkRestU_SetAuthOAuth2W: Int32(IntPtr,IntPtr)
    // TODO CkRestU_SetMultipartBodyBdW: Int32(IntPtr,IntPtr)
    // TODO CkRestU_SetMultipartBodyBinaryW: Int32(IntPtr,IntPtr)
    // TODO CkRestU_SetMultipartBodySbW: Int32(IntPtr,IntPtr)
    // TODO CkRestU_SetMultipartBodyStreamW: Int32(IntPtr,IntPtr)
    // TODO CkRestU_SetMultipartBodyStringW: Int32(IntPtr,string)
    // TODO CkRestU_SetResponseBodyStreamW: Int32(IntPtr,Int32,Int32,IntPtr)
    // TODO CkRestU_UseConnectionW: Int32(IntPtr,IntPtr,Int32)
}
