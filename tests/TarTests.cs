using System.Formats.Tar;
using System.Text;
using Xunit;

namespace Chilkat.Tests;

public class TarTests
{
    /// <summary>A fresh directory holding src/a.txt, src/sub/b.log and src/run.sh (executable).</summary>
    static string Tree()
    {
        string d = Path.Combine(Path.GetTempPath(), "cktar-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(d, "src", "sub"));
        File.WriteAllText(Path.Combine(d, "src", "a.txt"), "alpha");
        File.WriteAllText(Path.Combine(d, "src", "sub", "b.log"), "beta beta");
        File.WriteAllText(Path.Combine(d, "src", "run.sh"), "#!/bin/sh\n");
        if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(Path.Combine(d, "src", "run.sh"), (UnixFileMode)Convert.ToInt32("755", 8));
        return d;
    }

    static Dictionary<string, TarEntry> Read(string tarPath)
    {
        using var r = new TarReader(File.OpenRead(tarPath));
        var all = new Dictionary<string, TarEntry>();
        for (TarEntry e; (e = r.GetNextEntry(true)) != null;) all[e.Name] = e;
        return all;
    }

    /// <summary>compress(1)'s .Z format holding literal codes only: widths grow 9..16 bits as the decoder's table fills.</summary>
    static byte[] LzwLiterals(byte[] data)
    {
        var o = new List<byte> { 0x1f, 0x9d, 0x90 };
        long acc = 0;
        int bits = 0, width = 9;
        for (int k = 0; k < data.Length; k++)
        {
            if (k == (1 << width) - 256 && width < 16) width++;
            acc |= (long)data[k] << bits;
            for (bits += width; bits >= 8; bits -= 8, acc >>= 8) o.Add((byte)acc);
        }
        if (bits > 0) o.Add((byte)acc);
        return o.ToArray();
    }

    [Fact]
    public void WritesCollectedFilesAndRootsWithTheirNamesAndModes()
    {
        string d = Tree(), tarPath = Path.Combine(d, "out.tar");
        var tar = new Tar { WriteFormat = "ustar", UserName = "alice", UserId = 1234, FileMode = Convert.ToInt32("600", 8), ScriptFileMode = Convert.ToInt32("700", 8) };
        Assert.True(tar.AddFile2(Path.Combine(d, "src", "a.txt"), "docs/first.txt"));
        Assert.True(tar.AddDirRoot2("pkg", Path.Combine(d, "src")));
        Assert.True(tar.AddDirRoot(Path.Combine(d, "src", "sub")));
        Assert.Equal(2, tar.NumDirRoots);
        Assert.Equal(Path.Combine(d, "src", "sub"), tar.GetDirRoot(1));
        Assert.False(tar.AddFile(Path.Combine(d, "missing.txt")));
        tar.NoAbsolutePaths = true;
        Assert.True(tar.WriteTar(tarPath), tar.LastErrorText);

        var all = Read(tarPath);
        string abs = Path.Combine(d, "src", "sub").TrimStart('/');
        Assert.Equal(new[] { "docs/first.txt", "pkg/a.txt", "pkg/run.sh", "pkg/sub/", "pkg/sub/b.log", abs + "/", abs + "/b.log" }, all.Keys.Order());
        Assert.Equal(TarEntryFormat.Ustar, all["pkg/a.txt"].Format);
        Assert.Equal("alice", ((PosixTarEntry)all["pkg/a.txt"]).UserName);
        Assert.Equal(1234, all["pkg/a.txt"].Uid);
        Assert.Equal("600", Convert.ToString((int)all["pkg/a.txt"].Mode, 8));
        Assert.Equal("700", Convert.ToString((int)all["pkg/run.sh"].Mode, 8));
        Assert.Equal("755", Convert.ToString((int)all["pkg/sub/"].Mode, 8));

        // DirPrefix goes before every name; an unknown WriteFormat and an empty list fail.
        tar.DirPrefix = "top";
        Assert.True(tar.WriteTar(tarPath), tar.LastErrorText);
        Assert.All(Read(tarPath).Keys, k => Assert.StartsWith("top/", k));
        tar.WriteFormat = "zip";
        Assert.False(tar.WriteTar(tarPath));
        Assert.Contains("unknown WriteFormat", tar.LastErrorText);
        Assert.False(new Tar().WriteTar(tarPath));

        // Names are written and read in Charset: latin-1 is a byte a letter, also in a GNU long name.
        var l1 = new Tar { Charset = "iso-8859-1" };
        string longName = new string('é', 120) + ".txt";
        l1.AddFile2(Path.Combine(d, "src", "a.txt"), "héllo.txt");
        l1.AddFile2(Path.Combine(d, "src", "a.txt"), longName);
        Assert.True(l1.WriteTar(tarPath), l1.LastErrorText);
        Assert.Equal("68E96C6C6F2E74787400", Convert.ToHexString(File.ReadAllBytes(tarPath)[..10]));
        Assert.True(l1.VerifyTar(tarPath), l1.LastErrorText);
        string listed = l1.ListXml(tarPath);
        Assert.Contains("path=\"héllo.txt\"", listed);
        Assert.Contains("path=\"" + longName + "\"", listed);
    }

    [Fact]
    public void WritesAndExtractsEachPacking()
    {
        string d = Tree();
        var tar = new Tar { WriteFormat = "pax" };
        tar.AddDirRoot2("", Path.Combine(d, "src"));
        Assert.True(tar.WriteTar(Path.Combine(d, "x.tar")));
        Assert.True(tar.WriteTarGz(Path.Combine(d, "x.tar.gz")));
        Assert.True(tar.WriteTarBz2(Path.Combine(d, "x.tar.bz2")));
        File.WriteAllBytes(Path.Combine(d, "x.tar.Z"), LzwLiterals(File.ReadAllBytes(Path.Combine(d, "x.tar"))));

        var un = new Tar();
        foreach (var (name, run) in new (string, Func<string, bool>)[] {
            ("x.tar", p => un.Untar(p) == 4), ("x.tar.gz", un.UntarGz), ("x.tar.bz2", un.UntarBz2), ("x.tar.Z", un.UntarZ) })
        {
            un.UntarFromDir = Path.Combine(d, "out-" + name);
            Assert.True(run(Path.Combine(d, name)), name + ": " + un.LastErrorText);
            Assert.Equal("beta beta", File.ReadAllText(Path.Combine(un.UntarFromDir, "sub", "b.log")));
        }
        // The packing must be the one the method names.
        Assert.False(un.UntarGz(Path.Combine(d, "x.tar.bz2")));
        Assert.Contains("not a gzip file", un.LastErrorText);
        Assert.Equal(-1, un.Untar(Path.Combine(d, "none.tar")));
    }

    [Fact]
    public void ExtractionFollowsPatternsCountsAndPathRules()
    {
        string d = Tree(), tarPath = Path.Combine(d, "x.tar");
        var w = new Tar();
        w.AddDirRoot2("", Path.Combine(d, "src"));
        w.AddFile2(Path.Combine(d, "src", "a.txt"), "/abs/A.TXT");
        w.WriteTar(tarPath);
        byte[] bytes = File.ReadAllBytes(tarPath);
        string Out(Tar t) => t.UntarFromDir = Path.Combine(d, "o" + Guid.NewGuid().ToString("N")[..6]);

        var t1 = new Tar { UntarMatchPattern = "*.TXT", NoAbsolutePaths = true };
        string o1 = Out(t1);
        Assert.Equal(2, t1.UntarFromMemory(bytes));
        Assert.True(File.Exists(Path.Combine(o1, "abs", "A.TXT")));
        t1.UntarCaseSensitive = true;
        Assert.Equal(1, t1.UntarFromMemory(bytes));

        var t2 = new Tar { MustMatch = "sub", MustNotMatch = "*.sh", UntarDiscardPaths = true };
        string o2 = Out(t2);
        Assert.Equal(1, t2.UntarFromMemory(bytes));
        Assert.Equal(new[] { "b.log" }, Directory.GetFileSystemEntries(o2).Select(Path.GetFileName));

        var t3 = new Tar { UntarMaxCount = 1, MustNotMatch = "abs" };
        string o3 = Out(t3);
        var seen = new List<string>();
        Tar.NextTarFile next = (string path, long size, bool isDir, out bool skip) => { seen.Add(path); skip = path == "a.txt"; };
        t3.setNextTarFileCb(next);
        Assert.Equal(1, t3.UntarFromMemory(bytes));
        GC.KeepAlive(next);
        Assert.Equal(new[] { "a.txt", "run.sh" }, seen);
        Assert.Equal(new[] { "run.sh" }, Directory.GetFileSystemEntries(o3).Select(Path.GetFileName));

        Assert.Equal(-1, new Tar().UntarFromMemory(Encoding.ASCII.GetBytes("not a tar at all")));
    }

    [Fact]
    public void ExtractsFirstMatchToMemoryListsAndVerifies()
    {
        string d = Tree(), tarPath = Path.Combine(d, "x.tar.gz");
        var tar = new Tar();
        tar.AddDirRoot2("", Path.Combine(d, "src"));
        tar.WriteTarGz(tarPath);
        var gz = File.ReadAllBytes(tarPath);
        Assert.Equal("beta beta", Encoding.ASCII.GetString(tar.UntarFirstMatchingToMemory(gz, "*.log")));
        Assert.Empty(tar.UntarFirstMatchingToMemory(gz, "*.none"));
        Assert.False(tar.LastMethodSuccess);

        string xml = tar.ListXml(tarPath);
        Assert.Contains("<file path=\"sub/b.log\" size=\"9\"", xml);
        Assert.Contains("<dir path=\"sub/\"", xml);
        Assert.Equal(xml, tar.XmlListing);
        var un = new Tar { UntarFromDir = Path.Combine(d, "o"), CaptureXmlListing = true };
        Assert.True(un.UntarGz(tarPath));
        Assert.Equal(xml, un.XmlListing);

        Assert.True(tar.VerifyTar(tarPath));
        // A header whose checksum no longer matches (a.txt's first byte changed) is refused, by name.
        tar.WriteTar(Path.Combine(d, "x.tar"));
        var b = File.ReadAllBytes(Path.Combine(d, "x.tar"));
        b[0] ^= 0x20;
        File.WriteAllBytes(Path.Combine(d, "x.tar"), b);
        Assert.False(tar.VerifyTar(Path.Combine(d, "x.tar")));
        Assert.Contains("header checksum is wrong: A.txt", tar.LastErrorText);
        File.WriteAllBytes(tarPath, gz[..(gz.Length / 2)]);
        Assert.False(tar.VerifyTar(tarPath));
    }

    [Fact]
    public void CreatesADebFromControlAndDataArchives()
    {
        string d = Tree();
        var tar = new Tar();
        tar.AddDirRoot2(".", Path.Combine(d, "src"));
        tar.WriteTarGz(Path.Combine(d, "control.tgz"));
        tar.WriteTar(Path.Combine(d, "data.tar"));
        string deb = Path.Combine(d, "p.deb");
        Assert.True(tar.CreateDeb(Path.Combine(d, "control.tgz"), Path.Combine(d, "data.tar"), deb));
        var b = File.ReadAllBytes(deb);
        string text = Encoding.ASCII.GetString(b);
        Assert.StartsWith("!<arch>\ndebian-binary   ", text);
        Assert.Equal("2.0\n", text.Substring(8 + 60, 4));
        Assert.Contains("control.tar.gz  ", text);
        Assert.Contains("data.tar        ", text);
        Assert.Equal(0, b.Length % 2);
        Assert.False(tar.CreateDeb(Path.Combine(d, "none.tgz"), Path.Combine(d, "data.tar"), deb));
    }

    [Fact]
    public void RunsAsTasksWithProgress()
    {
        string d = Tree(), tarPath = Path.Combine(d, "x.tar.bz2");
        var tar = new Tar();
        var pct = new List<int>();
        Tar.PercentDone progress = (int p, out bool abort) => { pct.Add(p); abort = false; };
        Tar.PercentDone stop = (int p, out bool abort) => abort = true;
        tar.setPercentDoneCb(progress);
        tar.AddDirRoot2("", Path.Combine(d, "src"));
        Task w = tar.WriteTarBz2Async(tarPath);
        Assert.True(w.Run());
        Assert.Equal(true, w.Finish());
        Assert.Equal(100, pct[^1]);
        tar.UntarFromDir = Path.Combine(d, "o");
        Assert.Equal(4, tar.UntarAsync(tarPath).Finish());
        Assert.Equal(true, tar.UntarBz2Async(tarPath).Finish());
        Assert.Equal(true, tar.VerifyTarAsync(tarPath).Finish());

        // PercentDone can stop the work.
        tar.PercentDoneScale = 1000;
        tar.setPercentDoneCb(stop);
        Assert.False(tar.WriteTar(Path.Combine(d, "y.tar")));
        Assert.Contains("aborted", tar.LastErrorText);
        GC.KeepAlive(progress);
        GC.KeepAlive(stop);
    }
}
