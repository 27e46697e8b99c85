// Stand-in for the vendor's native library chilkatMono-9_5_0: class JavaKeyStore; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class JavaKeyStoreObj : CkBase
{
}

static unsafe class JavaKeyStoreApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_CreateW")] static IntPtr Create() => N.New(new JavaKeyStoreObj());
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    // TODO CkJavaKeyStoreU_getNumPrivateKeysW: int(IntPtr)
    // TODO CkJavaKeyStoreU_getNumSecretKeysW: int(IntPtr)
    // TODO CkJavaKeyStoreU_getNumTrustedCertsW: int(IntPtr)
    // TODO CkJavaKeyStoreU_getRequireCompleteChainW: int(IntPtr)
    // TODO CkJavaKeyStoreU_putRequireCompleteChainW: void(IntPtr,int)
    // TODO CkJavaKeyStoreU_getVerifyKeyedDigestW: int(IntPtr)
    // TODO CkJavaKeyStoreU_putVerifyKeyedDigestW: void(IntPtr,int)
    // TODO CkJavaKeyStoreU_AddPfxW: int(IntPtr,IntPtr,string,string)
    // TODO CkJavaKeyStoreU_AddPrivateKeyW: int(IntPtr,IntPtr,string,string)
    // TODO CkJavaKeyStoreU_AddSecretKeyW: int(IntPtr,string,string,string,string,string)
    // TODO CkJavaKeyStoreU_AddTrustedCertW: int(IntPtr,IntPtr,string)
    // TODO CkJavaKeyStoreU_ChangePasswordW: int(IntPtr,int,string,string)
    // TODO CkJavaKeyStoreU_FindCertChainW: IntPtr(IntPtr,string,int)
    // TODO CkJavaKeyStoreU_FindPrivateKeyW: IntPtr(IntPtr,string,string,int)
    // TODO CkJavaKeyStoreU_FindTrustedCertW: IntPtr(IntPtr,string,int)
    // TODO CkJavaKeyStoreU_GetCertChainW: IntPtr(IntPtr,int)
    // TODO CkJavaKeyStoreU_GetPrivateKeyW: IntPtr(IntPtr,string,int)
    // TODO CkJavaKeyStoreU_getPrivateKeyAliasW: IntPtr(IntPtr,int)
    // TODO CkJavaKeyStoreU_getSecretKeyW: IntPtr(IntPtr,string,int,string)
    // TODO CkJavaKeyStoreU_getSecretKeyAliasW: IntPtr(IntPtr,int)
    // TODO CkJavaKeyStoreU_GetTrustedCertW: IntPtr(IntPtr,int)
    // TODO CkJavaKeyStoreU_getTrustedCertAliasW: IntPtr(IntPtr,int)
    // TODO CkJavaKeyStoreU_LoadBinaryW: int(IntPtr,string,IntPtr)
    // TODO CkJavaKeyStoreU_LoadEncodedW: int(IntPtr,string,string,string)
    // TODO CkJavaKeyStoreU_LoadFileW: int(IntPtr,string,string)
    // TODO CkJavaKeyStoreU_LoadJwkSetW: int(IntPtr,string,IntPtr)
    // TODO CkJavaKeyStoreU_RemoveEntryW: int(IntPtr,int,int)
    // TODO CkJavaKeyStoreU_SetAliasW: int(IntPtr,int,int,string)
    // TODO CkJavaKeyStoreU_ToBinaryW: int(IntPtr,string,IntPtr)
    // TODO CkJavaKeyStoreU_toEncodedStringW: IntPtr(IntPtr,string,string)
    // TODO CkJavaKeyStoreU_ToFileW: int(IntPtr,string,string)
    // TODO CkJavaKeyStoreU_ToJwkSetW: int(IntPtr,string,IntPtr)
    // TODO CkJavaKeyStoreU_ToPemW: IntPtr(IntPtr,string)
    // TODO CkJavaKeyStoreU_ToPfxW: IntPtr(IntPtr,string)
    // TODO CkJavaKeyStoreU_UseCertVaultW: int(IntPtr,IntPtr)
}
