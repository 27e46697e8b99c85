using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Chilkat.Tests;

[Collection("TrustedRoots")]
public class TrustedRootsTests
{
    static Pfx Load(params X509Certificate2[] certs)
    {
        var pfx = new Pfx();
        pfx.LoadPfxBytes(TestCerts.Pfx("", certs), "");
        return pfx;
    }

    [Fact]
    public void CollectsRootsFromCertsFilesAndKeyStores()
    {
        var roots = new TrustedRoots();
        Assert.True(roots.AddCert(Load(TestCerts.CaCert).GetCert(0)));
        string pem = TestCerts.Temp("roots.pem");
        File.WriteAllText(pem, TestCerts.CaCert.ExportCertificatePem() + "\n" + TestCerts.Make("Second Root").ExportCertificatePem());
        Assert.True(roots.LoadCaCertsPem(pem));
        Assert.Equal(2, roots.NumCerts);
        Assert.NotNull(roots.GetCert(1));
        Assert.False(roots.LoadCaCertsPem(pem + ".missing"));

        var jks = new JavaKeyStore();
        jks.AddTrustedCert(Load(TestCerts.Make("Third Root")).GetCert(0), "third");
        Assert.True(roots.AddJavaKeyStore(jks));
        Assert.Equal(3, roots.NumCerts);
        Assert.False(roots.AddJavaKeyStore(null));
    }

    [Fact]
    public void LoadsInTasks()
    {
        var roots = new TrustedRoots();
        string pem = TestCerts.Temp("roots.pem");
        File.WriteAllText(pem, TestCerts.CaCert.ExportCertificatePem());
        var task = roots.LoadCaCertsPemAsync(pem);
        Assert.True(task.Run());
        Assert.Equal(true, task.Finish());
        var jks = new JavaKeyStore();
        jks.AddTrustedCert(Load(TestCerts.Make("Async Root")).GetCert(0), "r");
        Assert.Equal(true, roots.AddJavaKeyStoreAsync(jks).Finish());
        Assert.Equal(2, roots.NumCerts);
        Assert.NotEqual((object)true, roots.LoadCaCertsPemAsync(pem + ".missing").Finish());
        Assert.False(roots.LastMethodSuccess);
    }

    [Fact]
    public void ActivatedRootsCompleteChains()
    {
        var leaf = Load(TestCerts.Leaf).GetCert(0);
        var roots = new TrustedRoots();
        roots.AddCert(Load(TestCerts.CaCert).GetCert(0));
        var before = new Pfx();
        before.AddCert(leaf, true);
        Assert.Equal(1, before.NumCerts);
        try
        {
            Assert.True(roots.Activate());
            var after = new Pfx();
            after.AddCert(leaf, true);
            Assert.Equal(2, after.NumCerts);
        }
        finally { Assert.True(roots.Deactivate()); }
        var again = new Pfx();
        again.AddCert(leaf, true);
        Assert.Equal(1, again.NumCerts);
    }
}
