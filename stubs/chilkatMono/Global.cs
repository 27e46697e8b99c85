// Stand-in for the vendor's native library chilkatMono-9_5_0: class Global; hands the work to .NET.
namespace ChilkatMono;

/// <summary>Process-wide settings: one object, whatever the handle.</summary>
public sealed partial class GlobalObj : CkBase
{
    public static readonly GlobalObj I = new();
    public int AnsiCodePage = 1252, DefaultNtlmVersion = 2, DnsTimeToLive, MaxThreads = 100;
    public bool DefaultUtf8, EnableDnsCaching = true;
    public string ThreadPoolLogPath = "";
    readonly Dictionary<string, (System.Net.IPAddress[] Addresses, DateTime Expires)> dns = new();
    int running, queued;

    /// <summary>Runs a task on the pool; FinalizeThreadPool waits for the queued ones too.</summary>
    public static void Queue(CkTask t)
    {
        lock (I) I.queued++;
        ThreadPool.QueueUserWorkItem(_ =>
        {
            try { t.Exec(); }
            finally { lock (I) { I.queued--; Monitor.PulseAll(I); } }
        });
    }

    /// <summary>Resolves a host name through the DNS cache (entries live DnsTimeToLive seconds; 0 keeps them).</summary>
    public static System.Net.IPAddress[] Resolve(string host)
    {
        var g = I;
        lock (g.dns)
            if (g.EnableDnsCaching && g.dns.TryGetValue(host, out var e) && DateTime.UtcNow < e.Expires) return e.Addresses;
        var a = System.Net.Dns.GetHostAddresses(host);
        lock (g.dns)
            if (g.EnableDnsCaching) g.dns[host] = (a, g.DnsTimeToLive > 0 ? DateTime.UtcNow.AddSeconds(g.DnsTimeToLive) : DateTime.MaxValue);
        return a;
    }

    public bool DnsClearCache() { lock (dns) dns.Clear(); return true; }

    /// <summary>A task takes a thread of the pool: waits while MaxThreads tasks run.</summary>
    public static void Enter(CkTask t)
    {
        var g = I;
        lock (g)
        {
            while (g.running >= Math.Max(g.MaxThreads, 1)) Monitor.Wait(g);
            g.running++;
        }
        g.Log($"task {t.Id} {t.Name} started");
    }

    public static void Leave(CkTask t)
    {
        var g = I;
        g.Log($"task {t.Id} {t.Name} ended: {(t.Success ? "success" : "failed")}");
        lock (g) { g.running--; Monitor.PulseAll(g); }
    }

    void Log(string line)
    {
        string path = ThreadPoolLogPath;
        if (string.IsNullOrEmpty(path)) return;
        lock (dns) try { File.AppendAllText(path, $"{DateTime.Now:O} {line}\n"); } catch (IOException) { }
    }

    /// <summary>Waits for the running tasks to end.</summary>
    public bool FinalizeThreadPool()
    {
        lock (this)
            while (running > 0 || queued > 0)
                if (!Monitor.Wait(this, 30000)) throw new TimeoutException($"{running + queued} tasks still running");
        Log("thread pool finalized");
        return true;
    }
}

static unsafe class GlobalApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_CreateW")] static IntPtr Create() => N.New(GlobalObj.I);
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getAnsiCodePageW")] static int getAnsiCodePage(IntPtr p) => GlobalObj.I.AnsiCodePage;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putAnsiCodePageW")] static void putAnsiCodePage(IntPtr p, int v) => GlobalObj.I.AnsiCodePage = v;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getDefaultNtlmVersionW")] static int getDefaultNtlmVersion(IntPtr p) => GlobalObj.I.DefaultNtlmVersion;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putDefaultNtlmVersionW")] static void putDefaultNtlmVersion(IntPtr p, int v) => GlobalObj.I.DefaultNtlmVersion = v;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getDefaultUtf8W")] static int getDefaultUtf8(IntPtr p) => GlobalObj.I.DefaultUtf8 ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putDefaultUtf8W")] static void putDefaultUtf8(IntPtr p, int v) => GlobalObj.I.DefaultUtf8 = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getDnsTimeToLiveW")] static int getDnsTimeToLive(IntPtr p) => GlobalObj.I.DnsTimeToLive;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putDnsTimeToLiveW")] static void putDnsTimeToLive(IntPtr p, int v) => GlobalObj.I.DnsTimeToLive = v;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getEnableDnsCachingW")] static int getEnableDnsCaching(IntPtr p) => GlobalObj.I.EnableDnsCaching ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putEnableDnsCachingW")] static void putEnableDnsCaching(IntPtr p, int v) => GlobalObj.I.EnableDnsCaching = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getMaxThreadsW")] static int getMaxThreads(IntPtr p) => GlobalObj.I.MaxThreads;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putMaxThreadsW")] static void putMaxThreads(IntPtr p, int v) => GlobalObj.I.MaxThreads = v;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_threadPoolLogPathW")] static IntPtr threadPoolLogPath(IntPtr p) => GlobalObj.I.Ret(GlobalObj.I.ThreadPoolLogPath);
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_putThreadPoolLogPathW")] static void putThreadPoolLogPath(IntPtr p, IntPtr v) => GlobalObj.I.ThreadPoolLogPath = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_getUnlockStatusW")] static int getUnlockStatus(IntPtr p) => 0;
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_DnsClearCacheW")] static int DnsClearCache(IntPtr p) => N.B<GlobalObj>(p, o => o.DnsClearCache());
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_FinalizeThreadPoolW")] static int FinalizeThreadPool(IntPtr p) => N.B<GlobalObj>(p, o => o.FinalizeThreadPool());
    [UnmanagedCallersOnly(EntryPoint = "CkGlobalU_UnlockBundleW")] static int UnlockBundle(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockBundle");
}
