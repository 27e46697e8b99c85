// Stand-in for the vendor's native library chilkatMono-9_5_0: class Stream; hands the work to .NET (System.IO, System.Text).
using System.Text;

namespace ChilkatMono;

/// <summary>A thread-safe byte queue: writers Put and Close; readers hold its lock and wait with More, then Take.
/// A source's queue pulls its chunks from Pull (null: the end).</summary>
public sealed class BytePipe
{
    byte[] buf = Array.Empty<byte>();
    int head, tail;
    long lastData = -1;
    public bool Closed;
    public Func<byte[]> Pull;
    public int Count => tail - head;
    public bool End { get { lock (this) return Closed && Count == 0; } }
    public ReadOnlySpan<byte> Data => buf.AsSpan(head, Count);

    public static BytePipe Of(byte[] b) { var p = new BytePipe(); p.Put(b); p.Close(); return p; }

    public void Put(ReadOnlySpan<byte> b)
    {
        lock (this)
        {
            if (Closed) throw new IOException("the write-end of the stream is closed");
            if (tail + b.Length > buf.Length)
            {
                var nb = new byte[Math.Max(2 * (Count + b.Length), 4096)];
                Data.CopyTo(nb);
                (tail, head, buf) = (Count, 0, nb);
            }
            b.CopyTo(buf.AsSpan(tail));
            tail += b.Length;
            lastData = Environment.TickCount64;
            Monitor.PulseAll(this);
        }
    }

    public void Close() { lock (this) { Closed = true; Monitor.PulseAll(this); } }

    public byte[] Take(int n) { var r = Data[..n].ToArray(); head += n; if (head == tail) head = tail = 0; return r; }

    /// <summary>Under the lock: waits until more than `have` bytes are buffered; false at the end. Fails on abort, or
    /// after ReadTimeoutMs without data (counted only once some data has come, as the wrapper's doc says).</summary>
    public bool More(int have, StreamObj o)
    {
        long start = Environment.TickCount64;
        while (Count <= have)
        {
            if (Pull != null)
            {
                var c = Pull();
                if (c == null) { Pull = null; Closed = true; } else Put(c);
                continue;
            }
            if (Closed) return false;
            if (o.Aborted()) { o.ReadFailReason = 2; throw new OperationCanceledException("aborted"); }
            if (lastData >= 0 && o.ReadTimeoutMs > 0 && Environment.TickCount64 - Math.Max(start, lastData) > o.ReadTimeoutMs)
            { o.ReadFailReason = 1; throw new TimeoutException($"no data within ReadTimeoutMs ({o.ReadTimeoutMs} ms)"); }
            Monitor.Wait(this, 50);
        }
        return true;
    }
}

/// <summary>A byte pipe with an optional source (bytes, string, file part, another Stream) and sink (file, another
/// Stream). The application's writes go into the pipe; a consumer (RunStream, Compression, Crypt2, Rest) reads the
/// source or the pipe and writes the sink or the pipe, where the application's reads find it.</summary>
public sealed partial class StreamObj : CkBase
{
    public int DefaultChunkSize = 65536, ReadTimeoutMs = 1000, WriteTimeoutMs = 120000, SourceFilePart, SourceFilePartSize;
    /// <summary>Read: 0 ok, 1 timeout, 2 aborted, 3 end of stream. Write: 0 ok, 3 the write-end is closed.</summary>
    public int ReadFailReason, WriteFailReason;
    public long Length, NumReceived, NumSent;
    public string SourceFile = "", SinkFile = "", StringCharset = "utf-8";
    public bool StringBom;
    BytePipe q = new(), src;
    Func<BytePipe> mkSrc;
    StreamObj sinkStream;
    FileStream sinkFs;
    bool sinkClosed;
    volatile bool consumer;

    BytePipe In => src ?? q;
    /// <summary>The application reads the source, or what was written into the pipe (by it, or by a consumer with no sink).</summary>
    public BytePipe AppIn => src != null && !(consumer && SinkFile == "" && sinkStream == null) ? src : q;
    public bool WriteClosed => q.Closed;

    /// <summary>Consumer API: the next chunk of the source (or of what the application wrote); blocks until data; null at the end of the stream.</summary>
    public byte[] ReadChunk() { consumer = true; var p = In; lock (p) return p.More(0, this) ? Got(p.Take(Math.Min(p.Count, Math.Max(DefaultChunkSize, 1)))) : null; }
    /// <summary>Consumer API: writes to the sink (file or Stream), else into this stream for the application's reads.</summary>
    public void WriteBytes(byte[] b)
    {
        if (sinkStream != null) sinkStream.WriteBytes(b);
        else if (SinkFile != "") (sinkFs ??= sinkClosed ? throw new IOException("the sink file is closed") : File.Create(SinkFile)).Write(b);
        else q.Put(b);
        NumSent += b.Length;
    }
    /// <summary>Consumer API: ends the output (closes the sink file, ends the sink Stream, or ends this stream).</summary>
    public void WriteClose()
    {
        if (sinkStream != null) sinkStream.WriteClose();
        else if (SinkFile == "") q.Close();
        else if (!sinkClosed) (sinkFs ?? File.Create(SinkFile)).Dispose();
        (sinkFs, sinkClosed) = (null, SinkFile != "");
    }
    /// <summary>Consumer API: true when the source (or what the application wrote) is used up.</summary>
    public bool EndOfStream => In.End;

    byte[] Got(byte[] b) { NumReceived += b.Length; return b; }

    Exception Eos() { ReadFailReason = 3; return new EndOfStreamException("end of stream: no more data"); }

    T Read<T>(Func<BytePipe, T> f) { ReadFailReason = 0; var p = AppIn; lock (p) return f(p); }

    /// <summary>What is there (waiting for at least one byte); rest: a source (bytes, string, file, Stream) to its end.</summary>
    public byte[] ReadAvail(bool rest = false) => Read(p =>
    {
        if (!p.More(0, this)) throw Eos();
        while (rest && p.Pull != null && p.More(p.Count, this)) { }
        return Got(p.Take(p.Count));
    });

    public byte[] ReadN(int n) => Read(p =>
    {
        while (p.Count < n && p.More(p.Count, this)) { }
        return p.Count >= n ? Got(p.Take(Math.Max(n, 0))) : throw Eos();
    });

    /// <summary>Up to the first match (kept in the result when keep, else dropped), or to the end.</summary>
    public byte[] ReadUntil(byte[] m, bool keep) => Read(p =>
    {
        if (m.Length == 0) throw new ArgumentException("the match string is empty");
        int i;
        while ((i = p.Data.IndexOf(m)) < 0 && p.More(p.Count, this)) { }
        if (i < 0) return p.Count > 0 ? Got(p.Take(p.Count)) : throw Eos();
        var r = Got(p.Take(keep ? i + m.Length : i));
        if (!keep) Got(p.Take(m.Length));
        return r;
    });

    static readonly Encoding[] Boms = { Encoding.UTF8, Encoding.UTF32, new UTF32Encoding(true, true), Encoding.Unicode, Encoding.BigEndianUnicode };

    /// <summary>Bytes to text by StringCharset; a BOM sets StringBom and the charset.</summary>
    public string Text(byte[] b)
    {
        foreach (var e in Boms)
            if (b.AsSpan().StartsWith(e.Preamble)) { (StringBom, StringCharset) = (true, e.WebName); return e.GetString(b.AsSpan(e.Preamble.Length)); }
        return N.Charset(StringCharset).GetString(b);
    }

    public byte[] Bytes(string s) => N.Charset(StringCharset).GetBytes(s ?? "");

    public static string Enc(string enc, Func<byte[]> read) { N.Encode(Array.Empty<byte>(), enc); return N.Encode(read(), enc); }

    /// <summary>The application's write: to the sink when one is set and no consumer reads this stream, else into the pipe.</summary>
    public bool Write(byte[] b) { WriteFailReason = q.Closed ? 3 : 0; if (Direct && !q.Closed) WriteBytes(b); else q.Put(b); return true; }

    public bool EndWrite() { if (Direct) WriteClose(); q.Close(); return true; }

    bool Direct => !consumer && (SinkFile != "" || sinkStream != null);
    /// <summary>Marks a stream handed to a consumer's task, so that the application's writes feed the consumer.</summary>
    public static StreamObj Fed(IntPtr h) { var s = N.Ref<StreamObj>(h); if (s != null) s.consumer = true; return s; }

    public bool Source(Func<BytePipe> mk) { mkSrc = mk; src = mk?.Invoke(); consumer = false; return true; }

    public bool SourceString(string s, string charset)
    {
        StringCharset = string.IsNullOrEmpty(charset) ? "utf-8" : charset;
        var e = N.Charset(StringCharset);
        byte[] b = [.. StringBom ? e.Preamble : default, .. e.GetBytes(s ?? "")];
        Length = b.Length;
        return Source(() => BytePipe.Of(b));
    }

    public void PutSourceFile(string path) { SourceFile = path ?? ""; Source(SourceFile == "" ? null : (Func<BytePipe>)FilePipe); }

    /// <summary>The source file, or its SourceFilePart'th part of SourceFilePartSize bytes, read DefaultChunkSize at a time.</summary>
    BytePipe FilePipe()
    {
        FileStream fs = null;
        long left = 0;
        return new BytePipe
        {
            Pull = () =>
            {
                if (fs == null)
                {
                    fs = File.OpenRead(SourceFile);
                    bool part = SourceFilePart > 0 && SourceFilePartSize > 0;
                    fs.Position = Math.Min(part ? (long)SourceFilePartSize * (SourceFilePart - 1) : 0, fs.Length);
                    Length = left = part ? Math.Min(SourceFilePartSize, fs.Length - fs.Position) : fs.Length;
                }
                var b = new byte[Math.Min(left, Math.Max(DefaultChunkSize, 1))];
                int n = fs.ReadAtLeast(b, b.Length, false);
                left -= n;
                if (n == 0) fs.Dispose();
                return n == 0 ? null : b[..n];
            }
        };
    }

    public void SetSink(string file, StreamObj s) { sinkFs?.Dispose(); (SinkFile, sinkStream, sinkFs, sinkClosed) = (file ?? "", s, null, false); }

    /// <summary>Re-opens the source, empties the pipe and re-opens the sink.</summary>
    public void Reset() { SetSink(SinkFile, sinkStream); Source(mkSrc); q = new BytePipe(); NumReceived = NumSent = 0; }

    /// <summary>Pumps the source (or what the application writes) to the sink in chunks, then closes the sink.</summary>
    public bool RunStream()
    {
        if (SinkFile == "" && sinkStream == null) throw new InvalidOperationException("no sink: set SinkFile or call SetSinkStream");
        NumReceived = NumSent = 0;
        int last = -1;
        for (byte[] c; (c = ReadChunk()) != null;)
        {
            WriteBytes(c);
            int pct = Length > 0 ? (int)Math.Min(100, NumReceived * 100 / Length) : -1;
            if ((pct != last && pct >= 0 && PercentDone(last = pct)) || Aborted()) throw new OperationCanceledException("aborted by the application");
        }
        WriteClose();
        return true;
    }
}

static unsafe class StreamApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new StreamObj());
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getAbortCurrentW")] static int getAbortCurrent(IntPtr p) => N.Base(p).AbortCurrent ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putAbortCurrentW")] static void putAbortCurrent(IntPtr p, int v) => N.Base(p).AbortCurrent = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    static T Arg<T>(IntPtr h) where T : class => N.Ref<T>(h) ?? throw new ArgumentNullException(typeof(T).Name[..^3], "null object");
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getCanReadW")] static int getCanRead(IntPtr p) => N.Obj<StreamObj>(p).AppIn.End ? 0 : 1;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getCanWriteW")] static int getCanWrite(IntPtr p) => N.Obj<StreamObj>(p).WriteClosed ? 0 : 1;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getDataAvailableW")] static int getDataAvailable(IntPtr p) => N.Obj<StreamObj>(p).AppIn.Count > 0 ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getDefaultChunkSizeW")] static int getDefaultChunkSize(IntPtr p) => N.Obj<StreamObj>(p).DefaultChunkSize;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putDefaultChunkSizeW")] static void putDefaultChunkSize(IntPtr p, int v) => N.Obj<StreamObj>(p).DefaultChunkSize = v;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getEndOfStreamW")] static int getEndOfStream(IntPtr p) => N.Obj<StreamObj>(p).AppIn.End ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getIsWriteClosedW")] static int getIsWriteClosed(IntPtr p) => N.Obj<StreamObj>(p).WriteClosed ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getLengthW")] static long getLength(IntPtr p) => N.Obj<StreamObj>(p).Length;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putLengthW")] static void putLength(IntPtr p, long v) => N.Obj<StreamObj>(p).Length = v;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getLength32W")] static int getLength32(IntPtr p) => (int)N.Obj<StreamObj>(p).Length;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putLength32W")] static void putLength32(IntPtr p, int v) => N.Obj<StreamObj>(p).Length = v;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getNumReceivedW")] static long getNumReceived(IntPtr p) => N.Obj<StreamObj>(p).NumReceived;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getNumSentW")] static long getNumSent(IntPtr p) => N.Obj<StreamObj>(p).NumSent;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getReadFailReasonW")] static int getReadFailReason(IntPtr p) => N.Obj<StreamObj>(p).ReadFailReason;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getReadTimeoutMsW")] static int getReadTimeoutMs(IntPtr p) => N.Obj<StreamObj>(p).ReadTimeoutMs;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putReadTimeoutMsW")] static void putReadTimeoutMs(IntPtr p, int v) => N.Obj<StreamObj>(p).ReadTimeoutMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_sinkFileW")] static IntPtr sinkFile(IntPtr p) => N.Base(p).Ret(N.Obj<StreamObj>(p).SinkFile);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putSinkFileW")] static void putSinkFile(IntPtr p, IntPtr v) => N.Obj<StreamObj>(p).SetSink(N.S(v), null);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_sourceFileW")] static IntPtr sourceFile(IntPtr p) => N.Base(p).Ret(N.Obj<StreamObj>(p).SourceFile);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putSourceFileW")] static void putSourceFile(IntPtr p, IntPtr v) => N.Obj<StreamObj>(p).PutSourceFile(N.S(v));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getSourceFilePartW")] static int getSourceFilePart(IntPtr p) => N.Obj<StreamObj>(p).SourceFilePart;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putSourceFilePartW")] static void putSourceFilePart(IntPtr p, int v) => N.Obj<StreamObj>(p).SourceFilePart = v;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getSourceFilePartSizeW")] static int getSourceFilePartSize(IntPtr p) => N.Obj<StreamObj>(p).SourceFilePartSize;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putSourceFilePartSizeW")] static void putSourceFilePartSize(IntPtr p, int v) => N.Obj<StreamObj>(p).SourceFilePartSize = v;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getStringBomW")] static int getStringBom(IntPtr p) => N.Obj<StreamObj>(p).StringBom ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putStringBomW")] static void putStringBom(IntPtr p, int v) => N.Obj<StreamObj>(p).StringBom = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_stringCharsetW")] static IntPtr stringCharset(IntPtr p) => N.Base(p).Ret(N.Obj<StreamObj>(p).StringCharset);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putStringCharsetW")] static void putStringCharset(IntPtr p, IntPtr v) => N.Obj<StreamObj>(p).StringCharset = N.S(v) ?? "utf-8";
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getWriteFailReasonW")] static int getWriteFailReason(IntPtr p) => N.Obj<StreamObj>(p).WriteFailReason;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getWriteTimeoutMsW")] static int getWriteTimeoutMs(IntPtr p) => N.Obj<StreamObj>(p).WriteTimeoutMs;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putWriteTimeoutMsW")] static void putWriteTimeoutMs(IntPtr p, int v) => N.Obj<StreamObj>(p).WriteTimeoutMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadBdW")] static int ReadBd(IntPtr p, IntPtr bd) => N.B<StreamObj>(p, o => ReadBd(o, Arg<BinDataObj>(bd)));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadBdAsyncW")] static IntPtr ReadBdAsync(IntPtr p, IntPtr bd) { var b = N.Ref<BinDataObj>(bd); return N.Async<StreamObj>(p, o => ReadBd(o, b ?? throw new ArgumentNullException("BinData"))); }
    static bool ReadBd(StreamObj o, BinDataObj b) { var r = o.ReadAvail(); b.Data = [.. b.Data, .. r]; return true; }
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadBytesW")] static int ReadBytes(IntPtr p, IntPtr outData) => N.Bytes<StreamObj>(p, outData, o => o.ReadAvail());
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadBytesAsyncW")] static IntPtr ReadBytesAsync(IntPtr p) => N.Async<StreamObj>(p, o => o.ReadAvail());
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_readBytesENCW")] static IntPtr readBytesENC(IntPtr p, IntPtr enc) => N.Str<StreamObj>(p, o => StreamObj.Enc(N.S(enc), () => o.ReadAvail()));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadBytesENCAsyncW")] static IntPtr ReadBytesENCAsync(IntPtr p, IntPtr enc) { var e = N.S(enc); return N.Async<StreamObj>(p, o => StreamObj.Enc(e, () => o.ReadAvail())); }
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadNBytesW")] static int ReadNBytes(IntPtr p, int n, IntPtr outData) => N.Bytes<StreamObj>(p, outData, o => o.ReadN(n));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadNBytesAsyncW")] static IntPtr ReadNBytesAsync(IntPtr p, int n) => N.Async<StreamObj>(p, o => o.ReadN(n));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_readNBytesENCW")] static IntPtr readNBytesENC(IntPtr p, int n, IntPtr enc) => N.Str<StreamObj>(p, o => StreamObj.Enc(N.S(enc), () => o.ReadN(n)));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadNBytesENCAsyncW")] static IntPtr ReadNBytesENCAsync(IntPtr p, int n, IntPtr enc) { var e = N.S(enc); return N.Async<StreamObj>(p, o => StreamObj.Enc(e, () => o.ReadN(n))); }
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadSbW")] static int ReadSb(IntPtr p, IntPtr sb) => N.B<StreamObj>(p, o => Arg<StringBuilderObj>(sb).Sb.Append(o.Text(o.ReadAvail())) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadSbAsyncW")] static IntPtr ReadSbAsync(IntPtr p, IntPtr sb) { var s = N.Ref<StringBuilderObj>(sb); return N.Async<StreamObj>(p, o => (s ?? throw new ArgumentNullException("StringBuilder")).Sb.Append(o.Text(o.ReadAvail())) != null); }
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_readStringW")] static IntPtr readString(IntPtr p) => N.Str<StreamObj>(p, o => o.Text(o.ReadAvail(true)));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadStringAsyncW")] static IntPtr ReadStringAsync(IntPtr p) => N.Async<StreamObj>(p, o => o.Text(o.ReadAvail(true)));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_readToCRLFW")] static IntPtr readToCRLF(IntPtr p) => N.Str<StreamObj>(p, o => o.Text(o.ReadUntil("\r\n"u8.ToArray(), true)));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadToCRLFAsyncW")] static IntPtr ReadToCRLFAsync(IntPtr p) => N.Async<StreamObj>(p, o => o.Text(o.ReadUntil("\r\n"u8.ToArray(), true)));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_readUntilMatchW")] static IntPtr readUntilMatch(IntPtr p, IntPtr m) => N.Str<StreamObj>(p, o => o.Text(o.ReadUntil(o.Bytes(N.S(m)), false)));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ReadUntilMatchAsyncW")] static IntPtr ReadUntilMatchAsync(IntPtr p, IntPtr m) { var s = N.S(m); return N.Async<StreamObj>(p, o => o.Text(o.ReadUntil(o.Bytes(s), false))); }
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_ResetW")] static void Reset(IntPtr p) => N.V<StreamObj>(p, o => o.Reset());
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_RunStreamW")] static int RunStream(IntPtr p) => N.B<StreamObj>(p, o => o.RunStream());
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_RunStreamAsyncW")] static IntPtr RunStreamAsync(IntPtr p) { StreamObj.Fed(p); return N.Async<StreamObj>(p, o => o.RunStream()); }
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_SetSinkStreamW")] static int SetSinkStream(IntPtr p, IntPtr s) => N.B<StreamObj>(p, o => { o.SetSink("", Arg<StreamObj>(s)); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_SetSourceBytesW")] static int SetSourceBytes(IntPtr p, IntPtr d) => N.B<StreamObj>(p, o => { var b = N.Data(d); o.Length = b.Length; return o.Source(() => BytePipe.Of(b)); });
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_SetSourceStreamW")] static int SetSourceStream(IntPtr p, IntPtr s) => N.B<StreamObj>(p, o => { var other = Arg<StreamObj>(s); return o.Source(() => new BytePipe { Pull = other.ReadChunk }); });
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_SetSourceStringW")] static int SetSourceString(IntPtr p, IntPtr s, IntPtr charset) => N.B<StreamObj>(p, o => o.SourceString(N.S(s), N.S(charset)));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteBdW")] static int WriteBd(IntPtr p, IntPtr bd) => N.B<StreamObj>(p, o => o.Write(Arg<BinDataObj>(bd).Data));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteBdAsyncW")] static IntPtr WriteBdAsync(IntPtr p, IntPtr bd) { var b = N.Ref<BinDataObj>(bd); return N.Async<StreamObj>(p, o => o.Write((b ?? throw new ArgumentNullException("BinData")).Data)); }
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteByteW")] static int WriteByte(IntPtr p, int v) => N.B<StreamObj>(p, o => o.Write(new[] { (byte)v }));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteByteAsyncW")] static IntPtr WriteByteAsync(IntPtr p, int v) => N.Async<StreamObj>(p, o => o.Write(new[] { (byte)v }));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteBytesW")] static int WriteBytes(IntPtr p, IntPtr d) => N.B<StreamObj>(p, o => o.Write(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteBytesAsyncW")] static IntPtr WriteBytesAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<StreamObj>(p, o => o.Write(b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteBytesENCW")] static int WriteBytesENC(IntPtr p, IntPtr s, IntPtr enc) => N.B<StreamObj>(p, o => o.Write(N.Decode(N.S(s), N.S(enc))));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteBytesENCAsyncW")] static IntPtr WriteBytesENCAsync(IntPtr p, IntPtr s, IntPtr enc) { var (t, e) = (N.S(s), N.S(enc)); return N.Async<StreamObj>(p, o => o.Write(N.Decode(t, e))); }
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteCloseW")] static int WriteClose(IntPtr p) => N.B<StreamObj>(p, o => o.EndWrite());
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteSbW")] static int WriteSb(IntPtr p, IntPtr sb) => N.B<StreamObj>(p, o => o.Write(o.Bytes(Arg<StringBuilderObj>(sb).Text)));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteSbAsyncW")] static IntPtr WriteSbAsync(IntPtr p, IntPtr sb) { var s = N.Ref<StringBuilderObj>(sb); return N.Async<StreamObj>(p, o => o.Write(o.Bytes((s ?? throw new ArgumentNullException("StringBuilder")).Text))); }
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteStringW")] static int WriteString(IntPtr p, IntPtr s) => N.B<StreamObj>(p, o => o.Write(o.Bytes(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_WriteStringAsyncW")] static IntPtr WriteStringAsync(IntPtr p, IntPtr s) { var t = N.S(s); return N.Async<StreamObj>(p, o => o.Write(o.Bytes(t))); }
}
