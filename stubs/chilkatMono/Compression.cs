// Stand-in for the vendor's native library chilkatMono-9_5_0: class Compression, and the codecs Bz2 and UnixCompress share;
// hands the work to SharpZipLib (deflate, zlib, bzip2, reading .Z); writes .Z itself.
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Lzw;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace ChilkatMono;

public sealed partial class CompressionObj : CkBase
{
    public string Algorithm = "deflate", Charset = "utf-8", EncodingMode = "base64";
    // Begin/More/End: the compressor and its output, the inflater (or the input kept till End), the leftovers of encodings.
    MemoryStream zOut, zIn;
    Stream z;
    Inflater inflater;
    Decoder dec;
    byte[] encLeft = [];
    string decLeft = "";

    Encoding Cs => N.Charset(Charset);
    public byte[] Str(string s) => Cs.GetBytes(s ?? "");
    public string Text(byte[] b) => Cs.GetString(b);
    public string Enc(byte[] b) => N.Encode(b, EncodingMode);
    public byte[] Dec(string s) => N.Decode(s, EncodingMode);
    public byte[] Run(byte[] b, bool compress) => Codec.Mem(this, Algorithm, b, compress);
    /// <summary>The Stream's source (or what the application writes to it) through the codec into its sink (or back to the application).</summary>
    public bool Stream(StreamObj s, bool compress)
    {
        var io = new StreamIO(s ?? throw new ArgumentException("no Stream given"));
        Codec.Run(this, Algorithm, io, io, compress);
        s.WriteClose();
        return true;
    }

    public bool Bd(BinDataObj bd, bool compress) { (bd ?? throw new ArgumentException("no BinData given")).Data = Run(bd.Data, compress); return true; }

    // Incremental families; step 0 = Begin, 1 = More, 2 = End. The pieces joined give the one-call result.
    public byte[] CB(byte[] b, int step) => MoreCompress(b, step);
    public string CBE(byte[] b, int step) => EncPart(MoreCompress(b, step), step);
    public byte[] CS(string s, int step) => MoreCompress(Str(s), step);
    public string CSE(string s, int step) => EncPart(MoreCompress(Str(s), step), step);
    public byte[] DB(byte[] b, int step) => MoreDecompress(b, step);
    public byte[] DBE(string s, int step) => MoreDecompress(DecPart(s, step), step);
    public string DS(byte[] b, int step) => TextPart(MoreDecompress(b, step), step);
    public string DSE(string s, int step) => TextPart(MoreDecompress(DecPart(s, step), step), step);

    /// <summary>Feeds the compressor; gives the compressed output it has written so far.</summary>
    byte[] MoreCompress(byte[] b, int step)
    {
        if (step == 0) z = Codec.Wrap(Algorithm, zOut = new MemoryStream(), true);
        if (z == null) throw new InvalidOperationException("no incremental compression was begun");
        z.Write(b ?? []);
        if (step == 2) { z.Dispose(); z = null; }
        var r = zOut.ToArray();
        zOut.SetLength(0);
        return r;
    }

    /// <summary>Inflates deflate and zlib as the pieces come; keeps bzip2 and lzw input till End.</summary>
    byte[] MoreDecompress(byte[] b, int step)
    {
        if (step == 0)
        {
            string a = Codec.Name(Algorithm);
            inflater = a is "deflate" or "zlib" ? new Inflater(a == "deflate") : null;
            zIn = new MemoryStream();
        }
        if (zIn == null) throw new InvalidOperationException("no incremental decompression was begun");
        b ??= [];
        var r = new MemoryStream();
        if (inflater == null) zIn.Write(b);
        else
        {
            if (b.Length > 0 && !inflater.IsFinished) inflater.SetInput(b);
            var buf = new byte[65536];
            for (int n; (n = inflater.Inflate(buf)) > 0;) r.Write(buf, 0, n);
        }
        if (step < 2) return r.ToArray();
        if (inflater == null) r.Write(Run(zIn.ToArray(), false));
        else if (!inflater.IsFinished) throw new InvalidDataException("the compressed data ended early");
        zIn = null;
        return r.ToArray();
    }

    /// <summary>Bytes and characters per unit of an encoding that can be cut into pieces (0: encode all at End).</summary>
    static (int b, int c) Unit(string enc) => (enc ?? "").Trim().ToLowerInvariant() switch
    {
        "base64" or "b64" or "base64url" or "modbase64" => (3, 4),
        "base32" => (5, 8),
        "hex" or "base16" or "hexlower" => (1, 2),
        _ => (0, 0),
    };

    string EncPart(byte[] b, int step)
    {
        byte[] all = [.. step == 0 ? [] : encLeft, .. b];
        int u = Unit(EncodingMode).b, n = step == 2 ? all.Length : u == 0 ? 0 : all.Length / u * u;
        encLeft = all[n..];
        return n == 0 ? "" : Enc(all[..n]);
    }

    byte[] DecPart(string s, int step)
    {
        int u = Unit(EncodingMode).c;
        string all = (step == 0 ? "" : decLeft) + (u > 0 ? string.Concat((s ?? "").Where(c => !char.IsWhiteSpace(c))) : s);
        int n = step == 2 ? all.Length : u == 0 ? 0 : all.Length / u * u;
        decLeft = all[n..];
        return n == 0 ? [] : Dec(all[..n]);
    }

    /// <summary>Decodes with Charset, keeping a character cut between pieces for the next one.</summary>
    string TextPart(byte[] b, int step)
    {
        if (step == 0) dec = Cs.GetDecoder();
        var c = new char[dec.GetCharCount(b, 0, b.Length, step == 2)];
        return new string(c, 0, dec.GetChars(b, 0, b.Length, c, 0, step == 2));
    }
}

/// <summary>The codecs by name, shared by Compression, Bz2 and UnixCompress: copying with PercentDone and abort, files.</summary>
public static class Codec
{
    public static string Name(string alg) => (alg ?? "").Trim().ToLowerInvariant() is var a && a is "deflate" or "zlib" or "bzip2" or "lzw"
        ? a : throw new ArgumentException($"unknown algorithm \"{alg}\" (deflate, zlib, bzip2 or lzw)");

    public static Stream Wrap(string alg, Stream s, bool compress) => (alg = Name(alg)) switch
    {
        // SharpZipLib rather than .NET's DeflateStream, which writes nothing for empty input and takes cut-off data without a word.
        "deflate" or "zlib" when compress => new DeflaterOutputStream(s, new Deflater(Deflater.DEFAULT_COMPRESSION, alg == "deflate"), 65536) { IsStreamOwner = false },
        "deflate" or "zlib" => new InflaterInputStream(s, new Inflater(alg == "deflate")) { IsStreamOwner = false },
        "bzip2" => compress ? new BZip2OutputStream(s) { IsStreamOwner = false } : new BZip2InputStream(s) { IsStreamOwner = false },
        _ => compress ? new LzwWriter(s) : new LzwInputStream(s) { IsStreamOwner = false },
    };

    /// <summary>Copies, firing PercentDone as the seekable stream measured goes through; stops when asked to abort.</summary>
    public static void Pump(CkBase o, Stream from, Stream to, Stream measured)
    {
        var buf = new byte[65536];
        long len = measured.CanSeek ? measured.Length : 0;
        int last = -1;
        for (int n; (n = from.Read(buf)) > 0;)
        {
            to.Write(buf, 0, n);
            int pct = len > 0 ? (int)(measured.Position * 100 / len) : 0;
            if (pct != last ? o.PercentDone(last = pct) : o.Aborted()) throw new OperationCanceledException("aborted by the application");
        }
    }

    public static void Run(CkBase o, string alg, Stream from, Stream to, bool compress)
    {
        if (compress) using (var z = Wrap(alg, to, true)) Pump(o, from, z, from);
        else using (var z = Wrap(alg, from, false)) Pump(o, z, to, from);
    }

    public static byte[] Mem(CkBase o, string alg, byte[] b, bool compress)
    {
        var r = new MemoryStream();
        Run(o, alg, new MemoryStream(b), r, compress);
        return r.ToArray();
    }

    /// <summary>Writes a new file; a write that fails leaves no file behind.</summary>
    public static bool ToFile(string path, Action<Stream> write)
    {
        var f = File.Create(path);
        try { using (f) write(f); return true; }
        catch { File.Delete(path); throw; }
    }

    public static bool MemToFile(CkBase o, string alg, byte[] b, string path, bool compress) => ToFile(path, f => Run(o, alg, new MemoryStream(b), f, compress));

    public static bool Files(CkBase o, string alg, string src, string dest, bool compress)
    {
        using var from = File.OpenRead(src);
        return ToFile(dest, f => Run(o, alg, from, f, compress));
    }
}

/// <summary>Writes Unix compress (.Z): LZW codes of 9 to 16 bits in block mode, in groups of 8 codes as the classic
/// compress writes them (readers skip to the next group when the width changes); a full table is cleared.
/// SharpZipLib only reads this format.</summary>
public sealed class LzwWriter : WriteOnly
{
    readonly Stream s;
    readonly Dictionary<int, int> codes = new();
    int ent = -1, next = 257, bits = 9, nBits, inGroup;
    long acc;

    public LzwWriter(Stream s) { this.s = s; s.Write([0x1F, 0x9D, 0x80 | 16]); }

    public override void Write(byte[] b, int off, int len)
    {
        for (int i = off; i < off + len; i++)
        {
            int c = b[i], key = ent << 8 | c;
            if (ent < 0) ent = c;
            else if (codes.TryGetValue(key, out int code)) ent = code;
            else
            {
                Put(ent);
                if (next == 1 << 16) { Put(256); Pad(); bits = 9; next = 257; codes.Clear(); }
                else { if (next == 1 << bits) { Pad(); bits++; } codes[key] = next++; }
                ent = c;
            }
        }
    }

    void Put(int code)
    {
        acc |= (long)code << nBits;
        nBits += bits;
        inGroup = (inGroup + 1) % 8;
        for (; nBits >= 8; nBits -= 8, acc >>= 8) s.WriteByte((byte)acc);
    }

    void Pad() { while (inGroup != 0) Put(0); }

    protected override void Dispose(bool disposing)
    {
        if (ent >= 0) Put(ent);
        if (nBits > 0) s.WriteByte((byte)acc);
        ent = -1;
        nBits = 0;
        base.Dispose(disposing);
    }
}

/// <summary>A .NET Stream that can only be written to in order.</summary>
public abstract class WriteOnly : Stream
{
    public override bool CanRead => false;
    public override bool CanSeek => false;
    public override bool CanWrite => true;
    public override long Length => throw new NotSupportedException();
    public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    public override void Flush() { }
    public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
    public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
    public override void SetLength(long value) => throw new NotSupportedException();
}

/// <summary>A Chilkat Stream as a .NET Stream: reads its chunks (ReadChunk) and writes to its sink (WriteBytes).</summary>
sealed class StreamIO(StreamObj s) : WriteOnly
{
    byte[] chunk = [];
    int pos;

    public override bool CanRead => true;
    public override void Write(byte[] b, int offset, int count) => s.WriteBytes(b[offset..(offset + count)]);

    public override int Read(byte[] b, int offset, int count)
    {
        for (; pos == chunk.Length; pos = 0)
            if ((chunk = s.ReadChunk()) == null) { chunk = []; return 0; }
        count = Math.Min(count, chunk.Length - pos);
        Array.Copy(chunk, pos, b, offset, count);
        pos += count;
        return count;
    }
}

static unsafe class CompressionApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new CompressionObj());
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_algorithmW")] static IntPtr algorithm(IntPtr p) => O(p).Ret(O(p).Algorithm);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putAlgorithmW")] static void putAlgorithm(IntPtr p, IntPtr v) => O(p).Algorithm = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_charsetW")] static IntPtr charset(IntPtr p) => O(p).Ret(O(p).Charset);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putCharsetW")] static void putCharset(IntPtr p, IntPtr v) => O(p).Charset = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_encodingModeW")] static IntPtr encodingMode(IntPtr p) => O(p).Ret(O(p).EncodingMode);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putEncodingModeW")] static void putEncodingMode(IntPtr p, IntPtr v) => O(p).EncodingMode = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressBytesW")] static int CompressBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.Run(N.Data(d), true));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressBytesAsyncW")] static IntPtr CompressBytesAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<CompressionObj>(p, o => o.Run(b, true)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_compressBytesENCW")] static IntPtr CompressBytesENC(IntPtr p, IntPtr d) => N.Str<CompressionObj>(p, o => o.Enc(o.Run(N.Data(d), true)));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressBytesENCAsyncW")] static IntPtr CompressBytesENCAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<CompressionObj>(p, o => o.Enc(o.Run(b, true))); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressStringW")] static int CompressString(IntPtr p, IntPtr a, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.Run(o.Str(N.S(a)), true));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressStringAsyncW")] static IntPtr CompressStringAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<CompressionObj>(p, o => o.Run(o.Str(s), true)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_compressStringENCW")] static IntPtr CompressStringENC(IntPtr p, IntPtr a) => N.Str<CompressionObj>(p, o => o.Enc(o.Run(o.Str(N.S(a)), true)));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressStringENCAsyncW")] static IntPtr CompressStringENCAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<CompressionObj>(p, o => o.Enc(o.Run(o.Str(s), true))); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressBytesW")] static int DecompressBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.Run(N.Data(d), false));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressBytesAsyncW")] static IntPtr DecompressBytesAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<CompressionObj>(p, o => o.Run(b, false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressBytesENCW")] static int DecompressBytesENC(IntPtr p, IntPtr a, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.Run(o.Dec(N.S(a)), false));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressBytesENCAsyncW")] static IntPtr DecompressBytesENCAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<CompressionObj>(p, o => o.Run(o.Dec(s), false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_decompressStringW")] static IntPtr DecompressString(IntPtr p, IntPtr d) => N.Str<CompressionObj>(p, o => o.Text(o.Run(N.Data(d), false)));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressStringAsyncW")] static IntPtr DecompressStringAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<CompressionObj>(p, o => o.Text(o.Run(b, false))); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_decompressStringENCW")] static IntPtr DecompressStringENC(IntPtr p, IntPtr a) => N.Str<CompressionObj>(p, o => o.Text(o.Run(o.Dec(N.S(a)), false)));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressStringENCAsyncW")] static IntPtr DecompressStringENCAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<CompressionObj>(p, o => o.Text(o.Run(o.Dec(s), false))); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginCompressBytesW")] static int BeginCompressBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.CB(N.Data(d), 0));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginCompressBytesAsyncW")] static IntPtr BeginCompressBytesAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<CompressionObj>(p, o => o.CB(b, 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_beginCompressBytesENCW")] static IntPtr BeginCompressBytesENC(IntPtr p, IntPtr d) => N.Str<CompressionObj>(p, o => o.CBE(N.Data(d), 0));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginCompressBytesENCAsyncW")] static IntPtr BeginCompressBytesENCAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<CompressionObj>(p, o => o.CBE(b, 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginCompressStringW")] static int BeginCompressString(IntPtr p, IntPtr a, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.CS(N.S(a), 0));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginCompressStringAsyncW")] static IntPtr BeginCompressStringAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<CompressionObj>(p, o => o.CS(s, 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_beginCompressStringENCW")] static IntPtr BeginCompressStringENC(IntPtr p, IntPtr a) => N.Str<CompressionObj>(p, o => o.CSE(N.S(a), 0));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginCompressStringENCAsyncW")] static IntPtr BeginCompressStringENCAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<CompressionObj>(p, o => o.CSE(s, 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginDecompressBytesW")] static int BeginDecompressBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.DB(N.Data(d), 0));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginDecompressBytesAsyncW")] static IntPtr BeginDecompressBytesAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<CompressionObj>(p, o => o.DB(b, 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginDecompressBytesENCW")] static int BeginDecompressBytesENC(IntPtr p, IntPtr a, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.DBE(N.S(a), 0));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginDecompressBytesENCAsyncW")] static IntPtr BeginDecompressBytesENCAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<CompressionObj>(p, o => o.DBE(s, 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_beginDecompressStringW")] static IntPtr BeginDecompressString(IntPtr p, IntPtr d) => N.Str<CompressionObj>(p, o => o.DS(N.Data(d), 0));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginDecompressStringAsyncW")] static IntPtr BeginDecompressStringAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<CompressionObj>(p, o => o.DS(b, 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_beginDecompressStringENCW")] static IntPtr BeginDecompressStringENC(IntPtr p, IntPtr a) => N.Str<CompressionObj>(p, o => o.DSE(N.S(a), 0));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_BeginDecompressStringENCAsyncW")] static IntPtr BeginDecompressStringENCAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<CompressionObj>(p, o => o.DSE(s, 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreCompressBytesW")] static int MoreCompressBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.CB(N.Data(d), 1));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreCompressBytesAsyncW")] static IntPtr MoreCompressBytesAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<CompressionObj>(p, o => o.CB(b, 1)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_moreCompressBytesENCW")] static IntPtr MoreCompressBytesENC(IntPtr p, IntPtr d) => N.Str<CompressionObj>(p, o => o.CBE(N.Data(d), 1));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreCompressBytesENCAsyncW")] static IntPtr MoreCompressBytesENCAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<CompressionObj>(p, o => o.CBE(b, 1)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreCompressStringW")] static int MoreCompressString(IntPtr p, IntPtr a, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.CS(N.S(a), 1));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreCompressStringAsyncW")] static IntPtr MoreCompressStringAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<CompressionObj>(p, o => o.CS(s, 1)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_moreCompressStringENCW")] static IntPtr MoreCompressStringENC(IntPtr p, IntPtr a) => N.Str<CompressionObj>(p, o => o.CSE(N.S(a), 1));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreCompressStringENCAsyncW")] static IntPtr MoreCompressStringENCAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<CompressionObj>(p, o => o.CSE(s, 1)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreDecompressBytesW")] static int MoreDecompressBytes(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.DB(N.Data(d), 1));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreDecompressBytesAsyncW")] static IntPtr MoreDecompressBytesAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<CompressionObj>(p, o => o.DB(b, 1)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreDecompressBytesENCW")] static int MoreDecompressBytesENC(IntPtr p, IntPtr a, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.DBE(N.S(a), 1));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreDecompressBytesENCAsyncW")] static IntPtr MoreDecompressBytesENCAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<CompressionObj>(p, o => o.DBE(s, 1)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_moreDecompressStringW")] static IntPtr MoreDecompressString(IntPtr p, IntPtr d) => N.Str<CompressionObj>(p, o => o.DS(N.Data(d), 1));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreDecompressStringAsyncW")] static IntPtr MoreDecompressStringAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<CompressionObj>(p, o => o.DS(b, 1)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_moreDecompressStringENCW")] static IntPtr MoreDecompressStringENC(IntPtr p, IntPtr a) => N.Str<CompressionObj>(p, o => o.DSE(N.S(a), 1));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_MoreDecompressStringENCAsyncW")] static IntPtr MoreDecompressStringENCAsync(IntPtr p, IntPtr a) { var s = N.S(a); return N.Async<CompressionObj>(p, o => o.DSE(s, 1)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndCompressBytesW")] static int EndCompressBytes(IntPtr p, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.CB(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndCompressBytesAsyncW")] static IntPtr EndCompressBytesAsync(IntPtr p) => N.Async<CompressionObj>(p, o => o.CB(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_endCompressBytesENCW")] static IntPtr EndCompressBytesENC(IntPtr p) => N.Str<CompressionObj>(p, o => o.CBE(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndCompressBytesENCAsyncW")] static IntPtr EndCompressBytesENCAsync(IntPtr p) => N.Async<CompressionObj>(p, o => o.CBE(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndCompressStringW")] static int EndCompressString(IntPtr p, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.CS(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndCompressStringAsyncW")] static IntPtr EndCompressStringAsync(IntPtr p) => N.Async<CompressionObj>(p, o => o.CS(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_endCompressStringENCW")] static IntPtr EndCompressStringENC(IntPtr p) => N.Str<CompressionObj>(p, o => o.CSE(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndCompressStringENCAsyncW")] static IntPtr EndCompressStringENCAsync(IntPtr p) => N.Async<CompressionObj>(p, o => o.CSE(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndDecompressBytesW")] static int EndDecompressBytes(IntPtr p, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.DB(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndDecompressBytesAsyncW")] static IntPtr EndDecompressBytesAsync(IntPtr p) => N.Async<CompressionObj>(p, o => o.DB(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndDecompressBytesENCW")] static int EndDecompressBytesENC(IntPtr p, IntPtr r) => N.Bytes<CompressionObj>(p, r, o => o.DBE(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndDecompressBytesENCAsyncW")] static IntPtr EndDecompressBytesENCAsync(IntPtr p) => N.Async<CompressionObj>(p, o => o.DBE(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_endDecompressStringW")] static IntPtr EndDecompressString(IntPtr p) => N.Str<CompressionObj>(p, o => o.DS(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndDecompressStringAsyncW")] static IntPtr EndDecompressStringAsync(IntPtr p) => N.Async<CompressionObj>(p, o => o.DS(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_endDecompressStringENCW")] static IntPtr EndDecompressStringENC(IntPtr p) => N.Str<CompressionObj>(p, o => o.DSE(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_EndDecompressStringENCAsyncW")] static IntPtr EndDecompressStringENCAsync(IntPtr p) => N.Async<CompressionObj>(p, o => o.DSE(null, 2));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressBdW")] static int CompressBd(IntPtr p, IntPtr bd) => N.B<CompressionObj>(p, o => o.Bd(N.Ref<BinDataObj>(bd), true));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressBdAsyncW")] static IntPtr CompressBdAsync(IntPtr p, IntPtr bd) { var d = N.Ref<BinDataObj>(bd); return N.Async<CompressionObj>(p, o => o.Bd(d, true)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressBdW")] static int DecompressBd(IntPtr p, IntPtr bd) => N.B<CompressionObj>(p, o => o.Bd(N.Ref<BinDataObj>(bd), false));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressBdAsyncW")] static IntPtr DecompressBdAsync(IntPtr p, IntPtr bd) { var d = N.Ref<BinDataObj>(bd); return N.Async<CompressionObj>(p, o => o.Bd(d, false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressFileW")] static int CompressFile(IntPtr p, IntPtr a, IntPtr b) => N.B<CompressionObj>(p, o => Codec.Files(o, o.Algorithm, N.S(a), N.S(b), true));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressFileAsyncW")] static IntPtr CompressFileAsync(IntPtr p, IntPtr a, IntPtr b) { string s = N.S(a), d = N.S(b); return N.Async<CompressionObj>(p, o => Codec.Files(o, o.Algorithm, s, d, true)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressFileW")] static int DecompressFile(IntPtr p, IntPtr a, IntPtr b) => N.B<CompressionObj>(p, o => Codec.Files(o, o.Algorithm, N.S(a), N.S(b), false));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressFileAsyncW")] static IntPtr DecompressFileAsync(IntPtr p, IntPtr a, IntPtr b) { string s = N.S(a), d = N.S(b); return N.Async<CompressionObj>(p, o => Codec.Files(o, o.Algorithm, s, d, false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressStreamW")] static int CompressStream(IntPtr p, IntPtr s) => N.B<CompressionObj>(p, o => o.Stream(N.Ref<StreamObj>(s), true));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_CompressStreamAsyncW")] static IntPtr CompressStreamAsync(IntPtr p, IntPtr s) { var st = StreamObj.Fed(s); return N.Async<CompressionObj>(p, o => o.Stream(st, true)); }
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressStreamW")] static int DecompressStream(IntPtr p, IntPtr s) => N.B<CompressionObj>(p, o => o.Stream(N.Ref<StreamObj>(s), false));
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DecompressStreamAsyncW")] static IntPtr DecompressStreamAsync(IntPtr p, IntPtr s) { var st = StreamObj.Fed(s); return N.Async<CompressionObj>(p, o => o.Stream(st, false)); }

    static CompressionObj O(IntPtr p) => N.Obj<CompressionObj>(p);
}
