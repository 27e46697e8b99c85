// Stand-in for the vendor's native library chilkatMono-9_5_0: class HttpResponse, a response kept by a Rest task;
// hands the work to .NET (charsets, query strings) and MimeKit (quoted-printable).
using System.Runtime.CompilerServices;
using System.Text;

namespace ChilkatMono;

public sealed partial class HttpResponseObj : CkBase
{
    /// <summary>The HTTP response each finished Rest task keeps, for LoadTaskResult.</summary>
    public static readonly ConditionalWeakTable<CkTask, HttpResponseObj> Tasks = new();
    public int StatusCode;
    public string StatusLine = "", StatusText = "", Header = "", Domain = "", Url = "";
    public List<KeyValuePair<string, string>> Headers = new();
    public byte[] Body = Array.Empty<byte>();

    public void CopyFrom(HttpResponseObj r) =>
        (StatusCode, StatusLine, StatusText, Header, Domain, Url, Headers, Body) = (r.StatusCode, r.StatusLine, r.StatusText, r.Header, r.Domain, r.Url, r.Headers, r.Body);

    public string Field(string name) => Headers.FirstOrDefault(h => h.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value;

    /// <summary>An attribute of a header value such as <c>text/html; charset="utf-8"</c> (null when absent).</summary>
    public static string Attr(string value, string attr) => (value ?? "").Split(';').Skip(1).Select(a => a.Split('=', 2))
        .Where(a => a.Length == 2 && a[0].Trim().Equals(attr, StringComparison.OrdinalIgnoreCase)).Select(a => a[1].Trim().Trim('"')).FirstOrDefault();

    public string Charset => Attr(Field("Content-Type"), "charset") ?? "";
    public string Text => N.Charset(Charset).GetString(Body);

    /// <summary>Each Set-Cookie header as name, value, domain (the request's host by default), path ("/") and expires.</summary>
    public string[] Cookie(int i)
    {
        string v = Headers.Where(h => h.Key.Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase)).ElementAt(i).Value;
        var nv = v.Split(';')[0].Split('=', 2);
        return new[] { nv[0].Trim(), nv.Length > 1 ? nv[1].Trim() : "", Attr(v, "domain") ?? Domain, Attr(v, "path") ?? "/", Attr(v, "expires") ?? "" };
    }

    public bool SaveText(bool crlf, string path)
    {
        string t = Text.Replace("\r\n", "\n");
        File.WriteAllBytes(path, N.Charset(Charset).GetBytes(crlf ? t.Replace("\n", "\r\n") : t));
        return true;
    }
}

static unsafe class HttpResponseApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_CreateW")] static IntPtr Create() => N.New(new HttpResponseObj());
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getBodyW")] static void getBody(IntPtr p, IntPtr d) => N.Bytes<HttpResponseObj>(p, d, o => o.Body);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_bodyQPW")] static IntPtr bodyQP(IntPtr p) => N.Str<HttpResponseObj>(p, o => N.Encode(o.Body, "qp"), "");
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_bodyStrW")] static IntPtr bodyStr(IntPtr p) => N.Str<HttpResponseObj>(p, o => o.Text, "");
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_charsetW")] static IntPtr charset(IntPtr p) => N.Base(p).Ret(N.Obj<HttpResponseObj>(p).Charset);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getContentLengthW")] static uint getContentLength(IntPtr p) => uint.TryParse(N.Obj<HttpResponseObj>(p).Field("Content-Length"), out var n) ? n : (uint)N.Obj<HttpResponseObj>(p).Body.Length;
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_dateStrW")] static IntPtr dateStr(IntPtr p) => N.Base(p).Ret(N.Obj<HttpResponseObj>(p).Field("Date") ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_domainW")] static IntPtr domain(IntPtr p) => N.Base(p).Ret(N.Obj<HttpResponseObj>(p).Domain);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_finalRedirectUrlW")] static IntPtr finalRedirectUrl(IntPtr p) => N.Str<HttpResponseObj>(p, o => o.StatusCode / 100 == 3 && o.Field("Location") is { } l ? new Uri(new Uri(o.Url), l).AbsoluteUri : "", "");
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_fullMimeW")] static IntPtr fullMime(IntPtr p) => N.Str<HttpResponseObj>(p, o => o.Header + "\r\n\r\n" + o.Text, "");
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_headerW")] static IntPtr header(IntPtr p) => N.Base(p).Ret(N.Obj<HttpResponseObj>(p).Header);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getNumCookiesW")] static int getNumCookies(IntPtr p) => N.Obj<HttpResponseObj>(p).Headers.Count(h => h.Key.Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase));
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getNumHeaderFieldsW")] static int getNumHeaderFields(IntPtr p) => N.Obj<HttpResponseObj>(p).Headers.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getStatusCodeW")] static int getStatusCode(IntPtr p) => N.Obj<HttpResponseObj>(p).StatusCode;
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_statusLineW")] static IntPtr statusLine(IntPtr p) => N.Base(p).Ret(N.Obj<HttpResponseObj>(p).StatusLine);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_statusTextW")] static IntPtr statusText(IntPtr p) => N.Base(p).Ret(N.Obj<HttpResponseObj>(p).StatusText);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_GetBodyBdW")] static int GetBodyBd(IntPtr p, IntPtr bd) => N.B<HttpResponseObj>(p, o => { (N.Ref<BinDataObj>(bd) ?? throw new ArgumentNullException("binData")).Data = o.Body; return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_GetBodySbW")] static int GetBodySb(IntPtr p, IntPtr sb) => N.B<HttpResponseObj>(p, o => { (N.Ref<StringBuilderObj>(sb) ?? throw new ArgumentNullException("sb")).Text = o.Text; return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getCookieDomainW")] static IntPtr getCookieDomain(IntPtr p, int i) => N.Str<HttpResponseObj>(p, o => o.Cookie(i)[2]);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getCookieExpiresStrW")] static IntPtr getCookieExpiresStr(IntPtr p, int i) => N.Str<HttpResponseObj>(p, o => o.Cookie(i)[4]);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getCookieNameW")] static IntPtr getCookieName(IntPtr p, int i) => N.Str<HttpResponseObj>(p, o => o.Cookie(i)[0]);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getCookiePathW")] static IntPtr getCookiePath(IntPtr p, int i) => N.Str<HttpResponseObj>(p, o => o.Cookie(i)[3]);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getCookieValueW")] static IntPtr getCookieValue(IntPtr p, int i) => N.Str<HttpResponseObj>(p, o => o.Cookie(i)[1]);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getHeaderFieldW")] static IntPtr getHeaderField(IntPtr p, IntPtr name) => N.Str<HttpResponseObj>(p, o => o.Field(N.S(name)));
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getHeaderFieldAttrW")] static IntPtr getHeaderFieldAttr(IntPtr p, IntPtr name, IntPtr attr) => N.Str<HttpResponseObj>(p, o => HttpResponseObj.Attr(o.Field(N.S(name)), N.S(attr)));
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getHeaderNameW")] static IntPtr getHeaderName(IntPtr p, int i) => N.Str<HttpResponseObj>(p, o => o.Headers[i].Key);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_getHeaderValueW")] static IntPtr getHeaderValue(IntPtr p, int i) => N.Str<HttpResponseObj>(p, o => o.Headers[i].Value);
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_LoadTaskResultW")] static int LoadTaskResult(IntPtr p, IntPtr task) => N.B<HttpResponseObj>(p, o =>
    {
        var t = N.Ref<CkTask>(task) ?? throw new ArgumentNullException("task");
        if (!t.Finished) throw new InvalidOperationException("the task has not finished");
        if (!HttpResponseObj.Tasks.TryGetValue(t, out var r)) throw new InvalidOperationException("the task holds no HTTP response");
        o.CopyFrom(r);
        return true;
    });
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_SaveBodyBinaryW")] static int SaveBodyBinary(IntPtr p, IntPtr path) => N.B<HttpResponseObj>(p, o => { File.WriteAllBytes(N.S(path), o.Body); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_SaveBodyTextW")] static int SaveBodyText(IntPtr p, int crlf, IntPtr path) => N.B<HttpResponseObj>(p, o => o.SaveText(crlf != 0, N.S(path)));
    [UnmanagedCallersOnly(EntryPoint = "CkHttpResponseU_urlEncParamValueW")] static IntPtr urlEncParamValue(IntPtr p, IntPtr s, IntPtr name) => N.Str<HttpResponseObj>(p, o => System.Web.HttpUtility.ParseQueryString(N.S(s) ?? "")[N.S(name) ?? ""]);
}
