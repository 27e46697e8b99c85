using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Chilkat.Tests;

public class CsrTests
{
    static PrivateKey Key(bool ec = false)
    {
        var pfx = new Pfx();
        pfx.LoadPfxBytes(TestCerts.Pfx("", ec ? TestCerts.Make("ec", ec: true) : TestCerts.Leaf), "");
        return pfx.GetPrivateKey(0);
    }

    [Fact]
    public void GeneratesSignedRequest()
    {
        var csr = new Csr { CommonName = "www.example.test", Country = "DE", State = "Bavaria", Locality = "Munich", Company = "Example AG", CompanyDivision = "IT", EmailAddress = "admin@example.test" };
        string pem = csr.GenCsrPem(Key());
        var req = CertificateRequest.LoadSigningRequestPem(pem, HashAlgorithmName.SHA256);
        Assert.Equal("E=admin@example.test, CN=www.example.test, OU=IT, O=Example AG, L=Munich, S=Bavaria, C=DE", req.SubjectName.Name);
        Assert.Equal(TestCerts.Leaf.PublicKey.ExportSubjectPublicKeyInfo(), req.PublicKey.ExportSubjectPublicKeyInfo());

        var bd = new BinData();
        Assert.True(csr.GenCsrBd(Key(true), bd));
        Assert.Null(csr.GenCsrPem(new PrivateKey()));
        var empty = new Csr();
        Assert.False(empty.GenCsrBd(Key(true), bd));
        Assert.Contains("no subject field", empty.LastErrorText);
    }

    [Fact]
    public void SetsFieldsByOidAndLoadsRequest()
    {
        var csr = new Csr { CommonName = "load.test" };
        Assert.True(csr.SetSubjectField("2.5.4.5", "SN-42", "printable"));
        Assert.False(csr.SetSubjectField("serialNumber", "x", "printable"));
        Assert.False(csr.SetSubjectField("2.5.4.5", "x", "klingon"));
        string pem = csr.GenCsrPem(Key());
        Assert.Contains("2.5.4.5=SN-42", CertificateRequest.LoadSigningRequestPem(pem, HashAlgorithmName.SHA256).SubjectName.Format(false).Replace("SERIALNUMBER", "2.5.4.5"));

        var back = new Csr();
        Assert.True(back.LoadCsrPem(pem));
        Assert.Equal("load.test", back.CommonName);
        Assert.Equal("SN-42", back.GetSubjectField("2.5.4.5"));
        Assert.Equal("", back.Country);
        Assert.False(back.LoadCsrPem(pem.Replace("MII", "MIJ")));
    }
}
