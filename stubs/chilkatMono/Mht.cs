// Stand-in for the vendor's native library chilkatMono-9_5_0: class Mht (web pages to MHT/EML and back); hands the
// work to HttpClient (fetching), MimeKit (MIME) and System.IO.Compression (zip); the HTML references are found by hand.
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;

namespace ChilkatMono;

/// <summary>The settings RestoreDefaults brings back.</summary>
public sealed class MhtOpts
{
    public string BaseUrl = "", DebugHtmlAfter = "", DebugHtmlBefore = "", Proxy = "", ProxyLogin = "", ProxyPassword = "",
        SocksHostname = "", SocksPassword = "", SocksUsername = "", WebSiteLogin = "", WebSiteLoginDomain = "", WebSitePassword = "";
    public int ConnectTimeout = 10, ReadTimeout = 20, NumCacheLevels, SocksPort = 1080, SocksVersion;
    public bool DebugTagCleaning, EmbedImages = true, EmbedLocalOnly, FetchFromCache, IgnoreMustRevalidate, IgnoreNoCache, NoScripts,
        NtlmAuth, PreferIpv6, PreferMHTScripts, RequireSslCertVerify, UnpackDirect, UnpackUseRelPaths = true, UpdateCache, UseCids,
        UseFilename = true, UseIEProxy, UseInline = true;
}

public sealed partial class MhtObj : CkBase
{
    public MhtOpts O = new();
    public readonly List<string> CacheRoots = new(), StyleSheets = new(), Excludes = new();
    public readonly List<(string Name, string Value)> Headers = new();

    const RegexOptions Ic = RegexOptions.IgnoreCase;
    static readonly Regex TagRx = new(@"<(?<t>img|input|script|link|body|table|td|th|frame|iframe)\b(?:[^>""']|""[^""]*""|'[^']*')*>", Ic);
    static readonly Regex AttrRx = new(@"(?<=\s)(?<a>src|href|background)(?<eq>\s*=\s*)(?:""(?<v>[^""]*)""|'(?<v>[^']*)'|(?<v>[^\s>""']+))", Ic);
    static readonly Regex UrlRx = new(@"url\(\s*(?<q>[""']?)(?<v>[^""')]+?)\k<q>\s*\)", Ic);
    static readonly Regex ScriptRx = new(@"<script\b.*?</script\s*>", Ic | RegexOptions.Singleline);
    static readonly Uri NoBase = new("http://unpacked.invalid/");

    /// <summary>Maps each reference of the HTML (src, background, stylesheet/icon links) or CSS (url()) through
    /// map(value, kind: 'i' image, 's' script, 'c' style sheet); null keeps it.</summary>
    public static string Rewrite(string text, bool css, Func<string, char, string> map)
    {
        if (!css)
            text = TagRx.Replace(text, m =>
            {
                string t = m.Groups["t"].Value.ToLowerInvariant();
                var rel = Regex.Match(m.Value, @"\srel\s*=\s*[""']?([^""'>]*)", Ic).Groups[1].Value.ToLowerInvariant();
                if (t == "link" && !rel.Contains("stylesheet") && !rel.Contains("icon")) return m.Value;
                return AttrRx.Replace(m.Value, a =>
                {
                    if (a.Groups["a"].Value.Equals("href", StringComparison.OrdinalIgnoreCase) != (t == "link")) return a.Value;
                    var v = map(WebUtility.HtmlDecode(a.Groups["v"].Value).Trim(), t == "script" ? 's' : rel.Contains("stylesheet") ? 'c' : 'i');
                    return v == null ? a.Value : $"{a.Groups["a"].Value}{a.Groups["eq"].Value}\"{v.Replace("&", "&amp;").Replace("\"", "&quot;")}\"";
                });
            });
        return UrlRx.Replace(text, m =>
        {
            var v = map(m.Groups["v"].Value.Trim(), m.Groups["v"].Value.Trim().EndsWith(".css", StringComparison.OrdinalIgnoreCase) ? 'c' : 'i');
            return v == null ? m.Value : $"url({v})";
        });
    }

    /// <summary>A web page (URL or file) or an HTML string as MHT (multipart/related, parts by Content-Location or
    /// Content-ID) or EML (parts by Content-ID).</summary>
    public byte[] Build(string src, bool fromHtml, bool eml)
    {
        using var http = Client();
        Uri page = null;
        string html;
        if (fromHtml) html = src ?? throw new ArgumentException("no HTML given");
        else
        {
            if (string.IsNullOrEmpty(src)) throw new ArgumentException("no URL or file given");
            page = Uri.TryCreate(src, UriKind.Absolute, out var u) && u.Scheme is "http" or "https" or "file" ? u : new Uri(Path.GetFullPath(src));
            var (data, type) = Fetch(http, page);
            var cs = ContentType.TryParse(type, out var ct) ? ct.Charset : null;
            cs ??= Regex.Match(Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 2048)), @"<meta[^>]+charset\s*=\s*[""']?([\w-]+)", Ic).Groups[1].Value;
            html = N.Charset(cs).GetString(data).TrimStart('\uFEFF');
        }
        var b = !string.IsNullOrEmpty(O.BaseUrl) ? new Uri(O.BaseUrl) : page ?? new Uri(Path.GetFullPath(".") + "/");
        if (!string.IsNullOrEmpty(O.DebugHtmlBefore)) File.WriteAllText(O.DebugHtmlBefore, html);
        if (O.NoScripts) html = ScriptRx.Replace(html, "");
        foreach (var css in StyleSheets)
        {
            var link = $"<link rel=\"stylesheet\" type=\"text/css\" href=\"{WebUtility.HtmlEncode(css)}\">";
            int head = html.IndexOf("</head>", StringComparison.OrdinalIgnoreCase);
            html = head < 0 ? link + html : html.Insert(head, link);
        }
        var job = new Job { Http = http, Eml = eml };
        Rewrite(html, false, (v, k) => { job.Total++; return null; });
        html = Embed(job, html, false, b);
        PercentDone(100);
        if (!string.IsNullOrEmpty(O.DebugHtmlAfter)) File.WriteAllText(O.DebugHtmlAfter, html);

        var root = new TextPart("html") { ContentTransferEncoding = ContentEncoding.QuotedPrintable };
        root.SetText("utf-8", html);
        if (!eml) root.ContentLocation = page ?? (string.IsNullOrEmpty(O.BaseUrl) ? null : b);
        var m = new MimeMessage { Date = DateTimeOffset.Now };
        m.Headers.Remove(HeaderId.From);
        var title = WebUtility.HtmlDecode(Regex.Match(html, @"<title[^>]*>(.*?)</title", Ic | RegexOptions.Singleline).Groups[1].Value).Trim();
        if (title != "") m.Subject = title;
        if (eml && job.Parts.Count == 0) m.Body = root;
        else
        {
            var rel = new MultipartRelated { root };
            foreach (var p in job.Parts) rel.Add(p);
            rel.ContentType.Parameters["type"] = "text/html";
            m.Body = rel;
        }
        return EmailObj.Write(m);
    }

    sealed class Job
    {
        public HttpClient Http;
        public bool Eml;
        public int Total, Done, Id;
        public readonly Dictionary<string, string> Refs = new();
        public readonly List<MimePart> Parts = new();
    }

    /// <summary>Fetches what the text references and adds it as parts; the reference becomes the part's
    /// Content-Location (the absolute URL) or cid:. What is not embedded is made absolute.</summary>
    string Embed(Job job, string text, bool css, Uri b) => Rewrite(text, css, (v, kind) =>
    {
        if (v == "" || v.StartsWith('#') || v.StartsWith("cid:", StringComparison.OrdinalIgnoreCase) || v.StartsWith("data:", StringComparison.OrdinalIgnoreCase)
            || !Uri.TryCreate(b, v, out var u) || u.Scheme is not ("http" or "https" or "file")) return null;
        string abs = u.AbsoluteUri;
        if (kind == 'i' && (!O.EmbedImages || Excludes.Any(p => Regex.IsMatch(abs, "^" + Regex.Escape(p).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", Ic)))
            || O.EmbedLocalOnly && !u.IsFile) return abs;
        if (job.Refs.TryGetValue(abs, out var r)) return r;
        if (Aborted()) throw new OperationCanceledException("aborted");
        ProgressInfo("Fetching", abs);
        byte[] data;
        string type;
        try { (data, type) = Fetch(job.Http, u); }
        catch (Exception e) when (e is not OperationCanceledException) { Info($"not embedded: {e.Message}"); return job.Refs[abs] = abs; }
        string id = $"part{++job.Id}.{Guid.NewGuid():N}@mht";
        job.Refs[abs] = r = job.Eml || O.UseCids ? "cid:" + id : abs;
        if (type.StartsWith("text/css", StringComparison.OrdinalIgnoreCase))
            data = Encoding.UTF8.GetBytes(Embed(job, Encoding.UTF8.GetString(data), true, u));
        var part = new MimePart(ContentType.TryParse(type, out var ct) ? ct : new ContentType("application", "octet-stream"))
        {
            Content = new MimeContent(new MemoryStream(data)),
            ContentTransferEncoding = type.StartsWith("text/", StringComparison.OrdinalIgnoreCase) ? ContentEncoding.QuotedPrintable : ContentEncoding.Base64,
            ContentLocation = job.Eml ? null : u,
            ContentId = r.StartsWith("cid:") ? id : null,
        };
        string name = Path.GetFileName(u.LocalPath);
        if (O.UseInline || O.UseFilename && name != "")
            part.ContentDisposition = new ContentDisposition(O.UseInline ? ContentDisposition.Inline : ContentDisposition.Attachment) { FileName = O.UseFilename && name != "" ? name : null };
        job.Parts.Add(part);
        if (PercentDone(Math.Min(99, ++job.Done * 100 / Math.Max(job.Total, 1)))) throw new OperationCanceledException("aborted");
        return r;
    });

    HttpClient Client()
    {
        var h = new SocketsHttpHandler { ConnectTimeout = TimeSpan.FromSeconds(O.ConnectTimeout > 0 ? O.ConnectTimeout : 100) };
        NetworkCredential Cred(string user, string pw, string domain = "") => string.IsNullOrEmpty(user) ? null : new(user, pw, domain);
        if (!string.IsNullOrEmpty(O.SocksHostname))
            h.Proxy = new WebProxy($"socks{(O.SocksVersion == 4 ? "4" : "5")}://{O.SocksHostname}:{O.SocksPort}") { Credentials = Cred(O.SocksUsername, O.SocksPassword) };
        else if (!string.IsNullOrEmpty(O.Proxy))
            h.Proxy = new WebProxy(O.Proxy.Contains("://") ? O.Proxy : "http://" + O.Proxy) { Credentials = Cred(O.ProxyLogin, O.ProxyPassword) };
        h.Credentials = Cred(O.WebSiteLogin, O.WebSitePassword, O.WebSiteLoginDomain);
        h.PreAuthenticate = true;
        h.SslOptions.RemoteCertificateValidationCallback = (_, c, ch, e) => !O.RequireSslCertVerify || TrustedRootsObj.Verify(c, ch, e);
        return new HttpClient(h) { Timeout = O.ReadTimeout > 0 ? TimeSpan.FromSeconds(O.ReadTimeout) : Timeout.InfiniteTimeSpan };
    }

    /// <summary>The bytes and content type of a URL or file, through the disk cache when it is asked for.</summary>
    (byte[], string) Fetch(HttpClient http, Uri u)
    {
        if (u.IsFile) return (File.ReadAllBytes(u.LocalPath), MimeTypes.GetMimeType(u.LocalPath));
        var path = CachePath(u);
        if (O.FetchFromCache && path != null && File.Exists(path))
        {
            Info("from the cache: " + u);
            var all = File.ReadAllBytes(path);
            int nl = Array.IndexOf(all, (byte)'\n');
            return (all[(nl + 1)..], Encoding.ASCII.GetString(all, 0, nl));
        }
        using var req = new HttpRequestMessage(HttpMethod.Get, u);
        foreach (var (n, v) in Headers) req.Headers.TryAddWithoutValidation(n, v);
        using var resp = http.Send(req);
        if (!resp.IsSuccessStatusCode) throw new HttpRequestException($"{u}: HTTP {(int)resp.StatusCode} {resp.ReasonPhrase}");
        var data = resp.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
        string type = resp.Content.Headers.ContentType?.ToString() ?? MimeTypes.GetMimeType(u.AbsolutePath);
        var cc = resp.Headers.CacheControl;
        if (O.UpdateCache && path != null && (O.IgnoreNoCache || cc?.NoCache != true && cc?.NoStore != true) && (O.IgnoreMustRevalidate || cc?.MustRevalidate != true))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, [.. Encoding.ASCII.GetBytes(type + "\n"), .. data]);
        }
        return (data, type);
    }

    /// <summary>root[hash % roots] / one two-hex-digit directory per cache level / SHA-1 of the URL.</summary>
    string CachePath(Uri u)
    {
        if (CacheRoots.Count == 0) return null;
        var h = SHA1.HashData(Encoding.UTF8.GetBytes(u.AbsoluteUri));
        var dir = CacheRoots[h[0] % CacheRoots.Count];
        for (int i = 0; i < Math.Min(O.NumCacheLevels, 8); i++) dir = Path.Combine(dir, Convert.ToHexStringLower(h, i + 1, 1));
        return Path.Combine(dir, Convert.ToHexStringLower(h));
    }

    public static bool Save(byte[] b, string path) { File.WriteAllBytes(path, b); return true; }

    public static bool Zip(byte[] b, string entry, string zip)
    {
        using var z = ZipFile.Open(zip, ZipArchiveMode.Update);
        z.GetEntry(entry)?.Delete();
        using var s = z.CreateEntry(entry).Open();
        s.Write(b);
        return true;
    }

    /// <summary>Writes the HTML part as htmlName and the other parts into the parts directory, with the references
    /// (cid: and Content-Location) turned into paths, relative or full.</summary>
    public bool Unpack(byte[] mime, string dir, string htmlName, string sub)
    {
        var m = MimeMessage.Load(new MemoryStream(mime));
        var parts = m.BodyParts.OfType<MimePart>().ToList();
        var root = parts.FirstOrDefault(p => p.ContentType.IsMimeType("text", "html")) as TextPart ?? throw new FormatException("no HTML part in the MHT");
        if (string.IsNullOrEmpty(dir) || string.IsNullOrEmpty(htmlName)) throw new ArgumentException("no directory or HTML file name given");
        dir = Path.GetFullPath(dir);
        string partDir = O.UnpackDirect ? dir : Path.Combine(dir, sub ?? "");
        Directory.CreateDirectory(partDir);
        Uri Loc(MimePart p) => p.ContentLocation == null ? NoBase : p.ContentLocation.IsAbsoluteUri ? p.ContentLocation : new Uri(p == root ? NoBase : Loc(root), p.ContentLocation);
        var map = new Dictionary<string, string>();
        var files = new List<(MimePart, string)>();
        var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { Path.Combine(dir, htmlName) };
        foreach (var p in parts.Where(p => p != root))
        {
            string name = p.FileName ?? (p.ContentLocation == null ? "" : Path.GetFileName(Loc(p).LocalPath));
            name = string.Concat(name.Split(Path.GetInvalidFileNameChars()));
            if (name == "") name = "part" + (files.Count + 1) + (MimeTypes.TryGetExtension(p.ContentType.MimeType, out var ext) ? ext : "");
            string path = Path.Combine(partDir, name);
            for (int k = 2; !used.Add(path); k++) path = Path.Combine(partDir, $"{Path.GetFileNameWithoutExtension(name)}_{k}{Path.GetExtension(name)}");
            files.Add((p, path));
            if (p.ContentId != null) map["cid:" + p.ContentId] = path;
            if (p.ContentLocation != null) map[Loc(p).AbsoluteUri] = path;
        }
        string Map(string v, Uri b, string from) =>
            (v.StartsWith("cid:", StringComparison.OrdinalIgnoreCase) ? map.GetValueOrDefault(v) : Uri.TryCreate(b, v, out var u) ? map.GetValueOrDefault(u.AbsoluteUri) : null) is { } path
                ? O.UnpackUseRelPaths ? Path.GetRelativePath(from, path).Replace('\\', '/') : path : null;
        foreach (var (p, path) in files)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (p is TextPart t && p.ContentType.IsMimeType("text", "css"))
                File.WriteAllText(path, Rewrite(t.Text, true, (v, _) => Map(v, Loc(p), Path.GetDirectoryName(path))));
            else File.WriteAllBytes(path, EmailObj.Data(p));
        }
        File.WriteAllText(Path.Combine(dir, htmlName), Rewrite(root.Text, false, (v, _) => Map(v, Loc(root), dir)));
        return true;
    }
}

static unsafe class MhtApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new MhtObj());
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getAbortCurrentW")] static int getAbortCurrent(IntPtr p) => N.Base(p).AbortCurrent ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putAbortCurrentW")] static void putAbortCurrent(IntPtr p, int v) => N.Base(p).AbortCurrent = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_IsUnlockedW")] static int IsUnlocked(IntPtr p) => 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;

    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_baseUrlW")] static IntPtr baseUrl(IntPtr p) => N.Base(p).Ret(N.Obj<MhtObj>(p).O.BaseUrl);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putBaseUrlW")] static void putBaseUrl(IntPtr p, IntPtr v) => N.Obj<MhtObj>(p).O.BaseUrl = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getConnectTimeoutW")] static int getConnectTimeout(IntPtr p) => N.Obj<MhtObj>(p).O.ConnectTimeout;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putConnectTimeoutW")] static void putConnectTimeout(IntPtr p, int v) => N.Obj<MhtObj>(p).O.ConnectTimeout = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_debugHtmlAfterW")] static IntPtr debugHtmlAfter(IntPtr p) => N.Base(p).Ret(N.Obj<MhtObj>(p).O.DebugHtmlAfter);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putDebugHtmlAfterW")] static void putDebugHtmlAfter(IntPtr p, IntPtr v) => N.Obj<MhtObj>(p).O.DebugHtmlAfter = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_debugHtmlBeforeW")] static IntPtr debugHtmlBefore(IntPtr p) => N.Base(p).Ret(N.Obj<MhtObj>(p).O.DebugHtmlBefore);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putDebugHtmlBeforeW")] static void putDebugHtmlBefore(IntPtr p, IntPtr v) => N.Obj<MhtObj>(p).O.DebugHtmlBefore = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getDebugTagCleaningW")] static int getDebugTagCleaning(IntPtr p) => N.Obj<MhtObj>(p).O.DebugTagCleaning ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putDebugTagCleaningW")] static void putDebugTagCleaning(IntPtr p, int v) => N.Obj<MhtObj>(p).O.DebugTagCleaning = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getEmbedImagesW")] static int getEmbedImages(IntPtr p) => N.Obj<MhtObj>(p).O.EmbedImages ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putEmbedImagesW")] static void putEmbedImages(IntPtr p, int v) => N.Obj<MhtObj>(p).O.EmbedImages = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getEmbedLocalOnlyW")] static int getEmbedLocalOnly(IntPtr p) => N.Obj<MhtObj>(p).O.EmbedLocalOnly ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putEmbedLocalOnlyW")] static void putEmbedLocalOnly(IntPtr p, int v) => N.Obj<MhtObj>(p).O.EmbedLocalOnly = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getFetchFromCacheW")] static int getFetchFromCache(IntPtr p) => N.Obj<MhtObj>(p).O.FetchFromCache ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putFetchFromCacheW")] static void putFetchFromCache(IntPtr p, int v) => N.Obj<MhtObj>(p).O.FetchFromCache = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getIgnoreMustRevalidateW")] static int getIgnoreMustRevalidate(IntPtr p) => N.Obj<MhtObj>(p).O.IgnoreMustRevalidate ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putIgnoreMustRevalidateW")] static void putIgnoreMustRevalidate(IntPtr p, int v) => N.Obj<MhtObj>(p).O.IgnoreMustRevalidate = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getIgnoreNoCacheW")] static int getIgnoreNoCache(IntPtr p) => N.Obj<MhtObj>(p).O.IgnoreNoCache ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putIgnoreNoCacheW")] static void putIgnoreNoCache(IntPtr p, int v) => N.Obj<MhtObj>(p).O.IgnoreNoCache = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getNoScriptsW")] static int getNoScripts(IntPtr p) => N.Obj<MhtObj>(p).O.NoScripts ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putNoScriptsW")] static void putNoScripts(IntPtr p, int v) => N.Obj<MhtObj>(p).O.NoScripts = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getNtlmAuthW")] static int getNtlmAuth(IntPtr p) => N.Obj<MhtObj>(p).O.NtlmAuth ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putNtlmAuthW")] static void putNtlmAuth(IntPtr p, int v) => N.Obj<MhtObj>(p).O.NtlmAuth = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getNumCacheLevelsW")] static int getNumCacheLevels(IntPtr p) => N.Obj<MhtObj>(p).O.NumCacheLevels;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putNumCacheLevelsW")] static void putNumCacheLevels(IntPtr p, int v) => N.Obj<MhtObj>(p).O.NumCacheLevels = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getNumCacheRootsW")] static int getNumCacheRoots(IntPtr p) => N.Obj<MhtObj>(p).CacheRoots.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getPreferIpv6W")] static int getPreferIpv6(IntPtr p) => N.Obj<MhtObj>(p).O.PreferIpv6 ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putPreferIpv6W")] static void putPreferIpv6(IntPtr p, int v) => N.Obj<MhtObj>(p).O.PreferIpv6 = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getPreferMHTScriptsW")] static int getPreferMHTScripts(IntPtr p) => N.Obj<MhtObj>(p).O.PreferMHTScripts ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putPreferMHTScriptsW")] static void putPreferMHTScripts(IntPtr p, int v) => N.Obj<MhtObj>(p).O.PreferMHTScripts = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_proxyW")] static IntPtr proxy(IntPtr p) => N.Base(p).Ret(N.Obj<MhtObj>(p).O.Proxy);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putProxyW")] static void putProxy(IntPtr p, IntPtr v) => N.Obj<MhtObj>(p).O.Proxy = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_proxyLoginW")] static IntPtr proxyLogin(IntPtr p) => N.Base(p).Ret(N.Obj<MhtObj>(p).O.ProxyLogin);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putProxyLoginW")] static void putProxyLogin(IntPtr p, IntPtr v) => N.Obj<MhtObj>(p).O.ProxyLogin = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_proxyPasswordW")] static IntPtr proxyPassword(IntPtr p) => N.Base(p).Ret(N.Obj<MhtObj>(p).O.ProxyPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putProxyPasswordW")] static void putProxyPassword(IntPtr p, IntPtr v) => N.Obj<MhtObj>(p).O.ProxyPassword = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getReadTimeoutW")] static int getReadTimeout(IntPtr p) => N.Obj<MhtObj>(p).O.ReadTimeout;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putReadTimeoutW")] static void putReadTimeout(IntPtr p, int v) => N.Obj<MhtObj>(p).O.ReadTimeout = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getRequireSslCertVerifyW")] static int getRequireSslCertVerify(IntPtr p) => N.Obj<MhtObj>(p).O.RequireSslCertVerify ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putRequireSslCertVerifyW")] static void putRequireSslCertVerify(IntPtr p, int v) => N.Obj<MhtObj>(p).O.RequireSslCertVerify = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_socksHostnameW")] static IntPtr socksHostname(IntPtr p) => N.Base(p).Ret(N.Obj<MhtObj>(p).O.SocksHostname);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putSocksHostnameW")] static void putSocksHostname(IntPtr p, IntPtr v) => N.Obj<MhtObj>(p).O.SocksHostname = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_socksPasswordW")] static IntPtr socksPassword(IntPtr p) => N.Base(p).Ret(N.Obj<MhtObj>(p).O.SocksPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putSocksPasswordW")] static void putSocksPassword(IntPtr p, IntPtr v) => N.Obj<MhtObj>(p).O.SocksPassword = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getSocksPortW")] static int getSocksPort(IntPtr p) => N.Obj<MhtObj>(p).O.SocksPort;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putSocksPortW")] static void putSocksPort(IntPtr p, int v) => N.Obj<MhtObj>(p).O.SocksPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_socksUsernameW")] static IntPtr socksUsername(IntPtr p) => N.Base(p).Ret(N.Obj<MhtObj>(p).O.SocksUsername);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putSocksUsernameW")] static void putSocksUsername(IntPtr p, IntPtr v) => N.Obj<MhtObj>(p).O.SocksUsername = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getSocksVersionW")] static int getSocksVersion(IntPtr p) => N.Obj<MhtObj>(p).O.SocksVersion;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putSocksVersionW")] static void putSocksVersion(IntPtr p, int v) => N.Obj<MhtObj>(p).O.SocksVersion = v;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getUnpackDirectW")] static int getUnpackDirect(IntPtr p) => N.Obj<MhtObj>(p).O.UnpackDirect ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putUnpackDirectW")] static void putUnpackDirect(IntPtr p, int v) => N.Obj<MhtObj>(p).O.UnpackDirect = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getUnpackUseRelPathsW")] static int getUnpackUseRelPaths(IntPtr p) => N.Obj<MhtObj>(p).O.UnpackUseRelPaths ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putUnpackUseRelPathsW")] static void putUnpackUseRelPaths(IntPtr p, int v) => N.Obj<MhtObj>(p).O.UnpackUseRelPaths = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getUpdateCacheW")] static int getUpdateCache(IntPtr p) => N.Obj<MhtObj>(p).O.UpdateCache ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putUpdateCacheW")] static void putUpdateCache(IntPtr p, int v) => N.Obj<MhtObj>(p).O.UpdateCache = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getUseCidsW")] static int getUseCids(IntPtr p) => N.Obj<MhtObj>(p).O.UseCids ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putUseCidsW")] static void putUseCids(IntPtr p, int v) => N.Obj<MhtObj>(p).O.UseCids = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getUseFilenameW")] static int getUseFilename(IntPtr p) => N.Obj<MhtObj>(p).O.UseFilename ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putUseFilenameW")] static void putUseFilename(IntPtr p, int v) => N.Obj<MhtObj>(p).O.UseFilename = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getUseIEProxyW")] static int getUseIEProxy(IntPtr p) => N.Obj<MhtObj>(p).O.UseIEProxy ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putUseIEProxyW")] static void putUseIEProxy(IntPtr p, int v) => N.Obj<MhtObj>(p).O.UseIEProxy = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getUseInlineW")] static int getUseInline(IntPtr p) => N.Obj<MhtObj>(p).O.UseInline ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putUseInlineW")] static void putUseInline(IntPtr p, int v) => N.Obj<MhtObj>(p).O.UseInline = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_webSiteLoginW")] static IntPtr webSiteLogin(IntPtr p) => N.Base(p).Ret(N.Obj<MhtObj>(p).O.WebSiteLogin);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putWebSiteLoginW")] static void putWebSiteLogin(IntPtr p, IntPtr v) => N.Obj<MhtObj>(p).O.WebSiteLogin = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_webSiteLoginDomainW")] static IntPtr webSiteLoginDomain(IntPtr p) => N.Base(p).Ret(N.Obj<MhtObj>(p).O.WebSiteLoginDomain);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putWebSiteLoginDomainW")] static void putWebSiteLoginDomain(IntPtr p, IntPtr v) => N.Obj<MhtObj>(p).O.WebSiteLoginDomain = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_webSitePasswordW")] static IntPtr webSitePassword(IntPtr p) => N.Base(p).Ret(N.Obj<MhtObj>(p).O.WebSitePassword);
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_putWebSitePasswordW")] static void putWebSitePassword(IntPtr p, IntPtr v) => N.Obj<MhtObj>(p).O.WebSitePassword = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_AddCacheRootW")] static void AddCacheRoot(IntPtr p, IntPtr dir) => N.V<MhtObj>(p, o => o.CacheRoots.Add(N.S(dir) ?? throw new ArgumentException("no directory given")));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_AddCustomHeaderW")] static void AddCustomHeader(IntPtr p, IntPtr name, IntPtr v) => N.V<MhtObj>(p, o => { o.Headers.RemoveAll(h => h.Name.Equals(N.S(name), StringComparison.OrdinalIgnoreCase)); o.Headers.Add((N.S(name), N.S(v) ?? "")); });
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_AddExternalStyleSheetW")] static void AddExternalStyleSheet(IntPtr p, IntPtr url) => N.V<MhtObj>(p, o => o.StyleSheets.Add(N.S(url) ?? throw new ArgumentException("no URL given")));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_ClearCustomHeadersW")] static void ClearCustomHeaders(IntPtr p) => N.V<MhtObj>(p, o => o.Headers.Clear());
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_ExcludeImagesMatchingW")] static void ExcludeImagesMatching(IntPtr p, IntPtr pattern) => N.V<MhtObj>(p, o => o.Excludes.Add(N.S(pattern) ?? throw new ArgumentException("no pattern given")));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_GetAndSaveEMLW")] static int GetAndSaveEML(IntPtr p, IntPtr src, IntPtr path) => N.B<MhtObj>(p, o => MhtObj.Save(o.Build(N.S(src), false, true), N.S(path)));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_GetAndSaveEMLAsyncW")] static IntPtr GetAndSaveEMLAsync(IntPtr p, IntPtr src, IntPtr path) { var (a, b) = (N.S(src), N.S(path)); return N.Async<MhtObj>(p, o => MhtObj.Save(o.Build(a, false, true), b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_GetAndSaveMHTW")] static int GetAndSaveMHT(IntPtr p, IntPtr src, IntPtr path) => N.B<MhtObj>(p, o => MhtObj.Save(o.Build(N.S(src), false, false), N.S(path)));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_GetAndSaveMHTAsyncW")] static IntPtr GetAndSaveMHTAsync(IntPtr p, IntPtr src, IntPtr path) { var (a, b) = (N.S(src), N.S(path)); return N.Async<MhtObj>(p, o => MhtObj.Save(o.Build(a, false, false), b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_GetAndZipEMLW")] static int GetAndZipEML(IntPtr p, IntPtr src, IntPtr entry, IntPtr zip) => N.B<MhtObj>(p, o => MhtObj.Zip(o.Build(N.S(src), false, true), N.S(entry), N.S(zip)));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_GetAndZipEMLAsyncW")] static IntPtr GetAndZipEMLAsync(IntPtr p, IntPtr src, IntPtr entry, IntPtr zip) { var (a, b, c) = (N.S(src), N.S(entry), N.S(zip)); return N.Async<MhtObj>(p, o => MhtObj.Zip(o.Build(a, false, true), b, c)); }
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_GetAndZipMHTW")] static int GetAndZipMHT(IntPtr p, IntPtr src, IntPtr entry, IntPtr zip) => N.B<MhtObj>(p, o => MhtObj.Zip(o.Build(N.S(src), false, false), N.S(entry), N.S(zip)));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_GetAndZipMHTAsyncW")] static IntPtr GetAndZipMHTAsync(IntPtr p, IntPtr src, IntPtr entry, IntPtr zip) { var (a, b, c) = (N.S(src), N.S(entry), N.S(zip)); return N.Async<MhtObj>(p, o => MhtObj.Zip(o.Build(a, false, false), b, c)); }
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getCacheRootW")] static IntPtr getCacheRoot(IntPtr p, int i) => N.Str<MhtObj>(p, o => EmailObj.At(o.CacheRoots, i, "cache root"));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getEMLW")] static IntPtr getEML(IntPtr p, IntPtr src) => N.Str<MhtObj>(p, o => Encoding.UTF8.GetString(o.Build(N.S(src), false, true)));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_GetEMLAsyncW")] static IntPtr GetEMLAsync(IntPtr p, IntPtr src) { var a = N.S(src); return N.Async<MhtObj>(p, o => Encoding.UTF8.GetString(o.Build(a, false, true))); }
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_getMHTW")] static IntPtr getMHT(IntPtr p, IntPtr src) => N.Str<MhtObj>(p, o => Encoding.UTF8.GetString(o.Build(N.S(src), false, false)));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_GetMHTAsyncW")] static IntPtr GetMHTAsync(IntPtr p, IntPtr src) { var a = N.S(src); return N.Async<MhtObj>(p, o => Encoding.UTF8.GetString(o.Build(a, false, false))); }
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_htmlToEMLW")] static IntPtr htmlToEML(IntPtr p, IntPtr html) => N.Str<MhtObj>(p, o => Encoding.UTF8.GetString(o.Build(N.S(html), true, true)));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_HtmlToEMLAsyncW")] static IntPtr HtmlToEMLAsync(IntPtr p, IntPtr html) { var a = N.S(html); return N.Async<MhtObj>(p, o => Encoding.UTF8.GetString(o.Build(a, true, true))); }
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_HtmlToEMLFileW")] static int HtmlToEMLFile(IntPtr p, IntPtr html, IntPtr path) => N.B<MhtObj>(p, o => MhtObj.Save(o.Build(N.S(html), true, true), N.S(path)));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_HtmlToEMLFileAsyncW")] static IntPtr HtmlToEMLFileAsync(IntPtr p, IntPtr html, IntPtr path) { var (a, b) = (N.S(html), N.S(path)); return N.Async<MhtObj>(p, o => MhtObj.Save(o.Build(a, true, true), b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_htmlToMHTW")] static IntPtr htmlToMHT(IntPtr p, IntPtr html) => N.Str<MhtObj>(p, o => Encoding.UTF8.GetString(o.Build(N.S(html), true, false)));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_HtmlToMHTAsyncW")] static IntPtr HtmlToMHTAsync(IntPtr p, IntPtr html) { var a = N.S(html); return N.Async<MhtObj>(p, o => Encoding.UTF8.GetString(o.Build(a, true, false))); }
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_HtmlToMHTFileW")] static int HtmlToMHTFile(IntPtr p, IntPtr html, IntPtr path) => N.B<MhtObj>(p, o => MhtObj.Save(o.Build(N.S(html), true, false), N.S(path)));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_HtmlToMHTFileAsyncW")] static IntPtr HtmlToMHTFileAsync(IntPtr p, IntPtr html, IntPtr path) { var (a, b) = (N.S(html), N.S(path)); return N.Async<MhtObj>(p, o => MhtObj.Save(o.Build(a, true, false), b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_RemoveCustomHeaderW")] static void RemoveCustomHeader(IntPtr p, IntPtr name) => N.V<MhtObj>(p, o => o.Headers.RemoveAll(h => h.Name.Equals(N.S(name), StringComparison.OrdinalIgnoreCase)));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_RestoreDefaultsW")] static void RestoreDefaults(IntPtr p) => N.V<MhtObj>(p, o => o.O = new MhtOpts());
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_UnpackMHTW")] static int UnpackMHT(IntPtr p, IntPtr mht, IntPtr dir, IntPtr html, IntPtr parts) => N.B<MhtObj>(p, o => o.Unpack(File.ReadAllBytes(N.S(mht)), N.S(dir), N.S(html), N.S(parts)));
    [UnmanagedCallersOnly(EntryPoint = "CkMhtU_UnpackMHTStringW")] static int UnpackMHTString(IntPtr p, IntPtr mht, IntPtr dir, IntPtr html, IntPtr parts) => N.B<MhtObj>(p, o => o.Unpack(Encoding.UTF8.GetBytes(N.S(mht) ?? ""), N.S(dir), N.S(html), N.S(parts)));
}
