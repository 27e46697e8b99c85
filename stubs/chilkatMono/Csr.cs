// Stand-in for the vendor's native library chilkatMono-9_5_0: class Csr; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class CsrObj : CkBase
{
}

static unsafe class CsrApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_CreateW")] static IntPtr Create() => N.New(new CsrObj());
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkCsrU_commonNameW: IntPtr(IntPtr)
    // TODO CkCsrU_putCommonNameW: void(IntPtr,string)
    // TODO CkCsrU_companyW: IntPtr(IntPtr)
    // TODO CkCsrU_putCompanyW: void(IntPtr,string)
    // TODO CkCsrU_companyDivisionW: IntPtr(IntPtr)
    // TODO CkCsrU_putCompanyDivisionW: void(IntPtr,string)
    // TODO CkCsrU_countryW: IntPtr(IntPtr)
    // TODO CkCsrU_putCountryW: void(IntPtr,string)
    // TODO CkCsrU_emailAddressW: IntPtr(IntPtr)
    // TODO CkCsrU_putEmailAddressW: void(IntPtr,string)
    // TODO CkCsrU_localityW: IntPtr(IntPtr)
    // TODO CkCsrU_putLocalityW: void(IntPtr,string)
    // TODO CkCsrU_stateW: IntPtr(IntPtr)
    // TODO CkCsrU_putStateW: void(IntPtr,string)
    // TODO CkCsrU_GenCsrBdW: int(IntPtr,IntPtr,IntPtr)
    // TODO CkCsrU_genCsrPemW: IntPtr(IntPtr,IntPtr)
    // TODO CkCsrU_getSubjectFieldW: IntPtr(IntPtr,string)
    // TODO CkCsrU_LoadCsrPemW: int(IntPtr,string)
    // TODO CkCsrU_SetSubjectFieldW: int(IntPtr,string,string,string)
}
