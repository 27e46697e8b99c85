// Stand-in for the vendor's native library chilkatMono-9_5_0: class DirTree; hands the work to .NET (System.IO).
namespace ChilkatMono;

/// <summary>Walks BaseDir (and its subdirectories when Recurse): files and directories, one entry at a time.</summary>
public sealed partial class DirTreeObj : CkBase
{
    public string BaseDir = "";
    public bool Recurse = true;
    FileSystemInfo[] items = Array.Empty<FileSystemInfo>();
    int pos;
    string root = "";

    public bool Done => pos >= items.Length;
    public FileSystemInfo Cur => Done ? null : items[pos];
    public long Size => Cur is FileInfo f ? f.Length : 0;
    public string Full => Cur?.FullName ?? "";
    public string Relative => Cur == null ? "" : Path.GetRelativePath(root, Cur.FullName);
    /// <summary>On Windows a drive path becomes its administrative share (\\host\c$\...); elsewhere the full path.</summary>
    public string Unc => OperatingSystem.IsWindows() && Full.Length > 2 && Full[1] == ':' ? $@"\\{Environment.MachineName}\{Full[0]}${Full[2..]}" : Full;

    public bool BeginIterate()
    {
        var d = new DirectoryInfo(string.IsNullOrEmpty(BaseDir) ? "." : BaseDir);
        if (!d.Exists) throw new DirectoryNotFoundException("no such directory: " + d.FullName);
        items = d.EnumerateFileSystemInfos("*", new EnumerationOptions { RecurseSubdirectories = Recurse, IgnoreInaccessible = true, AttributesToSkip = 0 }).ToArray();
        (pos, root) = (0, d.FullName);
        return true;
    }

    public bool AdvancePosition() => Done ? throw new InvalidOperationException("the iteration is already done") : ++pos > 0;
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
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_baseDirW")] static IntPtr baseDir(IntPtr p) => N.Base(p).Ret(N.Obj<DirTreeObj>(p).BaseDir);
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_putBaseDirW")] static void putBaseDir(IntPtr p, IntPtr v) => N.Obj<DirTreeObj>(p).BaseDir = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getDoneIteratingW")] static int getDoneIterating(IntPtr p) => N.Obj<DirTreeObj>(p).Done ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getFileSize32W")] static int getFileSize32(IntPtr p) => (int)Math.Min(N.Obj<DirTreeObj>(p).Size, int.MaxValue);
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getFileSize64W")] static long getFileSize64(IntPtr p) => N.Obj<DirTreeObj>(p).Size;
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_fullPathW")] static IntPtr fullPath(IntPtr p) => N.Base(p).Ret(N.Obj<DirTreeObj>(p).Full);
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_fullUncPathW")] static IntPtr fullUncPath(IntPtr p) => N.Base(p).Ret(N.Obj<DirTreeObj>(p).Unc);
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getIsDirectoryW")] static int getIsDirectory(IntPtr p) => N.Obj<DirTreeObj>(p).Cur is DirectoryInfo ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_getRecurseW")] static int getRecurse(IntPtr p) => N.Obj<DirTreeObj>(p).Recurse ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_putRecurseW")] static void putRecurse(IntPtr p, int v) => N.Obj<DirTreeObj>(p).Recurse = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_relativePathW")] static IntPtr relativePath(IntPtr p) => N.Base(p).Ret(N.Obj<DirTreeObj>(p).Relative);
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_AdvancePositionW")] static int AdvancePosition(IntPtr p) => N.B<DirTreeObj>(p, o => o.AdvancePosition());
    [UnmanagedCallersOnly(EntryPoint = "CkDirTreeU_BeginIterateW")] static int BeginIterate(IntPtr p) => N.B<DirTreeObj>(p, o => o.BeginIterate());
}
