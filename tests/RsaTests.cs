using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Chilkat.Tests;

public class RsaTests
{
    static (Rsa, RSA) Pair(int bits = 1024)
    {
        var rsa = new Rsa();
        Assert.True(rsa.GenerateKey(bits), rsa.LastErrorText);
        var net = RSA.Create();
        net.FromXmlString(rsa.ExportPrivateKey());
        return (rsa, net);
    }

    [Fact]
    public void ImportsAndExportsKeys()
    {
        var (rsa, net) = Pair();
        Assert.Equal(1024, rsa.NumBits);
        var pub = new Rsa();
        Assert.True(pub.ImportPublicKey(rsa.ExportPublicKey()), pub.LastErrorText);
        Assert.Null(pub.ExportPrivateKey());
        Assert.True(pub.ImportPublicKeyObj(rsa.ExportPublicKeyObj()) && pub.ImportPrivateKeyObj(rsa.ExportPrivateKeyObj()));
        Assert.Equal(rsa.ExportPrivateKey(), pub.ExportPrivateKey());
        Assert.True(pub.ImportPrivateKey(net.ExportPkcs8PrivateKeyPem()), pub.LastErrorText);
        Assert.True(rsa.VerifyPrivateKey(rsa.ExportPrivateKey()));
        var p = net.ExportParameters(true);
        string xml = rsa.ExportPrivateKey().Replace(Convert.ToBase64String(p.DP), Convert.ToBase64String(p.DQ));
        Assert.False(rsa.VerifyPrivateKey(xml));
        var csp = new RSACryptoServiceProvider(1024);
        string snk = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".snk");
        File.WriteAllBytes(snk, csp.ExportCspBlob(true));
        Assert.Equal(csp.ToXmlString(true), rsa.SnkToXml(snk));
        File.Delete(snk);
        Assert.Null(rsa.SnkToXml(snk));
        Assert.False(rsa.ImportPrivateKeyObj(new PrivateKey()));
    }

    [Fact]
    public void EncryptsAndDecryptsWithEitherKey()
    {
        var (rsa, net) = Pair();
        var data = Encoding.UTF8.GetBytes("héllo");
        Assert.Equal(data, net.Decrypt(rsa.EncryptBytes(data, false), RSAEncryptionPadding.Pkcs1));
        rsa.OaepPadding = true;
        rsa.OaepHash = "sha256";
        Assert.Equal(data, net.Decrypt(rsa.EncryptBytes(data, false), RSAEncryptionPadding.OaepSHA256));
        Assert.Equal("héllo", rsa.DecryptStringENC(Convert.ToBase64String(net.Encrypt(data, RSAEncryptionPadding.OaepSHA256)), true));
        rsa.OaepPadding = false;
        rsa.EncodingMode = "hex";
        Assert.Equal("héllo", rsa.DecryptStringENC(rsa.EncryptStringENC("héllo", true), false));
        var big = new byte[300];
        var enc = rsa.EncryptBytes(big, false);
        Assert.Equal(384, enc.Length);
        Assert.Equal(big, rsa.DecryptBytes(enc, true));
        rsa.NoUnpad = true;
        Assert.Equal(new byte[] { 0, 2 }, rsa.DecryptBytes(rsa.EncryptString("x", false), true)[..2]);
        rsa.NoUnpad = false;
        Assert.Empty(rsa.DecryptBytes(enc, false));
        Assert.False(rsa.LastMethodSuccess);
    }

    [Fact]
    public void SignsAndVerifies()
    {
        var (rsa, net) = Pair();
        var data = Encoding.UTF8.GetBytes("signed text");
        var sig = rsa.SignBytes(data, "sha-256");
        Assert.True(net.VerifyData(data, sig, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        Assert.True(rsa.VerifyString("signed text", "sha256", sig));
        Assert.True(rsa.VerifyHashENC(Convert.ToBase64String(SHA1.HashData(data)), "sha1", rsa.SignStringENC("signed text", "sha1")));
        Assert.Equal(rsa.SignHash(SHA256.HashData(data), "sha256"), sig);
        Assert.True(net.VerifyData(data, rsa.SignBytes(data, "sha3-256"), HashAlgorithmName.SHA3_256, RSASignaturePadding.Pkcs1));
        Assert.False(rsa.VerifyBytes(data, "sha256", rsa.SignBytes(data, "sha1")));
        Assert.Contains("does not match", rsa.LastErrorText);
        Assert.Null(rsa.SignStringENC("x", "nohash"));
        rsa.LittleEndian = true;
        Assert.Equal(sig.Reverse(), rsa.SignBytes(data, "sha256"));
        Assert.True(rsa.VerifyBytes(data, "sha256", sig.Reverse().ToArray()));
    }

    [Fact]
    public void OpenSslSignsAndRecovers()
    {
        var (rsa, _) = Pair();
        var data = Encoding.UTF8.GetBytes("signed text");
        // A PKCS#1 v1.5 signature is the private key's type-1 block of the DigestInfo.
        var digestInfo = Convert.FromHexString("3031300d060960864801650304020105000420").Concat(SHA256.HashData(data)).ToArray();
        Assert.Equal(rsa.SignBytes(data, "sha256"), rsa.OpenSslSignBytes(digestInfo));
        Assert.Equal("recover me", rsa.OpenSslVerifyString(rsa.OpenSslSignString("recover me")));
        rsa.EncodingMode = "base64";
        Assert.Equal("abc"u8.ToArray(), rsa.OpenSslVerifyBytesENC(rsa.OpenSslSignStringENC("abc")));
        var pub = new Rsa();
        pub.ImportPublicKey(rsa.ExportPublicKey());
        Assert.Null(pub.OpenSslSignStringENC("abc"));
        Assert.Contains("private key", pub.LastErrorText);
    }
}
