// Stand-in for the vendor's native library chilkatMono-9_5_0: class Accounts; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class AccountsObj : CkBase
{
}

static unsafe class AccountsApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_CreateW")] static IntPtr Create() => N.New(new AccountsObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkAccountsU_DeleteAccountW: int(IntPtr,string)
    // TODO CkAccountsU_getEncryptedW: IntPtr(IntPtr,string,IntPtr)
    // TODO CkAccountsU_getJsonW: IntPtr(IntPtr)
    // TODO CkAccountsU_LoadEncryptedW: int(IntPtr,string,string,IntPtr)
    // TODO CkAccountsU_LoadJsonW: int(IntPtr,string)
}
