// Stand-in for the vendor's native library chilkatMono-9_5_0: class XmlDSig; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class XmlDSigObj : CkBase
{
}

static unsafe class XmlDSigApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_CreateW")] static IntPtr Create() => N.New(new XmlDSigObj());
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkXmlDSigU_getNumReferencesW: int(System.IntPtr)
    // TODO CkXmlDSigU_getNumSignaturesW: int(System.IntPtr)
    // TODO CkXmlDSigU_getSelectorW: int(System.IntPtr)
    // TODO CkXmlDSigU_putSelectorW: void(System.IntPtr,int)
    // TODO CkXmlDSigU_getWithCommentsW: int(System.IntPtr)
    // TODO CkXmlDSigU_putWithCommentsW: void(System.IntPtr,int)
    // TODO CkXmlDSigU_canonicalizeFragmentW: System.IntPtr(System.IntPtr,string,string,string,string,int)
    // TODO CkXmlDSigU_canonicalizeXmlW: System.IntPtr(System.IntPtr,string,string,int)
    // TODO CkXmlDSigU_GetKeyInfoW: System.IntPtr(System.IntPtr)
    // TODO CkXmlDSigU_GetPublicKeyW: System.IntPtr(System.IntPtr)
    // TODO CkXmlDSigU_IsReferenceExternalW: int(System.IntPtr,int)
    // TODO CkXmlDSigU_LoadSignatureW: int(System.IntPtr,string)
    // TODO CkXmlDSigU_LoadSignatureBdW: int(System.IntPtr,System.IntPtr)
    // TODO CkXmlDSigU_LoadSignatureSbW: int(System.IntPtr,System.IntPtr)
    // TODO CkXmlDSigU_referenceUriW: System.IntPtr(System.IntPtr,int)
    // TODO CkXmlDSigU_SetHmacKeyW: int(System.IntPtr,string,string)
    // TODO CkXmlDSigU_SetPublicKeyW: int(System.IntPtr,System.IntPtr)
    // TODO CkXmlDSigU_SetRefDataBdW: int(System.IntPtr,int,System.IntPtr)
    // TODO CkXmlDSigU_SetRefDataFileW: int(System.IntPtr,int,string)
    // TODO CkXmlDSigU_SetRefDataSbW: int(System.IntPtr,int,System.IntPtr,string)
    // TODO CkXmlDSigU_UseCertVaultW: int(System.IntPtr,System.IntPtr)
    // TODO CkXmlDSigU_VerifyReferenceDigestW: int(System.IntPtr,int)
    // TODO CkXmlDSigU_VerifySignatureW: int(System.IntPtr,int)
}
