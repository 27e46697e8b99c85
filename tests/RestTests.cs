using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Xunit;

namespace Chilkat.Tests;

/// <summary>An HttpListener on 127.0.0.1 that echoes the request ("/raw" echoes bytes, "/big" sends 300 KB).</summary>
sealed class Web : IDisposable
{
    readonly HttpListener l = new();
    public readonly int Port = FreePort();

    public static int FreePort()
    {
        var t = new TcpListener(IPAddress.Loopback, 0);
        t.Start();
        int p = ((IPEndPoint)t.LocalEndpoint).Port;
        t.Stop();
        return p;
    }

    public Web()
    {
        l.Prefixes.Add($"http://127.0.0.1:{Port}/");
        l.Start();
        System.Threading.Tasks.Task.Run(async () => { while (l.IsListening) try { Echo(await l.GetContextAsync()); } catch { } });
    }

    static void Echo(HttpListenerContext c)
    {
        var (q, r, ms) = (c.Request, c.Response, new MemoryStream());
        q.InputStream.CopyTo(ms);
        string path = q.Url.AbsolutePath;
        if (path == "/redirect") (r.StatusCode, r.RedirectLocation) = (302, "/moved?x=1");
        r.AddHeader("X-Echo", "yes");
        r.AppendHeader("Set-Cookie", "sid=abc; Path=/app; Expires=Wed, 21 Oct 2026 07:28:00 GMT");
        r.ContentType = path == "/raw" ? "application/octet-stream" : "text/plain; charset=utf-8";
        var b = path == "/raw" ? (ms.Length > 0 ? ms.ToArray() : Enumerable.Range(0, 256).Select(i => (byte)i).ToArray())
            : path == "/big" ? new byte[300000]
            : Encoding.UTF8.GetBytes($"{q.HttpMethod} {q.RawUrl}\nAuth={q.Headers["Authorization"]}\nCT={q.ContentType}\nX={q.Headers["X-Custom"]}\n{Encoding.UTF8.GetString(ms.ToArray())}");
        if (path == "/chunked") r.SendChunked = true; else r.ContentLength64 = b.Length;
        r.OutputStream.Write(b);
        r.Close();
    }

    public void Dispose() => l.Close();
}

public class RestTests
{
    static Rest Connected(Web w, bool auto = false)
    {
        var rest = new Rest();
        Assert.True(rest.Connect("127.0.0.1", w.Port, false, auto), rest.LastErrorText);
        return rest;
    }

    [Fact]
    public void ConnectsDisconnectsAndReconnects()
    {
        using var w = new Web();
        var rest = Connected(w, true);
        Assert.StartsWith("GET /a\n", rest.FullRequestNoBody("GET", "/a"));
        Assert.True(rest.Disconnect(100));
        Assert.StartsWith("GET /b\n", rest.FullRequestNoBody("GET", "/b"));

        var once = Connected(w);
        once.Disconnect(100);
        Assert.Null(once.FullRequestNoBody("GET", "/c"));
        Assert.Contains("not connected", once.LastErrorText);
        Assert.False(once.UseConnection(new Socket(), false));
        Assert.Contains("the Socket is not connected", once.LastErrorText);

        Assert.False(once.Connect("127.0.0.1", Web.FreePort(), false, false));
        Assert.Equal(4, once.ConnectFailReason);
        Assert.False(once.Connect("127.0.0.1", w.Port, true, false));
        Assert.Equal(6, once.ConnectFailReason);
    }

    [Fact]
    public void ConnectsWithTls()
    {
        using var rsa = RSA.Create(2048);
        var req = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        using var cert = X509CertificateLoader.LoadPkcs12(req.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1)).Export(X509ContentType.Pfx), null);
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        var server = System.Threading.Tasks.Task.Run(() =>
        {
            using var ssl = new SslStream(l.AcceptTcpClient().GetStream());
            ssl.AuthenticateAsServer(cert);
            var r = new StreamReader(ssl);
            while (r.ReadLine() != "") { }
            ssl.Write("HTTP/1.1 200 OK\r\nContent-Length: 6\r\n\r\nsecure"u8);
        });
        var rest = new Rest();
        Assert.True(rest.Connect("127.0.0.1", ((IPEndPoint)l.LocalEndpoint).Port, true, false), rest.LastErrorText);
        Assert.Equal("secure", rest.FullRequestNoBody("GET", "/"));
        server.Wait();
        l.Stop();
    }

    [Fact]
    public void BuildsHeadersQueryFormMultipartAndAuth()
    {
        using var w = new Web();
        var rest = Connected(w, true);
        rest.AddHeader("X-Custom", "v1");
        rest.AddQueryParam("q", "a b&c");
        rest.AddQueryParams("x=1&y=2");
        rest.RemoveQueryParam("y");
        rest.SetAuthBasic("u", "p");
        Assert.StartsWith("GET /p?q=a%20b%26c&x=1\nAuth=Basic dTpw\nCT=\nX=v1\n", rest.FullRequestNoBody("GET", "/p"));
        rest.AddHeader("X-Custom", "h\u00e9llo " + new string('w', 80));
        Assert.Contains("\nX==?utf-8?", rest.FullRequestNoBody("GET", "/p"));
        rest.AllowHeaderFolding = true;
        rest.FullRequestNoBody("GET", "/p");
        Assert.Matches("X-Custom: .{1,68}\r\n \\S", rest.LastRequestHeader);
        rest.AllowHeaderFolding = false;
        rest.AddHeader("X-Custom", "v1");

        rest.ClearAllQueryParams();
        rest.AddQueryParam("name", "J D");
        var oauth2 = new OAuth2 { AccessToken = "tok" };
        rest.SetAuthOAuth2(oauth2);
        Assert.Equal("POST /f\nAuth=Bearer tok\nCT=application/x-www-form-urlencoded\nX=v1\nname=J+D", rest.FullRequestFormUrlEncoded("POST", "/f"));

        rest.ClearAuth();
        rest.ClearAllQueryParams();
        rest.AddHeader("Content-Type", "multipart/form-data");
        rest.PartSelector = "1";
        rest.AddHeader("Content-Disposition", "form-data; name=\"f\"; filename=\"a.txt\"");
        rest.SetMultipartBodyString("hello part");
        rest.PartSelector = "2";
        rest.AddHeader("Content-Disposition", "form-data; name=\"g\"");
        rest.SetMultipartBodyBinary(new byte[] { 65, 66 });
        rest.PartSelector = "3";
        rest.AddHeader("Content-Type", "multipart/mixed");
        rest.PartSelector = "3.1";
        rest.SetMultipartBodyString("inner");
        rest.PartSelector = "";
        var mp = rest.FullRequestMultipart("POST", "/m");
        Assert.Contains("CT=multipart/form-data; boundary=", mp);
        Assert.Contains("filename=\"a.txt\"\r\n\r\nhello part\r\n--", mp);
        Assert.Contains("name=\"g\"\r\n\r\nAB\r\n--", mp);
        Assert.Matches("Content-Type: multipart/mixed; boundary=(\\S+)\r\n\r\n--\\1\r\n\r\ninner\r\n--\\1--", mp);
        rest.PartSelector = "x";
        Assert.False(rest.AddHeader("A", "b"));
        Assert.Contains("bad PartSelector", rest.LastErrorText);
        rest.PartSelector = "";
        rest.ClearAllParts();
        Assert.Null(rest.FullRequestMultipart("POST", "/m"));
    }

    [Fact]
    public void SignsWithWhatTheProviderObjectsHold()
    {
        using var w = new Web();
        var rest = Connected(w);
        rest.AddQueryParam("b", "2 3");
        Assert.True(rest.SetAuthOAuth1(new OAuth1(), false));
        var auth = rest.FullRequestNoBody("GET", "/o").Split('\n')[1];
        var op = System.Text.RegularExpressions.Regex.Matches(auth, "(\\w+)=\"([^\"]*)\"").ToDictionary(m => m.Groups[1].Value, m => Uri.UnescapeDataString(m.Groups[2].Value));
        var sig = op["oauth_signature"];
        op.Remove("oauth_signature");
        op["b"] = "2 3";
        var norm = string.Join("&", op.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)).Order(StringComparer.Ordinal));
        var baseString = $"GET&{Uri.EscapeDataString($"http://127.0.0.1:{w.Port}/o")}&{Uri.EscapeDataString(norm)}";
        Assert.Equal(Convert.ToBase64String(HMACSHA1.HashData("&"u8.ToArray(), Encoding.UTF8.GetBytes(baseString))), sig);
        rest.SetAuthOAuth1(new OAuth1(), true);
        Assert.Matches("^GET /o\\?b=2%203&oauth_consumer_key=&.*&oauth_signature=.*\nAuth=\n", rest.FullRequestNoBody("GET", "/o"));

        rest.SetAuthAws(new AuthAws());
        Assert.Matches("Auth=AWS4-HMAC-SHA256 Credential=/\\d{8}/us-east-1/s3/aws4_request, SignedHeaders=host;x-amz-content-sha256;x-amz-date, Signature=[0-9a-f]{64}\n", rest.FullRequestNoBody("GET", "/a"));
        Assert.Contains("x-amz-content-sha256: e3b0c44298fc1c149afbf4c8996fb92427ae41e4649b934ca495991b7852b855", rest.LastRequestHeader);
        rest.SetAuthAzureStorage(new AuthAzureStorage());
        Assert.Matches("Auth=SharedKey :[A-Za-z0-9+/]{43}=\n", rest.FullRequestString("PUT", "/c", "x"));
        Assert.Contains("x-ms-version: ", rest.LastRequestHeader);
        rest.SetAuthAzureSas(new AuthAzureSAS());
        Assert.Contains($"Auth=SharedAccessSignature sr=http%3A%2F%2F127.0.0.1%3A{w.Port}%2Fs&sig=", rest.FullRequestNoBody("GET", "/s"));
        rest.SetAuthGoogle(new AuthGoogle());
        Assert.Null(rest.FullRequestNoBody("GET", "/g"));
        Assert.Contains("AuthGoogle object holds no access token", rest.LastErrorText);
        Assert.False(rest.SetAuthAzureAD(null));
    }

    [Fact]
    public void SignsMwsRequests()
    {
        using var w = new Web();
        var rest = Connected(w);
        rest.AddQueryParam("Action", "List");
        rest.AddQueryParam("Timestamp", "2026-01-01T00:00:00Z");
        Assert.True(rest.AddMwsSignature("GET", "/Orders", "MWS.Example.com", "secret"));
        var line = rest.FullRequestNoBody("GET", "/Orders").Split('\n')[0];
        var q = line[(line.IndexOf('?') + 1)..].Split('&').ToList();
        var sig = Uri.UnescapeDataString(q.Single(p => p.StartsWith("Signature=")).Split('=')[1]);
        q.RemoveAll(p => p.StartsWith("Signature="));
        var data = "GET\nmws.example.com\n/Orders\n" + string.Join("&", q.OrderBy(p => p.Split('=')[0], StringComparer.Ordinal));
        Assert.Equal(Convert.ToBase64String(HMACSHA256.HashData("secret"u8.ToArray(), Encoding.UTF8.GetBytes(data))), sig);
        Assert.Contains("SignatureVersion=2", line);
    }

    [Fact]
    public void SendsEveryBodyKindAndReadsEveryResponseShape()
    {
        using var w = new Web();
        var rest = Connected(w);
        Assert.EndsWith("\nplain text é", rest.FullRequestString("PUT", "/s", "plain text é"));
        var bytes = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
        var bd = new BinData();
        Assert.True(rest.FullRequestNoBodyBd("GET", "/raw", bd));
        Assert.True(rest.SendReqBd("POST", "/raw", bd));
        Assert.Equal(bytes, rest.ReadRespBodyBinary());
        Assert.Equal("\u0001\u0002", rest.FullRequestBinary("POST", "/raw", new byte[] { 1, 2 }));
        var req = new Chilkat.StringBuilder();
        req.Append("from sb");
        var resp = new Chilkat.StringBuilder();
        Assert.True(rest.FullRequestSb("POST", "/sb", req, resp));
        Assert.EndsWith("\nfrom sb", resp.GetAsString());
        Assert.True(rest.FullRequestBd("POST", "/bd", bd, resp));
        Assert.StartsWith("POST /bd\n", resp.GetAsString());
        Assert.True(rest.FullRequestNoBodySb("GET", "/chunked", resp));
        Assert.StartsWith("GET /chunked\n", resp.GetAsString());
        Assert.False(rest.FullRequestSb("POST", "/sb", null, resp));
    }

    [Fact]
    public void StreamsRequestAndResponseBodies()
    {
        using var w = new Web();
        var rest = Connected(w);
        var src = new Stream();
        src.SetSourceString("streamed body", "utf-8");
        Assert.EndsWith("\nstreamed body", rest.FullRequestStream("POST", "/s", src));
        Assert.Contains("Transfer-Encoding: chunked", rest.LastRequestHeader);
        rest.StreamNonChunked = true;
        src.SetSourceString("whole body", "utf-8");
        Assert.True(rest.SendReqStreamBody("POST", "/s", src));
        Assert.Contains("Content-Length: 10", rest.LastRequestHeader);
        var dst = new Stream();
        Assert.True(rest.ReadRespBodyStream(dst, true));
        Assert.EndsWith("\nwhole body", dst.ReadString());

        var sink = new Stream();
        Assert.True(rest.SetResponseBodyStream(200, true, sink));
        Assert.Equal("", rest.FullRequestNoBody("GET", "/to-stream"));
        Assert.StartsWith("GET /to-stream\n", sink.ReadString());
        Assert.StartsWith("GET /redirect\n", rest.FullRequestNoBody("GET", "/redirect"));
        rest.ClearResponseBodyStream();

        rest.PartSelector = "1";
        var part = new Stream();
        part.SetSourceString("part from stream", "utf-8");
        Assert.True(rest.SetMultipartBodyStream(part));
        rest.PartSelector = "";
        Assert.Contains("\r\n\r\npart from stream\r\n--", rest.FullRequestMultipart("POST", "/m"));
        Assert.False(rest.SendReqStreamBody("POST", "/s", null));
    }

    [Fact]
    public void SendsThenReadsInTwoPhases()
    {
        using var w = new Web();
        var rest = Connected(w);
        Assert.Equal(-1, rest.ReadResponseHeader());
        Assert.True(rest.SendReqStringBody("PUT", "/two", "body text"));
        Assert.Equal(200, rest.ReadResponseHeader());
        Assert.Equal("yes", rest.ResponseHdrByName("X-Echo"));
        Assert.EndsWith("\nbody text", rest.ReadRespBodyString());
        Assert.Null(rest.ReadRespBodyString());
        Assert.Contains("no response body is waiting", rest.LastErrorText);

        Assert.True(rest.SendReqNoBody("GET", "/chunked"));
        var sb = new Chilkat.StringBuilder();
        Assert.True(rest.ReadRespSb(sb));
        Assert.StartsWith("GET /chunked\n", sb.GetAsString());
        Assert.True(rest.SendReqFormUrlEncoded("POST", "/f"));
        Assert.Equal(200, rest.ReadResponseHeader());
        Assert.True(rest.SendReqNoBody("GET", "/unread"));
        Assert.StartsWith("GET /next\n", rest.FullRequestNoBody("GET", "/next"));
    }

    [Fact]
    public void ReportsTheLastRequestAndResponse()
    {
        using var w = new Web();
        var rest = Connected(w);
        rest.FullRequestNoBody("GET", "/redirect");
        Assert.Equal("GET /redirect HTTP/1.1", rest.LastRequestStartLine);
        Assert.Equal($"Host: 127.0.0.1:{w.Port}", rest.LastRequestHeader);
        Assert.Equal(302, rest.ResponseStatusCode);
        Assert.Equal("Found", rest.ResponseStatusText);
        int i = Enumerable.Range(0, rest.NumResponseHeaders).Single(i => rest.ResponseHdrName(i) == "X-Echo");
        Assert.Equal("yes", rest.ResponseHdrValue(i));
        Assert.Contains("X-Echo: yes", rest.ResponseHeader);
        Assert.NotNull(rest.RedirectUrl());
        rest.FullRequestNoBody("GET", "/plain");
        Assert.Null(rest.RedirectUrl());
        Assert.Null(rest.ResponseHdrByName("X-None"));
    }

    [Fact]
    public void RunsRequestsAsTasksIntoHttpResponse()
    {
        using var w = new Web();
        var rest = Connected(w);
        var task = rest.FullRequestStringAsync("POST", "/t", "line1\nline2");
        var resp = new HttpResponse();
        Assert.False(resp.LoadTaskResult(task));
        Assert.True(task.Run());
        Assert.EndsWith("line1\nline2", (string)task.Finish());
        Assert.True(resp.LoadTaskResult(task));
        Assert.Equal(200, resp.StatusCode);
        Assert.Equal("HTTP/1.1 200 OK", resp.StatusLine);
        Assert.Equal("utf-8", resp.GetHeaderFieldAttr("Content-Type", "charset"));
        Assert.Equal("utf-8", resp.Charset);
        Assert.Equal((uint)resp.Body.Length, resp.ContentLength);
        Assert.Equal(("sid", "abc", "/app", "127.0.0.1"), (resp.GetCookieName(0), resp.GetCookieValue(0), resp.GetCookiePath(0), resp.GetCookieDomain(0)));
        Assert.Equal("Wed, 21 Oct 2026 07:28:00 GMT", resp.GetCookieExpiresStr(0));
        Assert.Null(resp.GetCookieName(1));
        Assert.EndsWith("line1\nline2", resp.BodyStr);
        Assert.NotEqual("", resp.DateStr);
        Assert.StartsWith(resp.Header + "\r\n\r\nPOST /t", resp.FullMime);
        Assert.Contains("Auth=3D\nCT=3D", resp.BodyQP);
        var sb = new Chilkat.StringBuilder();
        Assert.True(resp.GetBodySb(sb));
        Assert.Equal(resp.BodyStr, sb.GetAsString());
        Assert.Equal("X-Echo", resp.GetHeaderName(Enumerable.Range(0, resp.NumHeaderFields).Single(i => resp.GetHeaderValue(i) == "yes")));
        var path = Path.Combine(Path.GetTempPath(), $"rest-{Guid.NewGuid()}.txt");
        Assert.True(resp.SaveBodyText(true, path));
        Assert.EndsWith("line1\r\nline2", File.ReadAllText(path));
        File.Delete(path);
        Assert.False(resp.SaveBodyBinary(Path.Combine(path, "no", "dir")));
        Assert.Equal("x y", resp.UrlEncParamValue("a=1&b=x%20y", "b"));
        Assert.Null(resp.UrlEncParamValue("a=1", "b"));
        var redirect = rest.FullRequestNoBodyAsync("GET", "/redirect");
        redirect.Finish();
        Assert.True(resp.LoadTaskResult(redirect));
        Assert.Equal((302, $"http://127.0.0.1:{w.Port}/moved?x=1"), (resp.StatusCode, resp.FinalRedirectUrl));
        Assert.False((bool)new Rest().SendReqNoBodyAsync("GET", "/").Finish());
    }

    [Fact]
    public void ReportsProgressAndAborts()
    {
        using var w = new Web();
        var rest = Connected(w);
        var pcts = new List<int>();
        var names = new List<string>();
        bool abort = false;
        Rest.PercentDone pd = (int p, out bool a) => { pcts.Add(p); a = abort; };
        Rest.ProgressInfo pi = (n, v) => names.Add(n);
        Rest.TextData td = t => names.Add("text:" + t);
        rest.setPercentDoneCb(pd);
        rest.setProgressInfoCb(pi);
        rest.setTextDataCb(td);
        Assert.Equal("GET /small\n", rest.FullRequestNoBody("GET", "/small")[..11]);
        Assert.StartsWith("text:GET /small\n", names[^1]);
        Assert.NotNull(rest.FullRequestNoBody("GET", "/big"));
        Assert.Equal(100, pcts[^1]);
        Assert.Contains("SendRequest", names);
        rest.PercentDoneOnSend = true;
        pcts.Clear();
        rest.FullRequestBinary("POST", "/x", new byte[200000]);
        Assert.Equal(100, pcts[^1]);
        rest.PercentDoneOnSend = false;
        abort = true;
        Assert.Null(rest.FullRequestNoBody("GET", "/big"));
        Assert.Contains("aborted", rest.LastErrorText);
        GC.KeepAlive(pd);
        GC.KeepAlive(pi);
        GC.KeepAlive(td);
    }
}
