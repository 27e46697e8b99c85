// Stand-in for the vendor's native library chilkatMono-9_5_0: class PrivateKey, and the key forms PublicKey, Rsa, SshKey
// and Accounts share; hands the work to .NET (RSA, DSA, ECDsa, PemEncoding, Pkcs8PrivateKeyInfo, System.Text.Json) and
// BouncyCastle (Ed25519, old OpenSSL encrypted PEM).
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Text.Json.Nodes;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace ChilkatMono;

public sealed partial class PrivateKeyObj : CkBase
{
    /// <summary>The key (RSA, DSA, ECDsa or Ed25519Key), read by every class that takes a PrivateKey.</summary>
    public AsymmetricAlgorithm Key;
    public string Pkcs8EncryptAlg = "3des";
    public AsymmetricAlgorithm K => Key ?? throw new CryptographicException("no private key is loaded");
    RSA R => K as RSA ?? throw new CryptographicException("the key is not an RSA key");
    bool Set(AsymmetricAlgorithm k) { Key = k; return true; }

    public bool LoadPkcs8(byte[] der, string pw = null) => Set(Keys.FromPkcs8(pw == null ? der : Pkcs8PrivateKeyInfo.DecryptAndDecode(pw, der, out _).Encode()));
    public bool LoadRsa(byte[] der) { var r = RSA.Create(); r.ImportRSAPrivateKey(der, out _); return Set(r); }
    public bool LoadPem(string pem, string pw) => LoadPkcs8(Keys.PemPrivate(pem, pw));
    public bool LoadXml(string xml) => Set(Keys.FromXml(xml, true));
    public bool LoadJwk(string json) => Set(Keys.FromJwk(json, true));
    /// <summary>Any text form: XML, JWK or PEM.</summary>
    public bool LoadText(string s, string pw = null) => (s ?? "").TrimStart() is var t && t.StartsWith('<') ? LoadXml(t) : t.StartsWith('{') ? LoadJwk(t) : LoadPem(t, pw);
    public byte[] Pkcs1 => R.ExportRSAPrivateKey();
    public byte[] Pkcs8 => K.ExportPkcs8PrivateKey();
    public byte[] Pkcs8Enc(string pw) => Pkcs8PrivateKeyInfo.Decode(Pkcs8, out _).Encrypt(pw ?? "", Keys.Pbe(Pkcs8EncryptAlg));
    public string Pkcs1Pem => Keys.Pem("RSA PRIVATE KEY", Pkcs1);
    public string Pkcs8Pem => Keys.Pem("PRIVATE KEY", Pkcs8);
    public string Pkcs8EncPem(string pw) => Keys.Pem("ENCRYPTED PRIVATE KEY", Pkcs8Enc(pw));
}

/// <summary>An Ed25519 key (BouncyCastle) in the shape of .NET's keys, so that one Key field holds every kind.</summary>
public sealed class Ed25519Key : AsymmetricAlgorithm
{
    public Ed25519PrivateKeyParameters Priv;
    public Ed25519PublicKeyParameters Pub;
    public Ed25519Key() => KeySizeValue = 256;
    public Ed25519Key(byte[] d, byte[] x) : this()
    {
        if (d != null) Pub = (Priv = new Ed25519PrivateKeyParameters(d)).GeneratePublicKey();
        else Pub = new Ed25519PublicKeyParameters(x);
    }
    /// <summary>RFC 8410 PKCS#8 v1 (BouncyCastle writes v2, which .NET's Pkcs8PrivateKeyInfo refuses).</summary>
    public override byte[] ExportPkcs8PrivateKey() =>
        [.. Convert.FromHexString("302e020100300506032b657004220420"), .. (Priv ?? throw new CryptographicException("no private key")).GetEncoded()];
    public override byte[] ExportSubjectPublicKeyInfo() => SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(Pub).GetDerEncoded();
    public override void ImportPkcs8PrivateKey(ReadOnlySpan<byte> source, out int bytesRead)
    { Pub = (Priv = (Ed25519PrivateKeyParameters)PrivateKeyFactory.CreateKey(source.ToArray())).GeneratePublicKey(); bytesRead = source.Length; }
    public override void ImportSubjectPublicKeyInfo(ReadOnlySpan<byte> source, out int bytesRead)
    { Pub = (Ed25519PublicKeyParameters)PublicKeyFactory.CreateKey(source.ToArray()); bytesRead = source.Length; }
}

/// <summary>Key forms shared by PrivateKey, PublicKey, Rsa, SshKey and Accounts.</summary>
public static class Keys
{
    static AsymmetricAlgorithm New(string oid) => oid switch
    {
        "1.2.840.113549.1.1.1" => RSA.Create(),
        "1.2.840.10040.4.1" => DSA.Create(),
        "1.2.840.10045.2.1" => ECDsa.Create(),
        "1.3.101.112" => new Ed25519Key(),
        _ => throw new CryptographicException("unsupported key algorithm " + oid),
    };
    static string Oid(byte[] der, bool priv)
    {
        var r = new AsnReader(der, AsnEncodingRules.BER).ReadSequence();
        if (priv) r.ReadInteger();
        return r.ReadSequence().ReadObjectIdentifier();
    }
    public static AsymmetricAlgorithm FromPkcs8(byte[] der) { var k = New(Oid(der, true)); k.ImportPkcs8PrivateKey(der, out _); return k; }
    public static AsymmetricAlgorithm FromSpki(byte[] der) { var k = New(Oid(der, false)); k.ImportSubjectPublicKeyInfo(der, out _); return k; }
    public static AsymmetricAlgorithm Public(AsymmetricAlgorithm k) => FromSpki(k.ExportSubjectPublicKeyInfo());
    public static AsymmetricAlgorithm FromBc(AsymmetricKeyParameter k) => k.IsPrivate
        ? FromPkcs8(PrivateKeyInfoFactory.CreatePrivateKeyInfo(k).GetDerEncoded()) : FromSpki(SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(k).GetDerEncoded());
    public static AsymmetricKeyParameter ToBc(AsymmetricAlgorithm k, bool priv) =>
        priv ? PrivateKeyFactory.CreateKey(k.ExportPkcs8PrivateKey()) : PublicKeyFactory.CreateKey(k.ExportSubjectPublicKeyInfo());
    public static string Type(AsymmetricAlgorithm k) => k switch { RSA => "rsa", DSA => "dsa", ECDsa => "ecdsa", Ed25519Key => "ed25519", _ => "" };
    public static string Pem(string label, byte[] der) => PemEncoding.WriteString(label, der) + "\n";
    public static (string, byte[]) FromPem(string pem) { var f = PemEncoding.Find(pem); return (pem[f.Label], Convert.FromBase64String(pem[f.Base64Data])); }
    public static HashAlgorithmName Hash(string name) => new((name ?? "").ToUpperInvariant().Replace("SHA-", "SHA"));

    /// <summary>The PKCS#8 DER of the first private key in a PEM text: PKCS#8 (plain or encrypted) by .NET, the older forms
    /// (RSA, DSA, EC, DEK-Info encrypted) by BouncyCastle.</summary>
    public static byte[] PemPrivate(string pem, string pw)
    {
        for (var rest = pem.AsSpan(); PemEncoding.TryFind(rest, out var f); rest = rest[f.Location.End..])
        {
            string label = rest[f.Label].ToString();
            var der = Convert.FromBase64String(rest[f.Base64Data].ToString());
            if (label == "PRIVATE KEY") return der;
            if (label == "ENCRYPTED PRIVATE KEY")
                return Pkcs8PrivateKeyInfo.DecryptAndDecode(pw ?? throw new CryptographicException("the PEM is encrypted: a password is needed"), der, out _).Encode();
        }
        var r = new PemReader(new StringReader(pem), pw == null ? null : new Pw(pw));
        try
        {
            for (object o; (o = r.ReadObject()) != null;)
                if (((o as AsymmetricCipherKeyPair)?.Private ?? o as AsymmetricKeyParameter) is { IsPrivate: true } k)
                    return PrivateKeyInfoFactory.CreatePrivateKeyInfo(k).GetDerEncoded();
        }
        catch (Exception e) when (pw != null)
        {
            throw new CryptographicException("cannot decrypt the PEM (wrong password?): " + e.Message);
        }
        throw new CryptographicException("no private key found in the PEM");
    }
    sealed class Pw(string p) : IPasswordFinder { public char[] GetPassword() => p.ToCharArray(); }

    public static PbeParameters Pbe(string alg) => (alg ?? "").Trim().ToLowerInvariant() switch
    {
        "3des" or "des3" or "des-ede3-cbc" => new(PbeEncryptionAlgorithm.TripleDes3KeyPkcs12, HashAlgorithmName.SHA1, 2048),
        "aes128" or "aes-128-cbc" => new(PbeEncryptionAlgorithm.Aes128Cbc, HashAlgorithmName.SHA256, 2048),
        "aes192" or "aes-192-cbc" => new(PbeEncryptionAlgorithm.Aes192Cbc, HashAlgorithmName.SHA256, 2048),
        "aes256" or "aes-256-cbc" => new(PbeEncryptionAlgorithm.Aes256Cbc, HashAlgorithmName.SHA256, 2048),
        _ => throw new CryptographicException("unknown Pkcs8EncryptAlg " + alg + " (3des, aes128, aes192 or aes256)"),
    };

    /// <summary>RSAKeyValue / DSAKeyValue XML.</summary>
    public static string Xml(AsymmetricAlgorithm k, bool priv) => k is RSA or DSA ? k.ToXmlString(priv) : throw new CryptographicException("only RSA and DSA keys have an XML form");
    public static AsymmetricAlgorithm FromXml(string xml, bool priv)
    {
        bool dsa = xml.Contains("<DSAKeyValue");
        if (priv && !xml.Contains(dsa ? "<X>" : "<D>")) throw new CryptographicException("the XML holds no private key");
        AsymmetricAlgorithm k = dsa ? DSA.Create() : RSA.Create();
        k.FromXmlString(xml);
        return k;
    }

    static string B(byte[] b) => N.Encode(b, "base64url");
    static byte[] U(JsonNode j, string m, int len = 0)
    {
        if (j[m] is not JsonNode v) return null;
        var b = N.Decode((string)v, "base64url");
        return b.Length >= len ? b : new byte[len - b.Length].Concat(b).ToArray();
    }

    /// <summary>JWK (RFC 7517/7518, OKP of RFC 8037); the public one holds just the members a thumbprint hashes.</summary>
    public static string Jwk(AsymmetricAlgorithm k, bool priv)
    {
        var j = new JsonObject();
        switch (k)
        {
            case RSA r:
                var p = r.ExportParameters(priv);
                j["kty"] = "RSA"; j["n"] = B(p.Modulus); j["e"] = B(p.Exponent);
                if (priv) { j["d"] = B(p.D); j["p"] = B(p.P); j["q"] = B(p.Q); j["dp"] = B(p.DP); j["dq"] = B(p.DQ); j["qi"] = B(p.InverseQ); }
                break;
            case ECDsa e:
                var q = e.ExportParameters(priv);
                j["kty"] = "EC"; j["crv"] = "P-" + e.KeySize; j["x"] = B(q.Q.X); j["y"] = B(q.Q.Y);
                if (priv) j["d"] = B(q.D);
                break;
            case Ed25519Key d:
                j["kty"] = "OKP"; j["crv"] = "Ed25519"; j["x"] = B(d.Pub.GetEncoded());
                if (priv) j["d"] = B(d.Priv.GetEncoded());
                break;
            default: throw new CryptographicException("a " + Type(k) + " key has no JWK form");
        }
        return j.ToJsonString();
    }

    public static AsymmetricAlgorithm FromJwk(string json, bool priv)
    {
        var j = JsonNode.Parse(json);
        if (priv && j["d"] == null) throw new CryptographicException("the JWK holds no private key");
        switch ((string)j["kty"])
        {
            case "RSA":
                var r = RSA.Create();
                int n = U(j, "n").Length, h = (n + 1) / 2;
                r.ImportParameters(new RSAParameters { Modulus = U(j, "n"), Exponent = U(j, "e"), D = U(j, "d", n), P = U(j, "p", h), Q = U(j, "q", h), DP = U(j, "dp", h), DQ = U(j, "dq", h), InverseQ = U(j, "qi", h) });
                return r;
            case "EC":
                var c = (string)j["crv"] switch
                {
                    "P-256" => ECCurve.NamedCurves.nistP256, "P-384" => ECCurve.NamedCurves.nistP384, "P-521" => ECCurve.NamedCurves.nistP521,
                    var x => throw new CryptographicException("unsupported curve " + x),
                };
                var e = ECDsa.Create();
                int len = U(j, "x").Length;
                e.ImportParameters(new ECParameters { Curve = c, Q = new ECPoint { X = U(j, "x"), Y = U(j, "y", len) }, D = U(j, "d", len) });
                return e;
            case "OKP" when (string)j["crv"] == "Ed25519": return new Ed25519Key(U(j, "d"), U(j, "x"));
            case var t: throw new CryptographicException("unsupported JWK key type " + t);
        }
    }

    /// <summary>RFC 7638 thumbprint, base64url.</summary>
    public static string Thumbprint(AsymmetricAlgorithm k, string hash)
    {
        var j = JsonNode.Parse(Jwk(k, false)).AsObject();
        string s = "{" + string.Join(",", j.OrderBy(m => m.Key, StringComparer.Ordinal).Select(m => $"\"{m.Key}\":\"{m.Value}\"")) + "}";
        return B(CryptographicOperations.HashData(Hash(hash), System.Text.Encoding.UTF8.GetBytes(s)));
    }

    public static bool Save(string path, byte[] b) { File.WriteAllBytes(path, b); return true; }
    public static bool Save(string path, string s) { File.WriteAllText(path, s); return true; }
}

static unsafe class PrivateKeyApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_CreateW")] static IntPtr Create() => N.New(new PrivateKeyObj());
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getBitLengthW")] static int getBitLength(IntPtr p) => N.Obj<PrivateKeyObj>(p).Key?.KeySize ?? 0;
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_keyTypeW")] static IntPtr keyType(IntPtr p) => N.Base(p).Ret(Keys.Type(N.Obj<PrivateKeyObj>(p).Key));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_pkcs8EncryptAlgW")] static IntPtr pkcs8EncryptAlg(IntPtr p) => N.Base(p).Ret(N.Obj<PrivateKeyObj>(p).Pkcs8EncryptAlg);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_putPkcs8EncryptAlgW")] static void putPkcs8EncryptAlg(IntPtr p, IntPtr v) => N.Obj<PrivateKeyObj>(p).Pkcs8EncryptAlg = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getJwkW")] static IntPtr getJwk(IntPtr p) => N.Str<PrivateKeyObj>(p, o => Keys.Jwk(o.K, true));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getJwkThumbprintW")] static IntPtr getJwkThumbprint(IntPtr p, IntPtr hashAlg) => N.Str<PrivateKeyObj>(p, o => Keys.Thumbprint(o.K, N.S(hashAlg)));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_GetPkcs1W")] static int GetPkcs1(IntPtr p, IntPtr outData) => N.Bytes<PrivateKeyObj>(p, outData, o => o.Pkcs1);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getPkcs1ENCW")] static IntPtr getPkcs1ENC(IntPtr p, IntPtr enc) => N.Str<PrivateKeyObj>(p, o => N.Encode(o.Pkcs1, N.S(enc)));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getPkcs1PemW")] static IntPtr getPkcs1Pem(IntPtr p) => N.Str<PrivateKeyObj>(p, o => o.Pkcs1Pem);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_GetPkcs8W")] static int GetPkcs8(IntPtr p, IntPtr outData) => N.Bytes<PrivateKeyObj>(p, outData, o => o.Pkcs8);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getPkcs8ENCW")] static IntPtr getPkcs8ENC(IntPtr p, IntPtr enc) => N.Str<PrivateKeyObj>(p, o => N.Encode(o.Pkcs8, N.S(enc)));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_GetPkcs8EncryptedW")] static int GetPkcs8Encrypted(IntPtr p, IntPtr pw, IntPtr outData) => N.Bytes<PrivateKeyObj>(p, outData, o => o.Pkcs8Enc(N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getPkcs8EncryptedENCW")] static IntPtr getPkcs8EncryptedENC(IntPtr p, IntPtr enc, IntPtr pw) => N.Str<PrivateKeyObj>(p, o => N.Encode(o.Pkcs8Enc(N.S(pw)), N.S(enc)));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getPkcs8EncryptedPemW")] static IntPtr getPkcs8EncryptedPem(IntPtr p, IntPtr pw) => N.Str<PrivateKeyObj>(p, o => o.Pkcs8EncPem(N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getPkcs8PemW")] static IntPtr getPkcs8Pem(IntPtr p) => N.Str<PrivateKeyObj>(p, o => o.Pkcs8Pem);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_GetPublicKeyW")] static IntPtr GetPublicKey(IntPtr p) => N.Out<PrivateKeyObj>(p, o => new PublicKeyObj { Key = Keys.Public(o.K) });
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_GetRsaDerW")] static int GetRsaDer(IntPtr p, IntPtr outData) => N.Bytes<PrivateKeyObj>(p, outData, o => o.Pkcs1);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getRsaPemW")] static IntPtr getRsaPem(IntPtr p) => N.Str<PrivateKeyObj>(p, o => o.Pkcs1Pem);
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_getXmlW")] static IntPtr getXml(IntPtr p) => N.Str<PrivateKeyObj>(p, o => Keys.Xml(o.K, true));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadEncryptedPemW")] static int LoadEncryptedPem(IntPtr p, IntPtr pem, IntPtr pw) => N.B<PrivateKeyObj>(p, o => o.LoadPem(N.S(pem), N.S(pw) ?? ""));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadEncryptedPemFileW")] static int LoadEncryptedPemFile(IntPtr p, IntPtr path, IntPtr pw) => N.B<PrivateKeyObj>(p, o => o.LoadPem(File.ReadAllText(N.S(path)), N.S(pw) ?? ""));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadJwkW")] static int LoadJwk(IntPtr p, IntPtr json) => N.B<PrivateKeyObj>(p, o => o.LoadJwk(N.S(json)));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPemW")] static int LoadPem(IntPtr p, IntPtr pem) => N.B<PrivateKeyObj>(p, o => o.LoadPem(N.S(pem), null));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPemFileW")] static int LoadPemFile(IntPtr p, IntPtr path) => N.B<PrivateKeyObj>(p, o => o.LoadPem(File.ReadAllText(N.S(path)), null));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPkcs1W")] static int LoadPkcs1(IntPtr p, IntPtr data) => N.B<PrivateKeyObj>(p, o => o.LoadRsa(N.Data(data)));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPkcs1FileW")] static int LoadPkcs1File(IntPtr p, IntPtr path) => N.B<PrivateKeyObj>(p, o => o.LoadRsa(File.ReadAllBytes(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPkcs8W")] static int LoadPkcs8(IntPtr p, IntPtr data) => N.B<PrivateKeyObj>(p, o => o.LoadPkcs8(N.Data(data)));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPkcs8EncryptedW")] static int LoadPkcs8Encrypted(IntPtr p, IntPtr data, IntPtr pw) => N.B<PrivateKeyObj>(p, o => o.LoadPkcs8(N.Data(data), N.S(pw) ?? ""));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPkcs8EncryptedFileW")] static int LoadPkcs8EncryptedFile(IntPtr p, IntPtr path, IntPtr pw) => N.B<PrivateKeyObj>(p, o => o.LoadPkcs8(File.ReadAllBytes(N.S(path)), N.S(pw) ?? ""));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadPkcs8FileW")] static int LoadPkcs8File(IntPtr p, IntPtr path) => N.B<PrivateKeyObj>(p, o => o.LoadPkcs8(File.ReadAllBytes(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadRsaDerW")] static int LoadRsaDer(IntPtr p, IntPtr data) => N.B<PrivateKeyObj>(p, o => o.LoadRsa(N.Data(data)));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadRsaDerFileW")] static int LoadRsaDerFile(IntPtr p, IntPtr path) => N.B<PrivateKeyObj>(p, o => o.LoadRsa(File.ReadAllBytes(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadXmlW")] static int LoadXml(IntPtr p, IntPtr xml) => N.B<PrivateKeyObj>(p, o => o.LoadXml(N.S(xml)));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_LoadXmlFileW")] static int LoadXmlFile(IntPtr p, IntPtr path) => N.B<PrivateKeyObj>(p, o => o.LoadXml(File.ReadAllText(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SavePemFileW")] static int SavePemFile(IntPtr p, IntPtr path) => N.B<PrivateKeyObj>(p, o => Keys.Save(N.S(path), o.Pkcs8Pem));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SavePkcs1FileW")] static int SavePkcs1File(IntPtr p, IntPtr path) => N.B<PrivateKeyObj>(p, o => Keys.Save(N.S(path), o.Pkcs1));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SavePkcs8EncryptedFileW")] static int SavePkcs8EncryptedFile(IntPtr p, IntPtr pw, IntPtr path) => N.B<PrivateKeyObj>(p, o => Keys.Save(N.S(path), o.Pkcs8Enc(N.S(pw))));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SavePkcs8EncryptedPemFileW")] static int SavePkcs8EncryptedPemFile(IntPtr p, IntPtr pw, IntPtr path) => N.B<PrivateKeyObj>(p, o => Keys.Save(N.S(path), o.Pkcs8EncPem(N.S(pw))));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SavePkcs8FileW")] static int SavePkcs8File(IntPtr p, IntPtr path) => N.B<PrivateKeyObj>(p, o => Keys.Save(N.S(path), o.Pkcs8));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SavePkcs8PemFileW")] static int SavePkcs8PemFile(IntPtr p, IntPtr path) => N.B<PrivateKeyObj>(p, o => Keys.Save(N.S(path), o.Pkcs8Pem));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SaveRsaDerFileW")] static int SaveRsaDerFile(IntPtr p, IntPtr path) => N.B<PrivateKeyObj>(p, o => Keys.Save(N.S(path), o.Pkcs1));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SaveRsaPemFileW")] static int SaveRsaPemFile(IntPtr p, IntPtr path) => N.B<PrivateKeyObj>(p, o => Keys.Save(N.S(path), o.Pkcs1Pem));
    [UnmanagedCallersOnly(EntryPoint = "CkPrivateKeyU_SaveXmlFileW")] static int SaveXmlFile(IntPtr p, IntPtr path) => N.B<PrivateKeyObj>(p, o => Keys.Save(N.S(path), Keys.Xml(o.K, true)));
}
