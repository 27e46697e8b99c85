using Xunit;

namespace Chilkat.Tests;

public class DhTests
{
    static void Agree(Dh alice, Dh bob)
    {
        string ea = alice.CreateE(160), eb = bob.CreateE(160);
        Assert.NotEqual(ea, eb);
        string k = alice.FindK(eb);
        Assert.False(string.IsNullOrEmpty(k), alice.LastErrorText);
        Assert.Equal(k, bob.FindK(ea));
    }

    [Fact]
    public void AgreesOnKnownGroup()
    {
        var alice = new Dh();
        var bob = new Dh();
        alice.UseKnownPrime(2);
        Assert.True(alice.LastMethodSuccess, alice.LastErrorText);
        Assert.StartsWith("FFFFFFFFFFFFFFFFC90FDAA22168C234", alice.P);
        Assert.Equal((256, 2), (alice.P.Length, alice.G));
        Assert.True(bob.SetPG(alice.P, alice.G));
        Agree(alice, bob);
        alice.UseKnownPrime(3);
        Assert.False(alice.LastMethodSuccess);
    }

    [Fact]
    public void GeneratesGroup()
    {
        var alice = new Dh();
        var bob = new Dh();
        Assert.True(alice.GenPG(256, 5), alice.LastErrorText);
        Assert.Equal((64, 5), (alice.P.Length, alice.G));
        Assert.True(bob.SetPG(alice.P, 5));
        Agree(alice, bob);
    }

    [Fact]
    public void RefusesBadInput()
    {
        var dh = new Dh();
        Assert.Null(dh.CreateE(160));
        Assert.Contains("UseKnownPrime", dh.LastErrorText);
        dh.UseKnownPrime(14);
        Assert.Null(dh.FindK("02"));
        dh.CreateE(160);
        Assert.Null(dh.FindK("1"));
        Assert.Contains("out of range", dh.LastErrorText);
        Assert.False(dh.SetPG("not hex", 2));
    }
}
