using System.Text;
using Xunit;

namespace Chilkat.Tests;

public class StreamTests
{
    static string Temp(string name) => Path.Combine(Path.GetTempPath(), "ckstream-" + Guid.NewGuid().ToString("N") + name);

    [Fact]
    public void RunStreamPumpsAFilePartToASinkFile()
    {
        string src = Temp(".in"), dst = Temp(".out");
        File.WriteAllBytes(src, Enumerable.Range(0, 250).Select(i => (byte)i).ToArray());
        var s = new Stream { SourceFile = src, SourceFilePartSize = 100, SourceFilePart = 3, DefaultChunkSize = 16, SinkFile = dst };
        var pct = new List<int>();
        Stream.PercentDone progress = (int p, out bool abort) => { pct.Add(p); abort = false; };
        s.setPercentDoneCb(progress);
        Assert.True(s.RunStream(), s.LastErrorText);
        Assert.Equal(Enumerable.Range(200, 50).Select(i => (byte)i), File.ReadAllBytes(dst));
        Assert.Equal(50, s.NumReceived);
        Assert.Equal(50, s.NumSent);
        Assert.Equal(100, pct[^1]);
        Assert.True(s.EndOfStream);

        // Reset re-opens the source for a second run; without a sink, or with a missing file, RunStream fails.
        s.Reset();
        s.SourceFilePart = 1;
        Assert.True(s.RunStream());
        Assert.Equal(100, new FileInfo(dst).Length);
        var noSink = new Stream { SourceFile = src };
        Assert.False(noSink.RunStream());
        Assert.Contains("no sink", noSink.LastErrorText);
        var missing = new Stream { SourceFile = src + ".none", SinkFile = dst };
        Assert.False(missing.RunStream());
        Assert.Contains("Could not find file", missing.LastErrorText);
        GC.KeepAlive(progress);
    }

    [Fact]
    public void StreamSourceFlowsIntoStreamSinkAndStringSourceIsRead()
    {
        var a = new Stream();
        Assert.True(a.SetSourceString("Grüße", "iso-8859-1"));
        var b = new Stream();
        var c = new Stream();
        Assert.True(b.SetSourceStream(a));
        Assert.True(b.SetSinkStream(c));
        Assert.True(b.RunStream());
        Assert.Equal(new byte[] { 0x47, 0x72, 0xFC, 0xDF, 0x65 }, c.ReadBytes());
        Assert.True(c.EndOfStream);
        Assert.False(c.CanRead);

        // ReadBytes takes one chunk of a file source; ReadString takes all the rest.
        string txt = Temp(".txt");
        File.WriteAllText(txt, new string('x', 40));
        var f = new Stream { SourceFile = txt, DefaultChunkSize = 16 };
        Assert.Equal(16, f.ReadBytes().Length);
        Assert.Equal(new string('x', 24), f.ReadString());

        var bytes = new Stream();
        Assert.True(bytes.SetSourceBytes(new byte[] { 1, 2, 3 }));
        Assert.Equal("010203", bytes.ReadBytesENC("hex"));

        // A BOM in the data sets the charset and StringBom.
        var bom = new Stream();
        Assert.True(bom.WriteBytes(Encoding.BigEndianUnicode.GetPreamble().Concat(Encoding.BigEndianUnicode.GetBytes("hi")).ToArray()));
        Assert.Equal("hi", bom.ReadString());
        Assert.True(bom.StringBom);
        Assert.Equal("utf-16BE", bom.StringCharset);
    }

    [Fact]
    public void WritesAreReadBackInEachForm()
    {
        var s = new Stream();
        var sb = new StringBuilder();
        sb.Append("line two\r\n");
        Assert.True(s.WriteString("line one\r\n"));
        Assert.True(s.WriteSb(sb));
        Assert.True(s.WriteBytesENC("3c2d2d3e", "hex"));
        Assert.True(s.WriteByte(65));
        Assert.True(s.WriteBytes(new byte[] { 66, 67, 68 }));
        Assert.True(s.WriteClose());
        Assert.False(s.CanWrite);
        Assert.Equal("line one\r\n", s.ReadToCRLF());
        var got = new StringBuilder();
        Assert.True(s.ReadSb(got));
        Assert.Equal("line two\r\n<-->ABCD", got.GetAsString());
        Assert.True(s.EndOfStream);
        Assert.False(s.ReadSb(got));
        Assert.Equal(3, s.ReadFailReason);

        // Writing after WriteClose fails.
        Assert.False(s.WriteString("late"));
        Assert.Equal(3, s.WriteFailReason);
        Assert.Contains("closed", s.LastErrorText);

        // ReadUntilMatch drops the match; ReadNBytesENC takes exactly N; ReadBd/WriteBd carry bytes; bad encodings fail.
        var t = new Stream();
        t.WriteString("head--BOUNDARY--tail12345");
        Assert.False(t.WriteBytesENC("zz", "hex"));
        Assert.Equal("head", t.ReadUntilMatch("--BOUNDARY--"));
        Assert.Null(t.ReadBytesENC("no-such-encoding"));
        Assert.Equal("dGFpbA==", t.ReadNBytesENC(4, "base64"));
        var bd = new BinData();
        Assert.True(t.ReadBd(bd));
        var u = new Stream();
        Assert.True(u.WriteBd(bd));
        Assert.Equal(Encoding.ASCII.GetBytes("12345"), u.ReadNBytes(5));

        // With a sink file, the writes go to the file; WriteClose closes it.
        var f = new Stream { SinkFile = Temp(".sink") };
        Assert.True(f.WriteString("to ") && f.WriteBd(bd) && f.WriteClose());
        Assert.Equal("to 12345", File.ReadAllText(f.SinkFile));
        Assert.Equal(8, f.NumSent);
        Assert.False(f.WriteString("late"));
    }

    [Fact]
    public void ReadsWaitForDataAndTimeOut()
    {
        var s = new Stream { ReadTimeoutMs = 300 };
        Assert.False(s.DataAvailable);
        s.WriteString("abc");
        Assert.True(s.DataAvailable);
        Assert.Empty(s.ReadNBytes(5));
        Assert.Equal(1, s.ReadFailReason);
        Assert.Equal("abc", s.ReadString());
        Assert.False(s.DataAvailable);

        // A blocked read gets data written later by another thread.
        var later = new Thread(() => { Thread.Sleep(100); s.WriteString("def\r\n"); });
        later.Start();
        Assert.Equal("def\r\n", s.ReadToCRLF());
        later.Join();
    }

    [Fact]
    public void TasksRunReadsWritesAndRunStream()
    {
        string dst = Temp(".out");
        var s = new Stream { SinkFile = dst };
        var done = new List<int>();
        Stream.TaskIdCompleted completed = id => { lock (done) done.Add(id); };
        s.setTaskIdCompletedCb(completed);
        Task run = s.RunStreamAsync();
        Assert.True(run.Run());
        Task w = s.WriteStringAsync("from a task;");
        Assert.Equal(true, w.Finish());
        s.WriteBytes(Encoding.ASCII.GetBytes("from this thread"));
        s.WriteClose();
        Assert.Equal(true, run.Finish());
        Assert.Equal("from a task;from this thread", File.ReadAllText(dst));
        Assert.Equal(2, done.Count);
        GC.KeepAlive(completed);

        var r = new Stream();
        r.SetSourceString("x=1\r\n", "utf-8");
        Assert.Equal("x=1\r\n", r.ReadStringAsync().Finish());
        Assert.Null(r.ReadBytesAsync().Finish());
    }

    [Fact]
    public void PercentDoneCanAbortRunStream()
    {
        var s = new Stream { DefaultChunkSize = 10, SinkFile = Temp(".out") };
        s.SetSourceBytes(new byte[100]);
        Stream.PercentDone stop = (int p, out bool abort) => abort = p >= 30;
        s.setPercentDoneCb(stop);
        Assert.False(s.RunStream());
        GC.KeepAlive(stop);
        Assert.Contains("aborted", s.LastErrorText);
        Assert.Equal(30, s.NumSent);
    }
}
