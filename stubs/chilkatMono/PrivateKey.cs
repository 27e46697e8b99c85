// Stand-in for the vendor's native library chilkatMono-9_5_0: class PrivateKey; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class PrivateKeyObj : CkBase
{
    /// <summary>The key (RSA, DSA or ECDsa), read by every class that takes a PrivateKey.</summary>
    public System.Security.Cryptography.AsymmetricAlgorithm Key;
}

static unsafe class PrivateKeyApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_CreateW")] static IntPtr Create() => N.New(new PrivateKeyObj());
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkPrivateKeyU_getBitLengthW: int(IntPtr)
    // TODO CkPrivateKeyU_keyTypeW: IntPtr(IntPtr)
    // TODO CkPrivateKeyU_pkcs8EncryptAlgW: IntPtr(IntPtr)
    // TODO CkPrivateKeyU_putPkcs8EncryptAlgW: void(IntPtr,string)
    // TODO CkPrivateKeyU_getJwkW: IntPtr(IntPtr)
    // TODO CkPrivateKeyU_getJwkThumbprintW: IntPtr(IntPtr,string)
    // TODO CkPrivateKeyU_GetPkcs1W: int(IntPtr,IntPtr)
    // TODO CkPrivateKeyU_getPkcs1ENCW: IntPtr(IntPtr,string)
    // TODO CkPrivateKeyU_getPkcs1PemW: IntPtr(IntPtr)
    // TODO CkPrivateKeyU_GetPkcs8W: int(IntPtr,IntPtr)
    // TODO CkPrivateKeyU_getPkcs8ENCW: IntPtr(IntPtr,string)
    // TODO CkPrivateKeyU_GetPkcs8EncryptedW: int(IntPtr,string,IntPtr)
    // TODO CkPrivateKeyU_getPkcs8EncryptedENCW: IntPtr(IntPtr,string,string)
    // TODO CkPrivateKeyU_getPkcs8EncryptedPemW: IntPtr(IntPtr,string)
    // TODO CkPrivateKeyU_getPkcs8PemW: IntPtr(IntPtr)
    // TODO CkPrivateKeyU_GetPublicKeyW: IntPtr(IntPtr)
    // TODO CkPrivateKeyU_GetRsaDerW: int(IntPtr,IntPtr)
    // TODO CkPrivateKeyU_getRsaPemW: IntPtr(IntPtr)
    // TODO CkPrivateKeyU_getXmlW: IntPtr(IntPtr)
    // TODO CkPrivateKeyU_LoadEncryptedPemW: int(IntPtr,string,string)
    // TODO CkPrivateKeyU_LoadEncryptedPemFileW: int(IntPtr,string,string)
    // TODO CkPrivateKeyU_LoadJwkW: int(IntPtr,string)
    // TODO CkPrivateKeyU_LoadPemW: int(IntPtr,string)
    // TODO CkPrivateKeyU_LoadPemFileW: int(IntPtr,string)
    // TODO CkPrivateKeyU_LoadPkcs1W: int(IntPtr,IntPtr)
    // TODO CkPrivateKeyU_LoadPkcs1FileW: int(IntPtr,string)
    // TODO CkPrivateKeyU_LoadPkcs8W: int(IntPtr,IntPtr)
    // TODO CkPrivateKeyU_LoadPkcs8EncryptedW: int(IntPtr,IntPtr,string)
    // TODO CkPrivateKeyU_LoadPkcs8EncryptedFileW: int(IntPtr,string,string)
    // TODO CkPrivateKeyU_LoadPkcs8FileW: int(IntPtr,string)
    // TODO CkPrivateKeyU_LoadRsaDerW: int(IntPtr,IntPtr)
    // TODO CkPrivateKeyU_LoadRsaDerFileW: int(IntPtr,string)
    // TODO CkPrivateKeyU_LoadXmlW: int(IntPtr,string)
    // TODO CkPrivateKeyU_LoadXmlFileW: int(IntPtr,string)
    // TODO CkPrivateKeyU_SavePemFileW: int(IntPtr,string)
    // TODO CkPrivateKeyU_SavePkcs1FileW: int(IntPtr,string)
    // TODO CkPrivateKeyU_SavePkcs8EncryptedFileW: int(IntPtr,string,string)
    // TODO CkPrivateKeyU_SavePkcs8EncryptedPemFileW: int(IntPtr,string,string)
    // TODO CkPrivateKeyU_SavePkcs8FileW: int(IntPtr,string)
    // TODO CkPrivateKeyU_SavePkcs8PemFileW: int(IntPtr,string)
    // TODO CkPrivateKeyU_SaveRsaDerFileW: int(IntPtr,string)
    // TODO CkPrivateKeyU_SaveRsaPemFileW: int(IntPtr,string)
    // TODO CkPrivateKeyU_SaveXmlFileW: int(IntPtr,string)
}
