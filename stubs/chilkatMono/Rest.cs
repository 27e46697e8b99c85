// Stand-in for the vendor's native library chilkatMono-9_5_0: class Rest, an HTTP/1.1 client on one kept connection;
// hands the work to .NET (Sockets, SslStream, System.Security.Cryptography) and MimeKit (RFC 2047 header words).
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace ChilkatMono;

/// <summary>A request part: its headers, its body and its sub-parts (PartSelector "1", "1.2" ...).</summary>
public sealed class RestPart
{
    public readonly List<KeyValuePair<string, string>> Headers = new();
    public byte[] Body;
    public StreamObj Stream;
    public readonly SortedDictionary<int, RestPart> Parts = new();
    public string Get(string name) => Headers.FirstOrDefault(h => h.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value;
    public bool Remove(string name) => Headers.RemoveAll(h => h.Key.Equals(name, StringComparison.OrdinalIgnoreCase)) > 0;
    public void Set(string name, string value) { Remove(name); Headers.Add(new(name, value)); }
}

// What the provider objects hold: no file calls a member to set it, so a request is signed with these values.
public sealed partial class OAuth1Obj { public string ConsumerKey = "", ConsumerSecret = "", Token = "", TokenSecret = ""; }
public sealed partial class AuthAwsObj { public string AccessKey = "", SecretKey = "", Region = "us-east-1", ServiceName = "s3"; }
public sealed partial class AuthAzureStorageObj { public string Account = "", AccessKey = "", XMsVersion = "2021-08-06"; }
public sealed partial class AuthAzureSASObj { public string AccessKey = "", KeyName = "", Resource = ""; public int TokenExpireSecs = 3600; }

public sealed partial class RestObj : CkBase
{
    public string Host = "", Authorization = "", PartSelector = "", LastRequestStartLine = "", LastRequestHeader = "";
    public bool AllowHeaderQB = true, AllowHeaderFolding, PercentDoneOnSend, StreamNonChunked;
    /// <summary>0 connected, 1 no host name, 2 DNS lookup failed, 3 timed out, 4 refused, 5 other socket error, 6 TLS failed.</summary>
    public int ConnectFailReason, IdleTimeoutMs = 30000;
    public readonly HttpResponseObj Resp = new();
    readonly RestPart root = new();
    readonly List<KeyValuePair<string, string>> query = new();
    object auth;
    bool oauth1Header;
    string hostname, verb, url;
    int port;
    bool tls, autoReconnect, headerDue, bodyDue;
    System.IO.Stream conn;
    System.Net.Sockets.Socket sock;
    StreamObj respStream;
    int respStreamStatus;
    bool respCharset;

    // The connection
    public bool Connect(string host, int port, bool tls, bool autoReconnect)
    {
        Disconnect();
        (hostname, this.port, this.tls, this.autoReconnect) = (host, port, tls, autoReconnect);
        Host = port == (tls ? 443 : 80) ? host : $"{host}:{port}";
        Open();
        return true;
    }

    void Open()
    {
        ConnectFailReason = 1;
        if (string.IsNullOrWhiteSpace(hostname)) throw new ArgumentException("no host name to connect to");
        ConnectFailReason = 2;
        var addrs = GlobalObj.Resolve(hostname);
        ConnectFailReason = 3;
        var s = new System.Net.Sockets.Socket(SocketType.Stream, ProtocolType.Tcp);
        try
        {
            if (!s.ConnectAsync(addrs, port).Wait(IdleTimeoutMs > 0 ? IdleTimeoutMs : -1)) { s.Dispose(); throw new TimeoutException($"connecting to {hostname}:{port} timed out"); }
        }
        catch (AggregateException e) when (e.InnerException is SocketException se)
        {
            s.Dispose();
            ConnectFailReason = se.SocketErrorCode == SocketError.ConnectionRefused ? 4 : 5;
            throw se;
        }
        ProgressInfo("TcpConnected", $"{hostname}:{port}");
        System.IO.Stream st = new NetworkStream(s, true) { ReadTimeout = IdleTimeoutMs > 0 ? IdleTimeoutMs : -1 };
        if (tls)
        {
            ConnectFailReason = 6;
            var ssl = new SslStream(st, false, (_, _, _, _) => true);
            try { ssl.AuthenticateAsClient(hostname); } catch { ssl.Dispose(); throw; }
            ProgressInfo("TlsHandshake", ssl.SslProtocol.ToString());
            st = ssl;
        }
        ConnectFailReason = 0;
        Attach(s, st);
    }

    void Attach(System.Net.Sockets.Socket s, System.IO.Stream st) => (sock, conn, headerDue, bodyDue) = (s, new BufferedStream(st, 65536), false, false);

    public bool UseConnection(SocketObj s, bool autoReconnect)
    {
        if (s?.Socket?.Connected != true) throw new InvalidOperationException("the Socket is not connected");
        Disconnect();
        var ep = (System.Net.IPEndPoint)s.Socket.RemoteEndPoint;
        (hostname, port, tls, this.autoReconnect, Host) = (ep.Address.ToString(), ep.Port, false, autoReconnect, ep.ToString());
        Attach(s.Socket, new NetworkStream(s.Socket, false));
        return true;
    }

    public bool Disconnect()
    {
        conn?.Dispose();
        sock?.Dispose();
        (conn, sock) = (null, null);
        return true;
    }

    /// <summary>The kept connection, opened again when the server closed it and AutoReconnect is on.</summary>
    void Ready()
    {
        bool closed = sock == null || !sock.Connected || (sock.Poll(0, SelectMode.SelectRead) && sock.Available == 0);
        if (!closed) return;
        Disconnect();
        if (!autoReconnect || hostname == null) throw new InvalidOperationException("not connected (call Connect first, or set autoReconnect)");
        Open();
    }

    // The request
    public RestPart Part()
    {
        var p = root;
        foreach (var s in (PartSelector ?? "").Split('.', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            if (!int.TryParse(s, out int i) || i < 1) throw new ArgumentException($"bad PartSelector \"{PartSelector}\"");
            if (!p.Parts.TryGetValue(i, out var c)) p.Parts[i] = c = new RestPart();
            p = c;
        }
        return p;
    }

    public bool AddHeader(string name, string value) { Part().Set(name, value ?? ""); return true; }
    public bool RemoveHeader(string name) { Part().Remove(name); return true; }
    public bool ClearAllHeaders() { root.Headers.Clear(); return true; }
    public bool ClearAllParts() { root.Parts.Clear(); return true; }
    public bool AddQueryParam(string name, string value) { query.Add(new(name ?? throw new ArgumentNullException(nameof(name)), value ?? "")); return true; }
    public bool AddQueryParams(string q)
    {
        var c = System.Web.HttpUtility.ParseQueryString(q ?? "");
        foreach (string k in c) foreach (var v in c.GetValues(k)) AddQueryParam(k ?? v, k == null ? "" : v);
        return true;
    }
    public bool RemoveQueryParam(string name) { query.RemoveAll(q => q.Key == name); return true; }
    public bool ClearAllQueryParams() { query.Clear(); return true; }
    public bool SetAuth(object a, bool header = true) { (auth, oauth1Header) = (a ?? throw new ArgumentNullException("authProvider"), header); return true; }
    public bool ClearAuth() { auth = null; return true; }
    public bool SetBody(byte[] b, StreamObj s = null) { var p = Part(); (p.Body, p.Stream) = (b, s); return true; }

    static string Esc(string s) => Uri.EscapeDataString(s ?? "");
    static string Query(IEnumerable<KeyValuePair<string, string>> q) => string.Join("&", q.Select(p => Esc(p.Key) + "=" + Esc(p.Value)));

    /// <summary>Amazon MWS signature version 2: HMAC-SHA256 over verb, domain, path and the sorted query.</summary>
    public bool AddMwsSignature(string verb, string path, string domain, string secret)
    {
        query.RemoveAll(q => q.Key == "Signature");
        if (!query.Any(q => q.Key == "Timestamp")) query.Add(new("Timestamp", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ")));
        if (!query.Any(q => q.Key == "SignatureMethod")) query.Add(new("SignatureMethod", "HmacSHA256"));
        if (!query.Any(q => q.Key == "SignatureVersion")) query.Add(new("SignatureVersion", "2"));
        string data = $"{verb.ToUpperInvariant()}\n{domain.ToLowerInvariant()}\n{path}\n{Query(query.OrderBy(q => q.Key, StringComparer.Ordinal))}";
        query.Add(new("Signature", Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(secret ?? ""), Encoding.UTF8.GetBytes(data)))));
        return true;
    }

    /// <summary>The Authorization for the provider set by SetAuth*, signed over the request; adds the headers it signs
    /// (AWS, Azure) or, for OAuth 1 with useQueryParams, its parameters to the target instead.</summary>
    string Sign(string verb, string path, ref string target, List<KeyValuePair<string, string>> hs, byte[] body, bool streamed, bool form)
    {
        static string Hex(byte[] b) => Convert.ToHexStringLower(b);
        static byte[] U(string s) => Encoding.UTF8.GetBytes(s ?? "");
        var parts = target.Split('?', 2);
        var q = (parts.Length > 1 ? parts[1].Split('&', StringSplitOptions.RemoveEmptyEntries) : Array.Empty<string>()).Select(kv => kv.Split('=', 2))
            .Select(kv => new KeyValuePair<string, string>(Uri.UnescapeDataString(kv[0]), kv.Length > 1 ? Uri.UnescapeDataString(kv[1]) : "")).Concat(form ? query : Enumerable.Empty<KeyValuePair<string, string>>());
        string Sorted(IEnumerable<KeyValuePair<string, string>> ps) => string.Join("&", ps.Select(p => (k: Esc(p.Key), v: Esc(p.Value))).OrderBy(p => p.k, StringComparer.Ordinal).ThenBy(p => p.v, StringComparer.Ordinal).Select(p => p.k + "=" + p.v));
        string url = $"{(tls ? "https" : "http")}://{Host.ToLowerInvariant()}{parts[0]}";
        var now = DateTime.UtcNow;
        switch (auth)
        {
            case (string u, string pw): return "Basic " + Convert.ToBase64String(U(u + ":" + pw));
            case OAuth2Obj o: return "Bearer " + (o.AccessToken != "" ? o.AccessToken : throw new InvalidOperationException("the OAuth2 object has no access token"));
            case AuthAzureADObj or AuthGoogleObj: throw new InvalidOperationException($"the {auth.GetType().Name[..^3]} object holds no access token (no member sets one)");
            case OAuth1Obj o:
                var op = new List<KeyValuePair<string, string>> { new("oauth_consumer_key", o.ConsumerKey), new("oauth_nonce", Hex(RandomNumberGenerator.GetBytes(16))),
                    new("oauth_signature_method", "HMAC-SHA1"), new("oauth_timestamp", new DateTimeOffset(now).ToUnixTimeSeconds().ToString()), new("oauth_version", "1.0") };
                if (o.Token != "") op.Add(new("oauth_token", o.Token));
                op.Add(new("oauth_signature", Convert.ToBase64String(HMACSHA1.HashData(U(Esc(o.ConsumerSecret) + "&" + Esc(o.TokenSecret)), U($"{verb.ToUpperInvariant()}&{Esc(url)}&{Esc(Sorted(q.Concat(op)))}")))));
                if (!oauth1Header) { target += (parts.Length > 1 ? "&" : "?") + Query(op); return null; }
                return "OAuth " + string.Join(", ", op.Select(p => $"{Esc(p.Key)}=\"{Esc(p.Value)}\""));
            case AuthAwsObj a:
                string amz = now.ToString("yyyyMMddTHHmmssZ"), hash = streamed ? "UNSIGNED-PAYLOAD" : Hex(SHA256.HashData(body ?? Array.Empty<byte>()));
                string scope = $"{amz[..8]}/{a.Region}/{a.ServiceName}/aws4_request", signed = "host;x-amz-content-sha256;x-amz-date";
                hs.Add(new("x-amz-content-sha256", hash));
                hs.Add(new("x-amz-date", amz));
                var k = U("AWS4" + a.SecretKey);
                foreach (var x in new[] { amz[..8], a.Region, a.ServiceName, "aws4_request" }) k = HMACSHA256.HashData(k, U(x));
                string creq = $"{verb}\n{parts[0]}\n{Sorted(q)}\nhost:{Host}\nx-amz-content-sha256:{hash}\nx-amz-date:{amz}\n\n{signed}\n{hash}";
                string sts = $"AWS4-HMAC-SHA256\n{amz}\n{scope}\n{Hex(SHA256.HashData(U(creq)))}";
                return $"AWS4-HMAC-SHA256 Credential={a.AccessKey}/{scope}, SignedHeaders={signed}, Signature={Hex(HMACSHA256.HashData(k, U(sts)))}";
            case AuthAzureStorageObj a:
                hs.Add(new("x-ms-date", now.ToString("r")));
                hs.Add(new("x-ms-version", a.XMsVersion));
                string H(string n) => hs.FirstOrDefault(h => h.Key.Equals(n, StringComparison.OrdinalIgnoreCase)).Value ?? "";
                string ms = string.Concat(hs.Where(h => h.Key.StartsWith("x-ms-", StringComparison.OrdinalIgnoreCase)).Select(h => (k: h.Key.ToLowerInvariant(), v: h.Value.Trim()))
                    .OrderBy(h => h.k, StringComparer.Ordinal).Select(h => $"{h.k}:{h.v}\n"));
                string res = $"/{a.Account}{parts[0]}" + string.Concat(q.GroupBy(p => p.Key.ToLowerInvariant()).OrderBy(g => g.Key, StringComparer.Ordinal)
                    .Select(g => $"\n{g.Key}:{string.Join(",", g.Select(p => p.Value).Order(StringComparer.Ordinal))}"));
                string len = body?.Length > 0 ? body.Length.ToString() : "";
                string azs = string.Join("\n", verb, H("Content-Encoding"), H("Content-Language"), len, H("Content-MD5"), H("Content-Type"), "",
                    H("If-Modified-Since"), H("If-Match"), H("If-None-Match"), H("If-Unmodified-Since"), H("Range"), ms + res);
                return $"SharedKey {a.Account}:{Convert.ToBase64String(HMACSHA256.HashData(Convert.FromBase64String(a.AccessKey), U(azs)))}";
            case AuthAzureSASObj a:
                string sr = Esc((a.Resource != "" ? a.Resource : url).ToLowerInvariant()), se = (new DateTimeOffset(now).ToUnixTimeSeconds() + a.TokenExpireSecs).ToString();
                return $"SharedAccessSignature sr={sr}&sig={Esc(Convert.ToBase64String(HMACSHA256.HashData(U(a.AccessKey), U(sr + "\n" + se))))}&se={se}&skn={a.KeyName}";
            default: return string.IsNullOrEmpty(Authorization) ? null : Authorization;
        }
    }

    Encoding ReqCharset(RestPart p) => N.Charset(HttpResponseObj.Attr(p.Get("Content-Type"), "charset"));
    public byte[] Text(string s) => ReqCharset(root).GetBytes(s ?? throw new ArgumentNullException("body"));

    static byte[] StreamBytes(StreamObj s)
    {
        var m = new MemoryStream();
        for (byte[] b; (b = s.ReadChunk()) != null;) m.Write(b);
        return m.ToArray();
    }

    /// <summary>The body of a multipart request (part headers as given), and the Content-Type with its boundary.</summary>
    public byte[] MultipartBody(out string contentType)
    {
        if (root.Parts.Count == 0) throw new InvalidOperationException("no parts (set PartSelector and add headers and bodies first)");
        string b = "------------" + Convert.ToHexString(RandomNumberGenerator.GetBytes(12));
        contentType = (root.Get("Content-Type") ?? "multipart/form-data") + "; boundary=" + b;
        var ms = new MemoryStream();
        WriteParts(ms, root, b);
        return ms.ToArray();
    }

    void WriteParts(System.IO.Stream s, RestPart p, string boundary)
    {
        foreach (var c in p.Parts.Values)
        {
            string sub = c.Parts.Count > 0 ? "------------" + Convert.ToHexString(RandomNumberGenerator.GetBytes(12)) : null;
            var hs = c.Headers.Select(h => h.Key + ": " + Fold(h.Key, h.Value) + (sub != null && h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase) ? "; boundary=" + sub : ""));
            if (sub != null && c.Get("Content-Type") == null) hs = hs.Append("Content-Type: multipart/mixed; boundary=" + sub);
            s.Write(Encoding.UTF8.GetBytes($"--{boundary}\r\n{string.Concat(hs.Select(h => h + "\r\n"))}\r\n"));
            if (sub != null) WriteParts(s, c, sub);
            else s.Write(c.Stream != null ? StreamBytes(c.Stream) : c.Body ?? Array.Empty<byte>());
            s.Write("\r\n"u8);
        }
        s.Write(Encoding.UTF8.GetBytes($"--{boundary}--\r\n"));
    }

    public byte[] Form() => Encoding.UTF8.GetBytes(Query(query).Replace("%20", "+"));

    string Fold(string name, string v)
    {
        if (AllowHeaderQB && v.Any(c => c > 126)) v = Encoding.ASCII.GetString(MimeKit.Utils.Rfc2047.EncodeText(Encoding.UTF8, v));
        if (!AllowHeaderFolding) return v;
        var sb = new StringBuilder();
        int col = name.Length + 2;
        foreach (var w in v.Split(' '))
        {
            if (sb.Length > 0) { if (col + w.Length + 1 > 78) { sb.Append("\r\n"); col = 0; } sb.Append(' '); col++; }
            sb.Append(w);
            col += w.Length;
        }
        return sb.ToString();
    }

    /// <summary>Sends a request: a body of bytes, a stream (chunked unless StreamNonChunked), or none (null).</summary>
    public bool Send(string verb, string path, byte[] body, StreamObj src = null, string contentType = null, bool form = false)
    {
        if (string.IsNullOrEmpty(verb) || string.IsNullOrEmpty(path)) throw new ArgumentException("the HTTP verb and the path are required");
        if (src != null && StreamNonChunked) (body, src) = (StreamBytes(src), null);
        if (conn != null && headerDue) ReadResponseHeader();
        if (conn != null && bodyDue) ReadBody(System.IO.Stream.Null);
        Ready();
        string target = form || query.Count == 0 ? path : path + (path.Contains('?') ? "&" : "?") + Query(query);
        var hs = new List<KeyValuePair<string, string>> { new("Host", string.IsNullOrEmpty(Host) ? hostname : Host) };
        hs.AddRange(root.Headers.Where(h => contentType == null || !h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)));
        if (contentType != null) hs.Add(new("Content-Type", contentType));
        if (Sign(verb, path, ref target, hs, body, src != null, form) is string a) hs.Add(new("Authorization", a));
        if (src != null) hs.Add(new("Transfer-Encoding", "chunked"));
        else if (body != null || verb is "POST" or "PUT" or "PATCH") hs.Add(new("Content-Length", (body?.Length ?? 0).ToString()));
        LastRequestStartLine = $"{verb} {target} HTTP/1.1";
        LastRequestHeader = string.Join("\r\n", hs.Select(h => h.Key + ": " + Fold(h.Key, h.Value)));
        var head = Encoding.UTF8.GetBytes(LastRequestStartLine + "\r\n" + LastRequestHeader + "\r\n\r\n");
        if (VerboseLogging) Info(LastRequestStartLine);
        (this.verb, url, headerDue, bodyDue) = (verb, $"{(tls ? "https" : "http")}://{hostname}:{port}{target}", true, false);
        try
        {
            conn.Write(head);
            ProgressInfo("SendRequest", LastRequestStartLine);
            if (body != null) for (int i = 0; i < body.Length; i += 65536)
                {
                    conn.Write(body, i, Math.Min(65536, body.Length - i));
                    if (PercentDoneOnSend ? PercentDone((int)((i + Math.Min(65536, body.Length - i)) * 100L / body.Length)) : Aborted()) throw new OperationCanceledException("aborted by the application");
                }
            if (src != null)
            {
                for (byte[] b; (b = src.ReadChunk()) != null;)
                {
                    if (b.Length == 0) continue;
                    conn.Write(Encoding.ASCII.GetBytes(b.Length.ToString("x") + "\r\n"));
                    conn.Write(b);
                    conn.Write("\r\n"u8);
                    if (Aborted()) throw new OperationCanceledException("aborted by the application");
                }
                conn.Write("0\r\n\r\n"u8);
            }
            conn.Flush();
        }
        catch { Disconnect(); throw; }
        return true;
    }

    // The response
    string ReadLine()
    {
        var b = new List<byte>();
        int c;
        while ((c = conn.ReadByte()) >= 0 && c != '\n') b.Add((byte)c);
        if (c < 0 && b.Count == 0) throw new IOException("the server closed the connection");
        return Encoding.UTF8.GetString(b.ToArray()).TrimEnd('\r');
    }

    public int ReadResponseHeader()
    {
        if (!headerDue || conn == null) throw new InvalidOperationException("no request is waiting for its response");
        try
        {
            do
            {
                var line = ReadLine();
                var parts = line.Split(' ', 3);
                if (parts.Length < 2 || !parts[0].StartsWith("HTTP/") || !int.TryParse(parts[1], out int st)) throw new IOException($"not an HTTP response: \"{line}\"");
                var hs = new List<KeyValuePair<string, string>>();
                var raw = new List<string>();
                for (string l; (l = ReadLine()) != "";)
                {
                    raw.Add(l);
                    if (l[0] is ' ' or '\t' && hs.Count > 0) hs[^1] = new(hs[^1].Key, hs[^1].Value + " " + l.Trim());
                    else if (l.IndexOf(':') is int i and > 0) hs.Add(new(l[..i].Trim(), l[(i + 1)..].Trim()));
                }
                (Resp.StatusCode, Resp.StatusLine, Resp.StatusText, Resp.Headers, Resp.Header, Resp.Body, Resp.Domain, Resp.Url) =
                    (st, line, parts.Length > 2 ? parts[2] : "", hs, string.Join("\r\n", raw), Array.Empty<byte>(), hostname, url);
            } while (Resp.StatusCode / 100 == 1 && Resp.StatusCode != 101);
        }
        catch { Disconnect(); throw; }
        ProgressInfo("ResponseStatus", Resp.StatusCode.ToString());
        (headerDue, bodyDue) = (false, true);
        return Resp.StatusCode;
    }

    /// <summary>Reads the body (Content-Length, chunked, or up to the close) into dest, or keeps it as Resp.Body.</summary>
    public byte[] ReadBody(System.IO.Stream dest = null)
    {
        if (headerDue) ReadResponseHeader();
        if (!bodyDue) throw new InvalidOperationException("no response body is waiting to be read");
        bodyDue = false;
        var ms = dest ?? new MemoryStream();
        try
        {
            long total = -1, done = 0;
            bool chunked = Resp.Field("Transfer-Encoding")?.Contains("chunked", StringComparison.OrdinalIgnoreCase) == true;
            if (verb.Equals("HEAD", StringComparison.OrdinalIgnoreCase) || Resp.StatusCode is 204 or 304) total = 0;
            else if (!chunked && long.TryParse(Resp.Field("Content-Length"), out long n)) total = n;
            if (chunked)
            {
                for (long size; (size = Convert.ToInt64(ReadLine().Split(';')[0].Trim(), 16)) > 0; ReadLine()) Copy(ms, size, ref done, -1);
                while (ReadLine() != "") { }
            }
            else Copy(ms, total, ref done, total);
            if (total < 0 && !chunked || Resp.Field("Connection")?.Equals("close", StringComparison.OrdinalIgnoreCase) == true) Disconnect();
        }
        catch { Disconnect(); throw; }
        if (dest != null) return Array.Empty<byte>();
        return Resp.Body = ((MemoryStream)ms).ToArray();
    }

    void Copy(System.IO.Stream dest, long n, ref long done, long total)
    {
        var buf = new byte[65536];
        while (n != 0)
        {
            int k = conn.Read(buf, 0, n < 0 ? buf.Length : (int)Math.Min(buf.Length, n));
            if (k == 0) { if (n < 0) return; throw new IOException("the server closed the connection before the end of the body"); }
            dest.Write(buf, 0, k);
            if (n > 0) n -= k;
            done += k;
            if (!PercentDoneOnSend && total > 0 ? PercentDone((int)(done * 100 / total)) : Aborted()) throw new OperationCanceledException("aborted by the application");
        }
    }

    public bool SendForm(string verb, string path) => Send(verb, path, Form(), null, root.Get("Content-Type") ?? "application/x-www-form-urlencoded", true);
    public bool SendMultipart(string verb, string path) { var b = MultipartBody(out var ct); return Send(verb, path, b, null, ct); }

    /// <summary>The end of a whole request: the header, then the body (into the response body stream when its status came).</summary>
    public byte[] Finish() => ReadResponseHeader() == respStreamStatus && respStream != null ? ToStream(respStream, respCharset) ? Array.Empty<byte>() : null : ReadBody();
    public string FinishText() { Finish(); return BodyText(); }
    /// <summary>The response body as text (by its charset), also handed to TextData.</summary>
    public string BodyText() { var t = Resp.Text; TextData(t); return t; }

    /// <summary>Reads the body into a Stream as it comes, then closes the stream's writing end.</summary>
    public bool ToStream(StreamObj s, bool autoCharset)
    {
        if (headerDue) ReadResponseHeader();
        if (autoCharset && Resp.Charset != "") s.StringCharset = Resp.Charset;
        ReadBody(new Sink(s));
        s.WriteClose();
        return true;
    }

    sealed class Sink(StreamObj s) : WriteOnly
    {
        public override void Write(byte[] b, int o, int n) => s.WriteBytes(b[o..(o + n)]);
    }

    public bool SetResponseBodyStream(int status, bool autoCharset, StreamObj s) { (respStreamStatus, respCharset, respStream) = (status, autoCharset, s ?? throw new ArgumentNullException("responseStream")); return true; }
    public void ClearResponseBodyStream() => respStream = null;

    public UrlObj Redirect()
    {
        var loc = Resp.Field("Location");
        if (Resp.StatusCode / 100 != 3 || loc == null) throw new InvalidOperationException("the last response is not a redirect");
        return new UrlObj { Uri = new Uri(new Uri($"{(tls ? "https" : "http")}://{hostname}:{port}/"), loc) };
    }
}

static unsafe class RestApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new RestObj());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getAllowHeaderFoldingW")] static int getAllowHeaderFolding(IntPtr p) => N.Obj<RestObj>(p).AllowHeaderFolding ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putAllowHeaderFoldingW")] static void putAllowHeaderFolding(IntPtr p, int v) => N.Obj<RestObj>(p).AllowHeaderFolding = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getAllowHeaderQBW")] static int getAllowHeaderQB(IntPtr p) => N.Obj<RestObj>(p).AllowHeaderQB ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putAllowHeaderQBW")] static void putAllowHeaderQB(IntPtr p, int v) => N.Obj<RestObj>(p).AllowHeaderQB = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_authorizationW")] static IntPtr authorization(IntPtr p) => N.Base(p).Ret(N.Obj<RestObj>(p).Authorization);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putAuthorizationW")] static void putAuthorization(IntPtr p, IntPtr v) => N.Obj<RestObj>(p).Authorization = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getConnectFailReasonW")] static int getConnectFailReason(IntPtr p) => N.Obj<RestObj>(p).ConnectFailReason;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_hostW")] static IntPtr host(IntPtr p) => N.Base(p).Ret(N.Obj<RestObj>(p).Host);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putHostW")] static void putHost(IntPtr p, IntPtr v) => N.Obj<RestObj>(p).Host = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getIdleTimeoutMsW")] static int getIdleTimeoutMs(IntPtr p) => N.Obj<RestObj>(p).IdleTimeoutMs;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putIdleTimeoutMsW")] static void putIdleTimeoutMs(IntPtr p, int v) => N.Obj<RestObj>(p).IdleTimeoutMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastRequestHeaderW")] static IntPtr lastRequestHeader(IntPtr p) => N.Base(p).Ret(N.Obj<RestObj>(p).LastRequestHeader);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_lastRequestStartLineW")] static IntPtr lastRequestStartLine(IntPtr p) => N.Base(p).Ret(N.Obj<RestObj>(p).LastRequestStartLine);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getNumResponseHeadersW")] static int getNumResponseHeaders(IntPtr p) => N.Obj<RestObj>(p).Resp.Headers.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_partSelectorW")] static IntPtr partSelector(IntPtr p) => N.Base(p).Ret(N.Obj<RestObj>(p).PartSelector);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putPartSelectorW")] static void putPartSelector(IntPtr p, IntPtr v) => N.Obj<RestObj>(p).PartSelector = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getPercentDoneOnSendW")] static int getPercentDoneOnSend(IntPtr p) => N.Obj<RestObj>(p).PercentDoneOnSend ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putPercentDoneOnSendW")] static void putPercentDoneOnSend(IntPtr p, int v) => N.Obj<RestObj>(p).PercentDoneOnSend = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_responseHeaderW")] static IntPtr responseHeader(IntPtr p) => N.Base(p).Ret(N.Obj<RestObj>(p).Resp.Header);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getResponseStatusCodeW")] static int getResponseStatusCode(IntPtr p) => N.Obj<RestObj>(p).Resp.StatusCode;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_responseStatusTextW")] static IntPtr responseStatusText(IntPtr p) => N.Base(p).Ret(N.Obj<RestObj>(p).Resp.StatusText);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_getStreamNonChunkedW")] static int getStreamNonChunked(IntPtr p) => N.Obj<RestObj>(p).StreamNonChunked ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_putStreamNonChunkedW")] static void putStreamNonChunked(IntPtr p, int v) => N.Obj<RestObj>(p).StreamNonChunked = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_AddHeaderW")] static int AddHeader(IntPtr p, IntPtr n, IntPtr v) => N.B<RestObj>(p, o => o.AddHeader(N.S(n) ?? throw new ArgumentNullException("name"), N.S(v)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_AddMwsSignatureW")] static int AddMwsSignature(IntPtr p, IntPtr v, IntPtr u, IntPtr d, IntPtr k) => N.B<RestObj>(p, o => o.AddMwsSignature(N.S(v), N.S(u), N.S(d), N.S(k)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_AddQueryParamW")] static int AddQueryParam(IntPtr p, IntPtr n, IntPtr v) => N.B<RestObj>(p, o => o.AddQueryParam(N.S(n), N.S(v)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_AddQueryParamsW")] static int AddQueryParams(IntPtr p, IntPtr q) => N.B<RestObj>(p, o => o.AddQueryParams(N.S(q)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_AddQueryParamSbW")] static int AddQueryParamSb(IntPtr p, IntPtr n, IntPtr sb) => N.B<RestObj>(p, o => o.AddQueryParam(N.S(n), Sb(sb).Text));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ClearAllHeadersW")] static int ClearAllHeaders(IntPtr p) => N.B<RestObj>(p, o => o.ClearAllHeaders());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ClearAllPartsW")] static int ClearAllParts(IntPtr p) => N.B<RestObj>(p, o => o.ClearAllParts());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ClearAllQueryParamsW")] static int ClearAllQueryParams(IntPtr p) => N.B<RestObj>(p, o => o.ClearAllQueryParams());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ClearAuthW")] static int ClearAuth(IntPtr p) => N.B<RestObj>(p, o => o.ClearAuth());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ClearResponseBodyStreamW")] static void ClearResponseBodyStream(IntPtr p) => N.V<RestObj>(p, o => o.ClearResponseBodyStream());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ConnectW")] static int Connect(IntPtr p, IntPtr h, int port, int tls, int auto) => N.B<RestObj>(p, o => o.Connect(N.S(h), port, tls != 0, auto != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ConnectAsyncW")] static IntPtr ConnectAsync(IntPtr p, IntPtr h, int port, int tls, int auto) { var s = N.S(h); return A(p, o => o.Connect(s, port, tls != 0, auto != 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_DisconnectW")] static int Disconnect(IntPtr p, int ms) => N.B<RestObj>(p, o => o.Disconnect());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_DisconnectAsyncW")] static IntPtr DisconnectAsync(IntPtr p, int ms) => A(p, o => o.Disconnect());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestBdW")] static int FullRequestBd(IntPtr p, IntPtr v, IntPtr u, IntPtr bd, IntPtr sb) => N.B<RestObj>(p, o => FullBd(o, N.S(v), N.S(u), N.Ref<BinDataObj>(bd), N.Ref<StringBuilderObj>(sb)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestBdAsyncW")] static IntPtr FullRequestBdAsync(IntPtr p, IntPtr v, IntPtr u, IntPtr bd, IntPtr sb) { var (a, b, d, r) = (N.S(v), N.S(u), N.Ref<BinDataObj>(bd), N.Ref<StringBuilderObj>(sb)); return A(p, o => FullBd(o, a, b, d, r)); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_fullRequestBinaryW")] static IntPtr fullRequestBinary(IntPtr p, IntPtr v, IntPtr u, IntPtr d) => N.Str<RestObj>(p, o => o.Send(N.S(v), N.S(u), N.Data(d)) ? o.FinishText() : null);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestBinaryAsyncW")] static IntPtr FullRequestBinaryAsync(IntPtr p, IntPtr v, IntPtr u, IntPtr d) { var (a, b, c) = (N.S(v), N.S(u), N.Data(d)); return A(p, o => o.Send(a, b, c) ? o.FinishText() : null); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_fullRequestFormUrlEncodedW")] static IntPtr fullRequestFormUrlEncoded(IntPtr p, IntPtr v, IntPtr u) => N.Str<RestObj>(p, o => o.SendForm(N.S(v), N.S(u)) ? o.FinishText() : null);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestFormUrlEncodedAsyncW")] static IntPtr FullRequestFormUrlEncodedAsync(IntPtr p, IntPtr v, IntPtr u) { var (a, b) = (N.S(v), N.S(u)); return A(p, o => o.SendForm(a, b) ? o.FinishText() : null); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_fullRequestMultipartW")] static IntPtr fullRequestMultipart(IntPtr p, IntPtr v, IntPtr u) => N.Str<RestObj>(p, o => o.SendMultipart(N.S(v), N.S(u)) ? o.FinishText() : null);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestMultipartAsyncW")] static IntPtr FullRequestMultipartAsync(IntPtr p, IntPtr v, IntPtr u) { var (a, b) = (N.S(v), N.S(u)); return A(p, o => o.SendMultipart(a, b) ? o.FinishText() : null); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_fullRequestNoBodyW")] static IntPtr fullRequestNoBody(IntPtr p, IntPtr v, IntPtr u) => N.Str<RestObj>(p, o => o.Send(N.S(v), N.S(u), null) ? o.FinishText() : null);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestNoBodyAsyncW")] static IntPtr FullRequestNoBodyAsync(IntPtr p, IntPtr v, IntPtr u) { var (a, b) = (N.S(v), N.S(u)); return A(p, o => o.Send(a, b, null) ? o.FinishText() : null); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestNoBodyBdW")] static int FullRequestNoBodyBd(IntPtr p, IntPtr v, IntPtr u, IntPtr bd) => N.B<RestObj>(p, o => ToBd(o.Send(N.S(v), N.S(u), null) ? o.Finish() : null, N.Ref<BinDataObj>(bd)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestNoBodyBdAsyncW")] static IntPtr FullRequestNoBodyBdAsync(IntPtr p, IntPtr v, IntPtr u, IntPtr bd) { var (a, b, d) = (N.S(v), N.S(u), N.Ref<BinDataObj>(bd)); return A(p, o => ToBd(o.Send(a, b, null) ? o.Finish() : null, d)); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestNoBodySbW")] static int FullRequestNoBodySb(IntPtr p, IntPtr v, IntPtr u, IntPtr sb) => N.B<RestObj>(p, o => ToSb(o.Send(N.S(v), N.S(u), null) ? o.FinishText() : null, N.Ref<StringBuilderObj>(sb)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestNoBodySbAsyncW")] static IntPtr FullRequestNoBodySbAsync(IntPtr p, IntPtr v, IntPtr u, IntPtr sb) { var (a, b, r) = (N.S(v), N.S(u), N.Ref<StringBuilderObj>(sb)); return A(p, o => ToSb(o.Send(a, b, null) ? o.FinishText() : null, r)); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestSbW")] static int FullRequestSb(IntPtr p, IntPtr v, IntPtr u, IntPtr q, IntPtr sb) => N.B<RestObj>(p, o => FullSb(o, N.S(v), N.S(u), N.Ref<StringBuilderObj>(q), N.Ref<StringBuilderObj>(sb)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestSbAsyncW")] static IntPtr FullRequestSbAsync(IntPtr p, IntPtr v, IntPtr u, IntPtr q, IntPtr sb) { var (a, b, c, r) = (N.S(v), N.S(u), N.Ref<StringBuilderObj>(q), N.Ref<StringBuilderObj>(sb)); return A(p, o => FullSb(o, a, b, c, r)); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_fullRequestStreamW")] static IntPtr fullRequestStream(IntPtr p, IntPtr v, IntPtr u, IntPtr s) => N.Str<RestObj>(p, o => o.Send(N.S(v), N.S(u), null, Strm(s)) ? o.FinishText() : null);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestStreamAsyncW")] static IntPtr FullRequestStreamAsync(IntPtr p, IntPtr v, IntPtr u, IntPtr s) { var (a, b, c) = (N.S(v), N.S(u), N.Ref<StreamObj>(s)); return A(p, o => o.Send(a, b, null, c ?? Strm(0)) ? o.FinishText() : null); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_fullRequestStringW")] static IntPtr fullRequestString(IntPtr p, IntPtr v, IntPtr u, IntPtr t) => N.Str<RestObj>(p, o => o.Send(N.S(v), N.S(u), o.Text(N.S(t))) ? o.FinishText() : null);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_FullRequestStringAsyncW")] static IntPtr FullRequestStringAsync(IntPtr p, IntPtr v, IntPtr u, IntPtr t) { var (a, b, c) = (N.S(v), N.S(u), N.S(t)); return A(p, o => o.Send(a, b, o.Text(c)) ? o.FinishText() : null); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBdW")] static int ReadRespBd(IntPtr p, IntPtr bd) => N.B<RestObj>(p, o => ToBd(o.ReadBody(), N.Ref<BinDataObj>(bd)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBdAsyncW")] static IntPtr ReadRespBdAsync(IntPtr p, IntPtr bd) { var d = N.Ref<BinDataObj>(bd); return A(p, o => ToBd(o.ReadBody(), d)); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBodyBinaryW")] static int ReadRespBodyBinary(IntPtr p, IntPtr d) => N.Bytes<RestObj>(p, d, o => o.ReadBody());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBodyBinaryAsyncW")] static IntPtr ReadRespBodyBinaryAsync(IntPtr p) => A(p, o => o.ReadBody());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBodyStreamW")] static int ReadRespBodyStream(IntPtr p, IntPtr s, int cs) => N.B<RestObj>(p, o => o.ToStream(Strm(s), cs != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBodyStreamAsyncW")] static IntPtr ReadRespBodyStreamAsync(IntPtr p, IntPtr s, int cs) { var c = N.Ref<StreamObj>(s); return A(p, o => o.ToStream(c ?? Strm(0), cs != 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_readRespBodyStringW")] static IntPtr readRespBodyString(IntPtr p) => N.Str<RestObj>(p, o => { o.ReadBody(); return o.BodyText(); });
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespBodyStringAsyncW")] static IntPtr ReadRespBodyStringAsync(IntPtr p) => A(p, o => { o.ReadBody(); return o.BodyText(); });
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadResponseHeaderW")] static int ReadResponseHeader(IntPtr p) => N.I<RestObj>(p, o => o.ReadResponseHeader(), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadResponseHeaderAsyncW")] static IntPtr ReadResponseHeaderAsync(IntPtr p) => A(p, o => o.ReadResponseHeader());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespSbW")] static int ReadRespSb(IntPtr p, IntPtr sb) => N.B<RestObj>(p, o => { o.ReadBody(); return ToSb(o.BodyText(), N.Ref<StringBuilderObj>(sb)); });
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_ReadRespSbAsyncW")] static IntPtr ReadRespSbAsync(IntPtr p, IntPtr sb) { var r = N.Ref<StringBuilderObj>(sb); return A(p, o => { o.ReadBody(); return ToSb(o.BodyText(), r); }); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_RedirectUrlW")] static IntPtr RedirectUrl(IntPtr p) => N.Out<RestObj>(p, o => o.Redirect());
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_RemoveHeaderW")] static int RemoveHeader(IntPtr p, IntPtr n) => N.B<RestObj>(p, o => o.RemoveHeader(N.S(n)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_RemoveQueryParamW")] static int RemoveQueryParam(IntPtr p, IntPtr n) => N.B<RestObj>(p, o => o.RemoveQueryParam(N.S(n)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_responseHdrByNameW")] static IntPtr responseHdrByName(IntPtr p, IntPtr n) => N.Str<RestObj>(p, o => o.Resp.Field(N.S(n)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_responseHdrNameW")] static IntPtr responseHdrName(IntPtr p, int i) => N.Str<RestObj>(p, o => o.Resp.Headers[i].Key);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_responseHdrValueW")] static IntPtr responseHdrValue(IntPtr p, int i) => N.Str<RestObj>(p, o => o.Resp.Headers[i].Value);
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqBdW")] static int SendReqBd(IntPtr p, IntPtr v, IntPtr u, IntPtr bd) => N.B<RestObj>(p, o => o.Send(N.S(v), N.S(u), Bd(bd).Data));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqBdAsyncW")] static IntPtr SendReqBdAsync(IntPtr p, IntPtr v, IntPtr u, IntPtr bd) { var (a, b, d) = (N.S(v), N.S(u), N.Ref<BinDataObj>(bd)); return A(p, o => o.Send(a, b, (d ?? Bd(0)).Data)); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqBinaryBodyW")] static int SendReqBinaryBody(IntPtr p, IntPtr v, IntPtr u, IntPtr d) => N.B<RestObj>(p, o => o.Send(N.S(v), N.S(u), N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqBinaryBodyAsyncW")] static IntPtr SendReqBinaryBodyAsync(IntPtr p, IntPtr v, IntPtr u, IntPtr d) { var (a, b, c) = (N.S(v), N.S(u), N.Data(d)); return A(p, o => o.Send(a, b, c)); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqFormUrlEncodedW")] static int SendReqFormUrlEncoded(IntPtr p, IntPtr v, IntPtr u) => N.B<RestObj>(p, o => o.SendForm(N.S(v), N.S(u)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqFormUrlEncodedAsyncW")] static IntPtr SendReqFormUrlEncodedAsync(IntPtr p, IntPtr v, IntPtr u) { var (a, b) = (N.S(v), N.S(u)); return A(p, o => o.SendForm(a, b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqMultipartW")] static int SendReqMultipart(IntPtr p, IntPtr v, IntPtr u) => N.B<RestObj>(p, o => o.SendMultipart(N.S(v), N.S(u)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqMultipartAsyncW")] static IntPtr SendReqMultipartAsync(IntPtr p, IntPtr v, IntPtr u) { var (a, b) = (N.S(v), N.S(u)); return A(p, o => o.SendMultipart(a, b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqNoBodyW")] static int SendReqNoBody(IntPtr p, IntPtr v, IntPtr u) => N.B<RestObj>(p, o => o.Send(N.S(v), N.S(u), null));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqNoBodyAsyncW")] static IntPtr SendReqNoBodyAsync(IntPtr p, IntPtr v, IntPtr u) { var (a, b) = (N.S(v), N.S(u)); return A(p, o => o.Send(a, b, null)); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqSbW")] static int SendReqSb(IntPtr p, IntPtr v, IntPtr u, IntPtr sb) => N.B<RestObj>(p, o => o.Send(N.S(v), N.S(u), o.Text(Sb(sb).Text)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqSbAsyncW")] static IntPtr SendReqSbAsync(IntPtr p, IntPtr v, IntPtr u, IntPtr sb) { var (a, b, c) = (N.S(v), N.S(u), N.Ref<StringBuilderObj>(sb)); return A(p, o => o.Send(a, b, o.Text((c ?? Sb(0)).Text))); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqStreamBodyW")] static int SendReqStreamBody(IntPtr p, IntPtr v, IntPtr u, IntPtr s) => N.B<RestObj>(p, o => o.Send(N.S(v), N.S(u), null, Strm(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqStreamBodyAsyncW")] static IntPtr SendReqStreamBodyAsync(IntPtr p, IntPtr v, IntPtr u, IntPtr s) { var (a, b, c) = (N.S(v), N.S(u), N.Ref<StreamObj>(s)); return A(p, o => o.Send(a, b, null, c ?? Strm(0))); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqStringBodyW")] static int SendReqStringBody(IntPtr p, IntPtr v, IntPtr u, IntPtr t) => N.B<RestObj>(p, o => o.Send(N.S(v), N.S(u), o.Text(N.S(t))));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SendReqStringBodyAsyncW")] static IntPtr SendReqStringBodyAsync(IntPtr p, IntPtr v, IntPtr u, IntPtr t) { var (a, b, c) = (N.S(v), N.S(u), N.S(t)); return A(p, o => o.Send(a, b, o.Text(c))); }
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthAwsW")] static int SetAuthAws(IntPtr p, IntPtr a) => N.B<RestObj>(p, o => o.SetAuth(N.Ref<AuthAwsObj>(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthAzureADW")] static int SetAuthAzureAD(IntPtr p, IntPtr a) => N.B<RestObj>(p, o => o.SetAuth(N.Ref<AuthAzureADObj>(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthAzureSasW")] static int SetAuthAzureSas(IntPtr p, IntPtr a) => N.B<RestObj>(p, o => o.SetAuth(N.Ref<AuthAzureSASObj>(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthAzureStorageW")] static int SetAuthAzureStorage(IntPtr p, IntPtr a) => N.B<RestObj>(p, o => o.SetAuth(N.Ref<AuthAzureStorageObj>(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthBasicW")] static int SetAuthBasic(IntPtr p, IntPtr u, IntPtr pw) => N.B<RestObj>(p, o => o.SetAuth((N.S(u) ?? "", N.S(pw) ?? "")));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthGoogleW")] static int SetAuthGoogle(IntPtr p, IntPtr a) => N.B<RestObj>(p, o => o.SetAuth(N.Ref<AuthGoogleObj>(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthOAuth1W")] static int SetAuthOAuth1(IntPtr p, IntPtr a, int q) => N.B<RestObj>(p, o => o.SetAuth(N.Ref<OAuth1Obj>(a), q == 0));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetAuthOAuth2W")] static int SetAuthOAuth2(IntPtr p, IntPtr a) => N.B<RestObj>(p, o => o.SetAuth(N.Ref<OAuth2Obj>(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetMultipartBodyBdW")] static int SetMultipartBodyBd(IntPtr p, IntPtr bd) => N.B<RestObj>(p, o => o.SetBody(Bd(bd).Data));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetMultipartBodyBinaryW")] static int SetMultipartBodyBinary(IntPtr p, IntPtr d) => N.B<RestObj>(p, o => o.SetBody(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetMultipartBodySbW")] static int SetMultipartBodySb(IntPtr p, IntPtr sb) => N.B<RestObj>(p, o => o.SetBody(o.Text(Sb(sb).Text)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetMultipartBodyStreamW")] static int SetMultipartBodyStream(IntPtr p, IntPtr s) => N.B<RestObj>(p, o => o.SetBody(null, Strm(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetMultipartBodyStringW")] static int SetMultipartBodyString(IntPtr p, IntPtr t) => N.B<RestObj>(p, o => o.SetBody(o.Text(N.S(t))));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_SetResponseBodyStreamW")] static int SetResponseBodyStream(IntPtr p, int st, int cs, IntPtr s) => N.B<RestObj>(p, o => o.SetResponseBodyStream(st, cs != 0, N.Ref<StreamObj>(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkRestU_UseConnectionW")] static int UseConnection(IntPtr p, IntPtr s, int auto) => N.B<RestObj>(p, o => o.UseConnection(N.Ref<SocketObj>(s), auto != 0));

    static StreamObj Strm(IntPtr s) => N.Ref<StreamObj>(s) ?? throw new ArgumentNullException("stream");
    static StringBuilderObj Sb(IntPtr s) => N.Ref<StringBuilderObj>(s) ?? throw new ArgumentNullException("sb");
    static BinDataObj Bd(IntPtr s) => N.Ref<BinDataObj>(s) ?? throw new ArgumentNullException("binData");
    static bool ToBd(byte[] b, BinDataObj d) { if (b != null) (d ?? throw new ArgumentNullException("binData")).Data = b; return b != null; }
    static bool ToSb(string t, StringBuilderObj s) { if (t != null) (s ?? throw new ArgumentNullException("sb")).Text = t; return t != null; }
    static bool FullBd(RestObj o, string v, string u, BinDataObj d, StringBuilderObj r) => ToSb(o.Send(v, u, (d ?? Bd(0)).Data) ? o.FinishText() : null, r ?? Sb(0));
    static bool FullSb(RestObj o, string v, string u, StringBuilderObj q, StringBuilderObj r) => ToSb(o.Send(v, u, o.Text((q ?? Sb(0)).Text)) ? o.FinishText() : null, r ?? Sb(0));

    /// <summary>A task running a Rest method; the finished task keeps the HTTP response for HttpResponse.LoadTaskResult.</summary>
    static IntPtr A(IntPtr p, Func<RestObj, object> f, [CallerMemberName] string m = "") { CkTask t = null; var h = N.Async<RestObj>(p, o => Keep(t, o, f), m); t = N.Ref<CkTask>(h); return h; }
    static IntPtr A(IntPtr p, Func<RestObj, bool> f, [CallerMemberName] string m = "") { CkTask t = null; var h = N.Async<RestObj>(p, o => Keep(t, o, f), m); t = N.Ref<CkTask>(h); return h; }
    static IntPtr A(IntPtr p, Func<RestObj, int> f, [CallerMemberName] string m = "") { CkTask t = null; var h = N.Async<RestObj>(p, o => Keep(t, o, f), m); t = N.Ref<CkTask>(h); return h; }

    static R Keep<R>(CkTask t, RestObj o, Func<RestObj, R> f)
    {
        try { return f(o); }
        finally { var r = new HttpResponseObj(); r.CopyFrom(o.Resp); HttpResponseObj.Tasks.AddOrUpdate(t, r); }
    }
}
