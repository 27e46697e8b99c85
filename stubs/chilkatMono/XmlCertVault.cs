// Stand-in for the vendor's native library chilkatMono-9_5_0: class XmlCertVault; hands the work to .NET (X509Certificate2,
// PKCS#12, System.Xml.Linq). The vault's XML: <certVault><cert>base64 DER</cert><pfx>base64 PKCS#12 under the
// MasterPassword, for a certificate with its private key</pfx>...</certVault>.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace ChilkatMono;

public sealed partial class XmlCertVaultObj : CkBase
{
    /// <summary>The vault's certificates (with private keys when they have them), read by Crypt2, Email, Imap and XmlDSig.</summary>
    public readonly System.Security.Cryptography.X509Certificates.X509Certificate2Collection Certs = new();
    public string MasterPassword = "";

    /// <summary>Adds certificates; one already in the vault is replaced only by a copy that has the private key.</summary>
    public bool Add(IEnumerable<X509Certificate2> certs)
    {
        foreach (var c in certs ?? throw new ArgumentException("no certificate given"))
        {
            var old = Certs.FirstOrDefault(x => x.Thumbprint == c.Thumbprint);
            if (old != null && (old.HasPrivateKey || !c.HasPrivateKey)) continue;
            if (old != null) Certs.Remove(old);
            Certs.Add(c);
        }
        return true;
    }

    public bool Add(X509Certificate2 c) => Add(c == null ? null : new[] { c });

    /// <summary>A PEM text, or base64 of DER.</summary>
    public bool AddString(string s) => Add(CertUtil.LoadCert(s.Contains("-----BEGIN") ? System.Text.Encoding.ASCII.GetBytes(s) : Convert.FromBase64String(s.Trim())));

    public bool AddPem(string pem, string pw)
    {
        var certs = new List<X509Certificate2>();
        CertUtil.ParsePem(pem, pw, certs, new List<AsymmetricAlgorithm>());
        return Add(certs);
    }

    public string Xml() => new XElement("certVault", Certs.Select(c => c.HasPrivateKey
        ? new XElement("pfx", Convert.ToBase64String(c.Export(X509ContentType.Pkcs12, MasterPassword)))
        : new XElement("cert", Convert.ToBase64String(c.RawData)))).ToString();

    /// <summary>Replaces the vault's contents with the XML's.</summary>
    public bool LoadXml(string xml)
    {
        var certs = XElement.Parse(xml).Elements().Select(e => e.Name.LocalName switch
        {
            "cert" => CertUtil.LoadCert(Convert.FromBase64String(e.Value)),
            "pfx" => CertUtil.LoadPkcs12(Convert.FromBase64String(e.Value), MasterPassword).First(c => c.HasPrivateKey),
            _ => throw new InvalidDataException("unknown element <" + e.Name + "> in the vault XML"),
        }).ToList();
        Certs.Clear();
        return Add(certs);
    }
}

static unsafe class XmlCertVaultApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_CreateW")] static IntPtr Create() => N.New(new XmlCertVaultObj());
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_masterPasswordW")] static IntPtr masterPassword(IntPtr p) => N.Base(p).Ret(N.Obj<XmlCertVaultObj>(p).MasterPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_putMasterPasswordW")] static void putMasterPassword(IntPtr p, IntPtr v) => N.Obj<XmlCertVaultObj>(p).MasterPassword = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_AddCertW")] static int AddCert(IntPtr p, IntPtr c) => N.B<XmlCertVaultObj>(p, o => o.Add(N.Ref<CertObj>(c)?.Cert));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_AddCertBinaryW")] static int AddCertBinary(IntPtr p, IntPtr d) => N.B<XmlCertVaultObj>(p, o => o.Add(CertUtil.LoadCert(N.Data(d))));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_AddCertChainW")] static int AddCertChain(IntPtr p, IntPtr ch) => N.B<XmlCertVaultObj>(p, o => o.Add(N.Ref<CertChainObj>(ch)?.Certs));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_AddCertEncodedW")] static int AddCertEncoded(IntPtr p, IntPtr s, IntPtr enc) => N.B<XmlCertVaultObj>(p, o => o.Add(CertUtil.LoadCert(N.Decode(N.S(s), N.S(enc)))));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_AddCertFileW")] static int AddCertFile(IntPtr p, IntPtr path) => N.B<XmlCertVaultObj>(p, o => o.Add(CertUtil.LoadCert(File.ReadAllBytes(N.S(path)))));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_AddCertStringW")] static int AddCertString(IntPtr p, IntPtr s) => N.B<XmlCertVaultObj>(p, o => o.AddString(N.S(s) ?? ""));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_AddPemFileW")] static int AddPemFile(IntPtr p, IntPtr path, IntPtr pw) => N.B<XmlCertVaultObj>(p, o => o.AddPem(File.ReadAllText(N.S(path)), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_AddPfxW")] static int AddPfx(IntPtr p, IntPtr pfx) => N.B<XmlCertVaultObj>(p, o => o.Add(N.Ref<PfxObj>(pfx)?.Certs));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_AddPfxBinaryW")] static int AddPfxBinary(IntPtr p, IntPtr d, IntPtr pw) => N.B<XmlCertVaultObj>(p, o => o.Add(CertUtil.LoadPkcs12(N.Data(d), N.S(pw))));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_AddPfxEncodedW")] static int AddPfxEncoded(IntPtr p, IntPtr s, IntPtr enc, IntPtr pw) => N.B<XmlCertVaultObj>(p, o => o.Add(CertUtil.LoadPkcs12(N.Decode(N.S(s), N.S(enc)), N.S(pw))));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_AddPfxFileW")] static int AddPfxFile(IntPtr p, IntPtr path, IntPtr pw) => N.B<XmlCertVaultObj>(p, o => o.Add(CertUtil.LoadPkcs12(File.ReadAllBytes(N.S(path)), N.S(pw))));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_getXmlW")] static IntPtr getXml(IntPtr p) => N.Str<XmlCertVaultObj>(p, o => o.Xml());
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_LoadXmlW")] static int LoadXml(IntPtr p, IntPtr xml) => N.B<XmlCertVaultObj>(p, o => o.LoadXml(N.S(xml)));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_LoadXmlFileW")] static int LoadXmlFile(IntPtr p, IntPtr path) => N.B<XmlCertVaultObj>(p, o => o.LoadXml(File.ReadAllText(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlCertVaultU_SaveXmlW")] static int SaveXml(IntPtr p, IntPtr path) => N.B<XmlCertVaultObj>(p, o => { File.WriteAllText(N.S(path), o.Xml()); return true; });
}
