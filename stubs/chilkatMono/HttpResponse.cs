// Stand-in for the vendor's native library chilkatMono-9_5_0: class HttpResponse; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class HttpResponseObj : CkBase
{
}

static unsafe class HttpResponseApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_CreateW")] static IntPtr Create() => N.New(new HttpResponseObj());
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkHttpResponseU_getBodyW: void(IntPtr,IntPtr)
    // TODO CkHttpResponseU_bodyQPW: IntPtr(IntPtr)
    // TODO CkHttpResponseU_bodyStrW: IntPtr(IntPtr)
    // TODO CkHttpResponseU_charsetW: IntPtr(IntPtr)
    // TODO CkHttpResponseU_getContentLengthW: uint(IntPtr)
    // TODO CkHttpResponseU_dateStrW: IntPtr(IntPtr)
    // TODO CkHttpResponseU_domainW: IntPtr(IntPtr)
    // TODO CkHttpResponseU_finalRedirectUrlW: IntPtr(IntPtr)
    // TODO CkHttpResponseU_fullMimeW: IntPtr(IntPtr)
    // TODO CkHttpResponseU_headerW: IntPtr(IntPtr)
    // TODO CkHttpResponseU_getNumCookiesW: int(IntPtr)
    // TODO CkHttpResponseU_getNumHeaderFieldsW: int(IntPtr)
    // TODO CkHttpResponseU_getStatusCodeW: int(IntPtr)
    // TODO CkHttpResponseU_statusLineW: IntPtr(IntPtr)
    // TODO CkHttpResponseU_statusTextW: IntPtr(IntPtr)
    // TODO CkHttpResponseU_GetBodyBdW: int(IntPtr,IntPtr)
    // TODO CkHttpResponseU_GetBodySbW: int(IntPtr,IntPtr)
    // TODO CkHttpResponseU_getCookieDomainW: IntPtr(IntPtr,int)
    // TODO CkHttpResponseU_getCookieExpiresStrW: IntPtr(IntPtr,int)
    // TODO CkHttpResponseU_getCookieNameW: IntPtr(IntPtr,int)
    // TODO CkHttpResponseU_getCookiePathW: IntPtr(IntPtr,int)
    // TODO CkHttpResponseU_getCookieValueW: IntPtr(IntPtr,int)
    // TODO CkHttpResponseU_getHeaderFieldW: IntPtr(IntPtr,string)
    // TODO CkHttpResponseU_getHeaderFieldAttrW: IntPtr(IntPtr,string,string)
    // TODO CkHttpResponseU_getHeaderNameW: IntPtr(IntPtr,int)
    // TODO CkHttpResponseU_getHeaderValueW: IntPtr(IntPtr,int)
    // TODO CkHttpResponseU_LoadTaskResultW: int(IntPtr,IntPtr)
    // TODO CkHttpResponseU_SaveBodyBinaryW: int(IntPtr,string)
    // TODO CkHttpResponseU_SaveBodyTextW: int(IntPtr,int,string)
    // TODO CkHttpResponseU_urlEncParamValueW: IntPtr(IntPtr,string,string)
}
