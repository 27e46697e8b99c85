// Stand-in for the vendor's native library chilkatMono-9_5_0: class Crypt2; hands the work to BouncyCastle (ciphers,
// modes, paddings, digests, MACs, PBKDF, bcrypt, AES key wrap), .NET (SignedCms, EnvelopedCms, AES, compression) and SharpZipLib.
using System.Formats.Asn1;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Macs;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace ChilkatMono;

/// <summary>CryptAlgorithm: aes, 3des, des, rc2, blowfish, twofish, arc4, chacha20, none, pki (CMS enveloped data to the
/// encryption certificates), pbes1 / pbes2 (PbesAlgorithm keyed from PbesPassword, Salt, IterationCount, HashAlgorithm).
/// CipherMode: cbc, ecb, cfb, ofb, ctr, gcm; chacha20 with "poly1305" is the AEAD. KeyLength in bits.
/// PaddingScheme (cbc, ecb): 0 PKCS#7, 1 ANSI X9.23, 2 ISO 10126 (random), 3 none, 4 zero bytes, 5 ISO 7816-4.
/// FirstChunk/LastChunk: a chunk that is not the last keeps the cipher's state for the next call.
/// EncryptSb and DecryptSb append to the BinData / StringBuilder they are given; the *Bd methods replace its bytes.</summary>
public sealed partial class Crypt2Obj : CkBase
{
    public string CryptAlgorithm = "aes", CipherMode = "cbc", Charset = "utf-8", EncodingMode = "base64", HashAlgorithm = "sha256",
        MacAlgorithm = "hmac", CompressionAlgorithm = "deflate", PbesAlgorithm = "aes", PbesPassword = "", Pkcs7CryptAlg = "aes",
        OaepHash = "sha256", SigningAlg = "pkcs", UuMode = "644", UuFilename = "file.dat",
        CadesSigPolicyHash = "", CadesSigPolicyId = "", CadesSigPolicyUri = "";
    public int KeyLength = 256, PaddingScheme, InitialCount, IterationCount = 1000, Rc2EffectiveKeyLength = 128, HavalRounds = 3, BCryptWorkFactor = 10;
    public bool FirstChunk = true, LastChunk = true, OaepPadding, CadesEnabled, IncludeCertChain = true;
    public byte[] SecretKey = [], IV = [], Salt = [], Aad = [], AuthTag = [], HmacKey = [], MacKey = [];
    public readonly List<X509Certificate2> EncryptCerts = [], Sources = [];
    public X509Certificate2 DecryptCert, SigningCert, VerifyCert, LastCert, UsedDecryptCert;
    public XmlCertVaultObj Vault;
    SignerInfo[] signers = [];
    X509Certificate2Collection sigCerts = [];
    IBufferedCipher chunk;
    IDigest hashing;

    System.Text.Encoding Cs => N.Charset(Charset);
    static string Lc(string s) => (s ?? "").Trim().ToLowerInvariant();
    public byte[] Bytes(string s) => Cs.GetBytes(s ?? "");
    public string Text(byte[] b) => Cs.GetString(b);

    // Encodings: the shared encoder, plus uu with UuMode and UuFilename.
    public string Enc(byte[] b, string enc = null)
    {
        enc ??= EncodingMode;
        if (Lc(enc) != "uu") return N.Encode(b, enc);
        var e = new MimeKit.Encodings.UUEncoder();
        var o = new byte[e.EstimateOutputLength(b.Length)];
        return $"begin {UuMode} {UuFilename}\n{System.Text.Encoding.ASCII.GetString(o, 0, e.Flush(b, 0, b.Length, o))}end\n";
    }

    public byte[] Dec(string s, string enc = null)
    {
        enc ??= EncodingMode;
        if (Lc(enc) != "uu") return N.Decode(s, enc);
        var b = System.Text.Encoding.ASCII.GetBytes(s ?? "");
        var d = new MimeKit.Encodings.UUDecoder();
        var o = new byte[d.EstimateOutputLength(b.Length)];
        return o[..d.Decode(b, 0, b.Length, o)];
    }

    // Symmetric ciphers.
    static IBlockCipher Block(string alg) => alg switch
    {
        "aes" => new AesEngine(), "3des" or "tripledes" => new DesEdeEngine(), "des" => new DesEngine(), "rc2" => new RC2Engine(),
        "blowfish" => new BlowfishEngine(), "twofish" => new TwofishEngine(), _ => null,
    };

    int KeyBytes(string alg) => alg switch { "des" => 8, "3des" or "tripledes" => KeyLength <= 128 ? 16 : 24, "chacha20" => 32, _ => KeyLength / 8 };
    string Sym => Lc(CryptAlgorithm) is "pbes1" or "pbes2" ? Lc(PbesAlgorithm) : Lc(CryptAlgorithm);
    public int BlockSize => Block(Sym)?.GetBlockSize() ?? 1;
    int IvBytes => Sym == "chacha20" || Lc(CipherMode) == "gcm" ? 12 : BlockSize;
    static byte[] Fit(byte[] b, int n) { var r = new byte[n]; Array.Copy(b, r, Math.Min(n, b.Length)); return r; }
    public void RandomizeKey() => SecretKey = RandomNumberGenerator.GetBytes(KeyBytes(Sym));
    public void RandomizeIV() => IV = RandomNumberGenerator.GetBytes(IvBytes);

    /// <summary>Key and IV: the settings, or for pbes1 / pbes2 derived from the password (PKCS #5).</summary>
    (byte[] key, byte[] iv) KeyIv()
    {
        var pw = Bytes(PbesPassword);
        switch (Lc(CryptAlgorithm))
        {
            case "pbes2": return (Pbkdf2(pw, Salt, IterationCount, HashAlgorithm, KeyBytes(Sym) * 8), IV);
            case "pbes1": var d = Pbkdf1(pw, Salt, IterationCount, HashAlgorithm, 16); return (d[..8], d[8..]);
            default: return (Fit(SecretKey, KeyBytes(Sym)), IV);
        }
    }

    IBufferedCipher Make(bool enc)
    {
        string alg = Sym, mode = Lc(CipherMode);
        var (key, iv) = KeyIv();
        ICipherParameters kp = alg == "rc2" ? new RC2Parameters(key, Rc2EffectiveKeyLength) : new KeyParameter(key);
        int tagBits = enc || AuthTag.Length == 0 ? 128 : AuthTag.Length * 8;
        IBufferedCipher c;
        if (alg == "arc4") c = new BufferedStreamCipher(new RC4Engine());
        else if (alg == "chacha20" && mode == "poly1305")
        {
            c = new BufferedAeadCipher(new Org.BouncyCastle.Crypto.Modes.ChaCha20Poly1305());
            kp = new AeadParameters((KeyParameter)kp, tagBits, Fit(iv, 12), Aad);
        }
        else if (alg == "chacha20")
        {
            c = new BufferedStreamCipher(new ChaCha7539Engine());
            kp = new ParametersWithIV(kp, Fit(iv, 12));
        }
        else
        {
            var b = Block(alg) ?? throw new ArgumentException("unknown CryptAlgorithm: " + CryptAlgorithm);
            int bs = b.GetBlockSize();
            if (mode == "gcm")
            {
                c = new BufferedAeadBlockCipher(new GcmBlockCipher(b));
                kp = new AeadParameters((KeyParameter)kp, tagBits, iv.Length > 0 ? iv : new byte[12], Aad);
            }
            else
            {
                IBlockCipherMode m = mode switch
                {
                    "cbc" => new CbcBlockCipher(b), "ecb" => new EcbBlockCipher(b), "cfb" => new CfbBlockCipher(b, bs * 8),
                    "ofb" => new OfbBlockCipher(b, bs * 8), "ctr" => new SicBlockCipher(b),
                    _ => throw new ArgumentException("unknown CipherMode: " + CipherMode),
                };
                if (mode != "ecb") kp = new ParametersWithIV(kp, Fit(iv, bs));
                IBlockCipherPadding pad = PaddingScheme switch
                {
                    0 => new Pkcs7Padding(), 1 => new X923Padding(), 2 => new ISO10126d2Padding(), 4 => new ZeroBytePadding(),
                    5 => new ISO7816d4Padding(), _ => null,
                };
                c = mode is "cbc" or "ecb" && pad != null ? new PaddedBufferedBlockCipher(m, pad) : new BufferedBlockCipher(m);
            }
        }
        c.Init(enc, kp);
        if (alg == "chacha20" && mode != "poly1305") c.ProcessBytes(new byte[64 * InitialCount]); // start at block InitialCount
        return c;
    }

    byte[] Final(IBufferedCipher c, bool enc, byte[] d)
    {
        bool aead = c is BufferedAeadBlockCipher or BufferedAeadCipher;
        if (aead && !enc) d = [.. d, .. AuthTag];
        var r = c.DoFinal(d);
        if (aead && enc) (r, AuthTag) = (r[..^16], r[^16..]);
        return r;
    }

    /// <summary>Encrypts or decrypts one chunk (or the whole data when FirstChunk and LastChunk are both set).</summary>
    public byte[] Crypt(bool enc, byte[] d)
    {
        switch (Lc(CryptAlgorithm))
        {
            case "none": return d;
            case "pki": return enc ? PkiEncrypt(d) : PkiDecrypt(d);
        }
        if (FirstChunk || chunk == null) chunk = Make(enc);
        if (!LastChunk) return chunk.ProcessBytes(d) ?? [];
        var c = chunk;
        chunk = null;
        return Final(c, enc, d);
    }

    /// <summary>Reads a stream in chunks, firing PercentDone; stops when the application aborts.</summary>
    public void Chunks(System.IO.Stream s, Action<byte[]> f)
    {
        var buf = new byte[65536];
        long done = 0, total = s.CanSeek ? s.Length : 0;
        for (int n; (n = s.Read(buf)) > 0;)
        {
            f(buf[..n]);
            done += n;
            if (PercentDone(total > 0 ? (int)(done * 100 / total) : 0)) throw new OperationCanceledException("aborted by the application");
        }
    }

    /// <summary>Encrypts or decrypts all chunks a source gives (files, streams) into a sink.</summary>
    public void Pump(bool enc, Action<Action<byte[]>> source, Action<byte[]> put)
    {
        if (Lc(CryptAlgorithm) is "none" or "pki")
        {
            var ms = new MemoryStream();
            source(b => ms.Write(b));
            put(Crypt(enc, ms.ToArray()));
            return;
        }
        var c = Make(enc);
        source(b => put(c.ProcessBytes(b) ?? []));
        put(Final(c, enc, []));
    }

    public bool CryptFile(bool enc, string src, string dest)
    {
        using var i = File.OpenRead(src);
        ProgressInfo("FileSize", i.Length.ToString());
        try
        {
            using var o = File.Create(dest);
            Pump(enc, f => Chunks(i, f), b => o.Write(b));
        }
        catch { File.Delete(dest); throw; }
        return true;
    }

    /// <summary>Encrypts or decrypts a Stream's source into its sink, then ends the sink.</summary>
    public bool CryptStream(bool enc, StreamObj s)
    {
        Pump(enc, f => { for (byte[] b; (b = s.ReadChunk()) != null;) { f(b); if (Aborted()) throw new OperationCanceledException("aborted by the application"); } },
            b => { if (b.Length > 0) s.WriteBytes(b); });
        s.WriteClose();
        return true;
    }

    // Password-based keys.
    public byte[] GenerateSecretKey(string pw)
    {
        int n = KeyBytes(Sym);
        var h = n <= 32 ? SHA256.HashData(Bytes(pw)) : SHA512.HashData(Bytes(pw));
        return h[..Math.Min(n, h.Length)];
    }

    static byte[] Pbkdf2(byte[] pw, byte[] salt, int iter, string hash, int bits)
    {
        var g = new Pkcs5S2ParametersGenerator(Digest1(hash));
        g.Init(pw, salt, iter);
        return ((KeyParameter)g.GenerateDerivedMacParameters(bits)).GetKey();
    }

    static byte[] Pbkdf1(byte[] pw, byte[] salt, int iter, string hash, int n)
    {
        if (n > Digest1(hash).GetDigestSize()) throw new ArgumentException("PBKDF1 gives at most the hash's length");
        byte[] h = [.. pw, .. salt];
        for (int i = 0; i < Math.Max(iter, 1); i++) h = Hash(Digest1(hash), h);
        return h[..n];
    }

    /// <summary>Pbkdf1 / Pbkdf2: the salt comes in the output's encoding.</summary>
    public string Pbkdf(bool two, string pw, string cs, string hash, string salt, int iter, int bits, string enc)
    {
        var p = N.Charset(cs).GetBytes(pw ?? "");
        var s = Dec(salt, enc);
        return Enc(two ? Pbkdf2(p, s, iter, hash, bits) : Pbkdf1(p, s, iter, hash, bits / 8), enc);
    }

    public string BCryptHash(string pw) => OpenBsdBCrypt.Generate("2b", (pw ?? "").ToCharArray(), RandomNumberGenerator.GetBytes(16), BCryptWorkFactor);
    public bool BCryptVerify(string pw, string hash) => OpenBsdBCrypt.CheckPassword(hash, (pw ?? "").ToCharArray());

    /// <summary>AES key wrap (RFC 3394); the KEK, the key data and the result in one encoding.</summary>
    public string KeyWrap(bool wrap, string kek, string data, string enc)
    {
        var e = new AesWrapEngine();
        e.Init(wrap, new KeyParameter(Dec(kek, enc)));
        var d = Dec(data, enc);
        return Enc(wrap ? e.Wrap(d, 0, d.Length) : e.Unwrap(d, 0, d.Length), enc);
    }

    /// <summary>MySQL's AES_ENCRYPT / AES_DECRYPT: AES-128-ECB, PKCS#7, the password folded by XOR into 16 bytes; hex.</summary>
    public string MySqlAes(bool enc, string s, string pw)
    {
        var k = new byte[16];
        var p = Bytes(pw);
        for (int i = 0; i < p.Length; i++) k[i % 16] ^= p[i];
        using var a = Aes.Create();
        a.Key = k;
        return enc ? Convert.ToHexString(a.EncryptEcb(Bytes(s), PaddingMode.PKCS7)) : Text(a.DecryptEcb(Convert.FromHexString(s ?? ""), PaddingMode.PKCS7));
    }

    // Hashes, CRC, MACs.
    IDigest Digest(string name) => Lc(name) == "haval" ? new Haval(HavalRounds) : Digest1(name);
    static IDigest Digest1(string name) => DigestUtilities.GetDigest((name ?? "").Trim().ToUpperInvariant());
    static byte[] Hash(IDigest g, byte[] d) { g.BlockUpdate(d, 0, d.Length); return DigestUtilities.DoFinal(g); }
    public byte[] Hash(byte[] d) => Hash(Digest(HashAlgorithm), d);
    public bool HashBegin(byte[] d) { hashing = Digest(HashAlgorithm); return HashMore(d); }
    IDigest Hashing => hashing ?? throw new InvalidOperationException("no hash begun: call HashBeginBytes or HashBeginString first");
    public bool HashMore(byte[] d) { Hashing.BlockUpdate(d, 0, d.Length); return true; }
    public byte[] HashFinal() { var g = Hashing; hashing = null; return DigestUtilities.DoFinal(g); }

    public byte[] HashFile(string path)
    {
        var g = Digest(HashAlgorithm);
        using var s = File.OpenRead(path);
        Chunks(s, b => g.BlockUpdate(b, 0, b.Length));
        return DigestUtilities.DoFinal(g);
    }

    /// <summary>crc32 (zip) or crc8 (polynomial 0x07).</summary>
    public uint Crc(string alg, Action<Action<byte[]>> source)
    {
        switch (Lc(alg))
        {
            case "crc32":
                var c = new ICSharpCode.SharpZipLib.Checksum.Crc32();
                source(b => c.Update(b));
                return (uint)c.Value;
            case "crc8":
                byte v = 0;
                source(b => { foreach (var x in b) { v ^= x; for (int i = 0; i < 8; i++) v = (byte)((v & 0x80) != 0 ? (v << 1) ^ 7 : v << 1); } });
                return v;
            default: throw new ArgumentException("unknown CRC algorithm: " + alg);
        }
    }

    public uint CrcFile(string alg, string path) { using var s = File.OpenRead(path); return Crc(alg, f => Chunks(s, f)); }

    static byte[] Mac(IMac m, byte[] key, byte[] d)
    {
        m.Init(new KeyParameter(key));
        m.BlockUpdate(d, 0, d.Length);
        return MacUtilities.DoFinal(m);
    }

    public byte[] Hmac(byte[] d) => Mac(new HMac(Digest(HashAlgorithm)), HmacKey, d);

    /// <summary>MacAlgorithm: hmac (with HashAlgorithm), poly1305, cmac (AES).</summary>
    public byte[] Mac(byte[] d) => Mac(Lc(MacAlgorithm) switch
    {
        "hmac" => new HMac(Digest(HashAlgorithm)), "poly1305" => new Poly1305(), "cmac" or "aes-cmac" => new CMac(new AesEngine()),
        _ => throw new ArgumentException("unknown MacAlgorithm: " + MacAlgorithm),
    }, MacKey, d);

    // Compression: deflate (raw), zlib, gzip, bzip2, none.
    public byte[] Compress(bool compress, byte[] d)
    {
        var alg = Lc(CompressionAlgorithm);
        if (alg == "none") return d;
        var ms = compress ? new MemoryStream() : new MemoryStream(d);
        var mode = compress ? CompressionMode.Compress : CompressionMode.Decompress;
        using System.IO.Stream z = alg switch
        {
            "deflate" => new DeflateStream(ms, mode), "zlib" => new ZLibStream(ms, mode), "gzip" => new GZipStream(ms, mode),
            "bzip2" => compress ? new ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream(ms) : new ICSharpCode.SharpZipLib.BZip2.BZip2InputStream(ms),
            _ => throw new ArgumentException("unknown CompressionAlgorithm: " + CompressionAlgorithm),
        };
        if (!compress) { var o = new MemoryStream(); z.CopyTo(o); return o.ToArray(); }
        z.Write(d);
        z.Dispose();
        return ms.ToArray();
    }

    public static byte[] ByteSwap4321(byte[] d)
    {
        var r = (byte[])d.Clone();
        for (int i = 0; i + 3 < r.Length; i += 4) Array.Reverse(r, i, 4);
        return r;
    }

    public static string TrimEndingWith(string s, string end)
    {
        s ??= "";
        while (!string.IsNullOrEmpty(end) && s.EndsWith(end, StringComparison.Ordinal)) s = s[..^end.Length];
        return s;
    }

    // Certificates and keys.
    public static X509Certificate2 CertOf(IntPtr h) => N.Ref<CertObj>(h)?.Cert ?? throw new ArgumentException("no certificate given");

    public static X509Certificate2 WithKey(X509Certificate2 c, IntPtr keyHandle) =>
        CertUtil.WithKey(c, N.Ref<PrivateKeyObj>(keyHandle)?.Key ?? throw new ArgumentException("no private key given"));

    IEnumerable<X509Certificate2> Pool => Sources.Concat(Vault?.Certs ?? []);

    /// <summary>The certificate with its private key, from itself, the PFX sources or the vault.</summary>
    X509Certificate2 Keyed(X509Certificate2 c) => c.HasPrivateKey ? c
        : Pool.FirstOrDefault(x => x.HasPrivateKey && x.Thumbprint == c.Thumbprint) ?? throw new CryptographicException("no private key for " + c.Subject);

    public bool AddPfx(byte[] pfx, string pw) { Sources.AddRange(X509CertificateLoader.LoadPkcs12Collection(pfx, pw)); return true; }

    static string Oid(string hash) => DigestUtilities.GetObjectIdentifier((hash ?? "").Trim().ToUpperInvariant())?.Id
        ?? throw new ArgumentException("unknown hash algorithm: " + hash);

    byte[] PkiEncrypt(byte[] d)
    {
        if (EncryptCerts.Count == 0) throw new InvalidOperationException("no encryption certificate: call SetEncryptCert or AddEncryptCert");
        string oid = (Lc(Pkcs7CryptAlg), KeyLength) switch
        {
            ("aes", 128) => "2.16.840.1.101.3.4.1.2", ("aes", 192) => "2.16.840.1.101.3.4.1.22", ("aes", _) => "2.16.840.1.101.3.4.1.42",
            ("3des", _) => "1.2.840.113549.3.7", ("des", _) => "1.3.14.3.2.7", ("rc2", _) => "1.2.840.113549.3.2",
            _ => throw new ArgumentException("unknown Pkcs7CryptAlg: " + Pkcs7CryptAlg),
        };
        var env = new EnvelopedCms(new ContentInfo(d), new AlgorithmIdentifier(new Oid(oid)));
        var pad = OaepPadding ? RSAEncryptionPadding.CreateOaep(new HashAlgorithmName(OaepHash.Replace("-", "").ToUpperInvariant())) : RSAEncryptionPadding.Pkcs1;
        var rs = new CmsRecipientCollection();
        foreach (var c in EncryptCerts) rs.Add(new CmsRecipient(c, pad));
        env.Encrypt(rs);
        return env.Encode();
    }

    static bool Matches(SubjectIdentifier id, X509Certificate2 c) => id.Value switch
    {
        System.Security.Cryptography.Xml.X509IssuerSerial s => s.SerialNumber.Equals(c.SerialNumber, StringComparison.OrdinalIgnoreCase),
        string ski => c.Extensions.OfType<X509SubjectKeyIdentifierExtension>().Any(e => ski.Equals(e.SubjectKeyIdentifier, StringComparison.OrdinalIgnoreCase)),
        _ => false,
    };

    byte[] PkiDecrypt(byte[] d)
    {
        var env = new EnvelopedCms();
        env.Decode(d);
        foreach (var c in new[] { DecryptCert }.Concat(Pool))
            foreach (var ri in env.RecipientInfos)
                if (c != null && Matches(ri.RecipientIdentifier, c))
                {
                    var k = Keyed(c);
                    env.Decrypt(ri, k.GetRSAPrivateKey());
                    LastCert = UsedDecryptCert = k;
                    return env.ContentInfo.Content;
                }
        throw new CryptographicException("no certificate with a private key matches a recipient of the enveloped data");
    }

    // CMS signatures: by the signing certificate, else by the first PFX source or vault certificate with a private key.
    public byte[] Sign(byte[] d, bool detached)
    {
        var c = Keyed(SigningCert ?? Pool.FirstOrDefault(x => x.HasPrivateKey)
            ?? throw new InvalidOperationException("no signing certificate: call SetSigningCert or add a PFX source"));
        var cms = new SignedCms(new ContentInfo(d), detached);
        var pad = Lc(SigningAlg).Contains("pss") ? RSASignaturePadding.Pss : RSASignaturePadding.Pkcs1;
        var s = c.GetRSAPrivateKey() is RSA r ? new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, c, r, pad) : new CmsSigner(c);
        s.DigestAlgorithm = new Oid(Oid(HashAlgorithm));
        s.IncludeOption = IncludeCertChain ? X509IncludeOption.WholeChain : X509IncludeOption.EndCertOnly;
        s.SignedAttributes.Add(new Pkcs9SigningTime());
        if (CadesEnabled) Cades(s, c);
        cms.ComputeSignature(s, true);
        LastCert = c;
        return cms.Encode();
    }

    /// <summary>CAdES-BES: ESS signing-certificate-v2, and the signature policy when CadesSigPolicyId is set (hash in base64).</summary>
    void Cades(CmsSigner s, X509Certificate2 c)
    {
        var w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence()) using (w.PushSequence()) using (w.PushSequence()) w.WriteOctetString(SHA256.HashData(c.RawData));
        s.SignedAttributes.Add(new AsnEncodedData("1.2.840.113549.1.9.16.2.47", w.Encode()));
        if (string.IsNullOrEmpty(CadesSigPolicyId)) return;
        w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence())
        {
            w.WriteObjectIdentifier(CadesSigPolicyId);
            using (w.PushSequence())
            {
                using (w.PushSequence()) w.WriteObjectIdentifier(Oid(HashAlgorithm));
                w.WriteOctetString(Convert.FromBase64String(CadesSigPolicyHash ?? ""));
            }
            if (!string.IsNullOrEmpty(CadesSigPolicyUri))
                using (w.PushSequence()) using (w.PushSequence())
                {
                    w.WriteObjectIdentifier("1.2.840.113549.1.9.16.5.1");
                    w.WriteCharacterString(UniversalTagNumber.IA5String, CadesSigPolicyUri);
                }
        }
        s.SignedAttributes.Add(new AsnEncodedData("1.2.840.113549.1.9.16.2.15", w.Encode()));
    }

    /// <summary>Checks a signature (detached when content is given) and keeps its signers; gives the content.</summary>
    public byte[] Verify(byte[] sig, byte[] content = null)
    {
        var cms = content == null ? new SignedCms() : new SignedCms(new ContentInfo(content), true);
        cms.Decode(sig);
        signers = cms.SignerInfos.Cast<SignerInfo>().ToArray();
        sigCerts = cms.Certificates;
        var extra = new X509Certificate2Collection(Pool.ToArray());
        if (VerifyCert != null) extra.Add(VerifyCert);
        cms.CheckSignature(extra, true);
        LastCert = signers.FirstOrDefault()?.Certificate ?? LastCert;
        return cms.ContentInfo.Content;
    }

    public int NumSigners => signers.Length;
    SignerInfo Signer(int i) => i >= 0 && i < signers.Length ? signers[i] : throw new ArgumentOutOfRangeException(nameof(i), $"no signer {i}: the last signature had {signers.Length}");
    public X509Certificate2 SignerCert(int i) => Signer(i).Certificate ?? throw new CryptographicException("the signature does not hold the signer's certificate");

    public CertChainObj SignerChain(int i)
    {
        using var ch = new X509Chain();
        ch.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        ch.ChainPolicy.ExtraStore.AddRange(sigCerts);
        ch.Build(SignerCert(i));
        var r = new CertChainObj();
        r.Certs.AddRange(ch.ChainElements.Select(e => e.Certificate));
        return r;
    }

    public DateTime? SigningTime(int i) => Signer(i).SignedAttributes.Cast<CryptographicAttributeObject>()
        .SelectMany(a => a.Values.OfType<Pkcs9SigningTime>()).Select(t => (DateTime?)t.SigningTime).FirstOrDefault();

    public string SigningTimeStr(int i) => SigningTime(i)?.ToUniversalTime().ToString("R") ?? throw new CryptographicException($"signer {i} has no signing time");

    /// <summary>The message digest a signer signed, from a signature in EncodingMode.</summary>
    public string ExtractDigest(int i, string pkcs7)
    {
        var cms = new SignedCms();
        cms.Decode(Dec(pkcs7));
        var si = cms.SignerInfos.Cast<SignerInfo>().ElementAtOrDefault(i) ?? throw new ArgumentOutOfRangeException(nameof(i), $"no signer {i}");
        return Enc(si.SignedAttributes.Cast<CryptographicAttributeObject>().SelectMany(a => a.Values.OfType<Pkcs9MessageDigest>())
            .FirstOrDefault()?.MessageDigest ?? throw new CryptographicException("the signer has no message digest"));
    }
}

static unsafe class Crypt2Api
{
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new Crypt2Obj());
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getAbortCurrentW")] static int getAbortCurrent(IntPtr p) => N.Base(p).AbortCurrent ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putAbortCurrentW")] static void putAbortCurrent(IntPtr p, int v) => N.Base(p).AbortCurrent = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_IsUnlockedW")] static int IsUnlocked(IntPtr p) => 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    static Crypt2Obj O(IntPtr p) => N.Obj<Crypt2Obj>(p);
    static IntPtr R(IntPtr p, string s) => N.Base(p).Ret(s);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getBCryptWorkFactorW")] static int getBCryptWorkFactor(IntPtr p) => O(p).BCryptWorkFactor;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putBCryptWorkFactorW")] static void putBCryptWorkFactor(IntPtr p, int v) => O(p).BCryptWorkFactor = v;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getBlockSizeW")] static int getBlockSize(IntPtr p) => O(p).BlockSize;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getCadesEnabledW")] static int getCadesEnabled(IntPtr p) => O(p).CadesEnabled ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCadesEnabledW")] static void putCadesEnabled(IntPtr p, int v) => O(p).CadesEnabled = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cadesSigPolicyHashW")] static IntPtr cadesSigPolicyHash(IntPtr p) => R(p, O(p).CadesSigPolicyHash);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCadesSigPolicyHashW")] static void putCadesSigPolicyHash(IntPtr p, IntPtr v) => O(p).CadesSigPolicyHash = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cadesSigPolicyIdW")] static IntPtr cadesSigPolicyId(IntPtr p) => R(p, O(p).CadesSigPolicyId);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCadesSigPolicyIdW")] static void putCadesSigPolicyId(IntPtr p, IntPtr v) => O(p).CadesSigPolicyId = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cadesSigPolicyUriW")] static IntPtr cadesSigPolicyUri(IntPtr p) => R(p, O(p).CadesSigPolicyUri);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCadesSigPolicyUriW")] static void putCadesSigPolicyUri(IntPtr p, IntPtr v) => O(p).CadesSigPolicyUri = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_charsetW")] static IntPtr charset(IntPtr p) => R(p, O(p).Charset);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCharsetW")] static void putCharset(IntPtr p, IntPtr v) => O(p).Charset = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cipherModeW")] static IntPtr cipherMode(IntPtr p) => R(p, O(p).CipherMode);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCipherModeW")] static void putCipherMode(IntPtr p, IntPtr v) => O(p).CipherMode = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_compressionAlgorithmW")] static IntPtr compressionAlgorithm(IntPtr p) => R(p, O(p).CompressionAlgorithm);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCompressionAlgorithmW")] static void putCompressionAlgorithm(IntPtr p, IntPtr v) => O(p).CompressionAlgorithm = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_cryptAlgorithmW")] static IntPtr cryptAlgorithm(IntPtr p) => R(p, O(p).CryptAlgorithm);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putCryptAlgorithmW")] static void putCryptAlgorithm(IntPtr p, IntPtr v) => O(p).CryptAlgorithm = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encodingModeW")] static IntPtr encodingMode(IntPtr p) => R(p, O(p).EncodingMode);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putEncodingModeW")] static void putEncodingMode(IntPtr p, IntPtr v) => O(p).EncodingMode = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getFirstChunkW")] static int getFirstChunk(IntPtr p) => O(p).FirstChunk ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putFirstChunkW")] static void putFirstChunk(IntPtr p, int v) => O(p).FirstChunk = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashAlgorithmW")] static IntPtr hashAlgorithm(IntPtr p) => R(p, O(p).HashAlgorithm);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putHashAlgorithmW")] static void putHashAlgorithm(IntPtr p, IntPtr v) => O(p).HashAlgorithm = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getHavalRoundsW")] static int getHavalRounds(IntPtr p) => O(p).HavalRounds;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putHavalRoundsW")] static void putHavalRounds(IntPtr p, int v) => O(p).HavalRounds = v;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getIncludeCertChainW")] static int getIncludeCertChain(IntPtr p) => O(p).IncludeCertChain ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putIncludeCertChainW")] static void putIncludeCertChain(IntPtr p, int v) => O(p).IncludeCertChain = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getInitialCountW")] static int getInitialCount(IntPtr p) => O(p).InitialCount;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putInitialCountW")] static void putInitialCount(IntPtr p, int v) => O(p).InitialCount = v;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getIterationCountW")] static int getIterationCount(IntPtr p) => O(p).IterationCount;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putIterationCountW")] static void putIterationCount(IntPtr p, int v) => O(p).IterationCount = v;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getIVW")] static void getIV(IntPtr p, IntPtr d) => N.SetData(d, O(p).IV);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putIVW")] static void putIV(IntPtr p, IntPtr d) => O(p).IV = N.Data(d);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getKeyLengthW")] static int getKeyLength(IntPtr p) => O(p).KeyLength;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putKeyLengthW")] static void putKeyLength(IntPtr p, int v) => O(p).KeyLength = v;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getLastChunkW")] static int getLastChunk(IntPtr p) => O(p).LastChunk ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putLastChunkW")] static void putLastChunk(IntPtr p, int v) => O(p).LastChunk = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_macAlgorithmW")] static IntPtr macAlgorithm(IntPtr p) => R(p, O(p).MacAlgorithm);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putMacAlgorithmW")] static void putMacAlgorithm(IntPtr p, IntPtr v) => O(p).MacAlgorithm = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getNumSignerCertsW")] static int getNumSignerCerts(IntPtr p) => O(p).NumSigners;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_oaepHashW")] static IntPtr oaepHash(IntPtr p) => R(p, O(p).OaepHash);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putOaepHashW")] static void putOaepHash(IntPtr p, IntPtr v) => O(p).OaepHash = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getOaepPaddingW")] static int getOaepPadding(IntPtr p) => O(p).OaepPadding ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putOaepPaddingW")] static void putOaepPadding(IntPtr p, int v) => O(p).OaepPadding = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getPaddingSchemeW")] static int getPaddingScheme(IntPtr p) => O(p).PaddingScheme;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putPaddingSchemeW")] static void putPaddingScheme(IntPtr p, int v) => O(p).PaddingScheme = v;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pbesAlgorithmW")] static IntPtr pbesAlgorithm(IntPtr p) => R(p, O(p).PbesAlgorithm);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putPbesAlgorithmW")] static void putPbesAlgorithm(IntPtr p, IntPtr v) => O(p).PbesAlgorithm = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pbesPasswordW")] static IntPtr pbesPassword(IntPtr p) => R(p, O(p).PbesPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putPbesPasswordW")] static void putPbesPassword(IntPtr p, IntPtr v) => O(p).PbesPassword = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pkcs7CryptAlgW")] static IntPtr pkcs7CryptAlg(IntPtr p) => R(p, O(p).Pkcs7CryptAlg);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putPkcs7CryptAlgW")] static void putPkcs7CryptAlg(IntPtr p, IntPtr v) => O(p).Pkcs7CryptAlg = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getRc2EffectiveKeyLengthW")] static int getRc2EffectiveKeyLength(IntPtr p) => O(p).Rc2EffectiveKeyLength;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putRc2EffectiveKeyLengthW")] static void putRc2EffectiveKeyLength(IntPtr p, int v) => O(p).Rc2EffectiveKeyLength = v;
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getSaltW")] static void getSalt(IntPtr p, IntPtr d) => N.SetData(d, O(p).Salt);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putSaltW")] static void putSalt(IntPtr p, IntPtr d) => O(p).Salt = N.Data(d);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getSecretKeyW")] static void getSecretKey(IntPtr p, IntPtr d) => N.SetData(d, O(p).SecretKey);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putSecretKeyW")] static void putSecretKey(IntPtr p, IntPtr d) => O(p).SecretKey = N.Data(d);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_signingAlgW")] static IntPtr signingAlg(IntPtr p) => R(p, O(p).SigningAlg);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putSigningAlgW")] static void putSigningAlg(IntPtr p, IntPtr v) => O(p).SigningAlg = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_uuFilenameW")] static IntPtr uuFilename(IntPtr p) => R(p, O(p).UuFilename);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putUuFilenameW")] static void putUuFilename(IntPtr p, IntPtr v) => O(p).UuFilename = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_uuModeW")] static IntPtr uuMode(IntPtr p) => R(p, O(p).UuMode);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_putUuModeW")] static void putUuMode(IntPtr p, IntPtr v) => O(p).UuMode = N.S(v) ?? "";

    // Symmetric encryption and decryption.
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_EncryptBytesW")] static int EncryptBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Crypt(true, N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptBytesW")] static int DecryptBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Crypt(false, N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encryptBytesENCW")] static IntPtr EncryptBytesENC(IntPtr p, IntPtr d) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Crypt(true, N.Data(d))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptBytesENCW")] static int DecryptBytesENC(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Crypt(false, o.Dec(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_EncryptStringW")] static int EncryptString(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Crypt(true, o.Bytes(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_decryptStringW")] static IntPtr DecryptString(IntPtr p, IntPtr d) => N.Str<Crypt2Obj>(p, o => o.Text(o.Crypt(false, N.Data(d))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encryptStringENCW")] static IntPtr EncryptStringENC(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Crypt(true, o.Bytes(N.S(s)))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_decryptStringENCW")] static IntPtr DecryptStringENC(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Text(o.Crypt(false, o.Dec(N.S(s)))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encryptEncodedW")] static IntPtr EncryptEncoded(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Crypt(true, o.Dec(N.S(s)))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_decryptEncodedW")] static IntPtr DecryptEncoded(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Crypt(false, o.Dec(N.S(s)))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_EncryptBdW")] static int EncryptBd(IntPtr p, IntPtr bd) => N.B<Crypt2Obj>(p, o => { var b = Bd(bd); b.Data = o.Crypt(true, b.Data); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptBdW")] static int DecryptBd(IntPtr p, IntPtr bd) => N.B<Crypt2Obj>(p, o => { var b = Bd(bd); b.Data = o.Crypt(false, b.Data); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_EncryptSbW")] static int EncryptSb(IntPtr p, IntPtr sb, IntPtr bd) => N.B<Crypt2Obj>(p, o => { var b = Bd(bd); b.Data = [.. b.Data, .. o.Crypt(true, o.Bytes(Sb(sb).Text))]; return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptSbW")] static int DecryptSb(IntPtr p, IntPtr bd, IntPtr sb) => N.B<Crypt2Obj>(p, o => { var s = Sb(sb); s.Sb.Append(o.Text(o.Crypt(false, Bd(bd).Data))); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CkEncryptFileW")] static int CkEncryptFile(IntPtr p, IntPtr a, IntPtr b) => N.B<Crypt2Obj>(p, o => o.CryptFile(true, N.S(a), N.S(b)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CkDecryptFileW")] static int CkDecryptFile(IntPtr p, IntPtr a, IntPtr b) => N.B<Crypt2Obj>(p, o => o.CryptFile(false, N.S(a), N.S(b)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CkEncryptFileAsyncW")] static IntPtr CkEncryptFileAsync(IntPtr p, IntPtr a, IntPtr b) { var (s, d) = (N.S(a), N.S(b)); return N.Async<Crypt2Obj>(p, o => o.CryptFile(true, s, d)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CkDecryptFileAsyncW")] static IntPtr CkDecryptFileAsync(IntPtr p, IntPtr a, IntPtr b) { var (s, d) = (N.S(a), N.S(b)); return N.Async<Crypt2Obj>(p, o => o.CryptFile(false, s, d)); }
    static BinDataObj Bd(IntPtr h) => N.Ref<BinDataObj>(h) ?? throw new ArgumentException("no BinData given");
    static StringBuilderObj Sb(IntPtr h) => N.Ref<StringBuilderObj>(h) ?? throw new ArgumentException("no StringBuilder given");
    static StreamObj Strm(IntPtr h) => N.Ref<StreamObj>(h) ?? throw new ArgumentException("no Stream given");
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_EncryptStreamW")] static int EncryptStream(IntPtr p, IntPtr s) => N.B<Crypt2Obj>(p, o => o.CryptStream(true, Strm(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptStreamW")] static int DecryptStream(IntPtr p, IntPtr s) => N.B<Crypt2Obj>(p, o => o.CryptStream(false, Strm(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_EncryptStreamAsyncW")] static IntPtr EncryptStreamAsync(IntPtr p, IntPtr s) { var st = StreamObj.Fed(s); return N.Async<Crypt2Obj>(p, o => o.CryptStream(true, st ?? Strm(0))); }
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecryptStreamAsyncW")] static IntPtr DecryptStreamAsync(IntPtr p, IntPtr s) { var st = StreamObj.Fed(s); return N.Async<Crypt2Obj>(p, o => o.CryptStream(false, st ?? Strm(0))); }

    // Keys, IVs, AEAD data.
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_RandomizeIVW")] static void RandomizeIV(IntPtr p) => N.V<Crypt2Obj>(p, o => o.RandomizeIV());
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_RandomizeKeyW")] static void RandomizeKey(IntPtr p) => N.V<Crypt2Obj>(p, o => o.RandomizeKey());
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncodedKeyW")] static void SetEncodedKey(IntPtr p, IntPtr s, IntPtr e) => N.V<Crypt2Obj>(p, o => o.SecretKey = o.Dec(N.S(s), N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getEncodedKeyW")] static IntPtr GetEncodedKey(IntPtr p, IntPtr e) => N.Str<Crypt2Obj>(p, o => o.Enc(o.SecretKey, N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncodedIVW")] static void SetEncodedIV(IntPtr p, IntPtr s, IntPtr e) => N.V<Crypt2Obj>(p, o => o.IV = o.Dec(N.S(s), N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getEncodedIVW")] static IntPtr GetEncodedIV(IntPtr p, IntPtr e) => N.Str<Crypt2Obj>(p, o => o.Enc(o.IV, N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncodedSaltW")] static void SetEncodedSalt(IntPtr p, IntPtr s, IntPtr e) => N.V<Crypt2Obj>(p, o => o.Salt = o.Dec(N.S(s), N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getEncodedSaltW")] static IntPtr GetEncodedSalt(IntPtr p, IntPtr e) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Salt, N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncodedAadW")] static int SetEncodedAad(IntPtr p, IntPtr s, IntPtr e) => N.B<Crypt2Obj>(p, o => (o.Aad = o.Dec(N.S(s), N.S(e))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getEncodedAadW")] static IntPtr GetEncodedAad(IntPtr p, IntPtr e) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Aad, N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncodedAuthTagW")] static int SetEncodedAuthTag(IntPtr p, IntPtr s, IntPtr e) => N.B<Crypt2Obj>(p, o => (o.AuthTag = o.Dec(N.S(s), N.S(e))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getEncodedAuthTagW")] static IntPtr GetEncodedAuthTag(IntPtr p, IntPtr e) => N.Str<Crypt2Obj>(p, o => o.Enc(o.AuthTag, N.S(e)));

    // Password-based keys, bcrypt, key wrap, MySQL AES.
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_GenerateSecretKeyW")] static int GenerateSecretKey(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.GenerateSecretKey(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_genEncodedSecretKeyW")] static IntPtr GenEncodedSecretKey(IntPtr p, IntPtr s, IntPtr e) => N.Str<Crypt2Obj>(p, o => o.Enc(o.GenerateSecretKey(N.S(s)), N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetSecretKeyViaPasswordW")] static void SetSecretKeyViaPassword(IntPtr p, IntPtr s) => N.V<Crypt2Obj>(p, o => o.SecretKey = o.GenerateSecretKey(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pbkdf1W")] static IntPtr Pbkdf1(IntPtr p, IntPtr pw, IntPtr cs, IntPtr h, IntPtr salt, int n, int bits, IntPtr e) => N.Str<Crypt2Obj>(p, o => o.Pbkdf(false, N.S(pw), N.S(cs), N.S(h), N.S(salt), n, bits, N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pbkdf2W")] static IntPtr Pbkdf2(IntPtr p, IntPtr pw, IntPtr cs, IntPtr h, IntPtr salt, int n, int bits, IntPtr e) => N.Str<Crypt2Obj>(p, o => o.Pbkdf(true, N.S(pw), N.S(cs), N.S(h), N.S(salt), n, bits, N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_bCryptHashW")] static IntPtr BCryptHash(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.BCryptHash(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_BCryptVerifyW")] static int BCryptVerify(IntPtr p, IntPtr s, IntPtr h) => N.B<Crypt2Obj>(p, o => o.BCryptVerify(N.S(s), N.S(h)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_aesKeyWrapW")] static IntPtr AesKeyWrap(IntPtr p, IntPtr k, IntPtr d, IntPtr e) => N.Str<Crypt2Obj>(p, o => o.KeyWrap(true, N.S(k), N.S(d), N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_aesKeyUnwrapW")] static IntPtr AesKeyUnwrap(IntPtr p, IntPtr k, IntPtr d, IntPtr e) => N.Str<Crypt2Obj>(p, o => o.KeyWrap(false, N.S(k), N.S(d), N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_mySqlAesEncryptW")] static IntPtr MySqlAesEncrypt(IntPtr p, IntPtr s, IntPtr pw) => N.Str<Crypt2Obj>(p, o => o.MySqlAes(true, N.S(s), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_mySqlAesDecryptW")] static IntPtr MySqlAesDecrypt(IntPtr p, IntPtr s, IntPtr pw) => N.Str<Crypt2Obj>(p, o => o.MySqlAes(false, N.S(s), N.S(pw)));

    // Hashes, CRC, HMAC, MAC.
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashBytesW")] static int HashBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Hash(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashBytesENCW")] static IntPtr HashBytesENC(IntPtr p, IntPtr d) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Hash(N.Data(d))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashStringW")] static int HashString(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Hash(o.Bytes(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashStringENCW")] static IntPtr HashStringENC(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Hash(o.Bytes(N.S(s)))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashBdENCW")] static IntPtr HashBdENC(IntPtr p, IntPtr bd) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Hash(Bd(bd).Data)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashFileW")] static int HashFile(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.HashFile(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashFileENCW")] static IntPtr HashFileENC(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Enc(o.HashFile(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashFileAsyncW")] static IntPtr HashFileAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<Crypt2Obj>(p, o => o.HashFile(s)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashFileENCAsyncW")] static IntPtr HashFileENCAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<Crypt2Obj>(p, o => o.Enc(o.HashFile(s))); }
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashBeginBytesW")] static int HashBeginBytes(IntPtr p, IntPtr d) => N.B<Crypt2Obj>(p, o => o.HashBegin(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashBeginStringW")] static int HashBeginString(IntPtr p, IntPtr s) => N.B<Crypt2Obj>(p, o => o.HashBegin(o.Bytes(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashMoreBytesW")] static int HashMoreBytes(IntPtr p, IntPtr d) => N.B<Crypt2Obj>(p, o => o.HashMore(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashMoreStringW")] static int HashMoreString(IntPtr p, IntPtr s) => N.B<Crypt2Obj>(p, o => o.HashMore(o.Bytes(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HashFinalW")] static int HashFinal(IntPtr p, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.HashFinal());
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hashFinalENCW")] static IntPtr HashFinalENC(IntPtr p) => N.Str<Crypt2Obj>(p, o => o.Enc(o.HashFinal()));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CrcBytesW")] static uint CrcBytes(IntPtr p, IntPtr a, IntPtr d) => (uint)N.L<Crypt2Obj>(p, o => o.Crc(N.S(a), f => f(N.Data(d))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CrcFileW")] static uint CrcFile(IntPtr p, IntPtr a, IntPtr s) => (uint)N.L<Crypt2Obj>(p, o => o.CrcFile(N.S(a), N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CrcFileAsyncW")] static IntPtr CrcFileAsync(IntPtr p, IntPtr a, IntPtr b) { var (alg, s) = (N.S(a), N.S(b)); return N.Async<Crypt2Obj>(p, o => (long)o.CrcFile(alg, s)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetHmacKeyBytesW")] static void SetHmacKeyBytes(IntPtr p, IntPtr d) => N.V<Crypt2Obj>(p, o => o.HmacKey = N.Data(d));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetHmacKeyEncodedW")] static void SetHmacKeyEncoded(IntPtr p, IntPtr s, IntPtr e) => N.V<Crypt2Obj>(p, o => o.HmacKey = o.Dec(N.S(s), N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetHmacKeyStringW")] static void SetHmacKeyString(IntPtr p, IntPtr s) => N.V<Crypt2Obj>(p, o => o.HmacKey = o.Bytes(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HmacBytesW")] static int HmacBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Hmac(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hmacBytesENCW")] static IntPtr HmacBytesENC(IntPtr p, IntPtr d) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Hmac(N.Data(d))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HmacStringW")] static int HmacString(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Hmac(o.Bytes(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_hmacStringENCW")] static IntPtr HmacStringENC(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Hmac(o.Bytes(N.S(s)))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetMacKeyBytesW")] static int SetMacKeyBytes(IntPtr p, IntPtr d) => N.B<Crypt2Obj>(p, o => (o.MacKey = N.Data(d)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetMacKeyEncodedW")] static int SetMacKeyEncoded(IntPtr p, IntPtr s, IntPtr e) => N.B<Crypt2Obj>(p, o => (o.MacKey = o.Dec(N.S(s), N.S(e))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetMacKeyStringW")] static int SetMacKeyString(IntPtr p, IntPtr s) => N.B<Crypt2Obj>(p, o => (o.MacKey = o.Bytes(N.S(s))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_MacBytesW")] static int MacBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Mac(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_macBytesENCW")] static IntPtr MacBytesENC(IntPtr p, IntPtr d) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Mac(N.Data(d))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_MacStringW")] static int MacString(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Mac(o.Bytes(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_macStringENCW")] static IntPtr MacStringENC(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Mac(o.Bytes(N.S(s)))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_macBdENCW")] static IntPtr MacBdENC(IntPtr p, IntPtr bd) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Mac(Bd(bd).Data)));

    // Compression, encodings, charsets, random, files.
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CompressBytesW")] static int CompressBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Compress(true, N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_compressBytesENCW")] static IntPtr CompressBytesENC(IntPtr p, IntPtr d) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Compress(true, N.Data(d))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CompressStringW")] static int CompressString(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Compress(true, o.Bytes(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_compressStringENCW")] static IntPtr CompressStringENC(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Compress(true, o.Bytes(N.S(s)))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_InflateBytesW")] static int InflateBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Compress(false, N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_InflateBytesENCW")] static int InflateBytesENC(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Compress(false, o.Dec(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_inflateStringW")] static IntPtr InflateString(IntPtr p, IntPtr d) => N.Str<Crypt2Obj>(p, o => o.Text(o.Compress(false, N.Data(d))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_inflateStringENCW")] static IntPtr InflateStringENC(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Text(o.Compress(false, o.Dec(N.S(s)))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encodeW")] static IntPtr Encode(IntPtr p, IntPtr d, IntPtr e) => N.Str<Crypt2Obj>(p, o => o.Enc(N.Data(d), N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_DecodeW")] static int Decode(IntPtr p, IntPtr s, IntPtr e, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Dec(N.S(s), N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_encodeStringW")] static IntPtr EncodeString(IntPtr p, IntPtr s, IntPtr cs, IntPtr e) => N.Str<Crypt2Obj>(p, o => o.Enc(N.Charset(N.S(cs)).GetBytes(N.S(s) ?? ""), N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_decodeStringW")] static IntPtr DecodeString(IntPtr p, IntPtr s, IntPtr cs, IntPtr e) => N.Str<Crypt2Obj>(p, o => N.Charset(N.S(cs)).GetString(o.Dec(N.S(s), N.S(e))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_reEncodeW")] static IntPtr ReEncode(IntPtr p, IntPtr s, IntPtr a, IntPtr b) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Dec(N.S(s), N.S(a)), N.S(b)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_bytesToStringW")] static IntPtr BytesToString(IntPtr p, IntPtr d, IntPtr cs) => N.Str<Crypt2Obj>(p, o => N.Charset(N.S(cs)).GetString(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_StringToBytesW")] static int StringToBytes(IntPtr p, IntPtr s, IntPtr cs, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => N.Charset(N.S(cs)).GetBytes(N.S(s) ?? ""));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_ByteSwap4321W")] static int ByteSwap4321(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => Crypt2Obj.ByteSwap4321(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_trimEndingWithW")] static IntPtr TrimEndingWith(IntPtr p, IntPtr s, IntPtr e) => N.Str<Crypt2Obj>(p, o => Crypt2Obj.TrimEndingWith(N.S(s), N.S(e)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_genRandomBytesENCW")] static IntPtr GenRandomBytesENC(IntPtr p, int n) => N.Str<Crypt2Obj>(p, o => o.Enc(RandomNumberGenerator.GetBytes(n)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_generateUuidW")] static IntPtr GenerateUuid(IntPtr p) => N.Str<Crypt2Obj>(p, o => Guid.NewGuid().ToString());
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_ReadFileW")] static int ReadFile(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => File.ReadAllBytes(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_WriteFileW")] static int WriteFile(IntPtr p, IntPtr s, IntPtr d) => N.B<Crypt2Obj>(p, o => { File.WriteAllBytes(N.S(s), N.Data(d)); return true; });

    // Certificates and CMS.
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_AddEncryptCertW")] static void AddEncryptCert(IntPtr p, IntPtr c) => N.V<Crypt2Obj>(p, o => o.EncryptCerts.Add(Crypt2Obj.CertOf(c)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetEncryptCertW")] static int SetEncryptCert(IntPtr p, IntPtr c) => N.B<Crypt2Obj>(p, o => { var x = Crypt2Obj.CertOf(c); o.EncryptCerts.Clear(); o.EncryptCerts.Add(x); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_ClearEncryptCertsW")] static void ClearEncryptCerts(IntPtr p) => N.V<Crypt2Obj>(p, o => o.EncryptCerts.Clear());
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetDecryptCertW")] static int SetDecryptCert(IntPtr p, IntPtr c) => N.B<Crypt2Obj>(p, o => (o.DecryptCert = Crypt2Obj.CertOf(c)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetDecryptCert2W")] static int SetDecryptCert2(IntPtr p, IntPtr c, IntPtr k) => N.B<Crypt2Obj>(p, o => (o.DecryptCert = Crypt2Obj.WithKey(Crypt2Obj.CertOf(c), k)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_GetDecryptCertW")] static IntPtr GetDecryptCert(IntPtr p) => N.Out<Crypt2Obj>(p, o => o.UsedDecryptCert == null ? null : new CertObj { Cert = o.UsedDecryptCert });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_AddPfxSourceDataW")] static int AddPfxSourceData(IntPtr p, IntPtr d, IntPtr pw) => N.B<Crypt2Obj>(p, o => o.AddPfx(N.Data(d), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_AddPfxSourceFileW")] static int AddPfxSourceFile(IntPtr p, IntPtr s, IntPtr pw) => N.B<Crypt2Obj>(p, o => o.AddPfx(File.ReadAllBytes(N.S(s)), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_UseCertVaultW")] static int UseCertVault(IntPtr p, IntPtr v) => N.B<Crypt2Obj>(p, o => (o.Vault = N.Ref<XmlCertVaultObj>(v) ?? throw new ArgumentException("no XmlCertVault given")) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetSigningCertW")] static int SetSigningCert(IntPtr p, IntPtr c) => N.B<Crypt2Obj>(p, o => (o.SigningCert = Crypt2Obj.CertOf(c)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetSigningCert2W")] static int SetSigningCert2(IntPtr p, IntPtr c, IntPtr k) => N.B<Crypt2Obj>(p, o => (o.SigningCert = Crypt2Obj.WithKey(Crypt2Obj.CertOf(c), k)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SetVerifyCertW")] static int SetVerifyCert(IntPtr p, IntPtr c) => N.B<Crypt2Obj>(p, o => (o.VerifyCert = Crypt2Obj.CertOf(c)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SignBytesW")] static int SignBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Sign(N.Data(d), true));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_signBytesENCW")] static IntPtr SignBytesENC(IntPtr p, IntPtr d) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Sign(N.Data(d), true)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_SignStringW")] static int SignString(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Sign(o.Bytes(N.S(s)), true));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_signStringENCW")] static IntPtr SignStringENC(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Sign(o.Bytes(N.S(s)), true)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_signBdENCW")] static IntPtr SignBdENC(IntPtr p, IntPtr bd) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Sign(Bd(bd).Data, true)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_signSbENCW")] static IntPtr SignSbENC(IntPtr p, IntPtr sb) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Sign(o.Bytes(Sb(sb).Text), true)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CreateDetachedSignatureW")] static int CreateDetachedSignature(IntPtr p, IntPtr a, IntPtr b) => N.B<Crypt2Obj>(p, o => { File.WriteAllBytes(N.S(b), o.Sign(File.ReadAllBytes(N.S(a)), true)); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CreateP7SW")] static int CreateP7S(IntPtr p, IntPtr a, IntPtr b) => N.B<Crypt2Obj>(p, o => { File.WriteAllBytes(N.S(b), o.Sign(File.ReadAllBytes(N.S(a)), true)); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_CreateP7MW")] static int CreateP7M(IntPtr p, IntPtr a, IntPtr b) => N.B<Crypt2Obj>(p, o => { File.WriteAllBytes(N.S(b), o.Sign(File.ReadAllBytes(N.S(a)), false)); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueSignBytesW")] static int OpaqueSignBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Sign(N.Data(d), false));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_opaqueSignBytesENCW")] static IntPtr OpaqueSignBytesENC(IntPtr p, IntPtr d) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Sign(N.Data(d), false)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueSignStringW")] static int OpaqueSignString(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Sign(o.Bytes(N.S(s)), false));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_opaqueSignStringENCW")] static IntPtr OpaqueSignStringENC(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Enc(o.Sign(o.Bytes(N.S(s)), false)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueSignBdW")] static int OpaqueSignBd(IntPtr p, IntPtr bd) => N.B<Crypt2Obj>(p, o => { var b = Bd(bd); b.Data = o.Sign(b.Data, false); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyBytesW")] static int VerifyBytes(IntPtr p, IntPtr d, IntPtr s) => N.B<Crypt2Obj>(p, o => o.Verify(N.Data(s), N.Data(d)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyBytesENCW")] static int VerifyBytesENC(IntPtr p, IntPtr d, IntPtr s) => N.B<Crypt2Obj>(p, o => o.Verify(o.Dec(N.S(s)), N.Data(d)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyStringW")] static int VerifyString(IntPtr p, IntPtr d, IntPtr s) => N.B<Crypt2Obj>(p, o => o.Verify(N.Data(s), o.Bytes(N.S(d))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyStringENCW")] static int VerifyStringENC(IntPtr p, IntPtr d, IntPtr s) => N.B<Crypt2Obj>(p, o => o.Verify(o.Dec(N.S(s)), o.Bytes(N.S(d))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyBdENCW")] static int VerifyBdENC(IntPtr p, IntPtr bd, IntPtr s) => N.B<Crypt2Obj>(p, o => o.Verify(o.Dec(N.S(s)), Bd(bd).Data) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifySbENCW")] static int VerifySbENC(IntPtr p, IntPtr sb, IntPtr s) => N.B<Crypt2Obj>(p, o => o.Verify(o.Dec(N.S(s)), o.Bytes(Sb(sb).Text)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyDetachedSignatureW")] static int VerifyDetachedSignature(IntPtr p, IntPtr a, IntPtr b) => N.B<Crypt2Obj>(p, o => o.Verify(File.ReadAllBytes(N.S(b)), File.ReadAllBytes(N.S(a))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyP7SW")] static int VerifyP7S(IntPtr p, IntPtr a, IntPtr b) => N.B<Crypt2Obj>(p, o => o.Verify(File.ReadAllBytes(N.S(b)), File.ReadAllBytes(N.S(a))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_VerifyP7MW")] static int VerifyP7M(IntPtr p, IntPtr a, IntPtr b) => N.B<Crypt2Obj>(p, o => { File.WriteAllBytes(N.S(b), o.Verify(File.ReadAllBytes(N.S(a)))); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueVerifyBytesW")] static int OpaqueVerifyBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Verify(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueVerifyBytesENCW")] static int OpaqueVerifyBytesENC(IntPtr p, IntPtr s, IntPtr r) => N.Bytes<Crypt2Obj>(p, r, o => o.Verify(o.Dec(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_opaqueVerifyStringW")] static IntPtr OpaqueVerifyString(IntPtr p, IntPtr d) => N.Str<Crypt2Obj>(p, o => o.Text(o.Verify(N.Data(d))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_opaqueVerifyStringENCW")] static IntPtr OpaqueVerifyStringENC(IntPtr p, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.Text(o.Verify(o.Dec(N.S(s)))));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_OpaqueVerifyBdW")] static int OpaqueVerifyBd(IntPtr p, IntPtr bd) => N.B<Crypt2Obj>(p, o => { var b = Bd(bd); b.Data = o.Verify(b.Data); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_GetSignerCertW")] static IntPtr GetSignerCert(IntPtr p, int i) => N.Out<Crypt2Obj>(p, o => new CertObj { Cert = o.SignerCert(i) });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_GetSignerCertChainW")] static IntPtr GetSignerCertChain(IntPtr p, int i) => N.Out<Crypt2Obj>(p, o => o.SignerChain(i));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_GetLastCertW")] static IntPtr GetLastCert(IntPtr p) => N.Out<Crypt2Obj>(p, o => o.LastCert == null ? null : new CertObj { Cert = o.LastCert });
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_HasSignatureSigningTimeW")] static int HasSignatureSigningTime(IntPtr p, int i) => N.B<Crypt2Obj>(p, o => o.SigningTime(i) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_getSignatureSigningTimeStrW")] static IntPtr GetSignatureSigningTimeStr(IntPtr p, int i) => N.Str<Crypt2Obj>(p, o => o.SigningTimeStr(i));
    [UnmanagedCallersOnly(EntryPoint = "CkCrypt2U_pkcs7ExtractDigestW")] static IntPtr Pkcs7ExtractDigest(IntPtr p, int i, IntPtr s) => N.Str<Crypt2Obj>(p, o => o.ExtractDigest(i, N.S(s)));
}

/// <summary>HAVAL-256 with 3, 4 or 5 passes (Zheng, Pieprzyk, Seberry 1992), which neither .NET nor BouncyCastle has.</summary>
sealed class Haval(int passes) : IDigest
{
    static readonly uint[] Pi = PiWords(136);
    static readonly int[][] Order =
    [
        [.. Enumerable.Range(0, 32)],
        [5, 14, 26, 18, 11, 28, 7, 16, 0, 23, 20, 22, 1, 10, 4, 8, 30, 3, 21, 9, 17, 24, 29, 6, 19, 12, 15, 13, 2, 25, 31, 27],
        [19, 9, 4, 20, 28, 17, 8, 22, 29, 14, 25, 12, 24, 30, 16, 26, 31, 15, 7, 3, 1, 0, 18, 27, 13, 6, 21, 10, 23, 11, 5, 2],
        [24, 4, 0, 14, 2, 7, 28, 23, 26, 6, 30, 20, 18, 25, 19, 3, 22, 11, 31, 21, 8, 27, 12, 9, 1, 29, 5, 15, 17, 10, 16, 13],
        [27, 3, 21, 26, 17, 11, 20, 29, 19, 0, 12, 7, 13, 8, 31, 10, 5, 9, 14, 30, 18, 6, 28, 24, 2, 23, 16, 22, 4, 1, 25, 15],
    ];
    /// <summary>Per pass count, per pass: which of x6..x0 goes to each argument of the pass's function.</summary>
    static readonly string[][] Phi =
    [
        ["1035624", "4210536", "6123450"],
        ["2614530", "3520164", "1436025", "6405213"],
        ["3410526", "6210345", "2604315", "1532046", "2506431"],
    ];
    readonly uint[] h = Pi[..8];
    readonly byte[] buf = new byte[128];
    int n;
    long len;

    public string AlgorithmName => "HAVAL";
    public int GetDigestSize() => 32;
    public int GetByteLength() => 128;

    /// <summary>The fraction of pi in 32-bit words (Machin's formula).</summary>
    static uint[] PiWords(int count)
    {
        var one = System.Numerics.BigInteger.One << (count * 32 + 64);
        System.Numerics.BigInteger Atan(int x)
        {
            System.Numerics.BigInteger s = 0, t = one / x;
            for (int k = 0; !t.IsZero; k++, t /= x * x) s += (k % 2 == 0 ? t : -t) / (2 * k + 1);
            return s;
        }
        var f = (16 * Atan(5) - 4 * Atan(239) - 3 * one) >> 64;
        var r = new uint[count];
        for (int i = count - 1; i >= 0; i--, f >>= 32) r[i] = (uint)(f & uint.MaxValue);
        return r;
    }

    static uint F(int fn, Func<int, uint> x) => fn switch
    {
        1 => x(1) & (x(0) ^ x(4)) ^ x(2) & x(5) ^ x(3) & x(6) ^ x(0),
        2 => x(2) & (x(1) & ~x(3) ^ x(4) & x(5) ^ x(6) ^ x(0)) ^ x(4) & (x(1) ^ x(5)) ^ x(3) & x(5) ^ x(0),
        3 => x(3) & (x(1) & x(2) ^ x(6) ^ x(0)) ^ x(1) & x(4) ^ x(2) & x(5) ^ x(0),
        4 => x(4) & (x(5) & ~x(2) ^ x(3) & ~x(6) ^ x(1) ^ x(6) ^ x(0)) ^ x(3) & (x(1) & x(2) ^ x(5) ^ x(6)) ^ x(2) & x(6) ^ x(0),
        _ => x(0) & (x(1) & x(2) & x(3) ^ ~x(5)) ^ x(1) & x(4) ^ x(2) & x(5) ^ x(3) & x(6),
    };

    void Compress(ReadOnlySpan<byte> b)
    {
        var w = new uint[32];
        for (int i = 0; i < 32; i++) w[i] = System.Buffers.Binary.BinaryPrimitives.ReadUInt32LittleEndian(b[(4 * i)..]);
        var t = (uint[])h.Clone();
        for (int p = 0; p < passes; p++)
            for (int i = 0; i < 32; i++)
            {
                string phi = Phi[passes - 3][p];
                uint f = F(p + 1, k => t[(phi[6 - k] - '0' - i) & 7]);
                t[(7 - i) & 7] = uint.RotateRight(f, 7) + uint.RotateRight(t[(7 - i) & 7], 11) + w[Order[p][i]] + (p == 0 ? 0 : Pi[8 + 32 * (p - 1) + i]);
            }
        for (int k = 0; k < 8; k++) h[k] += t[k];
    }

    public void Reset() { Pi.AsSpan(0, 8).CopyTo(h); n = 0; len = 0; }
    public void Update(byte b) => BlockUpdate([b]);
    public void BlockUpdate(byte[] b, int off, int count) => BlockUpdate(b.AsSpan(off, count));
    public void BlockUpdate(ReadOnlySpan<byte> b)
    {
        len += b.Length;
        foreach (var x in b) { buf[n++] = x; if (n == 128) { Compress(buf); n = 0; } }
    }

    public int DoFinal(byte[] o, int off) => DoFinal(o.AsSpan(off));
    public int DoFinal(Span<byte> o)
    {
        if (passes is < 3 or > 5) throw new ArgumentException("HavalRounds must be 3, 4 or 5");
        long bits = len * 8;
        var pad = new byte[(n < 118 ? 118 : 246) - n + 10];
        pad[0] = 1;
        pad[^10] = (byte)(((256 & 3) << 6) | (passes << 3) | 1);
        pad[^9] = 256 >> 2;
        System.Buffers.Binary.BinaryPrimitives.WriteInt64LittleEndian(pad.AsSpan(pad.Length - 8), bits);
        foreach (var x in pad) { buf[n++] = x; if (n == 128) { Compress(buf); n = 0; } }
        for (int k = 0; k < 8; k++) System.Buffers.Binary.BinaryPrimitives.WriteUInt32LittleEndian(o[(4 * k)..], h[k]);
        Reset();
        return 32;
    }
}
