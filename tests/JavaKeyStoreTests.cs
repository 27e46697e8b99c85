using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Chilkat.Tests;

[Collection("TrustedRoots")]
public class JavaKeyStoreTests
{
    static Pfx LeafPfx()
    {
        var pfx = new Pfx();
        pfx.LoadPfxBytes(TestCerts.Pfx("", TestCerts.Leaf, TestCerts.CaCert), "");
        return pfx;
    }

    [Fact]
    public void SavesAndLoadsWithPasswordCheck()
    {
        var jks = new JavaKeyStore();
        Assert.True(jks.AddPfx(LeafPfx(), "MyKey", "keypw"));
        Assert.True(jks.AddTrustedCert(LeafPfx().GetCert(1), "RootCA"));
        byte[] bin = jks.ToBinary("storepw");
        Assert.Equal(0xFE, bin[0]);

        var back = new JavaKeyStore();
        Assert.False(back.LoadBinary("wrong", bin));
        Assert.Contains("keyed digest", back.LastErrorText);
        back.VerifyKeyedDigest = false;
        Assert.True(back.LoadBinary("wrong", bin));
        back.VerifyKeyedDigest = true;
        Assert.True(back.LoadBinary("storepw", bin));
        Assert.Equal(1, back.NumPrivateKeys);
        Assert.Equal(1, back.NumTrustedCerts);
        Assert.Equal("mykey", back.GetPrivateKeyAlias(0)); // lowercased in the file, as Java reads aliases
        Assert.Equal("rootca", back.GetTrustedCertAlias(0));
        Assert.Null(back.GetPrivateKey("storepw", 0));
        Assert.Contains("wrong password", back.LastErrorText);
        Assert.Equal(TestCerts.Leaf.GetRSAPrivateKey().ExportPkcs8PrivateKey(), back.GetPrivateKey("keypw", 0).GetPkcs8());

        string path = TestCerts.Temp("k.jks");
        Assert.True(back.ToFile("pw2", path));
        Assert.True(new JavaKeyStore().LoadFile("pw2", path));
        Assert.True(new JavaKeyStore().LoadEncoded("pw2", back.ToEncodedString("pw2", "base64"), "base64"));
        var bad = new JavaKeyStore();
        Assert.False(bad.LoadBinary("pw", new byte[40]));
        Assert.Contains("magic", bad.LastErrorText);
        Assert.False(bad.LoadBinary("storepw", bin[..(bin.Length / 2)]));
        Assert.Contains("truncated", bad.LastErrorText);
    }

    [Fact]
    public void FindsEditsAndRemovesEntries()
    {
        var jks = new JavaKeyStore();
        jks.AddPfx(LeafPfx(), "Leaf", "pw");
        Assert.NotNull(jks.FindCertChain("leaf", false));
        Assert.Null(jks.FindCertChain("leaf", true));
        Assert.NotNull(jks.FindPrivateKey("pw", "Leaf", true));
        Assert.True(jks.ChangePassword(0, "pw", "new"));
        Assert.False(jks.ChangePassword(0, "pw", "x"));
        Assert.NotNull(jks.GetPrivateKey("new", 0));
        Assert.True(jks.AddTrustedCert(LeafPfx().GetCert(1), "ca"));
        Assert.NotNull(jks.FindTrustedCert("CA", false));
        Assert.True(jks.SetAlias(0, 0, "root"));
        Assert.Equal("root", jks.GetTrustedCertAlias(0));
        Assert.True(jks.RemoveEntry(0, 0));
        Assert.Equal(0, jks.NumTrustedCerts);
        Assert.False(jks.RemoveEntry(0, 0));

        // the chain must reach a root unless RequireCompleteChain is off
        var lone = new Pfx();
        lone.LoadPfxBytes(TestCerts.Pfx("", TestCerts.Leaf), "");
        var strict = new JavaKeyStore();
        Assert.False(strict.AddPrivateKey(lone.GetCert(0), "a", "pw"));
        var vault = new XmlCertVault();
        vault.AddCertBinary(TestCerts.CaCert.RawData);
        strict.UseCertVault(vault);
        Assert.True(strict.AddPrivateKey(lone.GetCert(0), "a", "pw"));
        var loose = new JavaKeyStore { RequireCompleteChain = false };
        Assert.True(loose.AddPrivateKey(lone.GetCert(0), "a", "pw"));
    }

    [Fact]
    public void SecretKeysAndJwkSet()
    {
        var jks = new JavaKeyStore();
        jks.AddPfx(LeafPfx(), "leaf", "pw");
        Assert.True(jks.AddSecretKey("000102030405060708090a0b0c0d0e0f", "hex", "AES", "aeskey", "pw"));
        Assert.Equal(1, jks.NumSecretKeys);
        Assert.Equal("aeskey", jks.GetSecretKeyAlias(0));
        Assert.Equal("AAECAwQFBgcICQoLDA0ODw==", jks.GetSecretKey("pw", 0, "base64"));
        Assert.Null(jks.GetSecretKey("bad", 0, "base64"));
        Assert.Empty(jks.ToBinary("pw"));
        Assert.False(jks.LastMethodSuccess);
        Assert.Contains("JCEKS", jks.LastErrorText);

        var sb = new Chilkat.StringBuilder();
        Assert.True(jks.ToJwkSet("pw", sb));
        var set = System.Text.Json.JsonDocument.Parse(sb.GetAsString()).RootElement.GetProperty("keys");
        Assert.Equal("RSA", set[0].GetProperty("kty").GetString());
        Assert.Equal("leaf", set[0].GetProperty("kid").GetString());
        Assert.Equal(2, set[0].GetProperty("x5c").GetArrayLength());
        Assert.Equal("oct", set[1].GetProperty("kty").GetString());
        Assert.False(new JavaKeyStore().LoadJwkSet("pw", new JsonObject()));
    }

    [Fact]
    public void ConvertsToPfxAndPem()
    {
        var jks = new JavaKeyStore();
        jks.AddPfx(LeafPfx(), "leaf", "pw");
        jks.AddTrustedCert(LeafPfx().GetCert(1), "ca");
        var pfx = jks.ToPfx("pw");
        Assert.Equal(2, pfx.NumCerts);
        Assert.Equal(1, pfx.NumPrivateKeys);
        Assert.NotNull(jks.ToPem("pw"));
    }
}
