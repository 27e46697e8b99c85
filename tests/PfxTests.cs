using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Chilkat.Tests;

/// <summary>Test certificates: a CA and a leaf it signed, each with its key.</summary>
static class TestCerts
{
    public static X509Certificate2 Make(string cn, X509Certificate2 issuer = null, bool ec = false)
    {
        AsymmetricAlgorithm key = ec ? ECDsa.Create(ECCurve.NamedCurves.nistP256) : RSA.Create(2048);
        var req = key is RSA r ? new CertificateRequest("CN=" + cn, r, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            : new CertificateRequest("CN=" + cn, (ECDsa)key, HashAlgorithmName.SHA256);
        req.CertificateExtensions.Add(new X509BasicConstraintsExtension(issuer == null, false, 0, true));
        var from = DateTimeOffset.UtcNow.AddDays(-1);
        if (issuer == null) return req.CreateSelfSigned(from, from.AddYears(1));
        var serial = RandomNumberGenerator.GetBytes(8);
        serial[0] &= 0x7F; // a positive serial, as SignedXml writes X509SerialNumber from the hex form
        var c = req.Create(issuer, from, from.AddDays(300), serial);
        return key is RSA rsa ? c.CopyWithPrivateKey(rsa) : c.CopyWithPrivateKey((ECDsa)key);
    }

    public static readonly X509Certificate2 Ca = Make("Test CA");
    public static readonly X509Certificate2 Leaf = Make("leaf.test", Ca);
    public static readonly X509Certificate2 CaCert = X509CertificateLoader.LoadCertificate(Ca.RawData);
    public static byte[] Pfx(string pw, params X509Certificate2[] certs) => new X509Certificate2Collection(certs).Export(X509ContentType.Pkcs12, pw);
    public static X509Certificate2Collection Read(byte[] pfx, string pw) => X509CertificateLoader.LoadPkcs12Collection(pfx, pw);
    public static string Temp(string name) => Path.Combine(Path.GetTempPath(), "certs-" + Guid.NewGuid().ToString("N") + "-" + name);
}

public class PfxTests
{
    [Fact]
    public void LoadsAndExportsPkcs12()
    {
        var pfx = new Pfx();
        Assert.True(pfx.LoadPfxBytes(TestCerts.Pfx("pw1", TestCerts.Leaf, TestCerts.CaCert), "pw1"));
        Assert.Equal(2, pfx.NumCerts);
        Assert.Equal(1, pfx.NumPrivateKeys);
        var back = TestCerts.Read(pfx.ToBinary("pw2"), "pw2");
        Assert.Equal(2, back.Count);
        Assert.True(back.Single(c => c.Thumbprint == TestCerts.Leaf.Thumbprint).HasPrivateKey);
        Assert.Equal(TestCerts.Leaf.GetRSAPrivateKey().ExportPkcs8PrivateKey(), pfx.GetPrivateKey(0).GetPkcs8());
        Assert.NotNull(pfx.GetCert(1));
        Assert.Null(pfx.GetCert(2));
        Assert.Contains("out of range", pfx.LastErrorText);
    }

    [Fact]
    public void LoadsFromEncodedStringAndFile()
    {
        var pfx = new Pfx();
        string b64 = Convert.ToBase64String(TestCerts.Pfx("pw", TestCerts.Leaf));
        Assert.True(pfx.LoadPfxEncoded(b64, "base64", "pw"));
        Assert.False(pfx.LoadPfxEncoded(b64, "base64", "wrong"));
        string path = TestCerts.Temp("a.pfx");
        Assert.True(pfx.ToFile("filepw", path));
        var other = new Pfx();
        Assert.True(other.LoadPfxFile(path, "filepw"));
        Assert.Equal(1, other.NumPrivateKeys);
        Assert.False(other.LoadPfxFile(path + ".missing", "filepw"));
        Assert.Single(TestCerts.Read(Convert.FromHexString(other.ToEncodedString("x", "hex")), "x"));
    }

    [Fact]
    public void PemRoundTripWithEncryptedKeyAndFilters()
    {
        var pfx = new Pfx();
        pfx.LoadPfxBytes(TestCerts.Pfx("", TestCerts.Leaf, TestCerts.CaCert), "");
        string pem = pfx.ToPemEx(true, false, false, false, "aes256", "secret");
        Assert.Contains("ENCRYPTED PRIVATE KEY", pem);
        Assert.Contains("subject=CN=leaf.test", pem);
        var again = new Pfx();
        Assert.False(again.LoadPem(pem, "bad"));
        Assert.True(again.LoadPem(pem, "secret"));
        Assert.Equal(2, again.NumCerts);
        Assert.Equal(1, again.NumPrivateKeys);
        Assert.True(TestCerts.Read(again.ToBinary(""), "").Single(c => c.Subject == "CN=leaf.test").HasPrivateKey);
        string certsOnly = pfx.ToPemEx(false, true, false, true, "", "");
        Assert.DoesNotContain("PRIVATE KEY", certsOnly);
        Assert.Single(PemCerts(certsOnly));
        Assert.Contains("BEGIN PRIVATE KEY", pfx.ToPem());
        Assert.Null(pfx.ToPemEx(false, false, false, false, "rc5", "pw"));
        Assert.Contains("unknown", pfx.LastErrorText);
    }

    static X509Certificate2Collection PemCerts(string pem) { var c = new X509Certificate2Collection(); c.ImportFromPem(pem); return c; }

    [Fact]
    public void AddsCertWithChainFromVaultAndKeyWithChain()
    {
        var src = new Pfx();
        src.LoadPfxBytes(TestCerts.Pfx("", TestCerts.Leaf, TestCerts.CaCert), "");
        var vault = new XmlCertVault();
        vault.AddCertBinary(TestCerts.CaCert.RawData);
        var pfx = new Pfx();
        Assert.True(pfx.UseCertVault(vault));
        Assert.True(pfx.AddCert(src.GetCert(0), true));
        Assert.Equal(2, pfx.NumCerts);
        Assert.True(pfx.AddCert(src.GetCert(0), false));
        Assert.Equal(1, pfx.NumPrivateKeys);

        var jks = src.ToJavaKeyStore("mykey", "jkspw");
        var bare = new Pfx();
        Assert.False(bare.AddPrivateKey(new PrivateKey(), jks.GetCertChain(0)));
        var otherKey = new Pfx();
        otherKey.LoadPfxBytes(TestCerts.Pfx("", TestCerts.Make("other", ec: true)), "");
        Assert.False(bare.AddPrivateKey(otherKey.GetPrivateKey(0), jks.GetCertChain(0)));
        Assert.Contains("does not belong", bare.LastErrorText);
        Assert.True(bare.AddPrivateKey(src.GetPrivateKey(0), jks.GetCertChain(0)));
        Assert.Equal(2, bare.NumCerts);
        Assert.Equal(1, bare.NumPrivateKeys);
    }

    [Fact]
    public void ConvertsToJavaKeyStore()
    {
        var pfx = new Pfx();
        pfx.LoadPfxBytes(TestCerts.Pfx("", TestCerts.Leaf, TestCerts.CaCert), "");
        var jks = pfx.ToJavaKeyStore("Server", "storepw");
        Assert.Equal(1, jks.NumPrivateKeys);
        Assert.Equal("Server", jks.GetPrivateKeyAlias(0));
        Assert.NotNull(jks.GetPrivateKey("storepw", 0));
        Assert.Null(new Pfx().ToJavaKeyStore("x", "pw"));
    }
}
