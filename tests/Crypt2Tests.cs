using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Chilkat.Tests;

public class Crypt2Tests
{
    static Crypt2 Aes(string mode = "cbc", int bits = 256)
    {
        var c = new Crypt2 { CryptAlgorithm = "aes", CipherMode = mode, KeyLength = bits, EncodingMode = "hex" };
        c.SetEncodedKey("000102030405060708090A0B0C0D0E0F101112131415161718191A1B1C1D1E1F", "hex");
        c.SetEncodedIV("F0F1F2F3F4F5F6F7F8F9FAFBFCFDFEFF", "hex");
        return c;
    }

    static string Tmp(string name) => Path.Combine(Path.GetTempPath(), "crypt2-" + Environment.ProcessId + "-" + name);

    [Fact]
    public void EncryptsLikeDotNetAesAndRoundTrips()
    {
        var c = Aes();
        using var a = System.Security.Cryptography.Aes.Create();
        a.Key = c.SecretKey;
        var expect = a.EncryptCbc("hello world"u8, c.IV);
        Assert.Equal(expect, c.EncryptString("hello world"));
        Assert.Equal(Convert.ToHexString(expect), c.EncryptStringENC("hello world"));
        Assert.Equal("hello world", c.DecryptStringENC(c.EncryptStringENC("hello world")));
        Assert.Equal("hello world", c.DecryptString(expect));
        Assert.Equal(new byte[] { 1, 2, 3 }, c.DecryptBytes(c.EncryptBytes(new byte[] { 1, 2, 3 })));
        Assert.Equal(new byte[] { 1, 2, 3 }, c.DecryptBytesENC(c.EncryptBytesENC(new byte[] { 1, 2, 3 })));
        Assert.Equal("0A0B", c.DecryptEncoded(c.EncryptEncoded("0A0B")));
        Assert.Null(c.DecryptStringENC("00112233"));
        Assert.False(c.LastMethodSuccess);
    }

    [Theory]
    [InlineData("aes", "ecb", 128, 0)] [InlineData("aes", "cfb", 192, 0)] [InlineData("aes", "ofb", 256, 0)] [InlineData("aes", "ctr", 128, 0)]
    [InlineData("3des", "cbc", 192, 1)] [InlineData("des", "cbc", 64, 2)] [InlineData("rc2", "cbc", 128, 5)] [InlineData("blowfish", "cbc", 128, 4)]
    [InlineData("twofish", "cbc", 256, 0)] [InlineData("arc4", "", 128, 0)] [InlineData("chacha20", "", 256, 0)] [InlineData("pbes2", "cbc", 256, 0)]
    [InlineData("pbes1", "cbc", 64, 0)]
    public void AlgorithmsModesAndPaddingsRoundTrip(string alg, string mode, int bits, int padding)
    {
        var c = Aes(mode, bits);
        c.CryptAlgorithm = alg;
        c.PaddingScheme = padding;
        c.PbesAlgorithm = alg == "pbes1" ? "des" : "aes";
        c.PbesPassword = "secret";
        c.SetEncodedSalt("0102030405060708", "hex");
        var enc = c.EncryptStringENC("seventeen chars!!");
        Assert.True(c.LastMethodSuccess, c.LastErrorText);
        Assert.NotEqual("seventeen chars!!", c.DecodeString(enc, "utf-8", "hex"));
        Assert.Equal("seventeen chars!!", c.DecryptStringENC(enc));
    }

    [Fact]
    public void SettingsRulesAndErrors()
    {
        var c = Aes("ecb");
        c.PaddingScheme = 3;
        Assert.Equal(16, c.EncryptString("exactly16bytes!!").Length);
        Assert.Empty(c.EncryptString("not a block"));
        Assert.False(c.LastMethodSuccess);
        c.CryptAlgorithm = "rot13";
        Assert.Null(c.EncryptStringENC("x"));
        Assert.Contains("unknown CryptAlgorithm", c.LastErrorText);
        c.CryptAlgorithm = "none";
        Assert.Equal("x", c.DecryptStringENC(c.EncryptStringENC("x")));
        c.CryptAlgorithm = "des";
        Assert.Equal(8, c.BlockSize);
        c.RandomizeIV();
        Assert.Equal(8, c.IV.Length);
        c.CryptAlgorithm = "aes";
        c.RandomizeKey();
        Assert.Equal(32, c.SecretKey.Length);
        using var a = System.Security.Cryptography.Aes.Create();
        a.Key = new byte[32];
        Assert.Equal(a.EncryptCbc(new byte[3], new byte[16]), new Crypt2().EncryptBytes(new byte[3]));
    }

    [Fact]
    public void GcmAndChaChaPolyKeepAndCheckTheTag()
    {
        var c = Aes("gcm");
        c.SetEncodedIV("000102030405060708090A0B", "hex");
        c.SetEncodedAad("686561646572", "hex");
        Assert.Equal("686561646572", c.GetEncodedAad("hex"));
        var enc = c.EncryptStringENC("authenticated");
        var tag = c.GetEncodedAuthTag("hex");
        using var g = new AesGcm(c.SecretKey, 16);
        byte[] ct = new byte[13], tg = new byte[16];
        g.Encrypt(c.IV, "authenticated"u8, ct, tg, Convert.FromHexString("686561646572"));
        Assert.Equal(Convert.ToHexString(ct), enc);
        Assert.Equal(Convert.ToHexString(tg), tag);
        Assert.Equal("authenticated", c.DecryptStringENC(enc));
        Assert.True(c.SetEncodedAuthTag((tag[0] == '0' ? "1" : "0") + tag[1..], "hex"));
        Assert.Null(c.DecryptStringENC(enc));
        c.CryptAlgorithm = "chacha20";
        c.CipherMode = "poly1305";
        enc = c.EncryptStringENC("authenticated");
        Assert.Equal("authenticated", c.DecryptStringENC(enc));
        // RFC 7539 2.4.2: ChaCha20 from block counter 1
        var ch = new Crypt2 { CryptAlgorithm = "chacha20", InitialCount = 1, EncodingMode = "hex" };
        ch.SetEncodedKey("000102030405060708090A0B0C0D0E0F101112131415161718191A1B1C1D1E1F", "hex");
        ch.SetEncodedIV("000000000000004A00000000", "hex");
        Assert.StartsWith("6E2E359A2568F98041BA0728DD0D6981", ch.EncryptStringENC("Ladies and Gentlemen of the class of '99: If I could offer you only one tip"));
    }

    [Fact]
    public void ChunksGiveTheSameAsOneCall()
    {
        var c = Aes();
        var whole = c.EncryptStringENC("first part, second part, last");
        c.FirstChunk = true; c.LastChunk = false;
        var a = c.EncryptString("first part, ");
        c.FirstChunk = false;
        var b = c.EncryptString("second part, ");
        c.LastChunk = true;
        var z = c.EncryptString("last");
        Assert.Equal(whole, Convert.ToHexString([.. a, .. b, .. z]));
    }

    [Fact]
    public void BinDataAndStringBuilder()
    {
        var c = Aes();
        var sb = new StringBuilder();
        sb.Append("in a builder");
        var bd = new BinData();
        Assert.True(c.EncryptSb(sb, bd));
        Assert.Equal(c.HashBytesENC(c.EncryptString("in a builder")), c.HashBdENC(bd));
        Assert.True(c.EncryptBd(bd));
        Assert.Equal(c.HashBytesENC(c.EncryptBytes(c.EncryptString("in a builder"))), c.HashBdENC(bd));
        Assert.True(c.DecryptBd(bd));
        var back = new StringBuilder();
        Assert.True(c.DecryptSb(bd, back));
        Assert.Equal("in a builder", back.GetAsString());
        Assert.False(c.DecryptBd(null));
    }

    [Fact]
    public void FilesHashCrcAndTasks()
    {
        string src = Tmp("plain.txt"), enc = Tmp("enc.bin"), dec = Tmp("dec.txt");
        var c = Aes();
        Assert.True(c.WriteFile(src, "file body "u8.ToArray().Concat(new byte[200000]).ToArray()));
        int calls = 0;
        Crypt2.PercentDone count = (int pct, out bool abort) => { calls++; abort = false; }, stop = (int pct, out bool abort) => abort = true;
        string size = null;
        Crypt2.ProgressInfo info = (name, value) => size = name + "=" + value;
        c.setPercentDoneCb(count);
        c.setProgressInfoCb(info);
        Assert.True(c.CkEncryptFile(src, enc));
        Assert.True(calls > 0);
        Assert.Equal("FileSize=200010", size);
        var t = c.CkDecryptFileAsync(enc, dec);
        Assert.True(t.Run());
        Assert.Equal(true, t.Finish());
        Assert.Equal(c.ReadFile(src), c.ReadFile(dec));
        Assert.Equal(c.HashBytesENC(c.ReadFile(src)), c.HashFileENC(src));
        Assert.Equal(c.HashFile(src), (byte[])c.HashFileAsync(src).Finish());
        Assert.Equal(c.HashFileENC(src), (string)c.HashFileENCAsync(src).Finish());
        Assert.Equal(c.CrcBytes("crc32", c.ReadFile(src)), c.CrcFile("crc32", src));
        Assert.Equal((long)c.CrcFile("crc32", src), c.CrcFileAsync("crc32", src).Finish());
        c.setPercentDoneCb(stop);
        Assert.False(c.CkEncryptFile(src, enc));
        Assert.False(File.Exists(enc));
        Assert.False(c.CkEncryptFile(Tmp("missing"), enc));
        Assert.Empty(c.ReadFile(Tmp("missing")));
        calls = 0;
        void Register() => c.setPercentDoneCb((int pct, out bool abort) => { calls++; abort = false; });
        Register();
        GC.Collect();
        GC.WaitForPendingFinalizers();
        Assert.True(c.CkEncryptFile(src, enc));
        Assert.True(calls > 0);
        GC.KeepAlive(count);
        GC.KeepAlive(info);
        GC.KeepAlive(stop);
        foreach (var f in new[] { src, dec }) File.Delete(f);
    }

    [Fact]
    public void EncryptsAndDecryptsStreams()
    {
        string src = Tmp("s-plain.txt"), enc = Tmp("s-enc.bin"), dec = Tmp("s-dec.txt");
        File.WriteAllText(src, string.Concat(Enumerable.Repeat("stream text ", 5000)));
        var c = Aes();
        Assert.True(c.EncryptStream(new Stream { SourceFile = src, SinkFile = enc, DefaultChunkSize = 1000 }), c.LastErrorText);
        Assert.Equal(c.EncryptBytes(File.ReadAllBytes(src)), File.ReadAllBytes(enc));
        var t = c.DecryptStreamAsync(new Stream { SourceFile = enc, SinkFile = dec });
        Assert.True(t.Run());
        Assert.Equal(true, t.Finish());
        Assert.Equal(File.ReadAllText(src), File.ReadAllText(dec));
        Assert.False(c.DecryptStream(new Stream { SourceFile = src, SinkFile = dec }));
        Assert.False(c.EncryptStream(null));
        foreach (var f in new[] { src, enc, dec }) File.Delete(f);
    }

    [Fact]
    public void PasswordKeysBcryptKeyWrapMySql()
    {
        var c = new Crypt2();
        var salt = "0102030405060708";
        Assert.Equal(Convert.ToHexString(Rfc2898DeriveBytes.Pbkdf2("pw"u8, Convert.FromHexString(salt), 1000, HashAlgorithmName.SHA256, 32)),
            c.Pbkdf2("pw", "utf-8", "sha256", salt, 1000, 256, "hex"));
        var once = SHA1.HashData("pw"u8.ToArray().Concat(Convert.FromHexString(salt)).ToArray());
        Assert.Equal(Convert.ToHexString(SHA1.HashData(once))[..32], c.Pbkdf1("pw", "utf-8", "sha1", salt, 2, 128, "hex"));
        Assert.Null(c.Pbkdf1("pw", "utf-8", "sha1", salt, 2, 512, "hex"));
        c.KeyLength = 128;
        Assert.Equal(16, c.GenerateSecretKey("pw").Length);
        c.SetSecretKeyViaPassword("pw");
        Assert.Equal(c.GenEncodedSecretKey("pw", "base64"), Convert.ToBase64String(c.SecretKey));
        c.BCryptWorkFactor = 4;
        var h = c.BCryptHash("pw");
        Assert.StartsWith("$2b$04$", h);
        Assert.True(c.BCryptVerify("pw", h));
        Assert.False(c.BCryptVerify("other", h));
        // RFC 3394 4.1
        Assert.Equal("1FA68B0A8112B447AEF34BD8FB5A7B829D3E862371D2CFE5",
            c.AesKeyWrap("000102030405060708090A0B0C0D0E0F", "00112233445566778899AABBCCDDEEFF", "hex"));
        Assert.Equal("00112233445566778899AABBCCDDEEFF", c.AesKeyUnwrap("000102030405060708090A0B0C0D0E0F", "1FA68B0A8112B447AEF34BD8FB5A7B829D3E862371D2CFE5", "hex"));
        Assert.Null(c.AesKeyUnwrap("000102030405060708090A0B0C0D0E0F", "00A68B0A8112B447AEF34BD8FB5A7B829D3E862371D2CFE5", "hex"));
        var m = c.MySqlAesEncrypt("my data", "a password longer than sixteen");
        Assert.Equal(32, m.Length);
        Assert.Equal("my data", c.MySqlAesDecrypt(m, "a password longer than sixteen"));
    }

    [Fact]
    public void HashesCrcHmacAndMac()
    {
        var c = new Crypt2 { EncodingMode = "hexlower" };
        Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", c.HashStringENC("abc"));
        c.HashAlgorithm = "md5";
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", c.HashStringENC("abc"));
        c.HashAlgorithm = "sha3-256";
        Assert.True(c.HashBeginString("a"));
        Assert.True(c.HashMoreBytes("bc"u8.ToArray()));
        Assert.Equal(c.HashStringENC("abc"), c.HashFinalENC());
        Assert.False(c.HashMoreString("x"));
        c.HashAlgorithm = "nohash";
        Assert.Empty(c.HashString("abc"));
        Assert.Equal(0xCBF43926u, c.CrcBytes("crc32", "123456789"u8.ToArray()));
        Assert.Equal(0xF4u, c.CrcBytes("crc8", "123456789"u8.ToArray()));
        Assert.Equal(0u, c.CrcBytes("crc99", new byte[1]));
        Assert.False(c.LastMethodSuccess);
        c.HashAlgorithm = "sha256"; // RFC 4231 case 2
        c.SetHmacKeyString("Jefe");
        Assert.Equal("5bdcc146bf60754e6a042426089575c75a003f089d2739839dec58b964ec3843", c.HmacStringENC("what do ya want for nothing?"));
        c.SetHmacKeyEncoded("4a656665", "hex");
        Assert.Equal(c.HmacBytes("what do ya want for nothing?"u8.ToArray()), c.HmacString("what do ya want for nothing?"));
        Assert.True(c.SetMacKeyString("Jefe"));
        Assert.Equal(c.HmacBytesENC("what do ya want for nothing?"u8.ToArray()), c.MacStringENC("what do ya want for nothing?"));
        c.MacAlgorithm = "poly1305";
        Assert.True(c.SetMacKeyBytes(new byte[32]));
        Assert.Equal(16, c.MacBytes(new byte[5]).Length);
        c.MacAlgorithm = "nomac";
        Assert.Null(c.MacBytesENC(new byte[5]));
    }

    [Theory] // HAVAL-256 vectors as PHP's hash() gives them
    [InlineData(3, "", "4f6938531f0bc8991f62da7bbd6f7de3fad44562b8c6f4ebf146d5b4e46f7c17")]
    [InlineData(4, "abc", "8f409f1bb6b30c5016fdce55f652642261575bedca0b9533f32f5455459142b5")]
    [InlineData(5, "a1000", "895160426130860e829459269691913009542a6ac51752f154847a9359618f44")]
    public void HavalDigests(int rounds, string text, string hex)
    {
        var c = new Crypt2 { HashAlgorithm = "haval", HavalRounds = rounds, EncodingMode = "hexlower" };
        var data = text == "a1000" ? new string('a', 1000) : text;
        Assert.Equal(hex, c.HashStringENC(data));
        Assert.True(c.HashBeginString(data[..(data.Length / 2)]));
        Assert.True(c.HashMoreString(data[(data.Length / 2)..]));
        Assert.Equal(hex, c.HashFinalENC());
        c.HavalRounds = 6;
        Assert.Null(c.HashStringENC(data));
    }

    [Theory]
    [InlineData("deflate")] [InlineData("zlib")] [InlineData("gzip")] [InlineData("bzip2")]
    public void CompressesAndInflates(string alg)
    {
        var c = new Crypt2 { CompressionAlgorithm = alg };
        var text = string.Concat(Enumerable.Repeat("repeat me ", 100));
        Assert.True(c.CompressString(text).Length < 200);
        Assert.Equal(text, c.InflateString(c.CompressString(text)));
        Assert.Equal(text, c.InflateStringENC(c.CompressStringENC(text)));
        Assert.Equal(new byte[] { 9, 9 }, c.InflateBytes(c.CompressBytes(new byte[] { 9, 9 })));
        Assert.Equal(new byte[] { 9, 9 }, c.InflateBytesENC(c.CompressBytesENC(new byte[] { 9, 9 })));
        Assert.Empty(c.InflateBytes(new byte[] { 1, 2, 3, 4, 5 }));
        Assert.False(c.LastMethodSuccess);
    }

    [Fact]
    public void EncodingsCharsetsAndHelpers()
    {
        var c = new Crypt2 { UuFilename = "a.txt" };
        Assert.Equal("68656C6C6F", c.Encode("hello"u8.ToArray(), "hex"));
        Assert.Equal("hello"u8.ToArray(), c.Decode("aGVsbG8=", "base64"));
        var uu = c.Encode("hello"u8.ToArray(), "uu");
        Assert.StartsWith("begin 644 a.txt", uu);
        Assert.Equal("hello"u8.ToArray(), c.Decode(uu, "uu"));
        Assert.Equal("w6k=", c.EncodeString("é", "utf-8", "base64"));
        Assert.Equal("6Q==", c.EncodeString("é", "iso-8859-1", "base64"));
        Assert.Equal("é", c.DecodeString("6Q==", "iso-8859-1", "base64"));
        Assert.Equal("aGVsbG8=", c.ReEncode("68656c6c6f", "hex", "base64"));
        Assert.Equal(new byte[] { 0xE9 }, c.StringToBytes("é", "windows-1252"));
        Assert.Equal("é", c.BytesToString(new byte[] { 0xC3, 0xA9 }, "utf-8"));
        Assert.Equal(new byte[] { 4, 3, 2, 1, 5 }, c.ByteSwap4321(new byte[] { 1, 2, 3, 4, 5 }));
        Assert.Equal("name", c.TrimEndingWith("name.txt.txt", ".txt"));
        Assert.Equal(16, c.Decode(c.GenRandomBytesENC(16), "base64").Length);
        Assert.Matches("^[0-9a-f]{8}-[0-9a-f]{4}-4[0-9a-f]{3}-[0-9a-f]{4}-[0-9a-f]{12}$", c.GenerateUuid());
        Assert.Null(c.Encode(new byte[1], "no-such-encoding"));
        Assert.False(c.LastMethodSuccess);
    }

    // A self-signed RSA certificate and its PFX; the Cert handle comes from Crypt2 (the signer of a verified signature).
    static (Cert cert, byte[] pfx, string pem) MakeCert(Crypt2 c, string name = "CN=Crypt2 Test")
    {
        using var rsa = RSA.Create(2048);
        var req = new CertificateRequest(name, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        using var x = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
        var pfx = x.Export(X509ContentType.Pfx, "pw");
        var signer = new Crypt2();
        Assert.True(signer.AddPfxSourceData(pfx, "pw"));
        Assert.True(c.VerifyBytes(new byte[] { 1 }, signer.SignBytes(new byte[] { 1 })), c.LastErrorText);
        return (c.GetSignerCert(0), pfx, rsa.ExportPkcs8PrivateKeyPem());
    }

    [Fact]
    public void SignsAndVerifiesDetachedAndOpaque()
    {
        var c = new Crypt2();
        var (cert, pfx, _) = MakeCert(c);
        Assert.Null(c.SignStringENC("x"));
        Assert.True(c.SetSigningCert(cert));
        Assert.Null(c.SignStringENC("x"));
        Assert.Contains("no private key", c.LastErrorText);
        Assert.True(c.AddPfxSourceData(pfx, "pw"));
        var sig = c.SignStringENC("signed text");
        Assert.True(c.VerifyStringENC("signed text", sig));
        Assert.False(c.VerifyStringENC("other text", sig));
        Assert.True(c.VerifyBytes("signed text"u8.ToArray(), c.SignBytes("signed text"u8.ToArray())));
        Assert.True(c.VerifyBytesENC("signed text"u8.ToArray(), c.SignBytesENC("signed text"u8.ToArray())));
        Assert.True(c.VerifyString("signed text", c.SignString("signed text")));
        Assert.Equal(1, c.NumSignerCerts);
        Assert.True(c.HasSignatureSigningTime(0));
        Assert.True(DateTime.UtcNow - DateTime.Parse(c.GetSignatureSigningTimeStr(0)).ToUniversalTime() < TimeSpan.FromMinutes(5));
        Assert.Null(c.GetSignerCert(3));
        Assert.NotNull(c.GetSignerCertChain(0));
        Assert.NotNull(c.GetLastCert());
        Assert.Equal(c.HashStringENC("signed text"), c.Pkcs7ExtractDigest(0, sig));
        var sb = new StringBuilder();
        sb.Append("builder");
        Assert.True(c.VerifySbENC(sb, c.SignSbENC(sb)));
        Assert.Equal("builder", c.OpaqueVerifyStringENC(c.OpaqueSignStringENC("builder")));
        Assert.Equal("builder", c.OpaqueVerifyString(c.OpaqueSignString("builder")));
        Assert.Equal(new byte[] { 7 }, c.OpaqueVerifyBytes(c.OpaqueSignBytes(new byte[] { 7 })));
        Assert.Equal(new byte[] { 7 }, c.OpaqueVerifyBytesENC(c.OpaqueSignBytesENC(new byte[] { 7 })));
        var bd = new BinData();
        Assert.True(c.EncryptSb(sb, bd));
        var bdSig = c.SignBdENC(bd);
        Assert.True(c.VerifyBdENC(bd, bdSig));
        Assert.True(c.OpaqueSignBd(bd));
        Assert.True(c.OpaqueVerifyBd(bd));
        Assert.True(c.VerifyBdENC(bd, bdSig));
        c.CadesEnabled = true;
        c.CadesSigPolicyId = "1.2.3.4";
        c.CadesSigPolicyHash = Convert.ToBase64String(new byte[32]);
        c.CadesSigPolicyUri = "https://example.invalid/policy";
        var cades = c.Encode(c.OpaqueSignBytes(new byte[] { 7 }), "hex");
        Assert.Contains("060B2A864886F70D010910022F", cades); // signing-certificate-v2
        Assert.Contains("060B2A864886F70D010910020F", cades); // signature policy
        Assert.Contains("68747470733A2F2F6578616D706C652E696E76616C69642F706F6C696379", cades);
    }

    [Fact]
    public void SignatureFilesAndEnvelopedData()
    {
        var c = new Crypt2();
        var (cert, pfx, _) = MakeCert(c);
        string data = Tmp("data.txt"), sig = Tmp("data.p7s"), p7m = Tmp("data.p7m"), back = Tmp("back.txt"), pfxFile = Tmp("key.pfx");
        File.WriteAllText(data, "file content");
        File.WriteAllBytes(pfxFile, pfx);
        Assert.False(c.AddPfxSourceFile(pfxFile, "wrong"));
        Assert.True(c.AddPfxSourceFile(pfxFile, "pw"));
        c.SetSigningCert(cert);
        Assert.True(c.CreateP7S(data, sig));
        Assert.True(c.VerifyP7S(data, sig));
        Assert.True(c.CreateDetachedSignature(data, sig));
        Assert.True(c.VerifyDetachedSignature(data, sig));
        Assert.True(c.CreateP7M(data, p7m));
        Assert.True(c.VerifyP7M(p7m, back));
        Assert.Equal("file content", File.ReadAllText(back));
        File.WriteAllText(data, "changed");
        Assert.False(c.VerifyP7S(data, sig));

        var d = new Crypt2 { CryptAlgorithm = "pki" };
        var (other, _, _) = MakeCert(d, "CN=Other");
        Assert.Null(d.EncryptStringENC("x"));
        d.SetEncryptCert(other);
        d.AddEncryptCert(cert);
        d.OaepPadding = true;
        var env = d.EncryptStringENC("for two");
        Assert.Null(d.DecryptStringENC(env));
        Assert.True(d.AddPfxSourceData(pfx, "pw"));
        Assert.Equal("for two", d.DecryptStringENC(env));
        Assert.NotNull(d.GetDecryptCert());
        d.ClearEncryptCerts();
        Assert.Null(d.EncryptStringENC("x"));
        foreach (var f in new[] { data, sig, p7m, back, pfxFile }) File.Delete(f);
    }

    [Fact]
    public void KeysFromPrivateKeyObjectsAndVaults()
    {
        var c = new Crypt2 { CryptAlgorithm = "pki", Pkcs7CryptAlg = "3des", SigningAlg = "rsassa-pss", IncludeCertChain = false };
        var (cert, pfx, pem) = MakeCert(c);
        var key = new PrivateKey();
        Assert.True(key.LoadPem(pem));
        Assert.True(c.SetSigningCert2(cert, key));
        Assert.True(c.VerifyStringENC("pss", c.SignStringENC("pss")), c.LastErrorText);
        c.SetEncryptCert(cert);
        var env = c.EncryptStringENC("to the key");
        Assert.True(c.SetDecryptCert(cert));
        Assert.Null(c.DecryptStringENC(env));
        Assert.Contains("no private key", c.LastErrorText);
        Assert.True(c.SetDecryptCert2(cert, key));
        Assert.Equal("to the key", c.DecryptStringENC(env));
        Assert.False(c.SetDecryptCert2(cert, new PrivateKey()));
        c.Pkcs7CryptAlg = "rot13";
        Assert.Null(c.EncryptStringENC("x"));

        var vault = new XmlCertVault();
        Assert.True(vault.AddPfxBinary(pfx, "pw"));
        var d = new Crypt2 { CryptAlgorithm = "pki" };
        Assert.True(d.UseCertVault(vault));
        Assert.Equal("to the key", d.DecryptStringENC(env));
        Assert.True(d.VerifyBytes(new byte[] { 5 }, d.SignBytes(new byte[] { 5 })));
        Assert.False(d.UseCertVault(null));
    }
}
