// Stand-in for the vendor's native library chilkatMono-9_5_0: class Log; hands the work to .NET (System.Xml.Linq).
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;

namespace ChilkatMono;

/// <summary>A nested log: contexts are elements, entries are leaf elements; read back as text (LastErrorText) or XML.</summary>
public sealed partial class LogObj : CkBase
{
    public XElement Root = new("Log");
    XElement cur;
    XElement Cur => cur ??= Root;

    static XName Name(string tag) => XmlConvert.EncodeLocalName(string.IsNullOrEmpty(tag) ? "_" : tag);
    public void Clear(string tag) { Root = new XElement(Name(tag)); cur = null; }
    public void Enter(string tag) => Cur.Add(cur = new XElement(Name(tag)));
    public void Leave() => cur = Cur.Parent ?? Root;
    public void Add(string tag, string value) => Cur.Add(new XElement(Name(tag), value ?? ""));

    /// <summary>"tag:" for a context (an element made empty), "tag: value" for an entry, two spaces deeper per level.</summary>
    public string Text()
    {
        var sb = new System.Text.StringBuilder();
        void Walk(XElement e, string ind)
        {
            sb.Append(ind).Append(XmlConvert.DecodeName(e.Name.LocalName)).Append(':');
            if (!e.HasElements && !e.IsEmpty) { sb.Append(' ').Append(e.Value).Append('\n'); return; }
            sb.Append('\n');
            foreach (var c in e.Elements()) Walk(c, ind + "  ");
        }
        Walk(Root, "");
        return sb.ToString();
    }
}

static unsafe class LogApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_CreateW")] static IntPtr Create() => N.New(new LogObj());
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.Base(p).Ret(N.Obj<LogObj>(p).Root.ToString());
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) { var o = N.Base(p); var t = o.LastErrorText; int r = N.SaveLastError(p, path); o.LastErrorText = t; return r; }
    /// <summary>Runs a log method; the log's text is then what LastErrorText, LastErrorHtml and SaveLastError give.</summary>
    static readonly System.Globalization.CultureInfo Inv = System.Globalization.CultureInfo.InvariantCulture;
    static void V(IntPtr p, Action<LogObj> f, [CallerMemberName] string m = "") { N.V(p, f, m); var o = N.Obj<LogObj>(p); o.LastErrorText = o.Text(); }
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_ClearW")] static void Clear(IntPtr p, IntPtr tag) => V(p, o => o.Clear(N.S(tag)));
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_EnterContextW")] static void EnterContext(IntPtr p, IntPtr tag) => V(p, o => o.Enter(N.S(tag)));
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LeaveContextW")] static void LeaveContext(IntPtr p) => V(p, o => o.Leave());
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogDataW")] static void LogData(IntPtr p, IntPtr tag, IntPtr s) => V(p, o => o.Add(N.S(tag), N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogDataBase64W")] static void LogDataBase64(IntPtr p, IntPtr tag, IntPtr d) => V(p, o => o.Add(N.S(tag), N.Encode(N.Data(d), "base64")));
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogDataHexW")] static void LogDataHex(IntPtr p, IntPtr tag, IntPtr d) => V(p, o => o.Add(N.S(tag), N.Encode(N.Data(d), "hex")));
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogDataMaxW")] static void LogDataMax(IntPtr p, IntPtr tag, IntPtr s, int max)
        => V(p, o => { var t = N.S(s) ?? ""; o.Add(N.S(tag), max >= 0 && t.Length > max ? t[..max] : t); });
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogDateTimeW")] static void LogDateTime(IntPtr p, IntPtr tag, int gmt)
        => V(p, o => o.Add(N.S(tag), gmt != 0 ? DateTime.UtcNow.ToString("ddd, dd MMM yyyy HH:mm:ss 'GMT'", Inv) : DateTimeOffset.Now.ToString("ddd, dd MMM yyyy HH:mm:ss zzz", Inv)));
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogErrorW")] static void LogError(IntPtr p, IntPtr s) => V(p, o => o.Add("error", N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogInfoW")] static void LogInfo(IntPtr p, IntPtr s) => V(p, o => o.Add("info", N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogIntW")] static void LogInt(IntPtr p, IntPtr tag, int v) => V(p, o => o.Add(N.S(tag), v.ToString()));
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogInt64W")] static void LogInt64(IntPtr p, IntPtr tag, long v) => V(p, o => o.Add(N.S(tag), v.ToString()));
    [UnmanagedCallersOnly(EntryPoint = "CkLogU_LogTimestampW")] static void LogTimestamp(IntPtr p, IntPtr tag) => V(p, o => o.Add(N.S(tag), DateTimeOffset.Now.ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz", Inv)));
}
