using System.Text;
using Xunit;

namespace Chilkat.Tests;

public class Bz2Tests
{
    static readonly byte[] Sample = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Range(0, 3000).Select(i => $"row {i % 91}; ")));

    static string Tmp(string name) => Path.Combine(Path.GetTempPath(), "ckbz2-" + Guid.NewGuid().ToString("N") + name);

    [Fact]
    public void CompressesAndUncompressesInEveryShape()
    {
        var bz = new Bz2();
        string src = Tmp(".txt"), z = Tmp(".bz2"), back = Tmp(".out");
        File.WriteAllBytes(src, Sample);
        byte[] mem = bz.CompressMemory(Sample);
        Assert.Equal("BZh", Encoding.ASCII.GetString(mem, 0, 3));
        Assert.Equal(Sample, bz.UncompressMemory(mem));
        Assert.Equal(mem, bz.CompressFileToMem(src));
        Assert.True(bz.CompressMemToFile(Sample, z));
        Assert.Equal(Sample, bz.UncompressFileToMem(z));
        Assert.True(bz.CompressFile(src, z));
        Assert.True(bz.UncompressFile(z, back));
        Assert.Equal(Sample, File.ReadAllBytes(back));
        Assert.True(bz.UncompressMemToFile(mem, back));
        Assert.Equal(Sample, File.ReadAllBytes(back));
        foreach (var f in new[] { src, z, back }) File.Delete(f);
    }

    [Fact]
    public void BadInputFailsAndLeavesNoFile()
    {
        var bz = new Bz2();
        string back = Tmp(".out");
        Assert.Empty(bz.UncompressMemory(Sample));
        Assert.False(bz.LastMethodSuccess);
        Assert.StartsWith("UncompressMemory: ", bz.LastErrorText);
        Assert.False(bz.UncompressMemToFile(Sample, back));
        Assert.False(File.Exists(back));
        Assert.False(bz.CompressFile(Tmp(".missing"), back));
        Assert.Contains("Could not find file", bz.LastErrorText);
        Assert.False(bz.UnlockComponent("Anything"));
    }

    [Fact]
    public void TasksRunLaterOnACopyAndCanBeAborted()
    {
        var bz = new Bz2();
        var input = (byte[])Sample.Clone();
        Task t = bz.CompressMemoryAsync(input);
        Array.Clear(input);
        Assert.Equal(Sample, bz.UncompressMemory((byte[])t.Finish()));
        string z = Tmp(".bz2");
        Assert.True((bool)bz.CompressMemToFileAsync(Sample, z).Finish());
        Assert.Equal(Sample, (byte[])bz.UncompressFileToMemAsync(z).Finish());

        var big = new byte[1 << 20];
        new Random(2).NextBytes(big);
        Bz2.PercentDone stop = (int pct, out bool abort) => abort = pct > 0;
        bz.setPercentDoneCb(stop);
        Assert.False(bz.CompressMemToFile(big, z));
        Assert.Contains("aborted", bz.LastErrorText);
        GC.KeepAlive(stop);
    }
}
