// Stand-in for the vendor's native library chilkatMono-9_5_0: class PublicKey; hands the work to .NET (RSA, DSA, ECDsa,
// PemEncoding, System.Formats.Asn1) and, for Ed25519, BouncyCastle, through the key forms in PrivateKey.cs.
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Text;

namespace ChilkatMono;

public sealed partial class PublicKeyObj : CkBase
{
    /// <summary>The key (RSA, DSA, ECDsa or Ed25519Key), read by every class that takes a PublicKey.</summary>
    public AsymmetricAlgorithm Key;
    public AsymmetricAlgorithm K => Key ?? throw new CryptographicException("no public key is loaded");
    RSA R => K as RSA ?? throw new CryptographicException("the key is not an RSA key");
    /// <summary>Keeps only the public part of k.</summary>
    public bool Set(AsymmetricAlgorithm k) { Key = Keys.Public(k); return true; }

    static RSA Rsa1(byte[] der) { var r = RSA.Create(); r.ImportRSAPublicKey(der, out _); return r; }
    /// <summary>DER: SubjectPublicKeyInfo, or an RSA PKCS#1 RSAPublicKey.</summary>
    public bool LoadDer(byte[] der) => Set(new AsnReader(der, AsnEncodingRules.BER).ReadSequence().PeekTag().HasSameClassAndValue(Asn1Tag.Sequence) ? Keys.FromSpki(der) : Rsa1(der));
    public bool LoadRsa(byte[] der) => Set(Rsa1(der));
    /// <summary>PEM (public, RSA public or private), XML, JWK or base64 DER.</summary>
    public bool LoadText(string s)
    {
        var t = (s ?? "").Trim();
        if (t.StartsWith('<')) return Set(Keys.FromXml(t, false));
        if (t.StartsWith('{')) return Set(Keys.FromJwk(t, false));
        if (!t.StartsWith("-----")) return LoadDer(Convert.FromBase64String(t));
        if (t.Contains("PRIVATE KEY-----")) return Set(Keys.FromPkcs8(Keys.PemPrivate(t, null)));
        var (label, der) = Keys.FromPem(t);
        return label == "RSA PUBLIC KEY" ? LoadRsa(der) : LoadDer(der);
    }
    /// <summary>A file or bytes: DER, or any text form.</summary>
    public bool LoadAny(byte[] b) => b.Length > 0 && b[0] == 0x30 ? LoadDer(b) : LoadText(Encoding.UTF8.GetString(b));
    public byte[] Pkcs1 => R.ExportRSAPublicKey();
    public byte[] Der(bool pkcs1) => pkcs1 && K is RSA ? Pkcs1 : K.ExportSubjectPublicKeyInfo();
    public string Pem(bool pkcs1) => Keys.Pem(pkcs1 && K is RSA ? "RSA PUBLIC KEY" : "PUBLIC KEY", Der(pkcs1));
}

static unsafe class PublicKeyApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_CreateW")] static IntPtr Create() => N.New(new PublicKeyObj());
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getKeySizeW")] static int getKeySize(IntPtr p) => N.Obj<PublicKeyObj>(p).Key?.KeySize ?? 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_keyTypeW")] static IntPtr keyType(IntPtr p) => N.Base(p).Ret(Keys.Type(N.Obj<PublicKeyObj>(p).Key));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_GetDerW")] static int GetDer(IntPtr p, int preferPkcs1, IntPtr outData) => N.Bytes<PublicKeyObj>(p, outData, o => o.Der(preferPkcs1 != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getEncodedW")] static IntPtr getEncoded(IntPtr p, int preferPkcs1, IntPtr enc) => N.Str<PublicKeyObj>(p, o => N.Encode(o.Der(preferPkcs1 != 0), N.S(enc)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getJwkW")] static IntPtr getJwk(IntPtr p) => N.Str<PublicKeyObj>(p, o => Keys.Jwk(o.K, false));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getJwkThumbprintW")] static IntPtr getJwkThumbprint(IntPtr p, IntPtr hashAlg) => N.Str<PublicKeyObj>(p, o => Keys.Thumbprint(o.K, N.S(hashAlg)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_GetOpenSslDerW")] static int GetOpenSslDer(IntPtr p, IntPtr outData) => N.Bytes<PublicKeyObj>(p, outData, o => o.Der(false));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getOpenSslPemW")] static IntPtr getOpenSslPem(IntPtr p) => N.Str<PublicKeyObj>(p, o => o.Pem(false));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getPemW")] static IntPtr getPem(IntPtr p, int preferPkcs1) => N.Str<PublicKeyObj>(p, o => o.Pem(preferPkcs1 != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getPkcs1ENCW")] static IntPtr getPkcs1ENC(IntPtr p, IntPtr enc) => N.Str<PublicKeyObj>(p, o => N.Encode(o.Pkcs1, N.S(enc)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getPkcs8ENCW")] static IntPtr getPkcs8ENC(IntPtr p, IntPtr enc) => N.Str<PublicKeyObj>(p, o => N.Encode(o.Der(false), N.S(enc)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_GetRsaDerW")] static int GetRsaDer(IntPtr p, IntPtr outData) => N.Bytes<PublicKeyObj>(p, outData, o => o.Pkcs1);
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_getXmlW")] static IntPtr getXml(IntPtr p) => N.Str<PublicKeyObj>(p, o => Keys.Xml(o.K, false));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadBase64W")] static int LoadBase64(IntPtr p, IntPtr s) => N.B<PublicKeyObj>(p, o => o.LoadDer(Convert.FromBase64String(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadFromBinaryW")] static int LoadFromBinary(IntPtr p, IntPtr data) => N.B<PublicKeyObj>(p, o => o.LoadAny(N.Data(data)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadFromFileW")] static int LoadFromFile(IntPtr p, IntPtr path) => N.B<PublicKeyObj>(p, o => o.LoadAny(File.ReadAllBytes(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadFromStringW")] static int LoadFromString(IntPtr p, IntPtr s) => N.B<PublicKeyObj>(p, o => o.LoadText(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadOpenSslDerW")] static int LoadOpenSslDer(IntPtr p, IntPtr data) => N.B<PublicKeyObj>(p, o => o.Set(Keys.FromSpki(N.Data(data))));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadOpenSslDerFileW")] static int LoadOpenSslDerFile(IntPtr p, IntPtr path) => N.B<PublicKeyObj>(p, o => o.Set(Keys.FromSpki(File.ReadAllBytes(N.S(path)))));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadOpenSslPemW")] static int LoadOpenSslPem(IntPtr p, IntPtr s) => N.B<PublicKeyObj>(p, o => o.LoadText(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadOpenSslPemFileW")] static int LoadOpenSslPemFile(IntPtr p, IntPtr path) => N.B<PublicKeyObj>(p, o => o.LoadText(File.ReadAllText(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadPkcs1PemW")] static int LoadPkcs1Pem(IntPtr p, IntPtr s) => N.B<PublicKeyObj>(p, o => o.LoadText(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadRsaDerW")] static int LoadRsaDer(IntPtr p, IntPtr data) => N.B<PublicKeyObj>(p, o => o.LoadRsa(N.Data(data)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadRsaDerFileW")] static int LoadRsaDerFile(IntPtr p, IntPtr path) => N.B<PublicKeyObj>(p, o => o.LoadRsa(File.ReadAllBytes(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadXmlW")] static int LoadXml(IntPtr p, IntPtr xml) => N.B<PublicKeyObj>(p, o => o.Set(Keys.FromXml(N.S(xml), false)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_LoadXmlFileW")] static int LoadXmlFile(IntPtr p, IntPtr path) => N.B<PublicKeyObj>(p, o => o.Set(Keys.FromXml(File.ReadAllText(N.S(path)), false)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveDerFileW")] static int SaveDerFile(IntPtr p, int preferPkcs1, IntPtr path) => N.B<PublicKeyObj>(p, o => Keys.Save(N.S(path), o.Der(preferPkcs1 != 0)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveOpenSslDerFileW")] static int SaveOpenSslDerFile(IntPtr p, IntPtr path) => N.B<PublicKeyObj>(p, o => Keys.Save(N.S(path), o.Der(false)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveOpenSslPemFileW")] static int SaveOpenSslPemFile(IntPtr p, IntPtr path) => N.B<PublicKeyObj>(p, o => Keys.Save(N.S(path), o.Pem(false)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SavePemFileW")] static int SavePemFile(IntPtr p, int preferPkcs1, IntPtr path) => N.B<PublicKeyObj>(p, o => Keys.Save(N.S(path), o.Pem(preferPkcs1 != 0)));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveRsaDerFileW")] static int SaveRsaDerFile(IntPtr p, IntPtr path) => N.B<PublicKeyObj>(p, o => Keys.Save(N.S(path), o.Pkcs1));
    [UnmanagedCallersOnly(EntryPoint = "CkPublicKeyU_SaveXmlFileW")] static int SaveXmlFile(IntPtr p, IntPtr path) => N.B<PublicKeyObj>(p, o => Keys.Save(N.S(path), Keys.Xml(o.K, false)));
}
