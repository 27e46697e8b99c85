// Stand-in for the vendor's native library chilkatMono-9_5_0: class Csr; hands the work to .NET (CertificateRequest,
// X500DistinguishedNameBuilder).
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace ChilkatMono;

public sealed partial class CsrObj : CkBase
{
    /// <summary>Subject fields by OID (value, ASN.1 string type), written in the order C, ST, L, O, OU, CN, email, others.</summary>
    public readonly Dictionary<string, (string Value, UniversalTagNumber? Type)> Fields = new();
    public const string C = "2.5.4.6", ST = "2.5.4.8", L = "2.5.4.7", O = "2.5.4.10", OU = "2.5.4.11", CN = "2.5.4.3", Email = "1.2.840.113549.1.9.1";
    static readonly string[] Order = { C, ST, L, O, OU, CN, Email };

    public string Get(string oid) => Fields.TryGetValue(oid ?? "", out var f) ? f.Value : "";
    public void Set(string oid, string value, UniversalTagNumber? type = null)
    {
        if (string.IsNullOrEmpty(value)) Fields.Remove(oid);
        else Fields[oid] = (value, type);
    }

    public static UniversalTagNumber? AsnType(string name) => (name ?? "").ToLowerInvariant() switch
    {
        "" => null,
        "utf8" or "utf8string" => UniversalTagNumber.UTF8String,
        "printable" or "printablestring" => UniversalTagNumber.PrintableString,
        "ia5" or "ia5string" => UniversalTagNumber.IA5String,
        "t61" or "t61string" or "teletexstring" => UniversalTagNumber.T61String,
        "bmp" or "bmpstring" => UniversalTagNumber.BMPString,
        "visible" or "visiblestring" => UniversalTagNumber.VisibleString,
        _ => throw new ArgumentException("unknown ASN.1 string type " + name + " (utf8, printable, ia5, t61, bmp, visible)"),
    };

    public CertificateRequest Request(AsymmetricAlgorithm key)
    {
        if (Fields.Count == 0) throw new InvalidOperationException("no subject field is set");
        var b = new X500DistinguishedNameBuilder();
        foreach (var f in Fields.OrderByDescending(f => Array.IndexOf(Order, f.Key) is var i && i < 0 ? 99 : i)) // the builder writes the last added first
            b.Add(f.Key, f.Value.Value, f.Value.Type ?? (f.Key is C ? UniversalTagNumber.PrintableString : f.Key is Email ? UniversalTagNumber.IA5String : UniversalTagNumber.UTF8String));
        return key switch
        {
            RSA r => new CertificateRequest(b.Build(), r, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1),
            ECDsa e => new CertificateRequest(b.Build(), e, HashAlgorithmName.SHA256),
            null => throw new ArgumentException("no private key given"),
            _ => throw new NotSupportedException("a CSR is signed with an RSA or ECDSA key"),
        };
    }

    public bool Load(string pem)
    {
        var req = CertificateRequest.LoadSigningRequestPem(pem, HashAlgorithmName.SHA256);
        Fields.Clear();
        foreach (var rdn in req.SubjectName.EnumerateRelativeDistinguishedNames())
            Set(rdn.GetSingleElementType().Value, rdn.GetSingleElementValue());
        return true;
    }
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
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_commonNameW")] static IntPtr commonName(IntPtr p) => N.Base(p).Ret(N.Obj<CsrObj>(p).Get(CsrObj.CN));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putCommonNameW")] static void putCommonName(IntPtr p, IntPtr v) => N.Obj<CsrObj>(p).Set(CsrObj.CN, N.S(v));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_companyW")] static IntPtr company(IntPtr p) => N.Base(p).Ret(N.Obj<CsrObj>(p).Get(CsrObj.O));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putCompanyW")] static void putCompany(IntPtr p, IntPtr v) => N.Obj<CsrObj>(p).Set(CsrObj.O, N.S(v));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_companyDivisionW")] static IntPtr companyDivision(IntPtr p) => N.Base(p).Ret(N.Obj<CsrObj>(p).Get(CsrObj.OU));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putCompanyDivisionW")] static void putCompanyDivision(IntPtr p, IntPtr v) => N.Obj<CsrObj>(p).Set(CsrObj.OU, N.S(v));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_countryW")] static IntPtr country(IntPtr p) => N.Base(p).Ret(N.Obj<CsrObj>(p).Get(CsrObj.C));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putCountryW")] static void putCountry(IntPtr p, IntPtr v) => N.Obj<CsrObj>(p).Set(CsrObj.C, N.S(v));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_emailAddressW")] static IntPtr emailAddress(IntPtr p) => N.Base(p).Ret(N.Obj<CsrObj>(p).Get(CsrObj.Email));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putEmailAddressW")] static void putEmailAddress(IntPtr p, IntPtr v) => N.Obj<CsrObj>(p).Set(CsrObj.Email, N.S(v));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_localityW")] static IntPtr locality(IntPtr p) => N.Base(p).Ret(N.Obj<CsrObj>(p).Get(CsrObj.L));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putLocalityW")] static void putLocality(IntPtr p, IntPtr v) => N.Obj<CsrObj>(p).Set(CsrObj.L, N.S(v));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_stateW")] static IntPtr state(IntPtr p) => N.Base(p).Ret(N.Obj<CsrObj>(p).Get(CsrObj.ST));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_putStateW")] static void putState(IntPtr p, IntPtr v) => N.Obj<CsrObj>(p).Set(CsrObj.ST, N.S(v));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_GenCsrBdW")] static int GenCsrBd(IntPtr p, IntPtr k, IntPtr bd) =>
        N.B<CsrObj>(p, o => ((N.Ref<BinDataObj>(bd) ?? throw new ArgumentException("no BinData given")).Data = o.Request(N.Ref<PrivateKeyObj>(k)?.Key).CreateSigningRequest()) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_genCsrPemW")] static IntPtr genCsrPem(IntPtr p, IntPtr k) => N.Str<CsrObj>(p, o => o.Request(N.Ref<PrivateKeyObj>(k)?.Key).CreateSigningRequestPem() + "\n");
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_getSubjectFieldW")] static IntPtr getSubjectField(IntPtr p, IntPtr oid) => N.Str<CsrObj>(p, o => o.Get(N.S(oid)));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_LoadCsrPemW")] static int LoadCsrPem(IntPtr p, IntPtr pem) => N.B<CsrObj>(p, o => o.Load(N.S(pem)));
    [UnmanagedCallersOnly(EntryPoint = "CkCsrU_SetSubjectFieldW")] static int SetSubjectField(IntPtr p, IntPtr oid, IntPtr v, IntPtr type) =>
        N.B<CsrObj>(p, o => { o.Set(System.Text.RegularExpressions.Regex.IsMatch(N.S(oid) ?? "", @"^\d+(\.\d+)+$") ? N.S(oid) : throw new ArgumentException("not an OID: " + N.S(oid)), N.S(v), CsrObj.AsnType(N.S(type))); return true; });
}
