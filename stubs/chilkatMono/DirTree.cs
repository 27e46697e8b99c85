// Stand-in for the vendor's native library chilkatMono-9_5_0: class DirTree; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class DirTreeObj : CkBase
{
}

static unsafe class DirTreeApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_CreateW")] static IntPtr Create() => N.New(new DirTreeObj());
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkDirTreeU_baseDirW: IntPtr(IntPtr)
    // TODO CkDirTreeU_putBaseDirW: void(IntPtr,string)
    // TODO CkDirTreeU_getDoneIteratingW: int(IntPtr)
    // TODO CkDirTreeU_getFileSize32W: int(IntPtr)
    // TODO CkDirTreeU_getFileSize64W: long(IntPtr)
    // TODO CkDirTreeU_fullPathW: IntPtr(IntPtr)
    // TODO CkDirTreeU_fullUncPathW: IntPtr(IntPtr)
    // TODO CkDirTreeU_getIsDirectoryW: int(IntPtr)
    // TODO CkDirTreeU_getRecurseW: int(IntPtr)
    // TODO CkDirTreeU_putRecurseW: void(IntPtr,int)
    // TODO CkDirTreeU_relativePathW: IntPtr(IntPtr)
    // TODO CkDirTreeU_AdvancePositionW: int(IntPtr)
    // TODO CkDirTreeU_BeginIterateW: int(IntPtr)
}
