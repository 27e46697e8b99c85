// Stand-in for the vendor's native library chilkatMono-9_5_0: class JavaKeyStore; hands the work to .NET. The JKS file
// format (entries in order, aliases lowercased, Sun's key protector, the keyed SHA-1 digest) is written here by hand on
// .NET's SHA-1 and System.Formats.Asn1; JWK sets with System.Text.Json.
using System.Buffers.Binary;
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;

namespace ChilkatMono;

public sealed partial class JavaKeyStoreObj : CkBase
{
    /// <summary>Type 0 trusted certificate (Chain[0]), 1 private key (Protected, Chain), 2 secret key (Protected, Alg).</summary>
    public sealed class Entry
    {
        public int Type; public string Alias, Alg; public long Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        public byte[] Protected; public AsymmetricAlgorithm Key; public List<X509Certificate2> Chain = new();
    }
    public readonly List<Entry> Entries = new();
    public bool RequireCompleteChain = true, VerifyKeyedDigest = true;
    public XmlCertVaultObj Vault;
    const string SunKeyProtector = "1.3.6.1.4.1.42.2.17.1.1";

    public List<Entry> Of(int type) => Entries.Where(e => e.Type == type).ToList();
    public Entry At(int type, int i) => CertUtil.At(Of(type), i);
    public Entry Find(int type, string alias, bool cs) => Of(type).FirstOrDefault(e => string.Equals(e.Alias, alias, cs ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
        ?? throw new KeyNotFoundException("no entry with the alias " + alias);

    static byte[] Pw(string pw) => Encoding.BigEndianUnicode.GetBytes(pw ?? "");

    /// <summary>Sun's key protector: XOR with a SHA-1 key stream from the password and a salt, plus a SHA-1 check.</summary>
    static byte[] Xor(byte[] data, byte[] pw, byte[] salt)
    {
        var r = new byte[data.Length];
        for (int i = 0; i < data.Length; i++)
        {
            if (i % 20 == 0) salt = SHA1.HashData([.. pw, .. salt]);
            r[i] = (byte)(data[i] ^ salt[i % 20]);
        }
        return r;
    }

    public static byte[] Protect(byte[] plain, string pw)
    {
        var salt = RandomNumberGenerator.GetBytes(20);
        var w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence())
        {
            using (w.PushSequence()) { w.WriteObjectIdentifier(SunKeyProtector); w.WriteNull(); }
            w.WriteOctetString([.. salt, .. Xor(plain, Pw(pw), salt), .. SHA1.HashData([.. Pw(pw), .. plain])]);
        }
        return w.Encode();
    }

    public static byte[] Unprotect(byte[] epki, string pw)
    {
        var r = new AsnReader(epki, AsnEncodingRules.BER).ReadSequence();
        if (r.ReadSequence().ReadObjectIdentifier() != SunKeyProtector) throw new CryptographicException("unsupported key protection algorithm");
        var blob = r.ReadOctetString();
        var plain = Xor(blob[20..^20], Pw(pw), blob[..20]);
        if (!SHA1.HashData([.. Pw(pw), .. plain]).AsSpan().SequenceEqual(blob.AsSpan(blob.Length - 20))) throw new CryptographicException("wrong password for the entry");
        return plain;
    }

    public AsymmetricAlgorithm KeyOf(Entry e, string pw) => e.Key ?? Keys.FromPkcs8(Unprotect(e.Protected, pw));

    public bool AddKey(string alias, AsymmetricAlgorithm key, List<X509Certificate2> chain, string pw)
    {
        if (RequireCompleteChain && !CertUtil.SelfSigned(chain[^1])) throw new InvalidOperationException("the certificate chain does not reach a root (RequireCompleteChain)");
        Entries.Add(new Entry { Type = 1, Alias = alias ?? "", Key = key, Protected = Protect(key.ExportPkcs8PrivateKey(), pw), Chain = chain.Select(c => CertUtil.LoadCert(c.RawData)).ToList() });
        return true;
    }

    List<X509Certificate2> Chain(X509Certificate2 c, IEnumerable<X509Certificate2> more) => CertUtil.Chain(c, more.Concat(Vault?.Certs ?? new X509Certificate2Collection()));

    public bool AddPfx(PfxObj pfx, string alias, string pw)
    {
        if (pfx == null || pfx.Keys.Count == 0) throw new ArgumentException("the PFX has no private key");
        for (int i = 0; i < pfx.Keys.Count; i++)
        {
            var cert = pfx.Certs.FirstOrDefault(c => CertUtil.Matches(c, pfx.Keys[i])) ?? throw new ArgumentException("the PFX has no certificate for its private key");
            AddKey(i == 0 ? alias : alias + (i + 1), pfx.Keys[i], Chain(cert, pfx.Certs), pw);
        }
        return true;
    }

    public bool AddPrivateKey(X509Certificate2 cert, string alias, string pw) =>
        cert?.HasPrivateKey == true ? AddKey(alias, CertUtil.KeyOf(cert), Chain(cert, []), pw) : throw new ArgumentException("the certificate has no private key");

    public bool AddTrusted(X509Certificate2 cert, string alias)
    {
        if (cert == null) throw new ArgumentException("no certificate given");
        Entries.Add(new Entry { Type = 0, Alias = alias ?? "", Chain = { CertUtil.LoadCert(cert.RawData) } });
        return true;
    }

    public bool AddSecret(byte[] key, string alg, string alias, string pw)
    {
        Entries.Add(new Entry { Type = 2, Alias = alias ?? "", Alg = alg, Protected = Protect(key, pw) });
        return true;
    }

    public byte[] ToBinary(string pw)
    {
        if (Entries.Any(e => e.Type == 2)) throw new NotSupportedException("secret-key entries need the JCEKS format, which this stand-in does not write");
        var ms = new MemoryStream();
        void I(long v, int n) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64BigEndian(b, v); ms.Write(b[(8 - n)..]); }
        void U(string s) { var b = Encoding.UTF8.GetBytes(s); I(b.Length, 2); ms.Write(b); }
        void B(byte[] b) { I(b.Length, 4); ms.Write(b); }
        I(0xFEEDFEED, 4); I(2, 4); I(Entries.Count, 4);
        foreach (var e in Entries)
        {
            I(e.Type == 0 ? 2 : 1, 4); U(e.Alias.ToLowerInvariant()); I(e.Time, 8);
            if (e.Type == 1) { B(e.Protected); I(e.Chain.Count, 4); }
            foreach (var c in e.Chain) { U("X.509"); B(c.RawData); }
        }
        ms.Write(SHA1.HashData([.. Pw(pw), .. "Mighty Aphrodite"u8, .. ms.ToArray()]));
        return ms.ToArray();
    }

    public bool Load(byte[] d, string pw)
    {
        try { return Read(d, pw); }
        catch (Exception e) when (e is IndexOutOfRangeException or ArgumentException) { throw new InvalidDataException("the keystore is truncated or corrupt"); }
    }

    bool Read(byte[] d, string pw)
    {
        int pos = 0, n;
        long I(int k) { long v = 0; for (int j = 0; j < k; j++) v = v << 8 | d[pos++]; return v; }
        byte[] B(int len) { var b = d[pos..(pos + len)]; pos += len; return b; }
        string U() => Encoding.UTF8.GetString(B((int)I(2)));
        if (d.Length < 32 || I(4) != 0xFEEDFEED) throw new InvalidDataException("not a Java keystore (JKS magic number missing)");
        long version = I(4), count = I(4);
        var list = new List<Entry>();
        X509Certificate2 Cert() { if (version == 2) U(); return CertUtil.LoadCert(B((int)I(4))); }
        for (long i = 0; i < count; i++)
        {
            var e = new Entry { Type = I(4) == 1 ? 1 : 0, Alias = U(), Time = I(8) };
            if (e.Type == 1) { e.Protected = B((int)I(4)); n = (int)I(4); for (int j = 0; j < n; j++) e.Chain.Add(Cert()); }
            else e.Chain.Add(Cert());
            list.Add(e);
        }
        if (VerifyKeyedDigest && !SHA1.HashData([.. Pw(pw), .. "Mighty Aphrodite"u8, .. d[..pos]]).AsSpan().SequenceEqual(d.AsSpan(pos, 20)))
            throw new CryptographicException("keystore password incorrect, or the keystore was altered (keyed digest mismatch)");
        foreach (var e in list.Where(e => e.Type == 1)) try { e.Key = Keys.FromPkcs8(Unprotect(e.Protected, pw)); } catch (CryptographicException) { }
        Entries.Clear();
        Entries.AddRange(list);
        return true;
    }

    public PfxObj ToPfx(string pw)
    {
        var pfx = new PfxObj();
        foreach (var e in Of(1)) pfx.AddPrivateKey(KeyOf(e, pw), e.Chain);
        foreach (var e in Of(0)) pfx.AddCert(e.Chain[0], false);
        return pfx;
    }

    public PemObj ToPem(string pw)
    {
        var pem = new PemObj { Password = pw };
        foreach (var e in Of(1)) { pem.Keys.Add(KeyOf(e, pw)); pem.Certs.AddRange(e.Chain); }
        foreach (var e in Of(0)) pem.Certs.Add(e.Chain[0]);
        return pem;
    }

    static string B64u(byte[] b) => N.Encode(b, "base64url");
    static byte[] U64(JsonNode n) => n == null ? null : N.Decode((string)n, "base64url");

    /// <summary>A private key as a JWK (RSA or EC, RFC 7517/7518).</summary>
    static JsonObject Jwk(AsymmetricAlgorithm k)
    {
        if (k is RSA rsa)
        {
            var p = rsa.ExportParameters(true);
            return new() { ["kty"] = "RSA", ["n"] = B64u(p.Modulus), ["e"] = B64u(p.Exponent), ["d"] = B64u(p.D), ["p"] = B64u(p.P), ["q"] = B64u(p.Q), ["dp"] = B64u(p.DP), ["dq"] = B64u(p.DQ), ["qi"] = B64u(p.InverseQ) };
        }
        if (k is ECDsa ec)
        {
            var p = ec.ExportParameters(true);
            return new() { ["kty"] = "EC", ["crv"] = "P-" + ec.KeySize, ["x"] = B64u(p.Q.X), ["y"] = B64u(p.Q.Y), ["d"] = B64u(p.D) };
        }
        throw new NotSupportedException("only RSA and EC keys go into a JWK set");
    }

    static AsymmetricAlgorithm FromJwk(JsonNode j)
    {
        if ((string)j["kty"] == "RSA")
            return RSA.Create(new RSAParameters { Modulus = U64(j["n"]), Exponent = U64(j["e"]), D = U64(j["d"]), P = U64(j["p"]), Q = U64(j["q"]), DP = U64(j["dp"]), DQ = U64(j["dq"]), InverseQ = U64(j["qi"]) });
        var curve = (string)j["crv"] switch { "P-256" => ECCurve.NamedCurves.nistP256, "P-384" => ECCurve.NamedCurves.nistP384, "P-521" => ECCurve.NamedCurves.nistP521, var c => throw new NotSupportedException("unsupported JWK key " + c) };
        return ECDsa.Create(new ECParameters { Curve = curve, Q = new ECPoint { X = U64(j["x"]), Y = U64(j["y"]) }, D = U64(j["d"]) });
    }

    public string ToJwkSet(string pw)
    {
        var keys = new JsonArray();
        foreach (var e in Of(1))
        {
            var j = Jwk(KeyOf(e, pw));
            j["kid"] = e.Alias;
            j["x5c"] = new JsonArray(e.Chain.Select(c => (JsonNode)Convert.ToBase64String(c.RawData)).ToArray());
            keys.Add((JsonNode)j);
        }
        foreach (var e in Of(2)) keys.Add((JsonNode)new JsonObject { ["kty"] = "oct", ["kid"] = e.Alias, ["alg"] = e.Alg, ["k"] = B64u(Unprotect(e.Protected, pw)) });
        return new JsonObject { ["keys"] = keys }.ToJsonString();
    }

    public bool LoadJwkSet(JsonObject set, string pw)
    {
        foreach (var j in set["keys"]?.AsArray() ?? throw new InvalidDataException("the JSON has no \"keys\" array"))
        {
            string alias = (string)j["kid"] ?? "";
            if ((string)j["kty"] == "oct") { AddSecret(U64(j["k"]), (string)j["alg"], alias, pw); continue; }
            var key = FromJwk(j);
            var chain = j["x5c"]?.AsArray().Select(c => CertUtil.LoadCert(Convert.FromBase64String((string)c))).ToList();
            if (chain == null || chain.Count == 0) throw new InvalidDataException("JWK " + alias + " has no x5c certificate chain");
            AddKey(alias, key, chain, pw);
        }
        return true;
    }
}

static unsafe class JavaKeyStoreApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_CreateW")] static IntPtr Create() => N.New(new JavaKeyStoreObj());
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getNumPrivateKeysW")] static int getNumPrivateKeys(IntPtr p) => N.Obj<JavaKeyStoreObj>(p).Of(1).Count;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getNumSecretKeysW")] static int getNumSecretKeys(IntPtr p) => N.Obj<JavaKeyStoreObj>(p).Of(2).Count;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getNumTrustedCertsW")] static int getNumTrustedCerts(IntPtr p) => N.Obj<JavaKeyStoreObj>(p).Of(0).Count;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getRequireCompleteChainW")] static int getRequireCompleteChain(IntPtr p) => N.Obj<JavaKeyStoreObj>(p).RequireCompleteChain ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putRequireCompleteChainW")] static void putRequireCompleteChain(IntPtr p, int v) => N.Obj<JavaKeyStoreObj>(p).RequireCompleteChain = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getVerifyKeyedDigestW")] static int getVerifyKeyedDigest(IntPtr p) => N.Obj<JavaKeyStoreObj>(p).VerifyKeyedDigest ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_putVerifyKeyedDigestW")] static void putVerifyKeyedDigest(IntPtr p, int v) => N.Obj<JavaKeyStoreObj>(p).VerifyKeyedDigest = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_AddPfxW")] static int AddPfx(IntPtr p, IntPtr pfx, IntPtr alias, IntPtr pw) => N.B<JavaKeyStoreObj>(p, o => o.AddPfx(N.Ref<PfxObj>(pfx), N.S(alias), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_AddPrivateKeyW")] static int AddPrivateKey(IntPtr p, IntPtr c, IntPtr alias, IntPtr pw) => N.B<JavaKeyStoreObj>(p, o => o.AddPrivateKey(N.Ref<CertObj>(c)?.Cert, N.S(alias), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_AddSecretKeyW")] static int AddSecretKey(IntPtr p, IntPtr key, IntPtr enc, IntPtr alg, IntPtr alias, IntPtr pw) =>
        N.B<JavaKeyStoreObj>(p, o => o.AddSecret(Decode(N.S(key), N.S(enc)), N.S(alg), N.S(alias), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_AddTrustedCertW")] static int AddTrustedCert(IntPtr p, IntPtr c, IntPtr alias) => N.B<JavaKeyStoreObj>(p, o => o.AddTrusted(N.Ref<CertObj>(c)?.Cert, N.S(alias)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_ChangePasswordW")] static int ChangePassword(IntPtr p, int i, IntPtr old, IntPtr pw) =>
        N.B<JavaKeyStoreObj>(p, o => { var e = o.At(1, i); e.Protected = JavaKeyStoreObj.Protect(JavaKeyStoreObj.Unprotect(e.Protected, N.S(old)), N.S(pw)); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_FindCertChainW")] static IntPtr FindCertChain(IntPtr p, IntPtr alias, int cs) => N.Out<JavaKeyStoreObj>(p, o => Chain(o.Find(1, N.S(alias), cs != 0)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_FindPrivateKeyW")] static IntPtr FindPrivateKey(IntPtr p, IntPtr pw, IntPtr alias, int cs) => N.Out<JavaKeyStoreObj>(p, o => Key(o.Find(1, N.S(alias), cs != 0), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_FindTrustedCertW")] static IntPtr FindTrustedCert(IntPtr p, IntPtr alias, int cs) => N.Out<JavaKeyStoreObj>(p, o => new CertObj { Cert = o.Find(0, N.S(alias), cs != 0).Chain[0] });
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_GetCertChainW")] static IntPtr GetCertChain(IntPtr p, int i) => N.Out<JavaKeyStoreObj>(p, o => Chain(o.At(1, i)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_GetPrivateKeyW")] static IntPtr GetPrivateKey(IntPtr p, IntPtr pw, int i) => N.Out<JavaKeyStoreObj>(p, o => Key(o.At(1, i), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getPrivateKeyAliasW")] static IntPtr getPrivateKeyAlias(IntPtr p, int i) => N.Str<JavaKeyStoreObj>(p, o => o.At(1, i).Alias);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getSecretKeyW")] static IntPtr getSecretKey(IntPtr p, IntPtr pw, int i, IntPtr enc) => N.Str<JavaKeyStoreObj>(p, o => Encode(JavaKeyStoreObj.Unprotect(o.At(2, i).Protected, N.S(pw)), N.S(enc)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getSecretKeyAliasW")] static IntPtr getSecretKeyAlias(IntPtr p, int i) => N.Str<JavaKeyStoreObj>(p, o => o.At(2, i).Alias);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_GetTrustedCertW")] static IntPtr GetTrustedCert(IntPtr p, int i) => N.Out<JavaKeyStoreObj>(p, o => new CertObj { Cert = o.At(0, i).Chain[0] });
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_getTrustedCertAliasW")] static IntPtr getTrustedCertAlias(IntPtr p, int i) => N.Str<JavaKeyStoreObj>(p, o => o.At(0, i).Alias);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_LoadBinaryW")] static int LoadBinary(IntPtr p, IntPtr pw, IntPtr d) => N.B<JavaKeyStoreObj>(p, o => o.Load(N.Data(d), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_LoadEncodedW")] static int LoadEncoded(IntPtr p, IntPtr pw, IntPtr s, IntPtr enc) => N.B<JavaKeyStoreObj>(p, o => o.Load(N.Decode(N.S(s), N.S(enc)), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_LoadFileW")] static int LoadFile(IntPtr p, IntPtr pw, IntPtr path) => N.B<JavaKeyStoreObj>(p, o => o.Load(File.ReadAllBytes(N.S(path)), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_LoadJwkSetW")] static int LoadJwkSet(IntPtr p, IntPtr pw, IntPtr j) => N.B<JavaKeyStoreObj>(p, o => o.LoadJwkSet(N.Ref<JsonObjectObj>(j)?.Node ?? throw new ArgumentException("no JsonObject given"), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_RemoveEntryW")] static int RemoveEntry(IntPtr p, int type, int i) => N.B<JavaKeyStoreObj>(p, o => o.Entries.Remove(o.At(type, i)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_SetAliasW")] static int SetAlias(IntPtr p, int type, int i, IntPtr alias) => N.B<JavaKeyStoreObj>(p, o => (o.At(type, i).Alias = N.S(alias) ?? "") != null);
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_ToBinaryW")] static int ToBinary(IntPtr p, IntPtr pw, IntPtr d) => N.Bytes<JavaKeyStoreObj>(p, d, o => o.ToBinary(N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_toEncodedStringW")] static IntPtr toEncodedString(IntPtr p, IntPtr pw, IntPtr enc) => N.Str<JavaKeyStoreObj>(p, o => N.Encode(o.ToBinary(N.S(pw)), N.S(enc)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_ToFileW")] static int ToFile(IntPtr p, IntPtr pw, IntPtr path) => N.B<JavaKeyStoreObj>(p, o => { File.WriteAllBytes(N.S(path), o.ToBinary(N.S(pw))); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_ToJwkSetW")] static int ToJwkSet(IntPtr p, IntPtr pw, IntPtr sb) =>
        N.B<JavaKeyStoreObj>(p, o => { var s = N.Ref<StringBuilderObj>(sb) ?? throw new ArgumentException("no StringBuilder given"); s.Text = o.ToJwkSet(N.S(pw)); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_ToPemW")] static IntPtr ToPem(IntPtr p, IntPtr pw) => N.Out<JavaKeyStoreObj>(p, o => o.ToPem(N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_ToPfxW")] static IntPtr ToPfx(IntPtr p, IntPtr pw) => N.Out<JavaKeyStoreObj>(p, o => o.ToPfx(N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkJavaKeyStoreU_UseCertVaultW")] static int UseCertVault(IntPtr p, IntPtr v) => N.B<JavaKeyStoreObj>(p, o => (o.Vault = N.Ref<XmlCertVaultObj>(v)) != null);

    static CertChainObj Chain(JavaKeyStoreObj.Entry e) { var c = new CertChainObj(); c.Certs.AddRange(e.Chain); return c; }
    static PrivateKeyObj Key(JavaKeyStoreObj.Entry e, string pw) => new() { Key = Keys.FromPkcs8(JavaKeyStoreObj.Unprotect(e.Protected, pw)) };
    static byte[] Decode(string s, string enc) => N.Decode(s, enc?.ToLowerInvariant() == "raw" ? "iso-8859-1" : enc);
    static string Encode(byte[] b, string enc) => N.Encode(b, enc?.ToLowerInvariant() == "raw" ? "iso-8859-1" : enc);
}

/// <summary>A PEM bundle: private keys (written encrypted under Password when one is set) and certificates.</summary>
public sealed partial class PemObj
{
    public readonly List<AsymmetricAlgorithm> Keys = new();
    public string Password;
}
