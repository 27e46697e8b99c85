using System.Security.Cryptography;
using Xunit;

namespace Chilkat.Tests;

public class SshKeyTests
{
    // Made with: ssh-keygen -t ed25519 -N pw -C "made for SshKeyTests"; ssh-keygen -l -E md5 gives the fingerprint below.
    const string Ed25519 = "-----BEGIN OPENSSH PRIVATE KEY-----\nb3BlbnNzaC1rZXktdjEAAAAACmFlczI1Ni1jdHIAAAAGYmNyeXB0AAAAGAAAABAQArAuEo\n"
        + "0avh7GuP1WezcQAAAAEAAAAAEAAAAzAAAAC3NzaC1lZDI1NTE5AAAAIDzfNuRJUvU5YV3b\nY8dUHY/yGg1ow9eCRvhs4qs2NfHnAAAAoKCESnZGSZTKLZht2L+c9uRQeCfTFFWUAwL7oU\n"
        + "0fBfkmwglGk4JjEAMsS2RVemqCPZDzZTuunPXoUGqrUdN7vY6mWQr8bw6NG6008MkSV9RE\n+5Bqu+GCPf60eSJHiYJXs3ydppZ7itF0ofqW4JkjsmQxnFcRpvxh/dB8OKBoT2Ff8uCrJS\n"
        + "1LO15ubTk5KNqheIVzaeHr1wT6URznDgf/vXE=\n-----END OPENSSH PRIVATE KEY-----\n";
    const string Ed25519Pub = "ssh-ed25519 AAAAC3NzaC1lZDI1NTE5AAAAIDzfNuRJUvU5YV3bY8dUHY/yGg1ow9eCRvhs4qs2NfHn made for SshKeyTests";

    static SshKey Rsa()
    {
        var key = new SshKey { Comment = "me@here", Password = "secret" };
        Assert.True(key.GenerateRsaKey(1024, 3), key.LastErrorText);
        return key;
    }

    [Fact]
    public void ImportsOpenSshKeys()
    {
        var key = new SshKey();
        Assert.False(key.FromOpenSshPrivateKey(Ed25519));
        key.Password = "pw";
        Assert.True(key.FromOpenSshPrivateKey(Ed25519), key.LastErrorText);
        Assert.True(key.IsPrivateKey);
        Assert.Equal(Ed25519Pub, key.ToOpenSshPublicKey());
        Assert.Equal("ssh-ed25519 256 1e:dd:42:6e:a3:19:c0:32:ab:c4:c7:5f:80:85:b6:80", key.GenFingerprint());
        var again = new SshKey();
        Assert.True(again.FromOpenSshPrivateKey(key.ToOpenSshPrivateKey(false)) && again.IsPrivateKey, again.LastErrorText);
        Assert.Equal((key.GenFingerprint(), "made for SshKeyTests"), (again.GenFingerprint(), again.Comment));
        string enc = key.ToOpenSshPrivateKey(true);
        Assert.False(again.FromOpenSshPrivateKey(enc));
        again.Password = "pw";
        Assert.True(again.FromOpenSshPrivateKey(enc) && again.GenFingerprint() == key.GenFingerprint() && again.Comment == "made for SshKeyTests", again.LastErrorText);
        var pub = new SshKey();
        Assert.True(pub.FromOpenSshPublicKey(Ed25519Pub) && !pub.IsPrivateKey);
        Assert.Equal(("made for SshKeyTests", key.GenFingerprint()), (pub.Comment, pub.GenFingerprint()));
        Assert.Null(pub.ToPuttyPrivateKey(false));
        Assert.False(pub.FromOpenSshPublicKey("ssh-rsa"));
    }

    [Fact]
    public void GeneratesAndExportsPrivateKeys()
    {
        var key = Rsa();
        Assert.True(key.IsRsaKey && key.IsPrivateKey);
        Assert.Contains("<Exponent>Aw==</Exponent>", key.ToXml());
        string pem = key.ToOpenSshPrivateKey(true);
        Assert.Contains("DEK-Info: AES-128-CBC", pem);
        var pk = new PrivateKey();
        Assert.False(pk.LoadEncryptedPem(pem, "nope"));
        Assert.Contains("wrong password", pk.LastErrorText);
        Assert.True(pk.LoadEncryptedPem(pem, "secret"), pk.LastErrorText);
        var back = new SshKey { Password = "wrong" };
        Assert.False(back.FromOpenSshPrivateKey(pem));
        foreach (var (text, load) in new (string, Func<SshKey, string, bool>)[] {
            (pem, (k, s) => k.FromOpenSshPrivateKey(s)), (key.ToOpenSshPrivateKey(false), (k, s) => k.FromOpenSshPrivateKey(s)),
            (key.ToPuttyPrivateKey(true), (k, s) => k.FromPuttyPrivateKey(s)), (key.ToPuttyPrivateKey(false), (k, s) => k.FromPuttyPrivateKey(s)),
            (key.ToXml(), (k, s) => k.FromXml(s)) })
        {
            back = new SshKey { Password = "secret" };
            Assert.True(load(back, text), back.LastErrorText);
            Assert.Equal(key.ToXml(), back.ToXml());
        }
        Assert.True(back.FromPuttyPrivateKey(key.ToPuttyPrivateKey(false)) && back.Comment == "me@here");
        back.Password = "wrong";
        Assert.False(back.FromPuttyPrivateKey(key.ToPuttyPrivateKey(true)));
        var dsa = new SshKey();
        Assert.True(dsa.GenerateDsaKey(1024) && dsa.IsDsaKey, dsa.LastErrorText);
        Assert.True(back.FromOpenSshPrivateKey(dsa.ToOpenSshPrivateKey(false)) && back.IsDsaKey, back.LastErrorText);
        Assert.Equal(dsa.GenFingerprint(), back.GenFingerprint());
    }

    [Fact]
    public void ConvertsPublicKeyText()
    {
        var key = Rsa();
        string line = key.ToOpenSshPublicKey();
        Assert.StartsWith("ssh-rsa AAAAB3NzaC1yc2E", line);
        Assert.EndsWith(" me@here", line);
        var md5 = MD5.HashData(Convert.FromBase64String(line.Split(' ')[1]));
        Assert.Equal("ssh-rsa 1024 " + string.Join(":", md5.Select(b => b.ToString("x2"))), key.GenFingerprint());
        var pub = new SshKey();
        Assert.True(pub.FromRfc4716PublicKey(key.ToRfc4716PublicKey()), pub.LastErrorText);
        Assert.Equal(line, pub.ToOpenSshPublicKey());
        string b64 = line.Split(' ')[1];
        string rfc = "---- BEGIN SSH2 PUBLIC KEY ----\nx-tag: one\nComment: \"a long \\\ncomment\"\n" + b64[..40] + "\n" + b64[40..] + "\n---- END SSH2 PUBLIC KEY ----\n";
        Assert.True(pub.FromRfc4716PublicKey(rfc), pub.LastErrorText);
        Assert.Equal("a long comment", pub.Comment);
        Assert.Equal(key.GenFingerprint(), pub.GenFingerprint());
        string f = Path.Combine(Path.GetTempPath(), "ssh-" + Guid.NewGuid());
        Assert.True(key.SaveText(line, f));
        Assert.Equal(line, key.LoadText(f));
        File.Delete(f);
        Assert.Null(key.LoadText(f));
    }
}
