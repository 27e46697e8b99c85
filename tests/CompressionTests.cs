using System.IO.Compression;
using System.Text;
using Xunit;

namespace Chilkat.Tests;

public class CompressionTests
{
    static readonly byte[] Sample = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Range(0, 400).Select(i => $"line {i % 37} of the sample, ")));

    static byte[] Join(params byte[][] parts) => parts.SelectMany(b => b).ToArray();

    static string Tmp(string name) => Path.Combine(Path.GetTempPath(), "ckcompression-" + Guid.NewGuid().ToString("N") + name);

    [Fact]
    public void OneCallRoundTripsEveryAlgorithm()
    {
        var c = new Compression();
        foreach (var alg in new[] { "deflate", "zlib", "bzip2", "lzw" })
        {
            c.Algorithm = alg;
            byte[] z = c.CompressBytes(Sample);
            Assert.True(c.LastMethodSuccess, c.LastErrorText);
            Assert.True(z.Length < Sample.Length / 4, alg);
            Assert.Equal(Sample, c.DecompressBytes(z));
        }
        c.Algorithm = "zlib";
        using (var zs = new ZLibStream(new MemoryStream(c.CompressBytes(Sample)), CompressionMode.Decompress))
        {
            var back = new MemoryStream();
            zs.CopyTo(back);
            Assert.Equal(Sample, back.ToArray());
        }
        c.Algorithm = "ppmd";
        Assert.Empty(c.CompressBytes(Sample));
        Assert.False(c.LastMethodSuccess);
        Assert.Contains("unknown algorithm", c.LastErrorText);
    }

    [Fact]
    public void StringsFollowCharsetAndEncodingMode()
    {
        var c = new Compression { Algorithm = "deflate", Charset = "iso-8859-1", EncodingMode = "hex" };
        byte[] z = c.CompressString("héllo");
        c.Charset = "utf-8";
        Assert.Equal(new byte[] { 0x68, 0xE9, 0x6C, 0x6C, 0x6F }, c.DecompressBytes(z));
        string hex = c.CompressStringENC("grüße, grüße");
        Assert.Matches("^[0-9A-F]+$", hex);
        Assert.Equal("grüße, grüße", c.DecompressStringENC(hex));
        Assert.Equal(Sample, c.DecompressBytesENC(c.CompressBytesENC(Sample)));
        Assert.Equal("grüße", c.DecompressString(c.CompressString("grüße")));
        c.EncodingMode = "base64";
        Assert.Null(c.DecompressStringENC("not base64!"));
        Assert.False(c.LastMethodSuccess);
    }

    [Fact]
    public void BinDataIsChangedInPlace()
    {
        var c = new Compression { Algorithm = "deflate" };
        var bd = new BinData();
        var sb = new StringBuilder();
        Assert.True(c.CompressBd(bd));
        Assert.True(c.CompressBd(bd));
        sb.AppendBd(bd, "iso-8859-1", 0, 0);
        sb.Encode("hex", "iso-8859-1");
        Assert.Equal(Convert.ToHexString(c.CompressBytes(c.CompressBytes(new byte[0]))), sb.GetAsString());
        Assert.True(c.DecompressBd(bd));
        Assert.True(c.DecompressBd(bd));
        Assert.False(c.DecompressBd(bd));
        Assert.False(c.CompressBd(null));
    }

    [Fact]
    public void FilesWithProgressAndAbort()
    {
        string src = Tmp(".txt"), z = Tmp(".bz2"), back = Tmp(".out");
        var big = new byte[1 << 20];
        new Random(5).NextBytes(big);
        File.WriteAllBytes(src, big);
        var c = new Compression { Algorithm = "bzip2" };
        var pcts = new List<int>();
        Compression.PercentDone cb = (int pct, out bool abort) => { pcts.Add(pct); abort = false; };
        c.setPercentDoneCb(cb);
        Assert.True(c.CompressFile(src, z), c.LastErrorText);
        Assert.True(c.DecompressFile(z, back), c.LastErrorText);
        Assert.Equal(big, File.ReadAllBytes(back));
        Assert.Equal(100, pcts.Max());
        Assert.True(pcts.Count > 4);

        cb = (int pct, out bool abort) => abort = pct >= 10;
        c.setPercentDoneCb(cb);
        File.Delete(back);
        Assert.False(c.DecompressFile(z, back));
        Assert.Contains("aborted", c.LastErrorText);
        Assert.False(File.Exists(back));
        GC.KeepAlive(cb);

        Assert.False(c.DecompressFile(src, back));
        Assert.False(File.Exists(back));
        Assert.False(c.CompressFile(src + ".missing", back));
        Assert.Contains("CompressFile", c.LastErrorText);
        foreach (var f in new[] { src, z }) File.Delete(f);
    }

    [Fact]
    public void IncrementalPiecesJoinToTheOneCallResult()
    {
        var c = new Compression { Algorithm = "deflate", EncodingMode = "base64" };
        byte[] whole = c.CompressBytes(Sample);
        Assert.Equal(whole, Join(c.BeginCompressBytes(Sample[..1000]), c.MoreCompressBytes(Sample[1000..5001]), c.MoreCompressBytes(Sample[5001..]), c.EndCompressBytes()));
        Assert.Equal(Convert.ToBase64String(whole), c.BeginCompressBytesENC(Sample[..7]) + c.MoreCompressBytesENC(Sample[7..]) + c.EndCompressBytesENC());
        Assert.Equal(whole, Join(c.BeginCompressString(Encoding.UTF8.GetString(Sample[..500])), c.MoreCompressString(Encoding.UTF8.GetString(Sample[500..])), c.EndCompressString()));

        foreach (var alg in new[] { "zlib", "bzip2" })
        {
            c.Algorithm = alg;
            byte[] z = c.CompressBytes(Sample);
            Assert.Equal(Sample, Join(c.BeginDecompressBytes(z[..3]), c.MoreDecompressBytes(z[3..11]), c.MoreDecompressBytes(z[11..]), c.EndDecompressBytes()));
        }
        c.Algorithm = "deflate";
        c.EncodingMode = "hex";
        string hex = c.CompressStringENC("€uro and € again");
        Assert.Equal("€uro and € again", c.BeginDecompressStringENC(hex[..5]) + c.MoreDecompressStringENC(hex[5..]) + c.EndDecompressStringENC());
        Assert.Equal(Encoding.UTF8.GetBytes("€uro and € again"), Join(c.BeginDecompressBytesENC(hex[..3]), c.MoreDecompressBytesENC(hex[3..]), c.EndDecompressBytesENC()));
        // Pieces of the output cut through the 3-byte UTF-8 of €: the cut character waits for the next piece.
        string euros = string.Concat(Enumerable.Range(0, 3000).Select(i => i % 7 == 0 ? "€" : ((char)('a' + i * 31 % 26)).ToString()));
        byte[] zb = c.CompressString(euros);
        var text = new System.Text.StringBuilder(c.BeginDecompressString(zb[..50]));
        for (int i = 50; i < zb.Length; i += 50) text.Append(c.MoreDecompressString(zb[i..Math.Min(i + 50, zb.Length)]));
        Assert.Equal(euros, text.Append(c.EndDecompressString()).ToString());
        Assert.Equal(hex, c.BeginCompressStringENC("€uro and ") + c.MoreCompressStringENC("€ again") + c.EndCompressStringENC());

        Assert.Empty(c.BeginDecompressBytes(whole[..10]));
        Assert.Empty(c.EndDecompressBytes());
        Assert.Contains("ended early", c.LastErrorText);
        Assert.Empty(c.EndCompressBytes());
        Assert.Contains("no incremental compression was begun", c.LastErrorText);
    }

    [Fact]
    public void TasksCopyTheirArgumentsAndGiveTheResult()
    {
        var c = new Compression { Algorithm = "zlib", EncodingMode = "base64" };
        var input = (byte[])Sample.Clone();
        var ids = new List<int>();
        Compression.TaskIdCompleted done = id => { lock (ids) ids.Add(id); };
        c.setTaskIdCompletedCb(done);
        Task t = c.CompressBytesAsync(input);
        input[0] ^= 0xFF;
        Assert.True(t.Run());
        byte[] z = (byte[])t.Finish();
        Assert.Equal(Sample, c.DecompressBytes(z));
        Assert.Equal(Convert.ToBase64String(z), c.CompressStringENCAsync(Encoding.UTF8.GetString(Sample)).Finish());
        Assert.Null(c.DecompressBytesAsync(Sample).Finish());
        Assert.True(SpinWait.SpinUntil(() => ids.Count == 3, 5000));
        GC.KeepAlive(done);
        Assert.False(c.UnlockComponent("Anything"));
    }

    [Fact]
    public void StreamsGoFromSourceThroughTheCodecToSink()
    {
        string src = Tmp(".txt"), z = Tmp(".z"), back = Tmp(".out");
        File.WriteAllBytes(src, Sample);
        var c = new Compression { Algorithm = "lzw" };
        Assert.True(c.CompressStream(new Stream { SourceFile = src, SinkFile = z, DefaultChunkSize = 1000 }));
        Assert.Equal(Sample, c.DecompressBytes(File.ReadAllBytes(z)));

        var fromBytes = new Stream();
        Assert.True(fromBytes.SetSourceBytes(File.ReadAllBytes(z)));
        Assert.True(c.DecompressStream(fromBytes));
        var read = new MemoryStream();
        while (!fromBytes.EndOfStream) read.Write(fromBytes.ReadBytes());
        Assert.Equal(Sample, read.ToArray());

        // The application writes the compressed data in pieces while the task decompresses it into the sink file.
        var written = new Stream { SinkFile = back };
        Task t = c.DecompressStreamAsync(written);
        Assert.True(t.Run());
        byte[] zs = File.ReadAllBytes(z);
        for (int i = 0; i < zs.Length; i += 100) Assert.True(written.WriteBytes(zs[i..Math.Min(i + 100, zs.Length)]));
        Assert.True(written.WriteClose());
        Assert.True((bool)t.Finish());
        Assert.Equal(Sample, File.ReadAllBytes(back));

        var garbage = new Stream();
        Assert.True(garbage.SetSourceBytes(Sample));
        Assert.False(c.DecompressStream(garbage));
        Assert.False(c.CompressStream(null));
        foreach (var f in new[] { src, z, back }) File.Delete(f);
    }
}
