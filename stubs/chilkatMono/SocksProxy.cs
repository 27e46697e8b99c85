// Stand-in for the vendor's native library chilkatMono-9_5_0: class SocksProxy; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class SocksProxyObj : CkBase
{
}

static unsafe class SocksProxyApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new SocksProxyObj());
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    // TODO CkSocksProxyU_getAllowUnauthenticatedSocks5W: int(IntPtr)
    // TODO CkSocksProxyU_putAllowUnauthenticatedSocks5W: void(IntPtr,int)
    // TODO CkSocksProxyU_getAuthenticatedSocks5W: int(IntPtr)
    // TODO CkSocksProxyU_clientIpW: IntPtr(IntPtr)
    // TODO CkSocksProxyU_getClientPortW: int(IntPtr)
    // TODO CkSocksProxyU_getConnectionPendingW: int(IntPtr)
    // TODO CkSocksProxyU_listenBindIpAddressW: IntPtr(IntPtr)
    // TODO CkSocksProxyU_putListenBindIpAddressW: void(IntPtr,string)
    // TODO CkSocksProxyU_loginW: IntPtr(IntPtr)
    // TODO CkSocksProxyU_outboundBindIpAddressW: IntPtr(IntPtr)
    // TODO CkSocksProxyU_putOutboundBindIpAddressW: void(IntPtr,string)
    // TODO CkSocksProxyU_getOutboundBindPortW: int(IntPtr)
    // TODO CkSocksProxyU_putOutboundBindPortW: void(IntPtr,int)
    // TODO CkSocksProxyU_passwordW: IntPtr(IntPtr)
    // TODO CkSocksProxyU_serverIpW: IntPtr(IntPtr)
    // TODO CkSocksProxyU_getServerPortW: int(IntPtr)
    // TODO CkSocksProxyU_getSocksVersionW: int(IntPtr)
    // TODO CkSocksProxyU_AllowConnectionW: int(IntPtr)
    // TODO CkSocksProxyU_getTunnelsXmlW: IntPtr(IntPtr)
    // TODO CkSocksProxyU_InitializeW: int(IntPtr,int)
    // TODO CkSocksProxyU_ProceedSocks5W: int(IntPtr)
    // TODO CkSocksProxyU_RejectConnectionW: int(IntPtr)
    // TODO CkSocksProxyU_StopAllTunnelsW: int(IntPtr,int)
    // TODO CkSocksProxyU_WaitForConnectionW: int(IntPtr,int)
}
