using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using Xunit;

namespace Chilkat.Tests;

public class XmlDSigTests
{
    const string Doc = "<order xmlns:p=\"urn:p\"><item Id=\"i1\"><p:name>Widget</p:name><qty>2</qty></item><!-- note --></order>";
    static readonly RSA Rsa = RSA.Create(2048);

    /// <summary>Signs with .NET's SignedXml: enveloped over the whole document, or detached over #i1.</summary>
    static string Sign(string xml, AsymmetricAlgorithm key = null, KeyInfoClause clause = null, string uri = "", KeyedHashAlgorithm hmac = null)
    {
        var d = new XmlDocument { PreserveWhitespace = true };
        d.LoadXml(xml);
        var sx = new SignedXml(d);
        if (key != null) sx.SigningKey = key;
        sx.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
        var r = new Reference(uri) { DigestMethod = SignedXml.XmlDsigSHA256Url };
        if (uri == "") r.AddTransform(new XmlDsigEnvelopedSignatureTransform());
        r.AddTransform(new XmlDsigExcC14NTransform());
        sx.AddReference(r);
        sx.KeyInfo = new KeyInfo();
        if (clause != null) sx.KeyInfo.AddClause(clause);
        if (hmac != null) sx.ComputeSignature(hmac); else sx.ComputeSignature();
        d.DocumentElement.AppendChild(d.ImportNode(sx.GetXml(), true));
        return d.OuterXml;
    }

    [Fact]
    public void LoadsSelectsAndVerifiesSignatures()
    {
        string twice = Sign(Sign(Doc, Rsa, new RSAKeyValue(Rsa), "#i1"), Rsa, new RSAKeyValue(Rsa));
        var dsig = new XmlDSig();
        Assert.True(dsig.LoadSignature(twice));
        Assert.Equal(2, dsig.NumSignatures);
        Assert.Equal("#i1", dsig.ReferenceUri(0));
        Assert.False(dsig.IsReferenceExternal(0));
        Assert.True(dsig.VerifySignature(true));
        dsig.Selector = 1;
        Assert.Equal(1, dsig.NumReferences);
        Assert.Equal("", dsig.ReferenceUri(0));
        Assert.NotNull(dsig.GetKeyInfo());
        Assert.True(dsig.VerifySignature(true));

        var sb = new Chilkat.StringBuilder();
        sb.Append(twice.Replace("<qty>2</qty>", "<qty>9</qty>"));
        Assert.True(dsig.LoadSignatureSb(sb));
        Assert.True(dsig.VerifySignature(false));
        Assert.False(dsig.VerifySignature(true));
        Assert.Contains("digest of reference 0", dsig.LastErrorText);
        Assert.False(dsig.VerifyReferenceDigest(0));
        Assert.False(dsig.LoadSignature("<doc/>"));
        Assert.Contains("no XML signature", dsig.LastErrorText);
    }

    [Fact]
    public void TakesKeyFromCallerVaultOrHmac()
    {
        var cert = TestCerts.Leaf;
        var byIssuer = new KeyInfoX509Data();
        byIssuer.AddIssuerSerial(cert.Issuer, cert.SerialNumber);
        var dsig = new XmlDSig();
        dsig.LoadSignature(Sign(Doc, cert.GetRSAPrivateKey(), byIssuer));
        Assert.False(dsig.VerifySignature(true));
        var vault = new XmlCertVault();
        using var other = RSA.Create(2048); // another issuer's certificate with the same serial, first in the vault
        vault.AddCertBinary(new CertificateRequest("CN=leaf.test", other, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1).Create(new X500DistinguishedName("CN=Other CA"),
            X509SignatureGenerator.CreateForRSA(other, RSASignaturePadding.Pkcs1), DateTimeOffset.UtcNow, DateTimeOffset.UtcNow.AddDays(1), cert.SerialNumberBytes.ToArray()).RawData);
        vault.AddCertBinary(cert.RawData);
        Assert.True(dsig.UseCertVault(vault));
        Assert.True(dsig.VerifySignature(true));

        var own = new XmlDSig();
        own.LoadSignature(Sign(Doc, Rsa, new RSAKeyValue(Rsa)));
        var pub = own.GetPublicKey();
        Assert.NotNull(pub);
        Assert.True(dsig.SetPublicKey(pub)); // the wrong key for this signature
        Assert.False(dsig.VerifySignature(false));
        Assert.Contains("does not match", dsig.LastErrorText);

        var hmac = new XmlDSig();
        hmac.LoadSignature(Sign(Doc, hmac: new HMACSHA256(Convert.FromHexString("00112233445566778899"))));
        Assert.False(hmac.VerifySignature(true));
        Assert.True(hmac.SetHmacKey("00112233445566778899", "hex"));
        Assert.True(hmac.VerifySignature(true));
        Assert.True(hmac.SetHmacKey("0011223344556677889A", "hex"));
        Assert.False(hmac.VerifySignature(false));
    }

    [Fact]
    public void VerifiesExternalReferencesWithSuppliedData()
    {
        const string ds = "http://www.w3.org/2000/09/xmldsig#";
        byte[] data = System.Text.Encoding.UTF8.GetBytes("external data ü");
        string signedInfo = $"<SignedInfo xmlns=\"{ds}\"><CanonicalizationMethod Algorithm=\"{SignedXml.XmlDsigExcC14NTransformUrl}\"/><SignatureMethod Algorithm=\"{SignedXml.XmlDsigRSASHA256Url}\"/>"
            + $"<Reference URI=\"data.txt\"><DigestMethod Algorithm=\"{SignedXml.XmlDsigSHA256Url}\"/><DigestValue>{Convert.ToBase64String(SHA256.HashData(data))}</DigestValue></Reference></SignedInfo>";
        var si = new XmlDocument { PreserveWhitespace = true };
        si.LoadXml(signedInfo);
        var c14n = new XmlDsigExcC14NTransform();
        c14n.LoadInput(si);
        var canon = new MemoryStream();
        ((System.IO.Stream)c14n.GetOutput(typeof(System.IO.Stream))).CopyTo(canon);
        string sig = Convert.ToBase64String(Rsa.SignData(canon.ToArray(), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        var own = new XmlDSig();
        own.LoadSignature(Sign(Doc, Rsa, new RSAKeyValue(Rsa)));

        var dsig = new XmlDSig();
        Assert.True(dsig.LoadSignature($"<Signature xmlns=\"{ds}\">{signedInfo}<SignatureValue>{sig}</SignatureValue></Signature>"));
        Assert.True(dsig.IsReferenceExternal(0));
        dsig.SetPublicKey(own.GetPublicKey());
        Assert.True(dsig.VerifySignature(false));
        Assert.False(dsig.VerifySignature(true));
        Assert.Contains("SetRefData", dsig.LastErrorText);
        var sb = new Chilkat.StringBuilder();
        sb.Append("external data ü");
        Assert.True(dsig.SetRefDataSb(0, sb, "utf-8"));
        Assert.True(dsig.VerifySignature(true));
        Assert.True(dsig.SetRefDataSb(0, sb, "iso-8859-1"));
        Assert.False(dsig.VerifyReferenceDigest(0));
        string path = TestCerts.Temp("data.txt");
        File.WriteAllBytes(path, data);
        Assert.True(dsig.SetRefDataFile(0, path));
        Assert.True(dsig.VerifyReferenceDigest(0));
        Assert.False(dsig.SetRefDataFile(1, path));
    }

    [Fact]
    public void Canonicalizes()
    {
        var dsig = new XmlDSig();
        string xml = "<a c='2'  b=\"1\"><!--x--><e/></a>";
        Assert.Equal("<a b=\"1\" c=\"2\"><e></e></a>", dsig.CanonicalizeXml(xml, "C14N", false));
        Assert.Equal("<a b=\"1\" c=\"2\"><!--x--><e></e></a>", dsig.CanonicalizeXml(xml, "C14N", true));
        string frag = "<r xmlns:p=\"urn:p\" xmlns:q=\"urn:q\" xml:lang=\"en\"><p:x Id=\"f\"><y/></p:x></r>";
        Assert.Equal("<p:x xmlns:p=\"urn:p\" Id=\"f\"><y></y></p:x>", dsig.CanonicalizeFragment(frag, "f", "EXCL_C14N", "", false));
        Assert.Equal("<p:x xmlns:p=\"urn:p\" xmlns:q=\"urn:q\" Id=\"f\"><y></y></p:x>", dsig.CanonicalizeFragment(frag, "f", "EXCL_C14N", "q", false));
        Assert.Equal("<p:x xmlns:p=\"urn:p\" xmlns:q=\"urn:q\" Id=\"f\" xml:lang=\"en\"><y></y></p:x>", dsig.CanonicalizeFragment(frag, "f", "C14N", "", false));
        Assert.Null(dsig.CanonicalizeFragment(frag, "nope", "C14N", "", false));
        Assert.Null(dsig.CanonicalizeXml(xml, "http://www.w3.org/2006/12/xml-c14n11", false));
        Assert.Null(dsig.CanonicalizeXml(xml, "C14N_11", false));
        Assert.Contains("1.1", dsig.LastErrorText);
    }
}
