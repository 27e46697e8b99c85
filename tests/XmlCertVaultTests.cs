using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Chilkat.Tests;

public class XmlCertVaultTests
{
    static int Count(string xml, string element) => System.Xml.Linq.XElement.Parse(xml).Elements(element).Count();

    [Fact]
    public void AddsCertificatesInEveryForm()
    {
        var vault = new XmlCertVault();
        var other = TestCerts.Make("other", ec: true);
        Assert.True(vault.AddCertBinary(TestCerts.CaCert.RawData));
        Assert.True(vault.AddCertString(other.ExportCertificatePem()));
        Assert.True(vault.AddCertEncoded(Convert.ToHexString(TestCerts.CaCert.RawData), "hex"));
        string file = TestCerts.Temp("c.cer");
        File.WriteAllBytes(file, TestCerts.Leaf.RawData);
        Assert.True(vault.AddCertFile(file));
        Assert.Equal(3, Count(vault.GetXml(), "cert"));
        Assert.False(vault.AddCertString("not a certificate"));
        Assert.False(vault.AddCertFile(file + ".missing"));
        Assert.False(vault.AddCertEncoded("00", "nosuch-encoding"));
    }

    [Fact]
    public void AddsPfxAndPemWithKeys()
    {
        var vault = new XmlCertVault();
        byte[] pfxBytes = TestCerts.Pfx("pw", TestCerts.Leaf, TestCerts.CaCert);
        Assert.True(vault.AddPfxBinary(pfxBytes, "pw"));
        Assert.False(vault.AddPfxBinary(pfxBytes, "bad"));
        Assert.True(vault.AddPfxEncoded(Convert.ToBase64String(pfxBytes), "base64", "pw"));
        var xml = vault.GetXml();
        Assert.Equal(1, Count(xml, "pfx"));
        Assert.Equal(1, Count(xml, "cert"));

        var pemVault = new XmlCertVault();
        string pem = TestCerts.Leaf.GetRSAPrivateKey().ExportEncryptedPkcs8PrivateKeyPem("k", new(System.Security.Cryptography.PbeEncryptionAlgorithm.Aes128Cbc, System.Security.Cryptography.HashAlgorithmName.SHA256, 1000))
            + "\n" + TestCerts.Leaf.ExportCertificatePem();
        string path = TestCerts.Temp("b.pem");
        File.WriteAllText(path, pem);
        Assert.False(pemVault.AddPemFile(path, "wrong"));
        Assert.True(pemVault.AddPemFile(path, "k"));
        Assert.Equal(1, Count(pemVault.GetXml(), "pfx"));
        string pfxPath = TestCerts.Temp("v.pfx");
        File.WriteAllBytes(pfxPath, pfxBytes);
        var v3 = new XmlCertVault();
        Assert.True(v3.AddPfxFile(pfxPath, "pw"));
        var pfx = new Pfx();
        pfx.LoadPfxBytes(pfxBytes, "pw");
        Assert.True(v3.AddPfx(pfx));
        Assert.True(v3.AddCert(pfx.GetCert(1)));
        Assert.Equal(2, System.Xml.Linq.XElement.Parse(v3.GetXml()).Elements().Count());
        var chainVault = new XmlCertVault();
        Assert.True(chainVault.AddCertChain(pfx.ToJavaKeyStore("k", "pw").GetCertChain(0)));
        Assert.Equal(2, Count(chainVault.GetXml(), "cert"));
        Assert.False(chainVault.AddCertChain(null));
    }

    [Fact]
    public void SavesAndRestoresUnderMasterPassword()
    {
        var vault = new XmlCertVault { MasterPassword = "master" };
        vault.AddPfxBinary(TestCerts.Pfx("pw", TestCerts.Leaf, TestCerts.CaCert), "pw");
        string path = TestCerts.Temp("vault.xml");
        Assert.True(vault.SaveXml(path));

        var back = new XmlCertVault { MasterPassword = "other" };
        Assert.False(back.LoadXmlFile(path));
        back.MasterPassword = "master";
        Assert.True(back.LoadXmlFile(path));
        Assert.Contains("<pfx>", back.GetXml());
        Assert.True(back.LoadXml("<certVault />"));
        Assert.DoesNotContain("<cert>", back.GetXml());
        Assert.False(back.LoadXml("<certVault><key>x</key></certVault>"));
        Assert.Contains("unknown element", back.LastErrorText);

        // the vault's contents serve other classes: a Pfx completes its chain from it
        back.LoadXmlFile(path);
        var pfx = new Pfx();
        pfx.UseCertVault(back);
        var leafOnly = new Pfx();
        leafOnly.LoadPfxBytes(TestCerts.Pfx("", TestCerts.Leaf), "");
        Assert.True(pfx.AddCert(leafOnly.GetCert(0), true));
        Assert.Equal(2, pfx.NumCerts);
    }
}
