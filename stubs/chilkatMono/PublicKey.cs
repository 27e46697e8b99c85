// Stand-in for the vendor's native library chilkatMono-9_5_0: class PublicKey; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class PublicKeyObj : CkBase
{
    /// <summary>The key (RSA, DSA or ECDsa), read by every class that takes a PublicKey.</summary>
    public System.Security.Cryptography.AsymmetricAlgorithm Key;
}

static unsafe class PublicKeyApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_CreateW")] static IntPtr Create() => N.New(new PublicKeyObj());
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkPublicKeyU_getKeySizeW: int(IntPtr)
    // TODO CkPublicKeyU_keyTypeW: IntPtr(IntPtr)
    // TODO CkPublicKeyU_GetDerW: int(IntPtr,int,IntPtr)
    // TODO CkPublicKeyU_getEncodedW: IntPtr(IntPtr,int,string)
    // TODO CkPublicKeyU_getJwkW: IntPtr(IntPtr)
    // TODO CkPublicKeyU_getJwkThumbprintW: IntPtr(IntPtr,string)
    // TODO CkPublicKeyU_GetOpenSslDerW: int(IntPtr,IntPtr)
    // TODO CkPublicKeyU_getOpenSslPemW: IntPtr(IntPtr)
    // TODO CkPublicKeyU_getPemW: IntPtr(IntPtr,int)
    // TODO CkPublicKeyU_getPkcs1ENCW: IntPtr(IntPtr,string)
    // TODO CkPublicKeyU_getPkcs8ENCW: IntPtr(IntPtr,string)
    // TODO CkPublicKeyU_GetRsaDerW: int(IntPtr,IntPtr)
    // TODO CkPublicKeyU_getXmlW: IntPtr(IntPtr)
    // TODO CkPublicKeyU_LoadBase64W: int(IntPtr,string)
    // TODO CkPublicKeyU_LoadFromBinaryW: int(IntPtr,IntPtr)
    // TODO CkPublicKeyU_LoadFromFileW: int(IntPtr,string)
    // TODO CkPublicKeyU_LoadFromStringW: int(IntPtr,string)
    // TODO CkPublicKeyU_LoadOpenSslDerW: int(IntPtr,IntPtr)
    // TODO CkPublicKeyU_LoadOpenSslDerFileW: int(IntPtr,string)
    // TODO CkPublicKeyU_LoadOpenSslPemW: int(IntPtr,string)
    // TODO CkPublicKeyU_LoadOpenSslPemFileW: int(IntPtr,string)
    // TODO CkPublicKeyU_LoadPkcs1PemW: int(IntPtr,string)
    // TODO CkPublicKeyU_LoadRsaDerW: int(IntPtr,IntPtr)
    // TODO CkPublicKeyU_LoadRsaDerFileW: int(IntPtr,string)
    // TODO CkPublicKeyU_LoadXmlW: int(IntPtr,string)
    // TODO CkPublicKeyU_LoadXmlFileW: int(IntPtr,string)
    // TODO CkPublicKeyU_SaveDerFileW: int(IntPtr,int,string)
    // TODO CkPublicKeyU_SaveOpenSslDerFileW: int(IntPtr,string)
    // TODO CkPublicKeyU_SaveOpenSslPemFileW: int(IntPtr,string)
    // TODO CkPublicKeyU_SavePemFileW: int(IntPtr,int,string)
    // TODO CkPublicKeyU_SaveRsaDerFileW: int(IntPtr,string)
    // TODO CkPublicKeyU_SaveXmlFileW: int(IntPtr,string)
}
