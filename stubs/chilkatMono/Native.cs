// Stand-in for the vendor's native library chilkatMono-9_5_0: the plumbing every class shares (handles, strings,
// CkByteData, errors, callbacks, tasks, encodings and charsets); hands the work to .NET, SimpleBase and MimeKit.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace ChilkatMono;

/// <summary>What every native object has: last error, success flag, logging, heartbeat, abort and callbacks.</summary>
public class CkBase
{
    public string LastErrorText = "", DebugLogFilePath = "";
    public bool LastMethodSuccess, VerboseLogging, AbortCurrent;
    public int HeartbeatMs;
    public IntPtr AbortCheckFn, PercentDoneFn, ProgressInfoFn, TextDataFn, TaskIdCompletedFn;
    readonly List<string> detail = new();
    readonly object retLock = new();
    IntPtr ret;
    long lastBeat;

    ~CkBase() => Marshal.FreeHGlobal(ret);

    /// <summary>Keeps a returned string until the object's next string-returning call.</summary>
    public IntPtr Ret(string s)
    {
        lock (retLock)
        {
            Marshal.FreeHGlobal(ret);
            return ret = s == null ? IntPtr.Zero : Marshal.StringToHGlobalUni(s);
        }
    }

    /// <summary>A detail line, shown in LastErrorText when VerboseLogging is on.</summary>
    public void Info(string s) { lock (detail) detail.Add(s); }

    /// <summary>Runs a method: records success (false and null fail), the error, the verbose detail and the debug log.</summary>
    public R Do<R>(string method, Func<R> f, R failed = default)
    {
        lock (detail) detail.Clear();
        AbortCurrent = false;
        R r = failed;
        string reason = null;
        try
        {
            r = f();
            if (r is false || r == null) { reason = "failed"; r = failed; }
        }
        catch (Exception e)
        {
            r = failed;
            reason = e.Message;
            if (VerboseLogging) Info(e.ToString());
        }
        LastMethodSuccess = reason == null;
        var sb = new StringBuilder(method).Append(": ").Append(reason ?? "Success.");
        lock (detail) if (VerboseLogging) foreach (var d in detail) sb.Append('\n').Append(d);
        LastErrorText = sb.ToString();
        foreach (var path in new[] { DebugLogFilePath, GlobalObj.I.DebugLogFilePath }.Distinct())
            if (!string.IsNullOrEmpty(path))
                try { File.AppendAllText(path, $"{DateTime.Now:O} {GetType().Name}.{LastErrorText}\n"); } catch (IOException) { }
        return r;
    }

    /// <summary>Fires AbortCheck every HeartbeatMs; true when the application or AbortCurrent asks to stop.</summary>
    public unsafe bool Aborted()
    {
        long now = Environment.TickCount64;
        if (AbortCheckFn != IntPtr.Zero && HeartbeatMs > 0 && now - lastBeat >= HeartbeatMs)
        {
            lastBeat = now;
            int abort = 0;
            ((delegate* unmanaged[Cdecl]<int*, void>)AbortCheckFn)(&abort);
            if (abort != 0) AbortCurrent = true;
        }
        return AbortCurrent;
    }

    /// <summary>Fires PercentDone; true when the application asks to stop.</summary>
    public unsafe bool PercentDone(int pct)
    {
        int abort = 0;
        if (PercentDoneFn != IntPtr.Zero) ((delegate* unmanaged[Cdecl]<int, int*, void>)PercentDoneFn)(pct, &abort);
        if (abort != 0) AbortCurrent = true;
        return Aborted();
    }

    public unsafe void ProgressInfo(string name, string value)
    {
        if (ProgressInfoFn == IntPtr.Zero) return;
        fixed (char* n = name ?? "", v = value ?? "") ((delegate* unmanaged[Cdecl]<char*, char*, void>)ProgressInfoFn)(n, v);
    }

    public unsafe void TextData(string text)
    {
        if (TextDataFn == IntPtr.Zero) return;
        fixed (char* t = text ?? "") ((delegate* unmanaged[Cdecl]<char*, void>)TextDataFn)(t);
    }

    public unsafe void TaskIdCompleted(int id)
    {
        if (TaskIdCompletedFn != IntPtr.Zero) ((delegate* unmanaged[Cdecl]<int, void>)TaskIdCompletedFn)(id);
    }
}

/// <summary>An object's method call, run later on a thread of the pool (Task.Run) or in a TaskChain.</summary>
public sealed class CkTask : CkBase
{
    static int lastId;
    public readonly int Id = Interlocked.Increment(ref lastId);
    public readonly string Name;
    readonly CkBase owner;
    readonly Func<object> work;
    readonly ManualResetEventSlim done = new();
    public object Result;
    public bool Success;
    /// <summary>1 loaded, 2 queued, 3 running, 4 canceled, 5 aborted, 6 completed.</summary>
    public volatile int Status = 1;
    public static readonly string[] StatusNames = { "empty", "loaded", "queued", "running", "canceled", "aborted", "completed" };

    public CkTask(CkBase owner, string name, Func<object> work) { this.owner = owner; Name = name; this.work = work; }

    public bool Finished => Status >= 4;

    /// <summary>Queues the task on the pool; false when it was queued before.</summary>
    public bool Run()
    {
        lock (done) { if (Status != 1) return false; Status = 2; }
        GlobalObj.Queue(this);
        return true;
    }

    /// <summary>Runs the task on this thread (queued or loaded); returns its success.</summary>
    public bool Exec()
    {
        bool mine;
        lock (done) { mine = Status <= 2; if (mine) Status = 3; }
        if (!mine) return Wait(-1) && Success;
        GlobalObj.Enter(this);
        try
        {
            Result = work();
            Success = owner.LastMethodSuccess;
            LastErrorText = owner.LastErrorText;
            Status = owner.AbortCurrent ? 5 : 6;
        }
        finally
        {
            GlobalObj.Leave(this);
            done.Set();
        }
        owner.TaskIdCompleted(Id);
        return Success;
    }

    /// <summary>Stops a task: one not started is canceled, a running one is asked to abort.</summary>
    public void Cancel()
    {
        lock (done)
        {
            if (Status <= 2) { Status = 4; done.Set(); return; }
        }
        owner.AbortCurrent = true;
    }

    public bool Wait(int ms) => done.Wait(ms <= 0 ? -1 : ms);

    /// <summary>Waits for the end (running it here if it was never started); the result's kind, and its bytes.</summary>
    public int Finish(out byte[] bytes)
    {
        if (Status == 1) Exec();
        Wait(-1);
        (int kind, bytes) = Result switch
        {
            bool b => (1, new[] { (byte)(b ? 1 : 0) }),
            int i => (2, BitConverter.GetBytes(i)),
            long l => (3, BitConverter.GetBytes(l)),
            string s => (4, Encoding.Unicode.GetBytes(s)),
            byte[] a => (5, a),
            null => (0, Array.Empty<byte>()),
            _ => (6, Array.Empty<byte>()),
        };
        return kind;
    }
}

/// <summary>The bytes of a CkByteData.</summary>
public sealed class ByteData
{
    public byte[] Data = Array.Empty<byte>();
    public IntPtr Buf;
    ~ByteData() => Marshal.FreeHGlobal(Buf);
}

/// <summary>Handles, strings and the wrappers of export bodies: no exception crosses an export.</summary>
public static unsafe class N
{
    static class Blank<T> where T : new() { public static readonly T I = new(); }

    public static object Target(IntPtr p) => p == IntPtr.Zero ? null : GCHandle.FromIntPtr(p).Target;
    /// <summary>The object behind a handle; a blank one for a null handle, so that nothing throws.</summary>
    public static T Obj<T>(IntPtr p) where T : class, new() => Target(p) as T ?? Blank<T>.I;
    /// <summary>The object behind a handle, or null.</summary>
    public static T Ref<T>(IntPtr p) where T : class => Target(p) as T;
    public static IntPtr New(object o) => o == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(o));
    public static void Free(IntPtr p) { if (p != IntPtr.Zero) GCHandle.FromIntPtr(p).Free(); }
    public static string S(IntPtr p) => p == IntPtr.Zero ? null : Marshal.PtrToStringUni(p);
    public static CkBase Base(IntPtr p) => Obj<CkBase>(p);

    // Export bodies: run f through CkBase.Do under the export's name.
    public static int B<T>(IntPtr p, Func<T, bool> f, [CallerMemberName] string m = "") where T : CkBase, new()
    { var o = Obj<T>(p); return o.Do(m, () => f(o)) ? 1 : 0; }
    public static int I<T>(IntPtr p, Func<T, int> f, int failed = 0, [CallerMemberName] string m = "") where T : CkBase, new()
    { var o = Obj<T>(p); return o.Do(m, () => f(o), failed); }
    public static long L<T>(IntPtr p, Func<T, long> f, [CallerMemberName] string m = "") where T : CkBase, new()
    { var o = Obj<T>(p); return o.Do(m, () => f(o)); }
    public static void V<T>(IntPtr p, Action<T> f, [CallerMemberName] string m = "") where T : CkBase, new()
    { var o = Obj<T>(p); o.Do(m, () => { f(o); return true; }); }
    public static IntPtr Str<T>(IntPtr p, Func<T, string> f, string failed = null, [CallerMemberName] string m = "") where T : CkBase, new()
    { var o = Obj<T>(p); return o.Ret(o.Do(m, () => f(o), failed)); }
    /// <summary>Fills the out CkByteData with f's bytes (empty on failure).</summary>
    public static int Bytes<T>(IntPtr p, IntPtr outData, Func<T, byte[]> f, [CallerMemberName] string m = "") where T : CkBase, new()
    { var o = Obj<T>(p); var r = o.Do(m, () => f(o)); SetData(outData, r); return r == null ? 0 : 1; }
    /// <summary>Returns a new handle to the object f gives, or null.</summary>
    public static IntPtr Out<T>(IntPtr p, Func<T, object> f, [CallerMemberName] string m = "") where T : CkBase, new()
    { var o = Obj<T>(p); return New(o.Do(m, () => f(o))); }
    /// <summary>A task that runs f on the object later; copy the arguments before calling this.</summary>
    public static IntPtr Async<T>(IntPtr p, Func<T, object> f, [CallerMemberName] string m = "") where T : CkBase, new() => Task<T, object>(p, f, m);
    /// <summary>As Async, for a method whose bool result must stay false (not null) when it fails.</summary>
    public static IntPtr Async<T>(IntPtr p, Func<T, bool> f, [CallerMemberName] string m = "") where T : CkBase, new() => Task<T, bool>(p, f, m);
    public static IntPtr Async<T>(IntPtr p, Func<T, int> f, [CallerMemberName] string m = "") where T : CkBase, new() => Task<T, int>(p, f, m);

    static IntPtr Task<T, R>(IntPtr p, Func<T, R> f, string m) where T : CkBase, new()
    {
        var o = Obj<T>(p);
        string name = m.EndsWith("Async") ? m[..^5] : m;
        return New(new CkTask(o, name, () => o.Do(name, () => f(o))));
    }
    /// <summary>LoadTaskResult: the handle now stands for the finished task's object result.</summary>
    public static int LoadTaskResult<T>(IntPtr p, IntPtr task) where T : CkBase
    {
        var t = Ref<CkTask>(task);
        if (p == IntPtr.Zero || t == null || !t.Finished || t.Result is not T r) return 0;
        var h = GCHandle.FromIntPtr(p);
        h.Target = r;
        return 1;
    }

    // CkByteData
    public static byte[] Data(IntPtr d) => Ref<ByteData>(d)?.Data ?? Array.Empty<byte>();
    public static void SetData(IntPtr d, byte[] b) { var o = Ref<ByteData>(d); if (o != null) o.Data = b ?? Array.Empty<byte>(); }
    [UnmanagedCallersOnly(EntryPoint = "CkByteData_Create")] static IntPtr ByteDataCreate() => New(new ByteData());
    [UnmanagedCallersOnly(EntryPoint = "CkByteData_Dispose")] static void ByteDataDispose(IntPtr d) => Free(d);
    [UnmanagedCallersOnly(EntryPoint = "CkByteData_borrowData")] static void ByteDataBorrow(IntPtr d, IntPtr data, int len)
    { var b = new byte[Math.Max(len, 0)]; if (len > 0 && data != IntPtr.Zero) Marshal.Copy(data, b, 0, len); SetData(d, b); }
    [UnmanagedCallersOnly(EntryPoint = "CkByteData_getSize")] static int ByteDataSize(IntPtr d) => Data(d).Length;
    [UnmanagedCallersOnly(EntryPoint = "CkByteData_getData")] static IntPtr ByteDataGet(IntPtr d)
    {
        var o = Ref<ByteData>(d);
        if (o == null) return IntPtr.Zero;
        Marshal.FreeHGlobal(o.Buf);
        o.Buf = Marshal.AllocHGlobal(Math.Max(o.Data.Length, 1));
        Marshal.Copy(o.Data, 0, o.Buf, o.Data.Length);
        return o.Buf;
    }

    // Task
    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_DisposeW")] static void TaskDispose(IntPtr p) => Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_RunW")] static int TaskRun(IntPtr p) => Ref<CkTask>(p)?.Run() == true ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskU_FinishW")] static int TaskFinish(IntPtr p, IntPtr outData)
    {
        var t = Ref<CkTask>(p);
        if (t == null) return 0;
        int kind = t.Finish(out var bytes);
        SetData(outData, bytes);
        return kind;
    }

    // What every class has; each class's file exports these under its own names.
    public static IntPtr Version(IntPtr p) => Base(p).Ret("9.5.0");
    public static IntPtr ErrText(IntPtr p) => Base(p).Ret(Base(p).LastErrorText);
    public static IntPtr ErrHtml(IntPtr p) => Base(p).Ret("<html><body><pre>" + System.Net.WebUtility.HtmlEncode(Base(p).LastErrorText) + "</pre></body></html>");
    public static IntPtr ErrXml(IntPtr p) => Base(p).Ret("<lastError>" + System.Security.SecurityElement.Escape(Base(p).LastErrorText) + "</lastError>");
    public static int SaveLastError(IntPtr p, IntPtr path) => B<CkBase>(p, o => { File.WriteAllText(S(path), o.LastErrorText); return true; }, "SaveLastError");
    public static IntPtr DebugLog(IntPtr p) => Base(p).Ret(Base(p).DebugLogFilePath);
    public static void PutDebugLog(IntPtr p, IntPtr v) => Base(p).DebugLogFilePath = S(v) ?? "";
    public static int Unlock(IntPtr p, string method)
    {
        var o = Base(p);
        o.LastMethodSuccess = false;
        o.LastErrorText = method + ": no unlock code is accepted by this stand-in.";
        return 0;
    }

    // Encodings: base64, modBase64, base64url, base32, base58, hex/base16, hexlower, url, quoted-printable, ascii/utf-8 ...
    public static string Encode(byte[] b, string enc)
    {
        switch ((enc ?? "").Trim().ToLowerInvariant())
        {
            case "base64": case "b64": return Convert.ToBase64String(b);
            case "base64_mime": return Convert.ToBase64String(b, Base64FormattingOptions.InsertLineBreaks);
            case "modbase64": return Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            case "base64url": return Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            case "base32": return SimpleBase.Base32.Rfc4648.Encode(b, true);
            case "base58": return SimpleBase.Base58.Bitcoin.Encode(b);
            case "hex": case "base16": return Convert.ToHexString(b);
            case "hexlower": return Convert.ToHexStringLower(b);
            case "url": return System.Web.HttpUtility.UrlEncode(b);
            case "quoted-printable": case "qp": return Mime(new MimeKit.Encodings.QuotedPrintableEncoder(), b);
            case "": throw new ArgumentException("no encoding given");
            default: return Charset(enc).GetString(b);
        }
    }

    public static byte[] Decode(string s, string enc)
    {
        s ??= "";
        switch ((enc ?? "").Trim().ToLowerInvariant())
        {
            case "base64": case "b64": case "base64_mime": return Convert.FromBase64String(s);
            case "modbase64": case "base64url":
                s = s.Trim().Replace('-', '+').Replace('_', '/');
                return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
            case "base32": return SimpleBase.Base32.Rfc4648.Decode(s.Trim());
            case "base58": return SimpleBase.Base58.Bitcoin.Decode(s.Trim());
            case "hex": case "base16": case "hexlower": return Convert.FromHexString(s.Trim());
            case "url": return System.Web.HttpUtility.UrlDecodeToBytes(s, Encoding.UTF8);
            case "quoted-printable": case "qp": return MimeBytes(new MimeKit.Encodings.QuotedPrintableDecoder(), Encoding.ASCII.GetBytes(s));
            case "": throw new ArgumentException("no encoding given");
            default: return Charset(enc).GetBytes(s);
        }
    }

    static string Mime(MimeKit.Encodings.IMimeEncoder e, byte[] b)
    {
        var outBuf = new byte[e.EstimateOutputLength(b.Length)];
        return Encoding.ASCII.GetString(outBuf, 0, e.Flush(b, 0, b.Length, outBuf));
    }

    static byte[] MimeBytes(MimeKit.Encodings.IMimeDecoder d, byte[] b)
    {
        var outBuf = new byte[d.EstimateOutputLength(b.Length)];
        return outBuf[..d.Decode(b, 0, b.Length, outBuf)];
    }

    /// <summary>The Encoding of a charset name: utf-8, ansi (Global.AnsiCodePage), unicode, a code page number or any known name.</summary>
    public static Encoding Charset(string name)
    {
        name = (name ?? "").Trim().ToLowerInvariant();
        if (name is "" or "utf-8" or "utf8") return new UTF8Encoding(false);
        if (name == "ansi") return Encoding.GetEncoding(GlobalObj.I.AnsiCodePage);
        if (name is "unicode" or "utf-16" or "utf16" or "ucs-2") return Encoding.Unicode;
        if (int.TryParse(name, out int cp)) return Encoding.GetEncoding(cp);
        return Encoding.GetEncoding(name);
    }

#pragma warning disable CA2255 // the library's own start-up: code pages for every charset name
    [ModuleInitializer]
    internal static void Init() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
}
