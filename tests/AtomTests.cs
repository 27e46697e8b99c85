using System.Net;
using System.Text;
using Xunit;

namespace Chilkat.Tests;

public class AtomTests
{
    [Fact]
    public void FeedIsBuiltWrittenAndReadBack()
    {
        var a = new Atom();
        a.NewFeed();
        Assert.Equal(0, a.AddElement("title", "News & more"));
        Assert.Equal(1, a.AddElement("title", "second"));
        a.AddElementHtml("subtitle", "<b>bold</b>");
        a.AddElementXHtml("rights", "<p>mine</p>");
        a.AddElementXml("extra", "<x a=\"1\">y</x>");
        a.AddLink("self", "http://h/feed", "Me", "application/atom+xml");
        a.AddLink("", "http://h/", "", "");
        a.AddPerson("author", "Ann", "", "ann@h");
        a.AddElementDateStr("updated", "Tue, 01 Dec 2026 10:00:00 +0200");
        var xml = a.ToXmlString();
        Assert.StartsWith("<feed xmlns=\"http://www.w3.org/2005/Atom\">", xml);
        Assert.Contains("<updated>2026-12-01T08:00:00Z</updated>", xml);
        Assert.Contains("&lt;b&gt;bold&lt;/b&gt;", xml);

        var b = new Atom();
        Assert.True(b.LoadXml(xml));
        Assert.Equal("News & more", b.GetElement("title", 0));
        Assert.Equal(2, b.GetElementCount("title"));
        Assert.Equal("<b>bold</b>", b.GetElement("subtitle", 0));
        Assert.Equal("html", b.GetElementAttr("subtitle", 0, "type"));
        Assert.Equal("xhtml", b.GetElementAttr("rights", 0, "type"));
        Assert.Equal("<p>mine</p>", XDiv(b.GetElement("rights", 0)));
        Assert.Equal("<x a=\"1\">y</x>", b.GetElement("extra", 0));
        Assert.Equal("http://h/feed", b.GetLinkHref("self"));
        Assert.Equal("http://h/", b.GetLinkHref("alternate"));
        Assert.Equal("ann@h", b.GetPersonInfo("author", 0, "email"));
        Assert.Null(b.GetPersonInfo("author", 0, "uri"));
        Assert.Equal("Tue, 01 Dec 2026 08:00:00 +0000", b.GetElementDateStr("updated", 0));
        Assert.True(b.HasElement("author"));
        Assert.False(b.HasElement("logo"));
    }

    static string XDiv(string s) => System.Xml.Linq.XElement.Parse(s).Elements().Single().ToString().Replace(" xmlns=\"http://www.w3.org/1999/xhtml\"", "");

    [Fact]
    public void EntriesAreAddedAfterTheHeadAndEditedInPlace()
    {
        var a = new Atom();
        a.NewFeed();
        a.AddEntry("<entry><title>one</title></entry>");
        a.AddElement("id", "urn:feed");
        Assert.Equal(1, a.NumEntries);
        Assert.Matches("<id>urn:feed</id><entry>", a.ToXmlString());
        var e = a.GetEntry(0);
        Assert.Equal("one", e.GetElement("title", 0));
        e.UpdateElement("title", 0, "uno");
        Assert.Contains("<title>uno</title>", a.ToXmlString());
        Assert.Null(a.GetEntry(1));
        Assert.False(a.LastMethodSuccess);

        var n = new Atom();
        n.NewEntry();
        n.AddElement("title", "t");
        Assert.Equal("<entry xmlns=\"http://www.w3.org/2005/Atom\"><title>t</title></entry>", n.ToXmlString());
    }

    [Fact]
    public void ElementsAreUpdatedAndDeleted()
    {
        var a = new Atom();
        a.NewFeed();
        a.SetTopAttr("xml:lang", "en");
        a.AddElementHtml("title", "<i>x</i>");
        a.UpdateElement("title", 0, "plain");
        Assert.Null(a.GetElementAttr("title", 0, "type"));
        a.UpdateElementHtml("title", 0, "<u>y</u>");
        Assert.Equal("<u>y</u>", a.GetElement("title", 0));
        a.UpdateElementXHtml("title", 0, "<div xmlns=\"http://www.w3.org/1999/xhtml\">z</div>");
        Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(a.ToXmlString(), "<div").Count);
        a.UpdateElementXml("title", 0, "<q/>");
        Assert.Equal("<q />", a.GetElement("title", 0));
        a.SetElementAttr("title", 0, "k", "v");
        Assert.Equal("v", a.GetElementAttr("title", 0, "k"));
        a.DeleteElementAttr("title", 0, "k");
        Assert.Null(a.GetElementAttr("title", 0, "k"));
        a.AddPerson("contributor", "A", "http://a", "");
        a.UpdatePerson("contributor", 0, "B", "", "b@h");
        Assert.Equal("B", a.GetPersonInfo("contributor", 0, "name"));
        Assert.Null(a.GetPersonInfo("contributor", 0, "uri"));
        a.DeletePerson("contributor", 0);
        a.DeleteElement("title", 0);
        Assert.Equal(0, a.GetElementCount("title"));
        a.DeleteElement("title", 0);
        Assert.False(a.LastMethodSuccess);
        Assert.Contains("no <title> element at index 0", a.LastErrorText);
        Assert.Equal("en", a.GetTopAttr("xml:lang"));
    }

    [Fact]
    public void DatesGoThroughCkDateTime()
    {
        var a = new Atom();
        a.NewFeed();
        a.AddElementDateStr("published", "2026-03-04T05:06:07+01:00");
        a.AddElementDt("updated", a.GetElementDt("published", 0));
        Assert.Equal("2026-03-04T04:06:07Z", a.GetElement("updated", 0));
        a.UpdateElementDateStr("updated", 0, "Sun, 01 Feb 2026 00:00:00 GMT");
        Assert.Equal("2026-02-01T00:00:00Z", a.GetElement("updated", 0));
        a.UpdateElementDt("published", 0, a.GetElementDt("updated", 0));
        Assert.Equal("2026-02-01T00:00:00Z", a.GetElement("published", 0));
        Assert.Equal(-1, a.AddElementDateStr("x", "not a date"));
        Assert.Contains("not a date", a.LastErrorText);
        a.AddElement("title", "t");
        Assert.Null(a.GetElementDt("title", 0));
    }

    [Fact]
    public void LoadXmlRefusesWhatIsNotAtom()
    {
        var a = new Atom();
        Assert.False(a.LoadXml("<rss version=\"2.0\"/>"));
        Assert.Contains("not an Atom feed or entry", a.LastErrorText);
        Assert.False(a.LoadXml("<feed>"));
    }

    [Fact]
    public void DownloadsAFeedAlsoAsATask()
    {
        int port = Random.Shared.Next(20000, 60000);
        using var l = new HttpListener();
        l.Prefixes.Add($"http://127.0.0.1:{port}/");
        l.Start();
        _ = System.Threading.Tasks.Task.Run(() =>
        {
            while (l.IsListening)
            {
                var c = l.GetContext();
                var body = Encoding.UTF8.GetBytes("<feed xmlns=\"http://www.w3.org/2005/Atom\"><title>Served</title><entry><id>1</id></entry></feed>");
                c.Response.StatusCode = c.Request.Url.AbsolutePath == "/feed" ? 200 : 404;
                c.Response.ContentLength64 = body.Length;
                c.Response.OutputStream.Write(body);
                c.Response.Close();
            }
        });
        var a = new Atom();
        int pct = 0;
        Atom.PercentDone cb = (int p, out bool abort) => { pct = p; abort = false; };
        a.setPercentDoneCb(cb);
        Assert.True(a.DownloadAtom($"http://127.0.0.1:{port}/feed"));
        Assert.Equal("Served", a.GetElement("title", 0));
        Assert.Equal(1, a.NumEntries);
        Assert.Equal(100, pct);
        GC.KeepAlive(cb);

        var b = new Atom();
        var t = b.DownloadAtomAsync($"http://127.0.0.1:{port}/feed");
        Assert.True(t.Run());
        Assert.Equal(true, t.Finish());
        Assert.Equal("1", b.GetEntry(0).GetElement("id", 0));

        Assert.False(b.DownloadAtom($"http://127.0.0.1:{port}/nope"));
        Assert.Contains("HTTP 404", b.LastErrorText);
    }
}
