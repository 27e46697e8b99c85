// Stand-in for the vendor's native library chilkatMono-9_5_0: class Rsa; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class RsaObj : CkBase
{
}

static unsafe class RsaApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_CreateW")] static IntPtr Create() => N.New(new RsaObj());
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    // TODO CkRsaU_charsetW: System.IntPtr(System.IntPtr)
    // TODO CkRsaU_putCharsetW: void(System.IntPtr,string)
    // TODO CkRsaU_encodingModeW: System.IntPtr(System.IntPtr)
    // TODO CkRsaU_putEncodingModeW: void(System.IntPtr,string)
    // TODO CkRsaU_getLittleEndianW: int(System.IntPtr)
    // TODO CkRsaU_putLittleEndianW: void(System.IntPtr,int)
    // TODO CkRsaU_getNoUnpadW: int(System.IntPtr)
    // TODO CkRsaU_putNoUnpadW: void(System.IntPtr,int)
    // TODO CkRsaU_getNumBitsW: int(System.IntPtr)
    // TODO CkRsaU_oaepHashW: System.IntPtr(System.IntPtr)
    // TODO CkRsaU_putOaepHashW: void(System.IntPtr,string)
    // TODO CkRsaU_getOaepPaddingW: int(System.IntPtr)
    // TODO CkRsaU_putOaepPaddingW: void(System.IntPtr,int)
    // TODO CkRsaU_DecryptBytesW: int(System.IntPtr,System.IntPtr,int,System.IntPtr)
    // TODO CkRsaU_DecryptBytesENCW: int(System.IntPtr,string,int,System.IntPtr)
    // TODO CkRsaU_decryptStringW: System.IntPtr(System.IntPtr,System.IntPtr,int)
    // TODO CkRsaU_decryptStringENCW: System.IntPtr(System.IntPtr,string,int)
    // TODO CkRsaU_EncryptBytesW: int(System.IntPtr,System.IntPtr,int,System.IntPtr)
    // TODO CkRsaU_encryptBytesENCW: System.IntPtr(System.IntPtr,System.IntPtr,int)
    // TODO CkRsaU_EncryptStringW: int(System.IntPtr,string,int,System.IntPtr)
    // TODO CkRsaU_encryptStringENCW: System.IntPtr(System.IntPtr,string,int)
    // TODO CkRsaU_exportPrivateKeyW: System.IntPtr(System.IntPtr)
    // TODO CkRsaU_ExportPrivateKeyObjW: System.IntPtr(System.IntPtr)
    // TODO CkRsaU_exportPublicKeyW: System.IntPtr(System.IntPtr)
    // TODO CkRsaU_ExportPublicKeyObjW: System.IntPtr(System.IntPtr)
    // TODO CkRsaU_GenerateKeyW: int(System.IntPtr,int)
    // TODO CkRsaU_ImportPrivateKeyW: int(System.IntPtr,string)
    // TODO CkRsaU_ImportPrivateKeyObjW: int(System.IntPtr,System.IntPtr)
    // TODO CkRsaU_ImportPublicKeyW: int(System.IntPtr,string)
    // TODO CkRsaU_ImportPublicKeyObjW: int(System.IntPtr,System.IntPtr)
    // TODO CkRsaU_OpenSslSignBytesW: int(System.IntPtr,System.IntPtr,System.IntPtr)
    // TODO CkRsaU_openSslSignBytesENCW: System.IntPtr(System.IntPtr,System.IntPtr)
    // TODO CkRsaU_OpenSslSignStringW: int(System.IntPtr,string,System.IntPtr)
    // TODO CkRsaU_openSslSignStringENCW: System.IntPtr(System.IntPtr,string)
    // TODO CkRsaU_OpenSslVerifyBytesW: int(System.IntPtr,System.IntPtr,System.IntPtr)
    // TODO CkRsaU_OpenSslVerifyBytesENCW: int(System.IntPtr,string,System.IntPtr)
    // TODO CkRsaU_openSslVerifyStringW: System.IntPtr(System.IntPtr,System.IntPtr)
    // TODO CkRsaU_openSslVerifyStringENCW: System.IntPtr(System.IntPtr,string)
    // TODO CkRsaU_SignBytesW: int(System.IntPtr,System.IntPtr,string,System.IntPtr)
    // TODO CkRsaU_signBytesENCW: System.IntPtr(System.IntPtr,System.IntPtr,string)
    // TODO CkRsaU_SignHashW: int(System.IntPtr,System.IntPtr,string,System.IntPtr)
    // TODO CkRsaU_signHashENCW: System.IntPtr(System.IntPtr,string,string)
    // TODO CkRsaU_SignStringW: int(System.IntPtr,string,string,System.IntPtr)
    // TODO CkRsaU_signStringENCW: System.IntPtr(System.IntPtr,string,string)
    // TODO CkRsaU_snkToXmlW: System.IntPtr(System.IntPtr,string)
    // TODO CkRsaU_VerifyBytesW: int(System.IntPtr,System.IntPtr,string,System.IntPtr)
    // TODO CkRsaU_VerifyBytesENCW: int(System.IntPtr,System.IntPtr,string,string)
    // TODO CkRsaU_VerifyHashW: int(System.IntPtr,System.IntPtr,string,System.IntPtr)
    // TODO CkRsaU_VerifyHashENCW: int(System.IntPtr,string,string,string)
    // TODO CkRsaU_VerifyPrivateKeyW: int(System.IntPtr,string)
    // TODO CkRsaU_VerifyStringW: int(System.IntPtr,string,string,System.IntPtr)
    // TODO CkRsaU_VerifyStringENCW: int(System.IntPtr,string,string,string)
}
