// Stand-in for the vendor's native library chilkatMono-9_5_0: class SshKey; hands the work to BouncyCastle (SSH public key
// blobs, old OpenSSH PEM, RSA generation with any exponent, AES-CTR), SSH.NET (reading openssh-key-v1 and PuTTY keys, its
// bcrypt KDF) and .NET; by hand: writing PuTTY .ppk (version 2), RFC 4716 text and Ed25519 openssh-key-v1.
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Utilities;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Renci.SshNet.Security;
using BcInt = Org.BouncyCastle.Math.BigInteger;

namespace ChilkatMono;

public sealed partial class SshKeyObj : CkBase
{
    public AsymmetricAlgorithm Key;
    public bool IsPrivate;
    public string Comment = "", Password = "";
    AsymmetricAlgorithm K => Key ?? throw new CryptographicException("no key is loaded");
    AsymmetricAlgorithm Priv => IsPrivate ? K : throw new CryptographicException("the key is a public key");
    bool Set(AsymmetricAlgorithm k, bool priv) { Key = priv ? k : Keys.Public(k); IsPrivate = priv; return true; }
    string Pw => string.IsNullOrEmpty(Password) ? null : Password;

    public bool GenerateRsa(int bits, int exponent)
    {
        var g = new RsaKeyPairGenerator();
        g.Init(new RsaKeyGenerationParameters(BcInt.ValueOf(exponent), new SecureRandom(), bits, 100));
        return Set(Keys.FromBc(g.GenerateKeyPair().Private), true);
    }
    public bool GenerateDsa(int bits) => Set(DSA.Create(bits), true);

    byte[] Blob => OpenSshPublicKeyUtilities.EncodePublicKey(Keys.ToBc(K, false));
    static string Alg(byte[] blob) => Encoding.ASCII.GetString(blob, 4, BinaryPrimitives.ReadInt32BigEndian(blob));
    bool FromBlob(byte[] blob, string comment) { Comment = comment; return Set(Keys.FromBc(OpenSshPublicKeyUtilities.ParsePublicKey(blob)), false); }

    public bool FromOpenSshPublic(string s)
    {
        var f = s.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (f.Length < 2) throw new FormatException("expected \"type base64 [comment]\"");
        return FromBlob(Convert.FromBase64String(f[1]), f.Length > 2 ? f[2] : "");
    }
    public string OpenSshPublic => $"{Alg(Blob)} {Convert.ToBase64String(Blob)} {Comment}".TrimEnd();

    /// <summary>RFC 4716: header lines (continued by a trailing backslash), of which Comment is kept, then the base64 blob.</summary>
    public bool FromRfc4716(string s)
    {
        var lines = s.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("----")).ToList();
        string comment = "", b64 = "";
        for (int i = 0; i < lines.Count; i++)
        {
            string h = lines[i];
            if (!h.Contains(':')) { b64 += h; continue; }
            while (h.EndsWith('\\') && i + 1 < lines.Count) h = h[..^1] + lines[++i];
            if (h.StartsWith("Comment:", StringComparison.OrdinalIgnoreCase)) comment = h[8..].Trim().Trim('"');
        }
        return FromBlob(Convert.FromBase64String(b64), comment);
    }
    public string Rfc4716 => "---- BEGIN SSH2 PUBLIC KEY ----\nComment: \"" + Comment + "\"\n"
        + string.Join("\n", Convert.ToBase64String(Blob).Chunk(70).Select(c => new string(c))) + "\n---- END SSH2 PUBLIC KEY ----\n";

    public string Fingerprint => $"{Alg(Blob)} {K.KeySize} " + string.Join(":", MD5.HashData(Blob).Select(b => b.ToString("x2")));

    /// <summary>openssh-key-v1 (SSH.NET), or the older PEM forms and PKCS#8 (PrivateKey), decrypted with Password.</summary>
    public bool FromOpenSshPrivate(string s)
    {
        if (s.Contains("OPENSSH PRIVATE KEY")) return FromSshNet(s);
        var o = new PrivateKeyObj();
        o.LoadPem(s, Pw);
        return Set(o.Key, true);
    }
    public bool FromSshNet(string s)
    {
        var key = new Renci.SshNet.PrivateKeyFile(new MemoryStream(Encoding.UTF8.GetBytes(s)), Pw).Key;
        static BcInt I(System.Numerics.BigInteger x) => new(1, x.ToByteArray(true, true));
        Set(key switch
        {
            RsaKey r => Keys.FromBc(new RsaPrivateCrtKeyParameters(I(r.Modulus), I(r.Exponent), I(r.D), I(r.P), I(r.Q), I(r.DP), I(r.DQ), I(r.InverseQ))),
            EcdsaKey e => Keys.FromPkcs8(e.Ecdsa.ExportPkcs8PrivateKey()),
            ED25519Key d => new Ed25519Key(d.PrivateKey[..32], null),
            _ => throw new CryptographicException("unsupported key type " + key),
        }, true);
        Comment = key.Comment ?? "";
        return true;
    }

    /// <summary>The older OpenSSH PEM (RSA, DSA, EC PRIVATE KEY), encrypted with Password in AES-128-CBC when asked;
    /// Ed25519 keys, which have no such form, as openssh-key-v1.</summary>
    public string OpenSshPrivate(bool encrypt)
    {
        var w = new StringWriter();
        var bc = Keys.ToBc(Priv, true);
        var pw = encrypt ? Pw ?? throw new CryptographicException("set Password to encrypt the key") : null;
        if (bc is Ed25519PrivateKeyParameters ed) return OpenSshV1(ed, pw);
        new PemWriter(w).WriteObject(encrypt ? new MiscPemGenerator(bc, "AES-128-CBC", pw.ToCharArray(), new SecureRandom()) : new MiscPemGenerator(bc));
        return w.ToString();
    }

    [UnsafeAccessor(UnsafeAccessorKind.Constructor)]
    [return: UnsafeAccessorType("Renci.SshNet.Security.Cryptography.BCrypt, Renci.SshNet")]
    static extern object NewBCrypt();
    [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "Pbkdf")]
    static extern void Pbkdf([UnsafeAccessorType("Renci.SshNet.Security.Cryptography.BCrypt, Renci.SshNet")] object b, byte[] pw, byte[] salt, int rounds, byte[] output);

    /// <summary>openssh-key-v1 of an Ed25519 key with Comment; with a password as ssh-keygen -N writes it (bcrypt KDF, 16 rounds, aes256-ctr).</summary>
    string OpenSshV1(Ed25519PrivateKeyParameters k, string pw)
    {
        byte[] pub = k.GeneratePublicKey().GetEncoded(), salt = RandomNumberGenerator.GetBytes(16), check = RandomNumberGenerator.GetBytes(4), kiv = new byte[48];
        var p = new MemoryStream();
        p.Write([.. check, .. check]);
        Str(p, "ssh-ed25519"); Str(p, pub); Str(p, [.. k.GetEncoded(), .. pub]); Str(p, Comment);
        for (byte i = 1; p.Length % (pw == null ? 8 : 16) != 0; i++) p.WriteByte(i);
        byte[] priv = p.ToArray();
        var opts = new MemoryStream();
        if (pw != null)
        {
            Str(opts, salt);
            opts.Write([0, 0, 0, 16]);
            Pbkdf(NewBCrypt(), Encoding.UTF8.GetBytes(pw), salt, 16, kiv);
            var aes = CipherUtilities.GetCipher("AES/CTR/NoPadding");
            aes.Init(true, new ParametersWithIV(new KeyParameter(kiv, 0, 32), kiv, 32, 16));
            priv = aes.DoFinal(priv);
        }
        var m = new MemoryStream();
        m.Write("openssh-key-v1\0"u8);
        Str(m, pw == null ? "none" : "aes256-ctr"); Str(m, pw == null ? "none" : "bcrypt"); Str(m, opts.ToArray());
        m.Write([0, 0, 0, 1]); Str(m, Blob); Str(m, priv);
        return Keys.Pem("OPENSSH PRIVATE KEY", m.ToArray());
    }

    static void Str(Stream m, byte[] b) { var l = new byte[4]; BinaryPrimitives.WriteInt32BigEndian(l, b.Length); m.Write(l); m.Write(b); }
    static void Str(Stream m, string s) => Str(m, Encoding.UTF8.GetBytes(s));
    static string Lines(byte[] b) { var l = Convert.ToBase64String(b).Chunk(64).Select(c => new string(c)).ToList(); return $"{l.Count}\n" + string.Join("\n", l) + "\n"; }

    /// <summary>PuTTY .ppk version 2: private blob in AES-256-CBC under SHA-1 of the passphrase, HMAC-SHA1 over the fields.</summary>
    public string Putty(bool encrypt)
    {
        var m = new MemoryStream();
        switch (Keys.ToBc(Priv, true))
        {
            case RsaPrivateCrtKeyParameters r: foreach (var x in new[] { r.Exponent, r.P, r.Q, r.QInv }) Str(m, x.ToByteArray()); break;
            case DsaPrivateKeyParameters d: Str(m, d.X.ToByteArray()); break;
            case ECPrivateKeyParameters e: Str(m, e.D.ToByteArray()); break;
            case Ed25519PrivateKeyParameters ed: Str(m, ed.GetEncoded()); break;
        }
        string pw = encrypt ? Pw ?? throw new CryptographicException("set Password to encrypt the key") : "", enc = encrypt ? "aes256-cbc" : "none", alg = Alg(Blob);
        byte[] plain = m.ToArray(), priv = plain;
        if (encrypt) priv = plain = [.. plain, .. RandomNumberGenerator.GetBytes((16 - plain.Length % 16) % 16)];
        var mac = new MemoryStream();
        foreach (var f in new object[] { alg, enc, Comment, Blob, plain }) if (f is string s) Str(mac, s); else Str(mac, (byte[])f);
        var macKey = SHA1.HashData(Encoding.UTF8.GetBytes("putty-private-key-file-mac-key" + pw));
        if (encrypt)
        {
            byte[] p = Encoding.UTF8.GetBytes(pw), key = [.. SHA1.HashData([0, 0, 0, 0, .. p]), .. SHA1.HashData([0, 0, 0, 1, .. p])];
            using var aes = Aes.Create();
            aes.Key = key[..32];
            priv = aes.EncryptCbc(plain, new byte[16], PaddingMode.None);
        }
        return $"PuTTY-User-Key-File-2: {alg}\nEncryption: {enc}\nComment: {Comment}\nPublic-Lines: {Lines(Blob)}Private-Lines: {Lines(priv)}"
            + $"Private-MAC: {Convert.ToHexStringLower(HMACSHA1.HashData(macKey, mac.ToArray()))}\n";
    }

    public bool FromXml(string xml) => Set(Keys.FromXml(xml, false), xml.Contains("<D>") || xml.Contains("<X>"));
    public string Xml => Keys.Xml(K, IsPrivate);
}

static unsafe class SshKeyApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_CreateW")] static IntPtr Create() => N.New(new SshKeyObj());
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_commentW")] static IntPtr comment(IntPtr p) => N.Base(p).Ret(N.Obj<SshKeyObj>(p).Comment);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putCommentW")] static void putComment(IntPtr p, IntPtr v) => N.Obj<SshKeyObj>(p).Comment = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_getIsDsaKeyW")] static int getIsDsaKey(IntPtr p) => N.Obj<SshKeyObj>(p).Key is DSA ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_getIsPrivateKeyW")] static int getIsPrivateKey(IntPtr p) => N.Obj<SshKeyObj>(p).IsPrivate ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_getIsRsaKeyW")] static int getIsRsaKey(IntPtr p) => N.Obj<SshKeyObj>(p).Key is RSA ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_passwordW")] static IntPtr password(IntPtr p) => N.Base(p).Ret(N.Obj<SshKeyObj>(p).Password);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putPasswordW")] static void putPassword(IntPtr p, IntPtr v) => N.Obj<SshKeyObj>(p).Password = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_FromOpenSshPrivateKeyW")] static int FromOpenSshPrivateKey(IntPtr p, IntPtr s) => N.B<SshKeyObj>(p, o => o.FromOpenSshPrivate(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_FromOpenSshPublicKeyW")] static int FromOpenSshPublicKey(IntPtr p, IntPtr s) => N.B<SshKeyObj>(p, o => o.FromOpenSshPublic(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_FromPuttyPrivateKeyW")] static int FromPuttyPrivateKey(IntPtr p, IntPtr s) => N.B<SshKeyObj>(p, o => o.FromSshNet(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_FromRfc4716PublicKeyW")] static int FromRfc4716PublicKey(IntPtr p, IntPtr s) => N.B<SshKeyObj>(p, o => o.FromRfc4716(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_FromXmlW")] static int FromXml(IntPtr p, IntPtr xml) => N.B<SshKeyObj>(p, o => o.FromXml(N.S(xml)));
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_GenerateDsaKeyW")] static int GenerateDsaKey(IntPtr p, int numBits) => N.B<SshKeyObj>(p, o => o.GenerateDsa(numBits));
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_GenerateRsaKeyW")] static int GenerateRsaKey(IntPtr p, int numBits, int exponent) => N.B<SshKeyObj>(p, o => o.GenerateRsa(numBits, exponent));
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_genFingerprintW")] static IntPtr genFingerprint(IntPtr p) => N.Str<SshKeyObj>(p, o => o.Fingerprint);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_loadTextW")] static IntPtr loadText(IntPtr p, IntPtr path) => N.Str<SshKeyObj>(p, o => File.ReadAllText(N.S(path)));
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_SaveTextW")] static int SaveText(IntPtr p, IntPtr s, IntPtr path) => N.B<SshKeyObj>(p, o => Keys.Save(N.S(path), N.S(s) ?? ""));
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_toOpenSshPrivateKeyW")] static IntPtr toOpenSshPrivateKey(IntPtr p, int bEncrypt) => N.Str<SshKeyObj>(p, o => o.OpenSshPrivate(bEncrypt != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_toOpenSshPublicKeyW")] static IntPtr toOpenSshPublicKey(IntPtr p) => N.Str<SshKeyObj>(p, o => o.OpenSshPublic);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_toPuttyPrivateKeyW")] static IntPtr toPuttyPrivateKey(IntPtr p, int bEncrypt) => N.Str<SshKeyObj>(p, o => o.Putty(bEncrypt != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_toRfc4716PublicKeyW")] static IntPtr toRfc4716PublicKey(IntPtr p) => N.Str<SshKeyObj>(p, o => o.Rfc4716);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_toXmlW")] static IntPtr toXml(IntPtr p) => N.Str<SshKeyObj>(p, o => o.Xml);
}
