using Xunit;

namespace Chilkat.Tests;

public class LogTests
{
    [Fact]
    public void BuildsNestedLogAndReadsItBack()
    {
        var log = new Chilkat.Log();
        log.Clear("job");
        log.LogInfo("starting");
        log.EnterContext("step one");
        log.LogInt("count", 3);
        log.LogInt64("big", 5000000000L);
        log.LogDataHex("bytes", new byte[] { 1, 0xAB });
        log.LogDataBase64("b64", new byte[] { 1, 2, 3 });
        log.LogDataMax("short", "abcdefgh", 3);
        log.LeaveContext();
        log.LogError("it broke");
        log.LogTimestamp("at");
        log.LogDateTime("gmt", true);
        Assert.True(log.LastMethodSuccess);
        string text = log.LastErrorText;
        Assert.StartsWith("job:\n  info: starting\n  step one:\n    count: 3\n    big: 5000000000\n    bytes: 01AB\n    b64: AQID\n    short: abc\n  error: it broke\n  at: ", text);
        Assert.Contains("GMT", text);
        var xml = System.Xml.Linq.XElement.Parse(log.LastErrorXml);
        Assert.Equal("3", xml.Element(System.Xml.XmlConvert.EncodeLocalName("step one")).Element("count").Value);
        Assert.Contains("error: it broke", log.LastErrorHtml);
        string path = Path.Combine(Path.GetTempPath(), "logtest-" + Guid.NewGuid() + ".txt");
        Assert.True(log.SaveLastError(path));
        Assert.Equal(text, File.ReadAllText(path));
        Assert.Equal(text, log.LastErrorText);
        File.Delete(path);
        log.Clear("fresh");
        Assert.Equal("fresh:\n", log.LastErrorText);
    }

    [Fact]
    public void LeavingTheTopContextStaysAtTheTop()
    {
        var log = new Chilkat.Log();
        log.LeaveContext();
        log.EnterContext("empty");
        log.LeaveContext();
        log.LeaveContext();
        log.LogData("a", "");
        Assert.Equal("Log:\n  empty:\n  a: \n", log.LastErrorText);
        Assert.False(log.SaveLastError(Path.Combine(Path.GetTempPath(), "no-such-dir-" + Guid.NewGuid(), "x.txt")));
    }
}
