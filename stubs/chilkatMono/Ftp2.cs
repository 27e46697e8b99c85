// Stand-in for the vendor's native library chilkatMono-9_5_0: class Ftp2; hands the work to FluentFTP (connection,
// listing, transfers, SYST); the sync rules are written here.
using FluentFTP;

namespace ChilkatMono;

/// <summary>An FTP session and the tree sync between a local directory and the current remote directory.</summary>
public sealed partial class Ftp2Obj : CkBase
{
    public string Hostname = "", Username = "", Password = "";
    public int Port = 21;
    FtpClient client;

    FtpClient C => client?.IsConnected == true ? client : throw new InvalidOperationException("not connected to an FTP server");

    public bool Connect()
    {
        Disconnect();
        client = string.IsNullOrEmpty(Username) ? new FtpClient(Hostname, Port) : new FtpClient(Hostname, Username, Password ?? "", Port);
        client.Config.TimeConversion = FtpDate.UTC;
        client.Connect();
        Info("connected to " + Hostname + ":" + Port + ": " + client.ServerType);
        return true;
    }

    public bool Disconnect()
    {
        var c = client;
        client = null;
        if (c?.IsConnected == true) c.Disconnect();
        c?.Dispose();
        return true;
    }

    public string Syst() => C.Execute("SYST") is { Success: true } r ? r.Message : throw new IOException("SYST refused");

    /// <summary>
    /// Mode 0: a file missing on one side is copied there; on both sides the newer one wins. Mode 1: download every remote file
    /// unless the local one has the same size and time; mode 2: the same as uploads. Transferred files keep their time.
    /// </summary>
    public bool Sync(string localRoot, int mode, bool descend, bool preview)
    {
        if (mode is < 0 or > 2) throw new ArgumentException($"mode {mode} is not 0, 1 or 2");
        if (string.IsNullOrEmpty(localRoot) || mode != 1 && !Directory.Exists(localRoot)) throw new DirectoryNotFoundException("no such local directory: " + localRoot);
        string remoteRoot = C.GetWorkingDirectory().TrimEnd('/');
        if (!preview && mode == 1) Directory.CreateDirectory(localRoot);
        void Walk(string rel)
        {
            string ld = Path.Combine(localRoot, rel), rd = remoteRoot + "/" + rel.Replace('\\', '/');
            var remote = C.DirectoryExists(rd) ? C.GetListing(rd, FtpListOption.Modify | FtpListOption.Size).ToDictionary(i => i.Name) : new();
            var local = Directory.Exists(ld) ? new DirectoryInfo(ld).GetFileSystemInfos().ToDictionary(i => i.Name) : new();
            foreach (var name in local.Keys.Union(remote.Keys).Order(StringComparer.Ordinal))
            {
                if (Aborted()) throw new OperationCanceledException("aborted");
                local.TryGetValue(name, out var l);
                remote.TryGetValue(name, out var r);
                string lp = Path.Combine(ld, name), rp = rd.TrimEnd('/') + "/" + name, relName = Path.Combine(rel, name);
                if (l is DirectoryInfo || r?.Type == FtpObjectType.Directory)
                {
                    if (!descend || l is FileInfo || r is { Type: not FtpObjectType.Directory }) continue;
                    if (!preview && l == null && mode != 2) Directory.CreateDirectory(lp);
                    if (!preview && r == null && mode != 1) C.CreateDirectory(rp);
                    Walk(relName);
                    continue;
                }
                if (r != null && r.Type != FtpObjectType.File) continue;
                var f = l as FileInfo;
                long lt = f == null ? 0 : f.LastWriteTimeUtc.Ticks / TimeSpan.TicksPerSecond, rt = r == null ? 0 : r.Modified.Ticks / TimeSpan.TicksPerSecond;
                bool same = f != null && r != null && f.Length == r.Size && lt == rt;
                bool up = f != null && mode != 1 && (r == null || (mode == 2 ? !same : lt > rt));
                bool down = !up && r != null && mode != 2 && (f == null || (mode == 1 ? !same : rt > lt));
                if (!up && !down) continue;
                Info((preview ? "would " : "") + (up ? "upload " : "download ") + relName.Replace('\\', '/'));
                ProgressInfo(up ? "upload" : "download", relName);
                if (preview) continue;
                if (up)
                {
                    if (C.UploadFile(lp, rp, FtpRemoteExists.Overwrite, true) != FtpStatus.Success) throw new IOException("upload failed: " + relName);
                    C.SetModifiedTime(rp, f.LastWriteTimeUtc);
                }
                else
                {
                    if (C.DownloadFile(lp, rp, FtpLocalExists.Overwrite) != FtpStatus.Success) throw new IOException("download failed: " + relName);
                    File.SetLastWriteTimeUtc(lp, r.Modified);
                }
            }
        }
        Walk("");
        return true;
    }
}

static unsafe class Ftp2Api
{
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new Ftp2Obj());
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DisposeW")] static void Dispose(IntPtr p) { N.B<Ftp2Obj>(p, o => o.Disconnect()); N.Free(p); }
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_hostnameW")] static IntPtr hostname(IntPtr p) => N.Base(p).Ret(N.Obj<Ftp2Obj>(p).Hostname);
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putHostnameW")] static void putHostname(IntPtr p, IntPtr v) => N.Obj<Ftp2Obj>(p).Hostname = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getPortW")] static int getPort(IntPtr p) => N.Obj<Ftp2Obj>(p).Port;
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putPortW")] static void putPort(IntPtr p, int v) => N.Obj<Ftp2Obj>(p).Port = v;
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_usernameW")] static IntPtr username(IntPtr p) => N.Base(p).Ret(N.Obj<Ftp2Obj>(p).Username);
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putUsernameW")] static void putUsername(IntPtr p, IntPtr v) => N.Obj<Ftp2Obj>(p).Username = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_passwordW")] static IntPtr password(IntPtr p) => N.Base(p).Ret(N.Obj<Ftp2Obj>(p).Password);
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putPasswordW")] static void putPassword(IntPtr p, IntPtr v) => N.Obj<Ftp2Obj>(p).Password = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_ConnectW")] static int Connect(IntPtr p) => N.B<Ftp2Obj>(p, o => o.Connect());
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_DisconnectW")] static int Disconnect(IntPtr p) => N.B<Ftp2Obj>(p, o => o.Disconnect());
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncLocalDirAsyncW")] static IntPtr SyncLocalDirAsync(IntPtr p, IntPtr dir, int mode)
    { var d = N.S(dir); return Running(N.Async<Ftp2Obj>(p, o => o.Sync(d, mode, false, false))); }
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncLocalTreeW")] static int SyncLocalTree(IntPtr p, IntPtr dir, int mode) => N.B<Ftp2Obj>(p, o => o.Sync(N.S(dir), mode, true, false));
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncLocalTreeAsyncW")] static IntPtr SyncLocalTreeAsync(IntPtr p, IntPtr dir, int mode)
    { var d = N.S(dir); return Running(N.Async<Ftp2Obj>(p, o => o.Sync(d, mode, true, false))); }
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncRemoteTreeW")] static int SyncRemoteTree(IntPtr p, IntPtr dir, int mode) => N.B<Ftp2Obj>(p, o => o.Sync(N.S(dir), mode, true, false));
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncRemoteTreeAsyncW")] static IntPtr SyncRemoteTreeAsync(IntPtr p, IntPtr dir, int mode)
    { var d = N.S(dir); return Running(N.Async<Ftp2Obj>(p, o => o.Sync(d, mode, true, false))); }
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncRemoteTree2W")] static int SyncRemoteTree2(IntPtr p, IntPtr dir, int mode, int descend, int preview)
        => N.B<Ftp2Obj>(p, o => o.Sync(N.S(dir), mode, descend != 0, preview != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SyncRemoteTree2AsyncW")] static IntPtr SyncRemoteTree2Async(IntPtr p, IntPtr dir, int mode, int descend, int preview)
    { var d = N.S(dir); return Running(N.Async<Ftp2Obj>(p, o => o.Sync(d, mode, descend != 0, preview != 0))); }
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_systW")] static IntPtr syst(IntPtr p) => N.Str<Ftp2Obj>(p, o => o.Syst(), null, "Syst");
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_SystAsyncW")] static IntPtr SystAsync(IntPtr p) => Running(N.Async<Ftp2Obj>(p, o => o.Syst()));
    /// <summary>Ftp2's tasks are handed back already running, as its wrapper says.</summary>
    static IntPtr Running(IntPtr t) { N.Ref<CkTask>(t).Run(); return t; }
}
