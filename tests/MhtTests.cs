using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Chilkat.Tests;

public sealed class MhtSite : IDisposable
{
    readonly HttpListener l = new();
    public readonly string Url;
    public int Requests;
    public string LastHeader;

    public static readonly Dictionary<string, (string Type, string Body)> Files = new()
    {
        ["/page.html"] = ("text/html; charset=utf-8", "<html><head><title>Seite ü</title><link rel=\"stylesheet\" href=\"s.css\"><script src=\"j.js\"></script></head>"
            + "<body><img src=\"img/a.png\"><img src='img/a.png'><div style=\"background:url(bg.gif)\"><a href=\"other.html\">x</a></div></body></html>"),
        ["/s.css"] = ("text/css", "body{background:url(img/b.png)}"),
        ["/img/a.png"] = ("image/png", "PNG-A"),
        ["/img/b.png"] = ("image/png", "PNG-B"),
        ["/bg.gif"] = ("image/gif", "GIF"),
        ["/j.js"] = ("application/javascript", "var x=1;"),
        ["/nostore.html"] = ("text/html", "<p>fresh</p>"),
    };

    public MhtSite()
    {
        int port = Random.Shared.Next(20000, 60000);
        Url = $"http://127.0.0.1:{port}/";
        l.Prefixes.Add(Url);
        l.Start();
        System.Threading.Tasks.Task.Run(() =>
        {
            while (l.IsListening)
            {
                HttpListenerContext c;
                try { c = l.GetContext(); } catch (HttpListenerException) { return; }
                Interlocked.Increment(ref Requests);
                LastHeader = c.Request.Headers["X-Test"];
                var path = c.Request.Url.AbsolutePath;
                if (path == "/secret.html" && c.Request.Headers["Authorization"] != "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("ann:pw")))
                {
                    c.Response.StatusCode = 401;
                    c.Response.AddHeader("WWW-Authenticate", "Basic realm=\"t\"");
                }
                else if (path == "/slow.html")
                {
                    System.Threading.Tasks.Task.Delay(3000).ContinueWith(_ => c.Response.Close());
                    continue;
                }
                else if (Files.TryGetValue(path == "/secret.html" ? "/page.html" : path, out var f))
                {
                    c.Response.ContentType = f.Type;
                    if (path == "/nostore.html") c.Response.AddHeader("Cache-Control", "no-store");
                    c.Response.OutputStream.Write(Encoding.UTF8.GetBytes(f.Body));
                }
                else c.Response.StatusCode = 404;
                c.Response.Close();
            }
        });
    }

    public void Dispose() => l.Close();
}

public class MhtTests : IClassFixture<MhtSite>
{
    readonly MhtSite site;
    public MhtTests(MhtSite s) => site = s;

    static string Flat(string qp) => qp.Replace("=\r\n", "").Replace("=3D", "=");

    static string Dir()
    {
        var d = Path.Combine(Path.GetTempPath(), "mhttest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    [Fact]
    public void WebPageBecomesMhtWithItsParts()
    {
        var m = new Mht();
        var mht = Flat(m.GetMHT(site.Url + "page.html"));
        Assert.True(m.LastMethodSuccess, m.LastErrorText);
        Assert.Contains("Content-Type: multipart/related", mht);
        Assert.Contains("type=\"text/html\"", mht);
        Assert.Contains("Subject: Seite =?utf-8?", mht);
        Assert.Contains($"Content-Location: {site.Url}page.html", mht);
        foreach (var f in new[] { "s.css", "j.js", "img/a.png", "img/b.png", "bg.gif" })
            Assert.Single(Regex.Matches(mht, $"Content-Location: {Regex.Escape(site.Url + f)}\r\n"));
        Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("PNG-A")).TrimEnd('='), mht);
        Assert.Contains($"src=\"{site.Url}img/a.png\"", mht);
        Assert.Contains($"url({site.Url}img/b.png)", mht);
        Assert.Contains("href=\"other.html\"", mht);
    }

    [Fact]
    public void EmlUsesContentIdsAndHtmlStringsUseBaseUrl()
    {
        var m = new Mht();
        var eml = Flat(m.GetEML(site.Url + "page.html"));
        Assert.Equal(5, Regex.Matches(eml, "Content-Id: <").Count);
        Assert.DoesNotContain("Content-Location", eml);
        Assert.Equal(6, Regex.Matches(eml, "cid:part").Count);

        m.BaseUrl = site.Url + "img/";
        var mht = m.HtmlToMHT("<img src=\"a.png\"><img src=\"missing.png\">");
        Assert.Contains($"Content-Location: {site.Url}img/a.png", mht);
        Assert.DoesNotContain($"Content-Location: {site.Url}img/missing.png", mht);
        m.UseCids = true;
        Assert.Matches("src=\"cid:part1\\.", Flat(m.HtmlToMHT("<img src=\"a.png\">")));
        Assert.Equal(1, Regex.Matches(m.HtmlToEML("<img src=\"a.png\">"), "Content-Id: <").Count);
    }

    [Fact]
    public void OptionsChooseWhatIsEmbedded()
    {
        var m = new Mht();
        m.NoScripts = true;
        m.EmbedImages = false;
        var mht = m.GetMHT(site.Url + "page.html");
        Assert.DoesNotContain("j.js", mht);
        Assert.DoesNotContain("Content-Location: " + site.Url + "img/a.png", mht);
        Assert.Contains("Content-Location: " + site.Url + "s.css", mht);
        Assert.Contains("Content-Disposition: inline; filename=s.css", mht);
        m.UseInline = false;
        Assert.Contains("Content-Disposition: attachment; filename=s.css", m.GetMHT(site.Url + "page.html"));
        m.UseFilename = false;
        Assert.DoesNotContain("Content-Disposition", m.GetMHT(site.Url + "page.html"));

        m.RestoreDefaults();
        var after = Path.Combine(Dir(), "after.html");
        m.DebugHtmlAfter = after;
        m.ExcludeImagesMatching("*/img/*");
        m.AddExternalStyleSheet(site.Url + "s.css");
        mht = m.HtmlToMHT("<html><head></head><body><img src=\"" + site.Url + "bg.gif\"></body></html>");
        Assert.Contains("Content-Location: " + site.Url + "bg.gif", mht);
        Assert.Contains("Content-Location: " + site.Url + "s.css", mht);
        Assert.DoesNotContain("Content-Location: " + site.Url + "img/b.png", mht);
        Assert.StartsWith($"<html><head><link rel=\"stylesheet\" type=\"text/css\" href=\"{site.Url}s.css\">", File.ReadAllText(after));

        var d = Dir();
        File.WriteAllText(Path.Combine(d, "p.html"), "<img src=\"x.png\"><img src=\"" + site.Url + "bg.gif\">");
        File.WriteAllBytes(Path.Combine(d, "x.png"), new byte[] { 1, 2, 3 });
        var l = new Mht();
        l.EmbedLocalOnly = true;
        mht = l.GetMHT(Path.Combine(d, "p.html"));
        Assert.Contains("Content-Type: image/png", mht);
        Assert.DoesNotContain("Content-Location: " + site.Url + "bg.gif", mht);
    }

    [Fact]
    public void ResultsGoToFilesAndZips()
    {
        var d = Dir();
        var m = new Mht();
        Assert.True(m.GetAndSaveMHT(site.Url + "page.html", Path.Combine(d, "a.mht")));
        Assert.True(m.GetAndSaveEML(site.Url + "page.html", Path.Combine(d, "a.eml")));
        Assert.True(m.HtmlToMHTFile("<p>x</p>", Path.Combine(d, "b.mht")));
        Assert.True(m.HtmlToEMLFile("<p>y</p>", Path.Combine(d, "b.eml")));
        Assert.Contains("multipart/related", File.ReadAllText(Path.Combine(d, "a.mht")));
        Assert.Contains("<p>y</p>", File.ReadAllText(Path.Combine(d, "b.eml")));
        var zip = Path.Combine(d, "z.zip");
        Assert.True(m.GetAndZipMHT(site.Url + "page.html", "p.mht", zip));
        Assert.True(m.GetAndZipEML(site.Url + "page.html", "p.eml", zip));
        Assert.True(m.GetAndZipEML(site.Url + "page.html", "p.eml", zip));
        using var z = ZipFile.OpenRead(zip);
        Assert.Equal(new[] { "p.eml", "p.mht" }, z.Entries.Select(e => e.FullName).Order());
        Assert.False(m.GetAndSaveMHT(site.Url + "page.html", Path.Combine(d, "no", "such", "dir.mht")));
    }

    [Fact]
    public void FetchingSendsHeadersAndLoginAndReportsErrors()
    {
        var m = new Mht();
        m.AddCustomHeader("X-Test", "one");
        m.GetMHT(site.Url + "bg.gif");
        Assert.Equal("one", site.LastHeader);
        m.RemoveCustomHeader("X-Test");
        m.GetMHT(site.Url + "bg.gif");
        Assert.Null(site.LastHeader);

        Assert.Null(m.GetMHT(site.Url + "secret.html"));
        Assert.Contains("HTTP 401", m.LastErrorText);
        m.WebSiteLogin = "ann";
        m.WebSitePassword = "pw";
        Assert.Contains("Content-Location: " + site.Url + "img/a.png", m.GetMHT(site.Url + "secret.html"));
        Assert.Null(m.GetMHT(site.Url + "gone.html"));
        Assert.Contains("HTTP 404", m.LastErrorText);
        Assert.Null(m.GetMHT(Path.Combine(Dir(), "none.html")));
        Assert.False(m.LastMethodSuccess);
    }

    [Fact]
    public void ProxyAndReadTimeoutApply()
    {
        var tl = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        tl.Start();
        string seen = null;
        var proxy = System.Threading.Tasks.Task.Run(() =>
        {
            using var c = tl.AcceptTcpClient();
            var s = c.GetStream();
            var r = new StreamReader(s);
            seen = r.ReadLine();
            while (r.ReadLine() is { Length: > 0 }) { }
            s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html\r\nContent-Length: 14\r\nConnection: close\r\n\r\n<p>proxied</p>"));
        });
        var m = new Mht();
        m.Proxy = "127.0.0.1:" + ((IPEndPoint)tl.LocalEndpoint).Port;
        Assert.Contains("<p>proxied</p>", m.GetMHT("http://mht.invalid/p.html"));
        Assert.Equal("GET http://mht.invalid/p.html HTTP/1.1", seen);
        tl.Stop();

        var t = new Mht();
        t.ReadTimeout = 1;
        Assert.Null(t.GetMHT(site.Url + "slow.html"));
        Assert.Contains("Timeout", t.LastErrorText);
    }

    [Fact]
    public void DiskCacheServesWhatItStored()
    {
        var root = Dir();
        var m = new Mht();
        m.AddCacheRoot(root);
        m.NumCacheLevels = 2;
        m.UpdateCache = true;
        m.GetMHT(site.Url + "page.html");
        m.GetMHT(site.Url + "nostore.html");
        Assert.Equal(6, Directory.GetFiles(root, "*", SearchOption.AllDirectories).Length);
        m.UpdateCache = false;
        m.FetchFromCache = true;
        int before = site.Requests;
        Assert.Contains("Content-Location: " + site.Url + "img/b.png", m.GetMHT(site.Url + "page.html"));
        Assert.Equal(before, site.Requests);
        Assert.Contains("fresh", m.GetMHT(site.Url + "nostore.html"));
        Assert.Equal(before + 1, site.Requests);
    }

    [Fact]
    public void MhtUnpacksToHtmlAndParts()
    {
        var d = Dir();
        var m = new Mht();
        var mht = m.GetMHT(site.Url + "page.html");
        File.WriteAllText(Path.Combine(d, "p.mht"), mht);
        Assert.True(m.UnpackMHT(Path.Combine(d, "p.mht"), Path.Combine(d, "out"), "index.html", "parts"));
        var html = File.ReadAllText(Path.Combine(d, "out", "index.html"));
        Assert.Contains("<img src=\"parts/a.png\"><img src=\"parts/a.png\">", html);
        Assert.Contains("url(parts/bg.gif)", html);
        Assert.Equal("PNG-A", File.ReadAllText(Path.Combine(d, "out", "parts", "a.png")));
        Assert.Equal("body{background:url(b.png)}", File.ReadAllText(Path.Combine(d, "out", "parts", "s.css")));

        m.UseCids = true;
        m.UnpackUseRelPaths = false;
        m.UnpackDirect = true;
        Assert.True(m.UnpackMHTString(m.GetMHT(site.Url + "page.html"), Path.Combine(d, "flat"), "i.html", "parts"));
        Assert.Contains($"src=\"{Path.Combine(d, "flat", "a.png")}\"", File.ReadAllText(Path.Combine(d, "flat", "i.html")));
        Assert.False(m.UnpackMHT(Path.Combine(d, "none.mht"), d, "i.html", "p"));
        Assert.False(m.UnpackMHTString("Content-Type: text/plain\r\n\r\nhi", d, "i.html", "p"));
        Assert.Contains("no HTML part", m.LastErrorText);
    }

    [Fact]
    public void TasksAndProgress()
    {
        var m = new Mht();
        int pct = -1;
        var names = new List<string>();
        Mht.PercentDone pd = (int p, out bool abort) => { pct = p; abort = false; };
        Mht.ProgressInfo pi = (n, v) => names.Add(v);
        m.setPercentDoneCb(pd);
        m.setProgressInfoCb(pi);
        var t = m.GetMHTAsync(site.Url + "page.html");
        Assert.True(t.Run());
        Assert.Contains("multipart/related", (string)t.Finish());
        Assert.Equal(100, pct);
        Assert.Contains(site.Url + "j.js", names);
        var f = Path.Combine(Dir(), "t.eml");
        Assert.Equal(true, m.HtmlToEMLFileAsync("<p>t</p>", f).Finish());
        Assert.True(File.Exists(f));

        Mht.PercentDone stop = (int p, out bool abort) => abort = true;
        m.setPercentDoneCb(stop);
        Assert.Null(m.GetMHT(site.Url + "page.html"));
        Assert.Contains("aborted", m.LastErrorText);
        GC.KeepAlive(pd); GC.KeepAlive(pi); GC.KeepAlive(stop);
    }
}
