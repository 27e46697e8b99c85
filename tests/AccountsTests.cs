using System.Security.Cryptography;
using Xunit;

namespace Chilkat.Tests;

public class AccountsTests
{
    const string Json = "{\"accounts\":[{\"name\":\"mail\",\"user\":\"ann\"},{\"name\":\"ftp\",\"user\":\"bob\"}]}";

    [Fact]
    public void LoadsReadsAndDeletes()
    {
        var acc = new Accounts();
        Assert.True(acc.LoadJson(Json), acc.LastErrorText);
        Assert.Equal(Json, acc.GetJson());
        Assert.True(acc.DeleteAccount("mail"));
        Assert.Equal("{\"accounts\":[{\"name\":\"ftp\",\"user\":\"bob\"}]}", acc.GetJson());
        Assert.False(acc.DeleteAccount("mail"));
        Assert.Contains("no account named mail", acc.LastErrorText);
        Assert.False(acc.LoadJson("{\"accounts\":[{\"user\":\"x\"}]}"));
        Assert.False(acc.LoadJson("[]"));
    }

    [Fact]
    public void EncryptsWithPublicKeyAndLoadsWithPrivateKey()
    {
        using var rsa = RSA.Create(2048);
        var priv = new PrivateKey();
        Assert.True(priv.LoadPem(rsa.ExportPkcs8PrivateKeyPem()));
        var acc = new Accounts();
        acc.LoadJson(Json);
        string enc = acc.GetEncrypted("base64", priv.GetPublicKey());
        Assert.False(string.IsNullOrEmpty(enc), acc.LastErrorText);
        Assert.DoesNotContain("ann", enc);
        var back = new Accounts();
        Assert.True(back.LoadEncrypted(enc, "base64", priv), back.LastErrorText);
        Assert.Equal(Json, back.GetJson());
        var other = new PrivateKey();
        other.LoadPem(RSA.Create(2048).ExportPkcs8PrivateKeyPem());
        Assert.False(back.LoadEncrypted(enc, "base64", other));
        Assert.False(back.LoadEncrypted(enc, "nosuch", priv));
        Assert.Null(acc.GetEncrypted("base64", null));
    }
}
