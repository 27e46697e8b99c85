// Stand-in for the vendor's native library chilkatMono-9_5_0: class Pfx, and the certificate helpers that Pfx,
// JavaKeyStore, XmlCertVault, TrustedRoots and Csr share; hands the work to .NET (X509Certificate2, PKCS#12, PEM).
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace ChilkatMono;

/// <summary>Certificates and keys: loading, pairing, chains, PEM.</summary>
public static class CertUtil
{
    public static T At<T>(IList<T> l, int i) => i >= 0 && i < l.Count ? l[i] : throw new IndexOutOfRangeException($"index {i} is out of range ({l.Count} items)");

    public static AsymmetricAlgorithm KeyOf(X509Certificate2 c) => !c.HasPrivateKey ? null
        : (AsymmetricAlgorithm)c.GetRSAPrivateKey() ?? (AsymmetricAlgorithm)c.GetECDsaPrivateKey() ?? c.GetDSAPrivateKey();

    /// <summary>The certificate carrying the key (a fresh copy).</summary>
    public static X509Certificate2 WithKey(X509Certificate2 c, AsymmetricAlgorithm k)
    {
        c = X509CertificateLoader.LoadCertificate(c.RawData);
        return k switch
        {
            RSA r => c.CopyWithPrivateKey(r), ECDsa e => c.CopyWithPrivateKey(e), DSA d => c.CopyWithPrivateKey(d),
            _ => throw new NotSupportedException("unsupported key type " + k?.GetType().Name),
        };
    }

    public static bool Matches(X509Certificate2 c, AsymmetricAlgorithm k) =>
        c.PublicKey.ExportSubjectPublicKeyInfo().AsSpan().SequenceEqual(k.ExportSubjectPublicKeyInfo());

    public static bool SelfSigned(X509Certificate2 c) => c.SubjectName.RawData.AsSpan().SequenceEqual(c.IssuerName.RawData);

    /// <summary>DER or PEM.</summary>
    public static X509Certificate2 LoadCert(byte[] data) => X509CertificateLoader.LoadCertificate(data);

    public static X509Certificate2Collection LoadPkcs12(byte[] data, string pw) =>
        X509CertificateLoader.LoadPkcs12Collection(data, pw, X509KeyStorageFlags.Exportable);

    /// <summary>The certificates and private keys of a PEM text; keys that match a certificate ride on it.</summary>
    public static void ParsePem(string pem, string pw, List<X509Certificate2> certs, List<AsymmetricAlgorithm> keys)
    {
        foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(pem, @"-----BEGIN ([A-Z0-9 ]+)-----.*?-----END \1-----", System.Text.RegularExpressions.RegexOptions.Singleline))
        {
            string label = m.Groups[1].Value;
            if (label is "CERTIFICATE" or "X509 CERTIFICATE") certs.Add(LoadCert(Encoding.ASCII.GetBytes(m.Value.Replace("X509 CERTIFICATE", "CERTIFICATE"))));
            else if (label.EndsWith("PRIVATE KEY")) keys.Add(Keys.FromPkcs8(Keys.PemPrivate(m.Value, pw)));
        }
        if (certs.Count + keys.Count == 0) throw new InvalidDataException("no certificate or private key found in the PEM");
        for (int i = 0; i < certs.Count; i++)
            if (keys.FirstOrDefault(k => Matches(certs[i], k)) is { } key) certs[i] = WithKey(certs[i], key);
    }

    /// <summary>The chain of a certificate, leaf first, built from the pool, the active TrustedRoots and the system's roots (no network).</summary>
    public static List<X509Certificate2> Chain(X509Certificate2 leaf, IEnumerable<X509Certificate2> pool)
    {
        using var ch = new X509Chain();
        ch.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        ch.ChainPolicy.DisableCertificateDownloads = true;
        ch.ChainPolicy.ExtraStore.AddRange(pool.Concat(TrustedRootsObj.Active?.Snapshot() ?? []).ToArray());
        ch.Build(leaf);
        var r = ch.ChainElements.Select(e => e.Certificate).ToList();
        if (r.Count == 0) r.Add(leaf); else r[0] = leaf;
        return r;
    }

    /// <summary>Keys (PKCS#8, encrypted when a password is given) then certificates, as PEM.</summary>
    public static string ToPem(IEnumerable<AsymmetricAlgorithm> keys, IEnumerable<X509Certificate2> certs, bool attrs, string alg, string pw)
    {
        var sb = new StringBuilder();
        foreach (var k in keys)
        {
            if (attrs) sb.Append("Key Attributes: <No Attributes>\n");
            sb.Append(string.IsNullOrEmpty(pw) ? Keys.Pem("PRIVATE KEY", k.ExportPkcs8PrivateKey()) : Keys.Pem("ENCRYPTED PRIVATE KEY", k.ExportEncryptedPkcs8PrivateKey(pw, Keys.Pbe(string.IsNullOrEmpty(alg) ? "aes256" : alg))));
        }
        foreach (var c in certs)
        {
            if (attrs) sb.Append("subject=").Append(c.Subject).Append("\nissuer=").Append(c.Issuer).Append('\n');
            sb.Append(Keys.Pem("CERTIFICATE", c.RawData));
        }
        return sb.ToString();
    }
}

public sealed partial class PfxObj : CkBase
{
    /// <summary>Certificates in order, each with its private key when the PFX has it; Keys in order.</summary>
    public readonly List<X509Certificate2> Certs = new();
    public readonly List<AsymmetricAlgorithm> Keys = new();
    public XmlCertVaultObj Vault;

    public bool LoadPfx(byte[] data, string pw)
    {
        var all = CertUtil.LoadPkcs12(data, pw);
        Certs.Clear(); Keys.Clear();
        foreach (var c in all) Add(c);
        return true;
    }

    public bool LoadPem(string pem, string pw)
    {
        var certs = new List<X509Certificate2>();
        var keys = new List<AsymmetricAlgorithm>();
        CertUtil.ParsePem(pem ?? "", pw, certs, keys);
        Certs.Clear(); Keys.Clear();
        Certs.AddRange(certs); Keys.AddRange(keys);
        return true;
    }

    void Add(X509Certificate2 c)
    {
        int i = Certs.FindIndex(x => x.Thumbprint == c.Thumbprint);
        if (i >= 0 && (!c.HasPrivateKey || Certs[i].HasPrivateKey)) return;
        if (i >= 0) Certs[i] = c; else Certs.Add(c);
        if (c.HasPrivateKey) Keys.Add(CertUtil.KeyOf(c));
    }

    public bool AddCert(X509Certificate2 c, bool chain)
    {
        if (c == null) throw new ArgumentException("no certificate");
        foreach (var x in chain ? CertUtil.Chain(c, Certs.Concat(Vault?.Certs ?? new())) : new() { c }) Add(x);
        return true;
    }

    public bool AddPrivateKey(AsymmetricAlgorithm key, List<X509Certificate2> chain)
    {
        if (key == null || chain == null || chain.Count == 0) throw new ArgumentException("a private key and a certificate chain starting with its certificate are needed");
        if (!CertUtil.Matches(chain[0], key)) throw new ArgumentException("the private key does not belong to the first certificate of the chain");
        Add(CertUtil.WithKey(chain[0], key));
        foreach (var c in chain.Skip(1)) Add(c);
        return true;
    }

    public byte[] ToPfx(string pw) => new X509Certificate2Collection(Certs.ToArray()).Export(X509ContentType.Pkcs12, pw);

    /// <summary>As OpenSSL's pkcs12 output: noCaCerts leaves out the certificates that carry no key of this PFX.</summary>
    public string ToPem(bool attrs, bool noKeys, bool noCerts, bool noCaCerts, string alg, string pw) =>
        CertUtil.ToPem(noKeys ? [] : Keys, noCerts ? [] : Certs.Where(c => !noCaCerts || c.HasPrivateKey), attrs, alg, pw);

    public JavaKeyStoreObj ToJks(string alias, string pw)
    {
        var jks = new JavaKeyStoreObj { Vault = Vault };
        jks.AddPfx(this, alias, pw);
        return jks;
    }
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
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_getNumCertsW")] static int getNumCerts(IntPtr p) => N.Obj<PfxObj>(p).Certs.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_getNumPrivateKeysW")] static int getNumPrivateKeys(IntPtr p) => N.Obj<PfxObj>(p).Keys.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_AddCertW")] static int AddCert(IntPtr p, IntPtr c, int chain) => N.B<PfxObj>(p, o => o.AddCert(N.Ref<CertObj>(c)?.Cert, chain != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_AddPrivateKeyW")] static int AddPrivateKey(IntPtr p, IntPtr k, IntPtr ch) => N.B<PfxObj>(p, o => o.AddPrivateKey(N.Ref<PrivateKeyObj>(k)?.Key, N.Ref<CertChainObj>(ch)?.Certs));
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_GetCertW")] static IntPtr GetCert(IntPtr p, int i) => N.Out<PfxObj>(p, o => new CertObj { Cert = CertUtil.At(o.Certs, i) });
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_GetPrivateKeyW")] static IntPtr GetPrivateKey(IntPtr p, int i) => N.Out<PfxObj>(p, o => new PrivateKeyObj { Key = CertUtil.At(o.Keys, i) });
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_LoadPemW")] static int LoadPem(IntPtr p, IntPtr pem, IntPtr pw) => N.B<PfxObj>(p, o => o.LoadPem(N.S(pem), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_LoadPfxBytesW")] static int LoadPfxBytes(IntPtr p, IntPtr d, IntPtr pw) => N.B<PfxObj>(p, o => o.LoadPfx(N.Data(d), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_LoadPfxEncodedW")] static int LoadPfxEncoded(IntPtr p, IntPtr s, IntPtr enc, IntPtr pw) => N.B<PfxObj>(p, o => o.LoadPfx(N.Decode(N.S(s), N.S(enc)), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_LoadPfxFileW")] static int LoadPfxFile(IntPtr p, IntPtr path, IntPtr pw) => N.B<PfxObj>(p, o => o.LoadPfx(File.ReadAllBytes(N.S(path)), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_ToBinaryW")] static int ToBinary(IntPtr p, IntPtr pw, IntPtr d) => N.Bytes<PfxObj>(p, d, o => o.ToPfx(N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_toEncodedStringW")] static IntPtr toEncodedString(IntPtr p, IntPtr pw, IntPtr enc) => N.Str<PfxObj>(p, o => N.Encode(o.ToPfx(N.S(pw)), N.S(enc)));
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_ToFileW")] static int ToFile(IntPtr p, IntPtr pw, IntPtr path) => N.B<PfxObj>(p, o => { File.WriteAllBytes(N.S(path), o.ToPfx(N.S(pw))); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_ToJavaKeyStoreW")] static IntPtr ToJavaKeyStore(IntPtr p, IntPtr alias, IntPtr pw) => N.Out<PfxObj>(p, o => o.ToJks(N.S(alias), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_toPemW")] static IntPtr toPem(IntPtr p) => N.Str<PfxObj>(p, o => o.ToPem(false, false, false, false, null, null));
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_toPemExW")] static IntPtr toPemEx(IntPtr p, int attrs, int noKeys, int noCerts, int noCa, IntPtr alg, IntPtr pw) =>
        N.Str<PfxObj>(p, o => o.ToPem(attrs != 0, noKeys != 0, noCerts != 0, noCa != 0, N.S(alg), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkPfxU_UseCertVaultW")] static int UseCertVault(IntPtr p, IntPtr v) => N.B<PfxObj>(p, o => (o.Vault = N.Ref<XmlCertVaultObj>(v)) != null);
}
