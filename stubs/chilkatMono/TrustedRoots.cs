// Stand-in for the vendor's native library chilkatMono-9_5_0: class TrustedRoots; hands the work to .NET (X509Chain with
// custom root trust).
using System.Security.Cryptography.X509Certificates;

namespace ChilkatMono;

public sealed partial class TrustedRootsObj : CkBase
{
    public readonly List<X509Certificate2> Certs = new();
    public bool TrustSystemCaRoots = true;

    /// <summary>The roots activated for the process, or null.</summary>
    public static volatile TrustedRootsObj Active;

    /// <summary>For every class that checks a certificate (TLS servers, signers): null when no roots are active (the
    /// caller keeps its own rule), else whether the chain ends in an active root (or, with TrustSystemCaRoots, a system root).</summary>
    public static bool? Check(X509Certificate2 cert, IEnumerable<X509Certificate2> extra = null)
    {
        var a = Active;
        if (a == null) return null;
        bool Build(bool custom)
        {
            using var ch = new X509Chain();
            ch.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            ch.ChainPolicy.DisableCertificateDownloads = true;
            if (extra != null) ch.ChainPolicy.ExtraStore.AddRange(extra.ToArray());
            if (custom) { ch.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust; ch.ChainPolicy.CustomTrustStore.AddRange(a.Snapshot()); }
            return ch.Build(cert);
        }
        return Build(true) || a.TrustSystemCaRoots && Build(false);
    }

    /// <summary>A TLS server's certificate: its name must match; its chain is judged by Check, else by the system.</summary>
    public static bool Verify(X509Certificate cert, X509Chain chain, System.Net.Security.SslPolicyErrors errors) =>
        (errors & ~System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors) == 0 && (Check(new X509Certificate2(cert), chain?.ChainPolicy.ExtraStore) ?? errors == 0);

    public X509Certificate2[] Snapshot() { lock (Certs) return Certs.ToArray(); }

    public bool Add(IEnumerable<X509Certificate2> certs)
    {
        lock (Certs) foreach (var c in certs) if (!Certs.Any(x => x.Thumbprint == c.Thumbprint)) Certs.Add(c);
        return true;
    }

    public bool LoadPem(string path)
    {
        var all = new X509Certificate2Collection();
        all.ImportFromPemFile(path);
        ProgressInfo("NumCerts", all.Count.ToString());
        return Add(all);
    }
}

static unsafe class TrustedRootsApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new TrustedRootsObj());
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_getNumCertsW")] static int getNumCerts(IntPtr p) => N.Obj<TrustedRootsObj>(p).Certs.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_getTrustSystemCaRootsW")] static int getTrustSystemCaRoots(IntPtr p) => N.Obj<TrustedRootsObj>(p).TrustSystemCaRoots ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_putTrustSystemCaRootsW")] static void putTrustSystemCaRoots(IntPtr p, int v) => N.Obj<TrustedRootsObj>(p).TrustSystemCaRoots = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_ActivateW")] static int Activate(IntPtr p) => N.B<TrustedRootsObj>(p, o => (TrustedRootsObj.Active = o) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_DeactivateW")] static int Deactivate(IntPtr p) => N.B<TrustedRootsObj>(p, o => { TrustedRootsObj.Active = null; return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_AddCertW")] static int AddCert(IntPtr p, IntPtr c) => N.B<TrustedRootsObj>(p, o => o.Add([N.Ref<CertObj>(c)?.Cert ?? throw new ArgumentException("no certificate given")]));
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_AddJavaKeyStoreW")] static int AddJavaKeyStore(IntPtr p, IntPtr j) => N.B<TrustedRootsObj>(p, o => o.Add(Jks(j)));
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_AddJavaKeyStoreAsyncW")] static IntPtr AddJavaKeyStoreAsync(IntPtr p, IntPtr j) { var jks = N.Ref<JavaKeyStoreObj>(j); return N.Async<TrustedRootsObj>(p, o => o.Add(Jks(jks))); }
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_GetCertW")] static IntPtr GetCert(IntPtr p, int i) => N.Out<TrustedRootsObj>(p, o => new CertObj { Cert = CertUtil.At(o.Certs, i) });
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_LoadCaCertsPemW")] static int LoadCaCertsPem(IntPtr p, IntPtr path) => N.B<TrustedRootsObj>(p, o => o.LoadPem(N.S(path)));
    [UnmanagedCallersOnly(EntryPoint = "CkTrustedRootsU_LoadCaCertsPemAsyncW")] static IntPtr LoadCaCertsPemAsync(IntPtr p, IntPtr path) { var s = N.S(path); return N.Async<TrustedRootsObj>(p, o => o.LoadPem(s)); }

    /// <summary>The trusted-certificate entries of a JavaKeyStore.</summary>
    static IEnumerable<X509Certificate2> Jks(IntPtr j) => Jks(N.Ref<JavaKeyStoreObj>(j));
    static IEnumerable<X509Certificate2> Jks(JavaKeyStoreObj j) => (j ?? throw new ArgumentException("no JavaKeyStore given")).Entries.Where(e => e.Type == 0).Select(e => e.Chain[0]);
}
