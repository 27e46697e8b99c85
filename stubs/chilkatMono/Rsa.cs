// Stand-in for the vendor's native library chilkatMono-9_5_0: class Rsa; hands the work to .NET's RSA (keys, signatures)
// and BouncyCastle's RsaEngine (encryption with either key, OpenSSL-style signing and recovery, unpadded blocks).
using System.Numerics;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Security;

namespace ChilkatMono;

public sealed partial class RsaObj : CkBase
{
    public RSA Key;
    public bool HasPrivate, LittleEndian, NoUnpad, OaepPadding;
    public string Charset = "utf-8", EncodingMode = "base64", OaepHash = "sha1";
    RSA K => Key ?? throw new CryptographicException("no RSA key is loaded");
    RSA Priv => HasPrivate ? K : throw new CryptographicException("no RSA private key is loaded");
    public bool Set(AsymmetricAlgorithm k, bool priv) { Key = k as RSA ?? throw new CryptographicException("the key is not an RSA key"); HasPrivate = priv; return true; }
    public bool ImportPrivate(string s) { var o = new PrivateKeyObj(); o.LoadText(s); return Set(o.Key, true); }
    public bool ImportPublic(string s) { var o = new PublicKeyObj(); o.LoadText(s); return Set(o.Key, false); }
    public PrivateKeyObj PrivateKey() => new() { Key = Keys.FromPkcs8(Priv.ExportPkcs8PrivateKey()) };
    public PublicKeyObj PublicKey() => new() { Key = Keys.Public(K) };
    public string Xml(bool priv) => Keys.Xml(priv ? Priv : K, priv);

    public byte[] Bytes(string s) => N.Charset(Charset).GetBytes(s ?? "");
    public string Text(byte[] b) => N.Charset(Charset).GetString(b);
    public string E(byte[] b) => N.Encode(b, EncodingMode);
    public byte[] D(string s) => N.Decode(s, EncodingMode);
    /// <summary>LittleEndian: blocks in the reverse byte order (as Microsoft CryptoAPI has them).</summary>
    byte[] Flip(byte[] b) => LittleEndian ? b.Reverse().ToArray() : b;

    /// <summary>RSA blocks with either key: PKCS#1 v1.5 (private key: block type 1) or OAEP; NoUnpad leaves decrypted blocks padded.</summary>
    public byte[] Crypt(byte[] data, bool encrypt, bool usePrivate, bool oaep)
    {
        var engine = new RsaEngine();
        IAsymmetricBlockCipher c = !encrypt && NoUnpad ? engine : oaep ? new OaepEncoding(engine, DigestUtilities.GetDigest(OaepHash.Replace("-", ""))) : new Pkcs1Encoding(engine);
        c.Init(encrypt, Keys.ToBc(usePrivate ? Priv : K, usePrivate));
        int n = c.GetInputBlockSize();
        var r = new List<byte>();
        for (int i = 0; i < data.Length || i == 0; i += n)
        {
            var block = data[i..Math.Min(i + n, data.Length)];
            if (encrypt) { r.AddRange(Flip(c.ProcessBlock(block, 0, block.Length))); continue; }
            var o = c.ProcessBlock(Flip(block), 0, block.Length);
            if (c == engine) r.AddRange(new byte[n - o.Length]);
            r.AddRange(o);
        }
        return r.ToArray();
    }
    public byte[] Crypt(byte[] data, bool encrypt, int usePrivate) => Crypt(data, encrypt, usePrivate != 0, OaepPadding);

    /// <summary>PKCS#1 v1.5 signature of data, or of a hash already made.</summary>
    public byte[] Sign(byte[] data, string hash, bool isHash) => Flip(isHash
        ? Priv.SignHash(data, Keys.Hash(hash), RSASignaturePadding.Pkcs1) : Priv.SignData(data, Keys.Hash(hash), RSASignaturePadding.Pkcs1));
    public bool Verify(byte[] data, string hash, byte[] sig, bool isHash) => (isHash
        ? K.VerifyHash(data, Flip(sig), Keys.Hash(hash), RSASignaturePadding.Pkcs1) : K.VerifyData(data, Flip(sig), Keys.Hash(hash), RSASignaturePadding.Pkcs1))
        ? true : throw new CryptographicException("the signature does not match");

    /// <summary>Checks an XML private key: n = pq, ed = 1 mod p-1 and q-1, and the CRT values.</summary>
    public static bool VerifyPrivateKey(string xml)
    {
        var k = (RSA)Keys.FromXml(xml, true);
        var p = k.ExportParameters(true);
        static BigInteger I(byte[] b) => new(b, true, true);
        BigInteger n = I(p.Modulus), e = I(p.Exponent), d = I(p.D), P = I(p.P), Q = I(p.Q);
        return (P * Q == n && e * d % (P - 1) == 1 && e * d % (Q - 1) == 1 && d % (P - 1) == I(p.DP) && d % (Q - 1) == I(p.DQ) && I(p.InverseQ) * Q % P == 1)
            ? true : throw new CryptographicException("the key's numbers do not agree");
    }

    /// <summary>A .snk file (CryptoAPI key blob) as XML.</summary>
    public static string SnkToXml(string path)
    {
        var csp = new RSACryptoServiceProvider();
        csp.ImportCspBlob(File.ReadAllBytes(path));
        return csp.ToXmlString(!csp.PublicOnly);
    }
}

static unsafe class RsaApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_CreateW")] static IntPtr Create() => N.New(new RsaObj());
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_charsetW")] static IntPtr charset(IntPtr p) => N.Base(p).Ret(N.Obj<RsaObj>(p).Charset);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putCharsetW")] static void putCharset(IntPtr p, IntPtr v) => N.Obj<RsaObj>(p).Charset = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_encodingModeW")] static IntPtr encodingMode(IntPtr p) => N.Base(p).Ret(N.Obj<RsaObj>(p).EncodingMode);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putEncodingModeW")] static void putEncodingMode(IntPtr p, IntPtr v) => N.Obj<RsaObj>(p).EncodingMode = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getLittleEndianW")] static int getLittleEndian(IntPtr p) => N.Obj<RsaObj>(p).LittleEndian ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putLittleEndianW")] static void putLittleEndian(IntPtr p, int v) => N.Obj<RsaObj>(p).LittleEndian = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getNoUnpadW")] static int getNoUnpad(IntPtr p) => N.Obj<RsaObj>(p).NoUnpad ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putNoUnpadW")] static void putNoUnpad(IntPtr p, int v) => N.Obj<RsaObj>(p).NoUnpad = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getNumBitsW")] static int getNumBits(IntPtr p) => N.Obj<RsaObj>(p).Key?.KeySize ?? 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_oaepHashW")] static IntPtr oaepHash(IntPtr p) => N.Base(p).Ret(N.Obj<RsaObj>(p).OaepHash);
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putOaepHashW")] static void putOaepHash(IntPtr p, IntPtr v) => N.Obj<RsaObj>(p).OaepHash = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_getOaepPaddingW")] static int getOaepPadding(IntPtr p) => N.Obj<RsaObj>(p).OaepPadding ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_putOaepPaddingW")] static void putOaepPadding(IntPtr p, int v) => N.Obj<RsaObj>(p).OaepPadding = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_DecryptBytesW")] static int DecryptBytes(IntPtr p, IntPtr data, int usePrivateKey, IntPtr outData) => N.Bytes<RsaObj>(p, outData, o => o.Crypt(N.Data(data), false, usePrivateKey));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_DecryptBytesENCW")] static int DecryptBytesENC(IntPtr p, IntPtr s, int usePrivateKey, IntPtr outData) => N.Bytes<RsaObj>(p, outData, o => o.Crypt(o.D(N.S(s)), false, usePrivateKey));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_decryptStringW")] static IntPtr decryptString(IntPtr p, IntPtr data, int usePrivateKey) => N.Str<RsaObj>(p, o => o.Text(o.Crypt(N.Data(data), false, usePrivateKey)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_decryptStringENCW")] static IntPtr decryptStringENC(IntPtr p, IntPtr s, int usePrivateKey) => N.Str<RsaObj>(p, o => o.Text(o.Crypt(o.D(N.S(s)), false, usePrivateKey)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_EncryptBytesW")] static int EncryptBytes(IntPtr p, IntPtr data, int usePrivateKey, IntPtr outData) => N.Bytes<RsaObj>(p, outData, o => o.Crypt(N.Data(data), true, usePrivateKey));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_encryptBytesENCW")] static IntPtr encryptBytesENC(IntPtr p, IntPtr data, int usePrivateKey) => N.Str<RsaObj>(p, o => o.E(o.Crypt(N.Data(data), true, usePrivateKey)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_EncryptStringW")] static int EncryptString(IntPtr p, IntPtr s, int usePrivateKey, IntPtr outData) => N.Bytes<RsaObj>(p, outData, o => o.Crypt(o.Bytes(N.S(s)), true, usePrivateKey));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_encryptStringENCW")] static IntPtr encryptStringENC(IntPtr p, IntPtr s, int usePrivateKey) => N.Str<RsaObj>(p, o => o.E(o.Crypt(o.Bytes(N.S(s)), true, usePrivateKey)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_exportPrivateKeyW")] static IntPtr exportPrivateKey(IntPtr p) => N.Str<RsaObj>(p, o => o.Xml(true));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_ExportPrivateKeyObjW")] static IntPtr ExportPrivateKeyObj(IntPtr p) => N.Out<RsaObj>(p, o => o.PrivateKey());
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_exportPublicKeyW")] static IntPtr exportPublicKey(IntPtr p) => N.Str<RsaObj>(p, o => o.Xml(false));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_ExportPublicKeyObjW")] static IntPtr ExportPublicKeyObj(IntPtr p) => N.Out<RsaObj>(p, o => o.PublicKey());
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_GenerateKeyW")] static int GenerateKey(IntPtr p, int numBits) => N.B<RsaObj>(p, o => o.Set(RSA.Create(numBits), true));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_ImportPrivateKeyW")] static int ImportPrivateKey(IntPtr p, IntPtr key) => N.B<RsaObj>(p, o => o.ImportPrivate(N.S(key)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_ImportPrivateKeyObjW")] static int ImportPrivateKeyObj(IntPtr p, IntPtr key) => N.B<RsaObj>(p, o => o.Set((N.Ref<PrivateKeyObj>(key) ?? new()).K, true));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_ImportPublicKeyW")] static int ImportPublicKey(IntPtr p, IntPtr key) => N.B<RsaObj>(p, o => o.ImportPublic(N.S(key)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_ImportPublicKeyObjW")] static int ImportPublicKeyObj(IntPtr p, IntPtr key) => N.B<RsaObj>(p, o => o.Set((N.Ref<PublicKeyObj>(key) ?? new()).K, false));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_OpenSslSignBytesW")] static int OpenSslSignBytes(IntPtr p, IntPtr data, IntPtr outData) => N.Bytes<RsaObj>(p, outData, o => o.Crypt(N.Data(data), true, true, false));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_openSslSignBytesENCW")] static IntPtr openSslSignBytesENC(IntPtr p, IntPtr data) => N.Str<RsaObj>(p, o => o.E(o.Crypt(N.Data(data), true, true, false)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_OpenSslSignStringW")] static int OpenSslSignString(IntPtr p, IntPtr s, IntPtr outData) => N.Bytes<RsaObj>(p, outData, o => o.Crypt(o.Bytes(N.S(s)), true, true, false));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_openSslSignStringENCW")] static IntPtr openSslSignStringENC(IntPtr p, IntPtr s) => N.Str<RsaObj>(p, o => o.E(o.Crypt(o.Bytes(N.S(s)), true, true, false)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_OpenSslVerifyBytesW")] static int OpenSslVerifyBytes(IntPtr p, IntPtr sig, IntPtr outData) => N.Bytes<RsaObj>(p, outData, o => o.Crypt(N.Data(sig), false, false, false));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_OpenSslVerifyBytesENCW")] static int OpenSslVerifyBytesENC(IntPtr p, IntPtr s, IntPtr outData) => N.Bytes<RsaObj>(p, outData, o => o.Crypt(o.D(N.S(s)), false, false, false));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_openSslVerifyStringW")] static IntPtr openSslVerifyString(IntPtr p, IntPtr sig) => N.Str<RsaObj>(p, o => o.Text(o.Crypt(N.Data(sig), false, false, false)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_openSslVerifyStringENCW")] static IntPtr openSslVerifyStringENC(IntPtr p, IntPtr s) => N.Str<RsaObj>(p, o => o.Text(o.Crypt(o.D(N.S(s)), false, false, false)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_SignBytesW")] static int SignBytes(IntPtr p, IntPtr data, IntPtr hash, IntPtr outData) => N.Bytes<RsaObj>(p, outData, o => o.Sign(N.Data(data), N.S(hash), false));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_signBytesENCW")] static IntPtr signBytesENC(IntPtr p, IntPtr data, IntPtr hash) => N.Str<RsaObj>(p, o => o.E(o.Sign(N.Data(data), N.S(hash), false)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_SignHashW")] static int SignHash(IntPtr p, IntPtr data, IntPtr hash, IntPtr outData) => N.Bytes<RsaObj>(p, outData, o => o.Sign(N.Data(data), N.S(hash), true));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_signHashENCW")] static IntPtr signHashENC(IntPtr p, IntPtr s, IntPtr hash) => N.Str<RsaObj>(p, o => o.E(o.Sign(o.D(N.S(s)), N.S(hash), true)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_SignStringW")] static int SignString(IntPtr p, IntPtr s, IntPtr hash, IntPtr outData) => N.Bytes<RsaObj>(p, outData, o => o.Sign(o.Bytes(N.S(s)), N.S(hash), false));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_signStringENCW")] static IntPtr signStringENC(IntPtr p, IntPtr s, IntPtr hash) => N.Str<RsaObj>(p, o => o.E(o.Sign(o.Bytes(N.S(s)), N.S(hash), false)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_snkToXmlW")] static IntPtr snkToXml(IntPtr p, IntPtr path) => N.Str<RsaObj>(p, o => RsaObj.SnkToXml(N.S(path)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyBytesW")] static int VerifyBytes(IntPtr p, IntPtr data, IntPtr hash, IntPtr sig) => N.B<RsaObj>(p, o => o.Verify(N.Data(data), N.S(hash), N.Data(sig), false));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyBytesENCW")] static int VerifyBytesENC(IntPtr p, IntPtr data, IntPtr hash, IntPtr sig) => N.B<RsaObj>(p, o => o.Verify(N.Data(data), N.S(hash), o.D(N.S(sig)), false));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyHashW")] static int VerifyHash(IntPtr p, IntPtr data, IntPtr hash, IntPtr sig) => N.B<RsaObj>(p, o => o.Verify(N.Data(data), N.S(hash), N.Data(sig), true));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyHashENCW")] static int VerifyHashENC(IntPtr p, IntPtr s, IntPtr hash, IntPtr sig) => N.B<RsaObj>(p, o => o.Verify(o.D(N.S(s)), N.S(hash), o.D(N.S(sig)), true));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyPrivateKeyW")] static int VerifyPrivateKey(IntPtr p, IntPtr xml) => N.B<RsaObj>(p, o => RsaObj.VerifyPrivateKey(N.S(xml)));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyStringW")] static int VerifyString(IntPtr p, IntPtr s, IntPtr hash, IntPtr sig) => N.B<RsaObj>(p, o => o.Verify(o.Bytes(N.S(s)), N.S(hash), N.Data(sig), false));
    [UnmanagedCallersOnly(EntryPoint = "CkRsaU_VerifyStringENCW")] static int VerifyStringENC(IntPtr p, IntPtr s, IntPtr hash, IntPtr sig) => N.B<RsaObj>(p, o => o.Verify(o.Bytes(N.S(s)), N.S(hash), o.D(N.S(sig)), false));
}
