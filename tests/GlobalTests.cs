using Xunit;

namespace Chilkat.Tests;

[CollectionDefinition("Global", DisableParallelization = true)]
public class GlobalCollection { }

// Global's settings are the whole process's: these run alone.
[Collection("Global")]
public class GlobalTests
{
    [Fact]
    public void UnlockBundleRefusesEveryCode()
    {
        var glob = new Chilkat.Global();
        Assert.False(glob.UnlockBundle("Anything for 30-day trial"));
        Assert.False(glob.LastMethodSuccess);
        Assert.Equal(0, glob.UnlockStatus);
        Assert.Contains("no unlock code is accepted", glob.LastErrorText);
        Assert.Contains("UnlockBundle", glob.LastErrorXml);
    }

    [Fact]
    public void AnsiCodePageIsTheDefaultForAnsiText()
    {
        var glob = new Chilkat.Global();
        int before = glob.AnsiCodePage;
        try
        {
            glob.AnsiCodePage = 1251;
            var sb = new Chilkat.StringBuilder();
            sb.Append("Жж");
            Assert.Equal("C6E6", sb.GetEncoded("hex", "ansi"));
            Assert.Equal(1251, new Chilkat.Global().AnsiCodePage);
        }
        finally { glob.AnsiCodePage = before; }
    }

    [Fact]
    public void DebugLogAndSaveLastErrorWriteFiles()
    {
        var glob = new Chilkat.Global();
        string log = Path.GetTempFileName(), saved = Path.GetTempFileName();
        glob.DebugLogFilePath = log;
        try
        {
            var sb = new Chilkat.StringBuilder();
            sb.Decode("hex", "utf-8");
            sb.SetString("zz");
            Assert.False(sb.Decode("hex", "utf-8"));
            Assert.True(glob.DnsClearCache());
        }
        finally { glob.DebugLogFilePath = ""; }
        Assert.Contains("StringBuilderObj.Decode", File.ReadAllText(log));
        Assert.Single(File.ReadAllLines(log), l => l.Contains("GlobalObj.DnsClearCache"));
        glob.UnlockBundle("x");
        Assert.True(glob.SaveLastError(saved));
        Assert.Contains("UnlockBundle", File.ReadAllText(saved));
        Assert.False(glob.SaveLastError(Path.Combine(saved, "no", "such", "dir")));
        Assert.True(glob.EnableDnsCaching);
        Assert.True(glob.DnsClearCache());
    }

    [Fact]
    public void GlobalThreadPoolLimitsAndLogsTasks()
    {
        var glob = new Global();
        string log = Path.GetTempFileName();
        int before = glob.MaxThreads;
        glob.MaxThreads = 1;
        glob.ThreadPoolLogPath = log;
        try
        {
            var zip = new Compression { Algorithm = "zlib", EncodingMode = "base64" };
            var tasks = Enumerable.Range(0, 3).Select(i => zip.CompressStringENCAsync(new string('y', 100000))).ToList();
            tasks.ForEach(t => t.Run());
            Assert.True(glob.FinalizeThreadPool());
            tasks.ForEach(t => Assert.IsType<string>(t.Finish()));
        }
        finally
        {
            glob.MaxThreads = before;
            glob.ThreadPoolLogPath = "";
        }
        var lines = File.ReadAllLines(log);
        Assert.Equal(3, lines.Count(l => l.Contains("CompressStringENC started")));
        // With one thread, each task ends before the next starts.
        var kinds = lines.Where(l => l.Contains("CompressStringENC")).Select(l => l.Contains("started")).ToList();
        Assert.Equal(new[] { true, false, true, false, true, false }, kinds);
        Assert.Contains("thread pool finalized", lines[^1]);
    }
}
