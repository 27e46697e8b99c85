using System.Security.Cryptography;
using Xunit;

namespace Chilkat.Tests;

public class PublicKeyTests
{
    [Fact]
    public void LoadsEachFormAndExports()
    {
        using var rsa = RSA.Create(1024);
        byte[] spki = rsa.ExportSubjectPublicKeyInfo(), pkcs1 = rsa.ExportRSAPublicKey();
        string f = Path.Combine(Path.GetTempPath(), "pub-" + Guid.NewGuid());
        File.WriteAllText(f, rsa.ExportSubjectPublicKeyInfoPem());
        var loads = new Func<PublicKey, bool>[]
        {
            k => k.LoadOpenSslPem(rsa.ExportSubjectPublicKeyInfoPem()), k => k.LoadPkcs1Pem(rsa.ExportRSAPublicKeyPem()),
            k => k.LoadFromString(rsa.ExportPkcs8PrivateKeyPem()), k => k.LoadFromString(rsa.ToXmlString(false)),
            k => k.LoadXml(rsa.ToXmlString(true)), k => k.LoadOpenSslDer(spki), k => k.LoadRsaDer(pkcs1),
            k => k.LoadFromBinary(pkcs1), k => k.LoadBase64(Convert.ToBase64String(spki)), k => k.LoadFromFile(f),
        };
        foreach (var load in loads)
        {
            var k = new PublicKey();
            Assert.True(load(k), k.LastErrorText);
            Assert.Equal(spki, k.GetOpenSslDer());
        }
        var pub = new PublicKey();
        Assert.True(pub.LoadFromString(pub.GetJwk() ?? "") == false && pub.LoadOpenSslDer(spki));
        Assert.Equal(("rsa", 1024), (pub.KeyType, pub.KeySize));
        Assert.Equal(pkcs1, pub.GetDer(true));
        Assert.Equal(pkcs1, pub.GetRsaDer());
        Assert.Equal(Convert.ToHexString(pkcs1), pub.GetPkcs1ENC("hex"));
        Assert.Equal(Convert.ToBase64String(spki), pub.GetEncoded(false, "base64"));
        Assert.StartsWith("-----BEGIN RSA PUBLIC KEY-----", pub.GetPem(true));
        Assert.Equal(pub.GetPem(false), pub.GetOpenSslPem());
        Assert.True(pub.LoadFromString(pub.GetJwk()), pub.LastErrorText);
        foreach (var save in new Func<bool>[] { () => pub.SavePemFile(true, f), () => pub.SaveDerFile(false, f), () => pub.SaveXmlFile(f),
            () => pub.SaveOpenSslPemFile(f), () => pub.SaveOpenSslDerFile(f), () => pub.SaveRsaDerFile(f) })
        {
            var k = new PublicKey();
            Assert.True(save() && k.LoadFromFile(f), k.LastErrorText);
            Assert.Equal(spki, k.GetOpenSslDer());
        }
        File.Delete(f);
        Assert.False(pub.LoadFromString("not a key"));
        Assert.False(pub.LoadOpenSslDerFile(f));
    }

    [Fact]
    public void ThumbprintFollowsRfc7638()
    {
        // RFC 7638, 3.1.
        const string jwk = "{\"kty\":\"RSA\",\"n\":\"0vx7agoebGcQSuuPiLJXZptN9nndrQmbXEps2aiAFbWhM78LhWx4cbbfAAtVT86zwu1RK7aPFFxuhDR1L6tSoc_BJECPebWKRXjBZCiFV4n3oknjhMstn64tZ_2W-5JsGY4Hc5n9yBXArwl93lqt7_RN5w6Cf0h4QyQ5v-65YGjQR0_FDW2QvzqY368QQMicAtaSqzs8KJZgnYb9c7d0zgdAZHzu6qMQvRL5hajrn1n91CbOpbISD08qNLyrdkt-bFTWhAI4vMQFh6WeZu0fM4lFd2NcRwr3XPksINHaQ-G_xBniIqbw0Ls1jF44-csFCur-kEgU8awapJzKnqDKgw\",\"e\":\"AQAB\"}";
        var pub = new PublicKey();
        Assert.True(pub.LoadFromString(jwk), pub.LastErrorText);
        Assert.Equal("NzbLsXh8uDCcd-6MNwXF4W_7noWXFZAfHkxZsRGC9Xs", pub.GetJwkThumbprint("sha256"));
        Assert.Null(pub.GetJwkThumbprint("nohash"));
    }

    [Fact]
    public void HandlesEcAndEd25519Keys()
    {
        using var ec = ECDsa.Create(ECCurve.NamedCurves.nistP384);
        var pub = new PublicKey();
        Assert.True(pub.LoadFromString(ec.ExportSubjectPublicKeyInfoPem()), pub.LastErrorText);
        Assert.Equal(("ecdsa", 384), (pub.KeyType, pub.KeySize));
        Assert.Equal(ec.ExportSubjectPublicKeyInfo(), pub.GetDer(true));
        Assert.Empty(pub.GetRsaDer());
        Assert.True(pub.LoadFromString(PrivateKeyTests.Ed25519Pem), pub.LastErrorText);
        Assert.Equal("ed25519", pub.KeyType);
        // RFC 8037, A.3.
        Assert.True(pub.LoadFromString("{\"kty\":\"OKP\",\"crv\":\"Ed25519\",\"x\":\"11qYAYKxCrfVS_7TyWQHOg7hcvPapiMlrwIaaPcHURo\"}"));
        Assert.Equal("kPrK_qmxVWaYVA9wwBF6Iuo3vVzz7TxHCTwXBygrS4k", pub.GetJwkThumbprint("sha256"));
    }
}
