// Stand-in for the vendor's native library chilkatMono-9_5_0: class XmlCertVault; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class XmlCertVaultObj : CkBase
{
    /// <summary>The vault's certificates (with private keys when they have them), read by Crypt2, Email, Imap and XmlDSig.</summary>
    public readonly System.Security.Cryptography.X509Certificates.X509Certificate2Collection Certs = new();
}

static unsafe class XmlCertVaultApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_CreateW")] static IntPtr Create() => N.New(new XmlCertVaultObj());
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkXmlCertVaultU_masterPasswordW: IntPtr(IntPtr)
    // TODO CkXmlCertVaultU_putMasterPasswordW: void(IntPtr,string)
    // TODO CkXmlCertVaultU_AddCertW: Int32(IntPtr,IntPtr)
    // TODO CkXmlCertVaultU_AddCertBinaryW: Int32(IntPtr,IntPtr)
    // TODO CkXmlCertVaultU_AddCertChainW: Int32(IntPtr,IntPtr)
    // TODO CkXmlCertVaultU_AddCertEncodedW: Int32(IntPtr,string,string)
    // TODO CkXmlCertVaultU_AddCertFileW: Int32(IntPtr,string)
    // TODO CkXmlCertVaultU_AddCertStringW: Int32(IntPtr,string)
    // TODO CkXmlCertVaultU_AddPemFileW: Int32(IntPtr,string,string)
    // TODO CkXmlCertVaultU_AddPfxW: Int32(IntPtr,IntPtr)
    // TODO CkXmlCertVaultU_AddPfxBinaryW: Int32(IntPtr,IntPtr,string)
    // TODO CkXmlCertVaultU_AddPfxEncodedW: Int32(IntPtr,string,string,string)
    // TODO CkXmlCertVaultU_AddPfxFileW: Int32(IntPtr,string,string)
    // TODO CkXmlCertVaultU_getXmlW: IntPtr(IntPtr)
    // TODO CkXmlCertVaultU_LoadXmlW: Int32(IntPtr,string)
    // TODO CkXmlCertVaultU_LoadXmlFileW: Int32(IntPtr,string)
    // TODO CkXmlCertVaultU_SaveXmlW: Int32(IntPtr,string)
}
