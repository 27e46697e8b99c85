// Stand-in for the vendor's native library chilkatMono-9_5_0: class Atom (feeds and entries); hands the work to
// System.Xml.Linq, and to HttpClient for DownloadAtom.
using System.Xml;
using System.Xml.Linq;

namespace ChilkatMono;

public sealed partial class AtomObj : CkBase
{
    static readonly XNamespace Ns = "http://www.w3.org/2005/Atom";
    /// <summary>The feed or entry; an entry got by GetEntry is the feed's own element, so changes show in both.</summary>
    public XElement Root = new(Ns + "feed");

    public void New(string name) => Root = new XElement(Ns + name);

    public bool LoadXml(string xml)
    {
        var e = XElement.Parse(xml ?? "", LoadOptions.PreserveWhitespace);
        if (e.Name.LocalName is not ("feed" or "entry")) throw new FormatException($"the root element <{e.Name.LocalName}> is not an Atom feed or entry");
        Root = e;
        return true;
    }

    XNamespace NsOf() => Root.Name.Namespace;
    List<XElement> All(string tag) => Root.Elements().Where(e => e.Name.LocalName == tag || Qual(e) == tag).ToList();
    string Qual(XElement e) => (Root.GetPrefixOfNamespace(e.Name.Namespace) ?? "") + ":" + e.Name.LocalName;
    public int Count(string tag) => All(tag).Count;
    public List<XElement> Entries => All("entry");

    public XElement At(string tag, int i)
    {
        var l = All(tag);
        return i >= 0 && i < l.Count ? l[i] : throw new ArgumentException($"no <{tag}> element at index {i} (count {l.Count})");
    }

    XName Name(string tag)
    {
        int c = tag.IndexOf(':');
        var ns = c < 0 ? NsOf() : Root.GetNamespaceOfPrefix(tag[..c]) ?? throw new ArgumentException($"unknown prefix in {tag}");
        return ns + tag[(c + 1)..];
    }

    /// <summary>Adds an element after the others of the feed's head (before the entries); its index among its tag.</summary>
    public int Add(string tag, object content, string type = null)
    {
        var e = new XElement(Name(tag ?? throw new ArgumentException("no tag")));
        Fill(e, content, type);
        Insert(e);
        return All(tag).IndexOf(e);
    }

    public void Insert(XElement e)
    {
        var first = Root.Elements(NsOf() + "entry").FirstOrDefault();
        if (first != null && e.Name.LocalName != "entry") first.AddBeforeSelf(e); else Root.Add(e);
    }

    static void Fill(XElement e, object content, string type)
    {
        e.RemoveNodes();
        if (type == null) e.Attribute("type")?.Remove(); else e.SetAttributeValue("type", type);
        e.Add(content);
    }

    /// <summary>XML markup as nodes; XHTML wrapped in its div unless it is one.</summary>
    public object Markup(string xml, bool xhtml)
    {
        XNamespace x = "http://www.w3.org/1999/xhtml";
        var div = XElement.Parse($"<div xmlns=\"{(xhtml ? x : NsOf())}\">{xml}</div>");
        if (!xhtml) return div.Nodes().ToList();
        var only = div.Elements().SingleOrDefault();
        return only != null && only.Name == x + "div" && !div.Nodes().OfType<XText>().Any(t => t.Value.Trim() != "") ? only : div;
    }

    public void Update(string tag, int i, object content, string type) => Fill(At(tag, i), content, type);

    /// <summary>The text, or the markup inside when the element holds elements (xhtml, xml).</summary>
    public string Get(string tag, int i)
    {
        var e = At(tag, i);
        if (!e.HasElements) return e.Value;
        var x = e.ToString(SaveOptions.DisableFormatting);
        int start = x.IndexOf('>') + 1;
        return x[start..x.LastIndexOf('<')];
    }

    /// <summary>Dates in: RFC 3339 or RFC 822; stored as RFC 3339 (UTC).</summary>
    public static string Rfc3339(DateTime utc) => utc.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", System.Globalization.CultureInfo.InvariantCulture);
    public static DateTime ParseDate(string s)
    {
        s = (s ?? "").Trim();
        if (MimeKit.Utils.DateUtils.TryParse(s, out var d) || DateTimeOffset.TryParse(s, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out d))
            return d.UtcDateTime;
        throw new FormatException($"not a date: {s}");
    }
    public DateTime Date(string tag, int i) => ParseDate(At(tag, i).Value);

    public void AddLink(string rel, string href, string title, string type)
    {
        var e = new XElement(NsOf() + "link");
        foreach (var (n, v) in new[] { ("rel", rel), ("href", href), ("title", title), ("type", type) })
            if (!string.IsNullOrEmpty(v)) e.SetAttributeValue(n, v);
        Insert(e);
    }

    public string LinkHref(string rel) =>
        All("link").FirstOrDefault(e => ((string)e.Attribute("rel") ?? "alternate") == (string.IsNullOrEmpty(rel) ? "alternate" : rel))
            ?.Attribute("href")?.Value ?? throw new ArgumentException($"no link with rel=\"{rel}\"");

    public List<XElement> Person(string name, string uri, string email) =>
        new[] { ("name", name), ("uri", uri), ("email", email) }.Where(t => !string.IsNullOrEmpty(t.Item2))
            .Select(t => new XElement(NsOf() + t.Item1, t.Item2)).ToList();

    public string PersonInfo(string tag, int i, string part) =>
        At(tag, i).Elements().FirstOrDefault(e => e.Name.LocalName == part)?.Value ?? throw new ArgumentException($"<{tag}> {i} has no <{part}>");

    public void AddEntry(string xml)
    {
        var e = XElement.Parse(xml ?? "");
        foreach (var d in e.DescendantsAndSelf().Where(d => d.Name.Namespace == XNamespace.None)) d.Name = NsOf() + d.Name.LocalName;
        if (e.Name.LocalName != "entry") throw new FormatException($"<{e.Name.LocalName}> is not an entry");
        Root.Add(e);
    }

    public void Delete(string tag, int i) => At(tag, i).Remove();

    public XName AttrName(string name)
    {
        int c = (name ?? throw new ArgumentException("no attribute name")).IndexOf(':');
        return c < 0 ? name : (name[..c] == "xml" ? XNamespace.Xml : Root.GetNamespaceOfPrefix(name[..c]) ?? throw new ArgumentException($"unknown prefix in {name}")) + name[(c + 1)..];
    }
    public string Attr(XElement e, string name) => e.Attribute(AttrName(name))?.Value ?? throw new ArgumentException($"no attribute {name}");

    public string Xml() => Root.ToString(SaveOptions.DisableFormatting);

    public bool Download(string url)
    {
        using var http = new HttpClient();
        using var resp = http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).GetAwaiter().GetResult();
        if (!resp.IsSuccessStatusCode) throw new HttpRequestException($"{url}: HTTP {(int)resp.StatusCode} {resp.ReasonPhrase}");
        var body = Read(this, resp);
        Info($"{body.Length} bytes from {url}");
        return LoadXml(System.Text.Encoding.UTF8.GetString(body).TrimStart('\uFEFF'));
    }

    /// <summary>Reads a response body, firing PercentDone (when the length is known) and AbortCheck.</summary>
    public static byte[] Read(CkBase o, HttpResponseMessage resp)
    {
        long? len = resp.Content.Headers.ContentLength;
        using var s = resp.Content.ReadAsStream();
        var ms = new MemoryStream();
        var buf = new byte[16384];
        for (int n; (n = s.Read(buf)) > 0;)
        {
            ms.Write(buf, 0, n);
            if (len > 0 ? o.PercentDone((int)(ms.Length * 100 / len.Value)) : o.Aborted()) throw new OperationCanceledException("aborted");
        }
        return ms.ToArray();
    }
}


static unsafe class AtomApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new AtomObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getAbortCurrentW")] static int getAbortCurrent(IntPtr p) => N.Base(p).AbortCurrent ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);

    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getNumEntriesW")] static int getNumEntries(IntPtr p) => N.Obj<AtomObj>(p).Entries.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_AddElementW")] static int AddElement(IntPtr p, IntPtr tag, IntPtr v) => N.I<AtomObj>(p, o => o.Add(N.S(tag), N.S(v)), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_AddElementDateStrW")] static int AddElementDateStr(IntPtr p, IntPtr tag, IntPtr v) => N.I<AtomObj>(p, o => o.Add(N.S(tag), AtomObj.Rfc3339(AtomObj.ParseDate(N.S(v)))), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_AddElementDtW")] static int AddElementDt(IntPtr p, IntPtr tag, IntPtr dt) => N.I<AtomObj>(p, o => o.Add(N.S(tag), AtomObj.Rfc3339(Dt(dt))), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_AddElementHtmlW")] static int AddElementHtml(IntPtr p, IntPtr tag, IntPtr v) => N.I<AtomObj>(p, o => o.Add(N.S(tag), N.S(v), "html"), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_AddElementXHtmlW")] static int AddElementXHtml(IntPtr p, IntPtr tag, IntPtr v) => N.I<AtomObj>(p, o => o.Add(N.S(tag), o.Markup(N.S(v), true), "xhtml"), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_AddElementXmlW")] static int AddElementXml(IntPtr p, IntPtr tag, IntPtr v) => N.I<AtomObj>(p, o => o.Add(N.S(tag), o.Markup(N.S(v), false)), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_AddEntryW")] static void AddEntry(IntPtr p, IntPtr xml) => N.V<AtomObj>(p, o => o.AddEntry(N.S(xml)));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_AddLinkW")] static void AddLink(IntPtr p, IntPtr rel, IntPtr href, IntPtr title, IntPtr typ) => N.V<AtomObj>(p, o => o.AddLink(N.S(rel), N.S(href), N.S(title), N.S(typ)));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_AddPersonW")] static void AddPerson(IntPtr p, IntPtr tag, IntPtr name, IntPtr uri, IntPtr email) => N.V<AtomObj>(p, o => o.Add(N.S(tag), o.Person(N.S(name), N.S(uri), N.S(email))));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_DeleteElementW")] static void DeleteElement(IntPtr p, IntPtr tag, int i) => N.V<AtomObj>(p, o => o.Delete(N.S(tag), i));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_DeleteElementAttrW")] static void DeleteElementAttr(IntPtr p, IntPtr tag, int i, IntPtr a) => N.V<AtomObj>(p, o => { var e = o.At(N.S(tag), i); o.Attr(e, N.S(a)); e.SetAttributeValue(o.AttrName(N.S(a)), null); });
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_DeletePersonW")] static void DeletePerson(IntPtr p, IntPtr tag, int i) => N.V<AtomObj>(p, o => o.Delete(N.S(tag), i));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_DownloadAtomW")] static int DownloadAtom(IntPtr p, IntPtr url) => N.B<AtomObj>(p, o => o.Download(N.S(url)));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_DownloadAtomAsyncW")] static IntPtr DownloadAtomAsync(IntPtr p, IntPtr url) { var u = N.S(url); return N.Async<AtomObj>(p, o => o.Download(u)); }
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getElementW")] static IntPtr getElement(IntPtr p, IntPtr tag, int i) => N.Str<AtomObj>(p, o => o.Get(N.S(tag), i));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getElementAttrW")] static IntPtr getElementAttr(IntPtr p, IntPtr tag, int i, IntPtr a) => N.Str<AtomObj>(p, o => o.Attr(o.At(N.S(tag), i), N.S(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_GetElementCountW")] static int GetElementCount(IntPtr p, IntPtr tag) => N.I<AtomObj>(p, o => o.Count(N.S(tag)), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getElementDateStrW")] static IntPtr getElementDateStr(IntPtr p, IntPtr tag, int i) => N.Str<AtomObj>(p, o => MimeKit.Utils.DateUtils.FormatDate(new DateTimeOffset(o.Date(N.S(tag), i))));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_GetElementDtW")] static IntPtr GetElementDt(IntPtr p, IntPtr tag, int i) => N.Out<AtomObj>(p, o => new CkDateTimeObj { Utc = o.Date(N.S(tag), i) });
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_GetEntryW")] static IntPtr GetEntry(IntPtr p, int i) => N.Out<AtomObj>(p, o => new AtomObj { Root = o.At("entry", i) });
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getLinkHrefW")] static IntPtr getLinkHref(IntPtr p, IntPtr rel) => N.Str<AtomObj>(p, o => o.LinkHref(N.S(rel)));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getPersonInfoW")] static IntPtr getPersonInfo(IntPtr p, IntPtr tag, int i, IntPtr tag2) => N.Str<AtomObj>(p, o => o.PersonInfo(N.S(tag), i, N.S(tag2)));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getTopAttrW")] static IntPtr getTopAttr(IntPtr p, IntPtr a) => N.Str<AtomObj>(p, o => o.Attr(o.Root, N.S(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_HasElementW")] static int HasElement(IntPtr p, IntPtr tag) => N.I<AtomObj>(p, o => o.Count(N.S(tag)) > 0 ? 1 : 0);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_LoadXmlW")] static int LoadXml(IntPtr p, IntPtr xml) => N.B<AtomObj>(p, o => o.LoadXml(N.S(xml)));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_NewEntryW")] static void NewEntry(IntPtr p) => N.V<AtomObj>(p, o => o.New("entry"));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_NewFeedW")] static void NewFeed(IntPtr p) => N.V<AtomObj>(p, o => o.New("feed"));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_SetElementAttrW")] static void SetElementAttr(IntPtr p, IntPtr tag, int i, IntPtr a, IntPtr v) => N.V<AtomObj>(p, o => o.At(N.S(tag), i).SetAttributeValue(o.AttrName(N.S(a)), N.S(v) ?? ""));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_SetTopAttrW")] static void SetTopAttr(IntPtr p, IntPtr a, IntPtr v) => N.V<AtomObj>(p, o => o.Root.SetAttributeValue(o.AttrName(N.S(a)), N.S(v) ?? ""));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_toXmlStringW")] static IntPtr toXmlString(IntPtr p) => N.Str<AtomObj>(p, o => o.Xml());
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_UpdateElementW")] static void UpdateElement(IntPtr p, IntPtr tag, int i, IntPtr v) => N.V<AtomObj>(p, o => o.Update(N.S(tag), i, N.S(v), null));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_UpdateElementDateStrW")] static void UpdateElementDateStr(IntPtr p, IntPtr tag, int i, IntPtr v) => N.V<AtomObj>(p, o => o.Update(N.S(tag), i, AtomObj.Rfc3339(AtomObj.ParseDate(N.S(v))), null));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_UpdateElementDtW")] static void UpdateElementDt(IntPtr p, IntPtr tag, int i, IntPtr dt) => N.V<AtomObj>(p, o => o.Update(N.S(tag), i, AtomObj.Rfc3339(Dt(dt)), null));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_UpdateElementHtmlW")] static void UpdateElementHtml(IntPtr p, IntPtr tag, int i, IntPtr v) => N.V<AtomObj>(p, o => o.Update(N.S(tag), i, N.S(v), "html"));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_UpdateElementXHtmlW")] static void UpdateElementXHtml(IntPtr p, IntPtr tag, int i, IntPtr v) => N.V<AtomObj>(p, o => o.Update(N.S(tag), i, o.Markup(N.S(v), true), "xhtml"));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_UpdateElementXmlW")] static void UpdateElementXml(IntPtr p, IntPtr tag, int i, IntPtr v) => N.V<AtomObj>(p, o => o.Update(N.S(tag), i, o.Markup(N.S(v), false), null));
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_UpdatePersonW")] static void UpdatePerson(IntPtr p, IntPtr tag, int i, IntPtr name, IntPtr uri, IntPtr email) => N.V<AtomObj>(p, o => o.At(N.S(tag), i).ReplaceNodes(o.Person(N.S(name), N.S(uri), N.S(email))));
    static DateTime Dt(IntPtr dt) => N.Ref<CkDateTimeObj>(dt)?.Utc ?? throw new ArgumentException("no date given");
}
