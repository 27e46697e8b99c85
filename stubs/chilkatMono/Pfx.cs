// Stand-in for the vendor's native library chilkatMono-9_5_0: class Pfx; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class PfxObj : CkBase
{
}

static unsafe class PfxApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_CreateW")] static IntPtr Create() => N.New(new PfxObj());
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkPfxU_getNumCertsW: int(System.IntPtr)
    // TODO CkPfxU_getNumPrivateKeysW: int(System.IntPtr)
    // TODO CkPfxU_AddCertW: int(System.IntPtr,System.IntPtr,int)
    // TODO CkPfxU_AddPrivateKeyW: int(System.IntPtr,System.IntPtr,System.IntPtr)
    // TODO CkPfxU_GetCertW: System.IntPtr(System.IntPtr,int)
    // TODO CkPfxU_GetPrivateKeyW: System.IntPtr(System.IntPtr,int)
    // TODO CkPfxU_LoadPemW: int(System.IntPtr,string,string)
    // TODO CkPfxU_LoadPfxBytesW: int(System.IntPtr,System.IntPtr,string)
    // TODO CkPfxU_LoadPfxEncodedW: int(System.IntPtr,string,string,string)
    // TODO CkPfxU_LoadPfxFileW: int(System.IntPtr,string,string)
    // TODO CkPfxU_ToBinaryW: int(System.IntPtr,string,System.IntPtr)
    // TODO CkPfxU_toEncodedStringW: System.IntPtr(System.IntPtr,string,string)
    // TODO CkPfxU_ToFileW: int(System.IntPtr,string,string)
    // TODO CkPfxU_ToJavaKeyStoreW: System.IntPtr(System.IntPtr,string,string)
    // TODO CkPfxU_toPemW: System.IntPtr(System.IntPtr)
    // TODO CkPfxU_toPemExW: System.IntPtr(System.IntPtr,int,int,int,int,string,string)
    // TODO CkPfxU_UseCertVaultW: int(System.IntPtr,System.IntPtr)
}
