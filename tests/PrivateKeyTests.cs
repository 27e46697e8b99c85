using System.Security.Cryptography;
using Xunit;

namespace Chilkat.Tests;

public class PrivateKeyTests
{
    // RFC 8410, 10.3: an Ed25519 private key.
    internal const string Ed25519Pem = "-----BEGIN PRIVATE KEY-----\nMC4CAQAwBQYDK2VwBCIEINTuctv5E1hK1bbY8fdp+K06/nwoy/HU++CXqI9EdVhC\n-----END PRIVATE KEY-----\n";

    static PrivateKey Load(AsymmetricAlgorithm k)
    {
        var pk = new PrivateKey();
        Assert.True(pk.LoadPem(k.ExportPkcs8PrivateKeyPem()), pk.LastErrorText);
        return pk;
    }

    [Fact]
    public void LoadsAndExportsEachForm()
    {
        using var rsa = RSA.Create(2048);
        var pk = Load(rsa);
        Assert.Equal(("rsa", 2048), (pk.KeyType, pk.BitLength));
        string want = Convert.ToBase64String(rsa.ExportPkcs8PrivateKey());
        Assert.Equal(want, pk.GetPkcs8ENC("base64"));
        Assert.Equal(rsa.ExportRSAPrivateKey(), pk.GetPkcs1());
        var loads = new Func<PrivateKey, bool>[]
        {
            k => k.LoadPkcs1(pk.GetRsaDer()), k => k.LoadPkcs8(pk.GetPkcs8()), k => k.LoadPem(pk.GetRsaPem()),
            k => k.LoadXml(pk.GetXml()), k => k.LoadJwk(pk.GetJwk()),
            k => k.LoadPkcs8Encrypted(pk.GetPkcs8Encrypted("pw"), "pw"), k => k.LoadEncryptedPem(pk.GetPkcs8EncryptedPem("pw"), "pw"),
        };
        foreach (var load in loads)
        {
            var k = new PrivateKey();
            Assert.True(load(k), k.LastErrorText);
            Assert.Equal(want, k.GetPkcs8ENC("base64"));
        }
        var cert = new System.Security.Cryptography.X509Certificates.CertificateRequest("CN=t", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(DateTimeOffset.Now, DateTimeOffset.Now.AddDays(1));
        var both = new PrivateKey();
        Assert.True(both.LoadPem(cert.ExportCertificatePem() + "\n" + pk.GetRsaPem()), both.LastErrorText);
        Assert.Equal(want, both.GetPkcs8ENC("base64"));
        var bad = new PrivateKey();
        Assert.False(bad.LoadPkcs8Encrypted(pk.GetPkcs8Encrypted("pw"), "wrong"));
        Assert.False(bad.LoadPem(pk.GetPkcs8EncryptedPem("pw")));
        Assert.Contains("password", bad.LastErrorText);
        Assert.False(bad.LoadXml(pk.GetPublicKey().GetXml()));
        pk.Pkcs8EncryptAlg = "aes256";
        Assert.StartsWith("-----BEGIN ENCRYPTED PRIVATE KEY-----", pk.GetPkcs8EncryptedPem("pw"));
        pk.Pkcs8EncryptAlg = "rot13";
        Assert.Null(pk.GetPkcs8EncryptedPem("pw"));
        Assert.Null(pk.GetPkcs8Encrypted("pw"));
        Assert.Null(new PrivateKey().GetPkcs8());
        Assert.Contains("rot13", pk.LastErrorText);
    }

    [Fact]
    public void SavesAndLoadsFiles()
    {
        var pk = Load(RSA.Create(1024));
        string want = pk.GetPkcs8ENC("hex"), f = Path.Combine(Path.GetTempPath(), "pk-" + Guid.NewGuid());
        var pairs = new (Func<bool>, Func<PrivateKey, bool>)[]
        {
            (() => pk.SavePemFile(f), k => k.LoadPemFile(f)), (() => pk.SaveRsaPemFile(f), k => k.LoadPemFile(f)),
            (() => pk.SavePkcs1File(f), k => k.LoadPkcs1File(f)), (() => pk.SaveRsaDerFile(f), k => k.LoadRsaDerFile(f)),
            (() => pk.SavePkcs8File(f), k => k.LoadPkcs8File(f)), (() => pk.SavePkcs8PemFile(f), k => k.LoadPemFile(f)),
            (() => pk.SaveXmlFile(f), k => k.LoadXmlFile(f)),
            (() => pk.SavePkcs8EncryptedFile("pw", f), k => k.LoadPkcs8EncryptedFile(f, "pw")),
            (() => pk.SavePkcs8EncryptedPemFile("pw", f), k => k.LoadEncryptedPemFile(f, "pw")),
        };
        foreach (var (save, load) in pairs)
        {
            var k = new PrivateKey();
            Assert.True(save() && load(k), pk.LastErrorText + k.LastErrorText);
            Assert.Equal(want, k.GetPkcs8ENC("hex"));
        }
        File.Delete(f);
        Assert.False(pk.LoadPemFile(f));
        Assert.Contains("LoadPemFile", pk.LastErrorText);
    }

    [Fact]
    public void HandlesEcAndEd25519Keys()
    {
        using var ec = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        var pk = Load(ec);
        Assert.Equal(("ecdsa", 256), (pk.KeyType, pk.BitLength));
        Assert.Contains("\"crv\":\"P-256\"", pk.GetJwk());
        Assert.Null(pk.GetPkcs1());
        Assert.Null(pk.GetRsaDer());
        Assert.False(pk.LastMethodSuccess);
        var back = new PrivateKey();
        Assert.True(back.LoadJwk(pk.GetJwk()), back.LastErrorText);
        Assert.Equal(ec.ExportPkcs8PrivateKey(), back.GetPkcs8());

        var ed = new PrivateKey();
        Assert.True(ed.LoadPem(Ed25519Pem), ed.LastErrorText);
        Assert.Equal("ed25519", ed.KeyType);
        // RFC 8410, 10.1: this key's public part.
        Assert.Contains("\"x\":\"Gb9ECWmEzf6FQbrBZ9w7lshQhqowtrbLDFw4rXAxZuE\"", ed.GetJwk());
        Assert.True(back.LoadEncryptedPem(ed.GetPkcs8EncryptedPem("pw"), "pw"), back.LastErrorText);
        Assert.Equal(Convert.FromBase64String(Ed25519Pem.Split('\n')[1]), back.GetPkcs8());
        Assert.Equal(ed.GetJwk(), back.GetJwk());
        Assert.Null(ed.GetXml());
    }

    [Fact]
    public void DerivesPublicKeyAndThumbprint()
    {
        using var rsa = RSA.Create(1024);
        var pk = Load(rsa);
        var pub = pk.GetPublicKey();
        Assert.Equal(rsa.ExportSubjectPublicKeyInfo(), pub.GetOpenSslDer());
        Assert.Equal(pub.GetJwkThumbprint("sha256"), pk.GetJwkThumbprint("sha256"));
        Assert.Null(new PrivateKey().GetPublicKey());
    }
}
