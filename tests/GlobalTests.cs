using Xunit;

namespace Chilkat.Tests;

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
        }
        finally { glob.DebugLogFilePath = ""; }
        Assert.Contains("StringBuilderObj.Decode", File.ReadAllText(log));
        glob.UnlockBundle("x");
        Assert.True(glob.SaveLastError(saved));
        Assert.Contains("UnlockBundle", File.ReadAllText(saved));
        Assert.False(glob.SaveLastError(Path.Combine(saved, "no", "such", "dir")));
        Assert.True(glob.EnableDnsCaching);
        Assert.True(glob.DnsClearCache());
    }
}
