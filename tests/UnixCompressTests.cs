using System.Diagnostics;
using System.Formats.Tar;
using System.Text;
using Xunit;

namespace Chilkat.Tests;

public class UnixCompressTests
{
    static string Tmp(string name) => Path.Combine(Path.GetTempPath(), "ckunixz-" + Guid.NewGuid().ToString("N") + name);

    static byte[] Gunzip(string path)
    {
        var p = Process.Start(new ProcessStartInfo("gzip", "-dc " + path) { RedirectStandardOutput = true });
        var r = new MemoryStream();
        p.StandardOutput.BaseStream.CopyTo(r);
        p.WaitForExit();
        Assert.Equal(0, p.ExitCode);
        return r.ToArray();
    }

    [Fact]
    public void CompressesAndUncompressesInEveryShape()
    {
        var u = new UnixCompress();
        string text = string.Concat(Enumerable.Range(0, 2000).Select(i => $"Zeile {i % 50}: äöü; "));
        string src = Tmp(".txt"), z = Tmp(".Z"), back = Tmp(".out");
        byte[] latin = Encoding.Latin1.GetBytes(text);
        File.WriteAllBytes(src, latin);
        byte[] mem = u.CompressString(text, "iso-8859-1");
        Assert.Equal(new byte[] { 0x1F, 0x9D, 0x90 }, mem[..3]);
        Assert.True(mem.Length < latin.Length / 4);
        Assert.Equal(mem, u.CompressMemory(latin));
        Assert.Equal(mem, u.CompressFileToMem(src));
        Assert.Equal(text, u.UncompressString(mem, "iso-8859-1"));
        Assert.Equal(latin, u.UncompressMemory(mem));
        Assert.True(u.CompressStringToFile(text, "utf-8", z));
        Assert.Equal(text, u.UncompressFileToString(z, "utf-8"));
        Assert.True(u.CompressMemToFile(latin, z));
        Assert.Equal(latin, u.UncompressFileToMem(z));
        Assert.True(u.CompressFile(src, z));
        Assert.Equal(latin, Gunzip(z));
        Assert.True(u.UncompressFile(z, back));
        Assert.Equal(latin, File.ReadAllBytes(back));
        Assert.True(u.UncompressMemToFile(mem, back));
        Assert.Equal(latin, File.ReadAllBytes(back));
        foreach (var f in new[] { src, z, back }) File.Delete(f);
    }

    [Fact]
    public void CodesWidenToSixteenBitsAndTheTableClears()
    {
        var u = new UnixCompress();
        var rnd = new Random(7);
        var data = new byte[600_000];
        for (int i = 0; i < data.Length; i++) data[i] = (byte)(i % 3000 < 1500 ? rnd.Next(256) : 'a' + rnd.Next(4));
        string z = Tmp(".Z");
        Assert.True(u.CompressMemToFile(data, z));
        Assert.Equal(data, Gunzip(z));
        Assert.Equal(data, u.UncompressFileToMem(z));
        Assert.Equal(new byte[0], u.UncompressMemory(u.CompressMemory(new byte[0])));
        Assert.True(u.LastMethodSuccess);
        Assert.Empty(u.UncompressMemory(data[..100]));
        Assert.False(u.LastMethodSuccess);
        Assert.False(u.UncompressFile(z + ".missing", z + ".out"));
        UnixCompress.AbortCheck stop = (out bool abort) => abort = true;
        u.setAbortCheckCb(stop);
        u.HeartbeatMs = 1;
        Assert.Empty(u.CompressMemory(data));
        Assert.Contains("aborted", u.LastErrorText);
        GC.KeepAlive(stop);
        Assert.False(u.UnlockComponent("Anything"));
        Assert.False(u.IsUnlocked());
        File.Delete(z);
    }

    [Fact]
    public void UnTarZExtractsAndStripsAbsolutePaths()
    {
        var tar = new MemoryStream();
        using (var w = new TarWriter(tar, TarEntryFormat.Pax, true))
        {
            w.WriteEntry(new PaxTarEntry(TarEntryType.Directory, "docs/"));
            w.WriteEntry(new PaxTarEntry(TarEntryType.RegularFile, "docs/a.txt") { DataStream = new MemoryStream("alpha"u8.ToArray()) });
            w.WriteEntry(new PaxTarEntry(TarEntryType.RegularFile, "/abs/b.txt") { DataStream = new MemoryStream("beta"u8.ToArray()) });
        }
        var u = new UnixCompress();
        string z = Tmp(".tar.Z"), dest = Tmp("-dir");
        Assert.True(u.CompressMemToFile(tar.ToArray(), z));
        var names = new List<string>();
        UnixCompress.ProgressInfo info = (name, value) => { lock (names) names.Add(name + " " + value); };
        u.setProgressInfoCb(info);
        Task t = u.UnTarZAsync(z, dest, true);
        Assert.True(t.Run());
        Assert.True((bool)t.Finish());
        Assert.Equal("alpha", File.ReadAllText(Path.Combine(dest, "docs", "a.txt")));
        Assert.Equal("beta", File.ReadAllText(Path.Combine(dest, "abs", "b.txt")));
        Assert.Contains("untarFile " + Path.Combine(dest, "docs/a.txt"), names);
        GC.KeepAlive(info);
        Assert.False(u.UnTarZ(z + ".missing", dest, true));
        Assert.Contains("UnTarZ", u.LastErrorText);
        File.WriteAllBytes(z, tar.ToArray());
        Assert.False(u.UnTarZ(z, dest, true));
        File.Delete(z);
        Directory.Delete(dest, true);
    }
}
