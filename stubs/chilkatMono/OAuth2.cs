// Stand-in for the vendor's native library chilkatMono-9_5_0: class OAuth2, the authorization-code flow (with PKCE)
// and token refresh; hands the work to .NET (TcpListener for the redirect, HttpClient, System.Text.Json, SHA256).
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace ChilkatMono;

public sealed partial class OAuth2Obj : CkBase
{
    public string AccessToken = "", AccessTokenResponse = "", AuthorizationEndpoint = "", ClientId = "", ClientSecret = "",
        CodeChallengeMethod = "S256", FailureInfo = "", LocalHost = "localhost", RefreshToken = "", Resource = "", Scope = "",
        TokenEndpoint = "", TokenType = "",
        RedirectAllowHtml = "<html><body><p>Thank you. The application is now authorized; you may close this window.</p></body></html>",
        RedirectDenyHtml = "<html><body><p>The application was denied access.</p></body></html>";
    public bool CodeChallenge;
    public int ListenPort, ListenPortRangeEnd;
    /// <summary>0 idle, 1 waiting for the browser's redirect, 2 waiting for the token endpoint, 3 got the token,
    /// 4 access denied, 5 failed or canceled (FailureInfo says why).</summary>
    public volatile int AuthFlowState;
    System.Collections.Specialized.NameValueCollection redirect = new();
    TcpListener listener;
    System.Net.Sockets.Socket conn;

    /// <summary>The class has no HeartbeatMs property: AbortCheck fires every 100 ms while Monitor waits.</summary>
    public OAuth2Obj() => HeartbeatMs = 100;

    public string StartAuth()
    {
        foreach (var (v, n) in new[] { (AuthorizationEndpoint, "AuthorizationEndpoint"), (TokenEndpoint, "TokenEndpoint"), (ClientId, "ClientId") })
            if (string.IsNullOrEmpty(v)) throw new InvalidOperationException(n + " is not set");
        Cancel();
        listener = Listen();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        string redirectUri = $"http://{LocalHost}:{port}/", state = N.Encode(RandomNumberGenerator.GetBytes(16), "base64url");
        string verifier = N.Encode(RandomNumberGenerator.GetBytes(32), "base64url");
        var q = new List<(string, string)> { ("response_type", "code"), ("client_id", ClientId), ("redirect_uri", redirectUri), ("scope", Scope), ("state", state) };
        if (Resource != "") q.Add(("resource", Resource));
        if (CodeChallenge)
        {
            bool plain = CodeChallengeMethod.Equals("plain", StringComparison.OrdinalIgnoreCase);
            q.Add(("code_challenge", plain ? verifier : N.Encode(SHA256.HashData(Encoding.ASCII.GetBytes(verifier)), "base64url")));
            q.Add(("code_challenge_method", plain ? "plain" : "S256"));
        }
        (AuthFlowState, FailureInfo, redirect) = (1, "", new());
        var l = listener;
        new Thread(() => Flow(l, redirectUri, state, CodeChallenge ? verifier : null)) { IsBackground = true }.Start();
        return AuthorizationEndpoint + (AuthorizationEndpoint.Contains('?') ? "&" : "?") + string.Join("&", q.Select(p => p.Item1 + "=" + Uri.EscapeDataString(p.Item2)));
    }

    /// <summary>Listens on LocalHost at ListenPort (any free port when 0), or at the first free one up to ListenPortRangeEnd.</summary>
    TcpListener Listen()
    {
        var ip = LocalHost == "localhost" ? IPAddress.Loopback : GlobalObj.Resolve(LocalHost)[0];
        for (int p = ListenPort; ; p++)
            try
            {
                var l = new TcpListener(ip, p);
                l.Start();
                return l;
            }
            catch (SocketException) when (p < ListenPortRangeEnd) { }
    }

    void Flow(TcpListener l, string redirectUri, string state, string verifier)
    {
        try
        {
            System.Collections.Specialized.NameValueCollection q;
            while (true)
            {
                using var c = l.AcceptTcpClient();
                var s = c.GetStream();
                var r = new StreamReader(s, Encoding.ASCII);
                var line = r.ReadLine() ?? "";
                while (!string.IsNullOrEmpty(r.ReadLine())) { }
                var target = line.Split(' ').Skip(1).FirstOrDefault() ?? "";
                q = System.Web.HttpUtility.ParseQueryString(target.Contains('?') ? target[(target.IndexOf('?') + 1)..] : "");
                bool done = q["code"] != null || q["error"] != null;
                var html = Encoding.UTF8.GetBytes(done ? q["code"] != null ? RedirectAllowHtml : RedirectDenyHtml : "not found");
                s.Write(Encoding.ASCII.GetBytes($"HTTP/1.1 {(done ? "200 OK" : "404 Not Found")}\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: {html.Length}\r\nConnection: close\r\n\r\n"));
                s.Write(html);
                if (done) break;
            }
            l.Stop();
            redirect = q;
            ProgressInfo("RedirectReceived", q.ToString());
            if (q["error"] != null) { (FailureInfo, AuthFlowState) = (q["error"] + " " + q["error_description"], q["error"] == "access_denied" ? 4 : 5); return; }
            if (q["state"] != state) throw new InvalidOperationException("the redirect's state does not match the one sent");
            AuthFlowState = 2;
            var form = new List<KeyValuePair<string, string>> { new("grant_type", "authorization_code"), new("code", q["code"]), new("redirect_uri", redirectUri) };
            if (verifier != null) form.Add(new("code_verifier", verifier));
            Token(form);
            AuthFlowState = 3;
        }
        catch (Exception e)
        {
            if (AuthFlowState is 1 or 2) (FailureInfo, AuthFlowState) = (e.Message, 5);
        }
    }

    /// <summary>A request to the token endpoint; keeps the response and the tokens in it.</summary>
    public bool Token(List<KeyValuePair<string, string>> form)
    {
        form.Add(new("client_id", ClientId));
        if (ClientSecret != "") form.Add(new("client_secret", ClientSecret));
        var h = new SocketsHttpHandler();
        var c = conn;
        if (c != null) h.ConnectCallback = (_, _) => ValueTask.FromResult<System.IO.Stream>(new NetworkStream(c, false));
        using var http = new HttpClient(h);
        using var resp = http.Send(new HttpRequestMessage(HttpMethod.Post, TokenEndpoint) { Content = new FormUrlEncodedContent(form) });
        var body = new StreamReader(resp.Content.ReadAsStream()).ReadToEnd();
        AccessTokenResponse = body;
        if (!resp.IsSuccessStatusCode) throw new InvalidOperationException($"the token endpoint answered {(int)resp.StatusCode}: {body}");
        using var j = JsonDocument.Parse(body);
        string S(string n) => j.RootElement.TryGetProperty(n, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
        AccessToken = S("access_token") ?? throw new InvalidOperationException("the token response has no access_token");
        (RefreshToken, TokenType) = (S("refresh_token") ?? RefreshToken, S("token_type") ?? "");
        ProgressInfo("AccessToken", TokenType);
        return true;
    }

    public bool Refresh()
    {
        if (TokenEndpoint == "" || RefreshToken == "") throw new InvalidOperationException("TokenEndpoint and RefreshToken are required");
        return Token(new() { new("grant_type", "refresh_token"), new("refresh_token", RefreshToken) });
    }

    /// <summary>Waits until the flow ends; true when it got an access token.</summary>
    public bool Monitor()
    {
        while (AuthFlowState is 1 or 2)
        {
            if (Aborted()) { Cancel(); throw new OperationCanceledException("aborted by the application"); }
            Thread.Sleep(20);
        }
        return AuthFlowState switch
        {
            3 => true,
            0 => throw new InvalidOperationException("no authorization flow was started"),
            4 => throw new InvalidOperationException("access denied: " + FailureInfo),
            _ => throw new InvalidOperationException("the flow failed: " + FailureInfo),
        };
    }

    public bool Cancel()
    {
        if (AuthFlowState is 1 or 2) (FailureInfo, AuthFlowState) = ("canceled", 5);
        listener?.Stop();
        return true;
    }

    public string Param(string name) => redirect[name];

    public bool UseConnection(SocketObj s)
    {
        if (s?.Socket?.Connected != true) throw new InvalidOperationException("the Socket is not connected");
        conn = s.Socket;
        return true;
    }
}

static unsafe class OAuth2Api
{
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new OAuth2Obj());
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_accessTokenW")] static IntPtr accessToken(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).AccessToken);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putAccessTokenW")] static void putAccessToken(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).AccessToken = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_accessTokenResponseW")] static IntPtr accessTokenResponse(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).AccessTokenResponse);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_authorizationEndpointW")] static IntPtr authorizationEndpoint(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).AuthorizationEndpoint);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putAuthorizationEndpointW")] static void putAuthorizationEndpoint(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).AuthorizationEndpoint = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_clientIdW")] static IntPtr clientId(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).ClientId);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putClientIdW")] static void putClientId(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).ClientId = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_clientSecretW")] static IntPtr clientSecret(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).ClientSecret);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putClientSecretW")] static void putClientSecret(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).ClientSecret = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_codeChallengeMethodW")] static IntPtr codeChallengeMethod(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).CodeChallengeMethod);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putCodeChallengeMethodW")] static void putCodeChallengeMethod(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).CodeChallengeMethod = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_failureInfoW")] static IntPtr failureInfo(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).FailureInfo);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_localHostW")] static IntPtr localHost(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).LocalHost);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putLocalHostW")] static void putLocalHost(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).LocalHost = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_redirectAllowHtmlW")] static IntPtr redirectAllowHtml(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).RedirectAllowHtml);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putRedirectAllowHtmlW")] static void putRedirectAllowHtml(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).RedirectAllowHtml = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_redirectDenyHtmlW")] static IntPtr redirectDenyHtml(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).RedirectDenyHtml);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putRedirectDenyHtmlW")] static void putRedirectDenyHtml(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).RedirectDenyHtml = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_refreshTokenW")] static IntPtr refreshToken(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).RefreshToken);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putRefreshTokenW")] static void putRefreshToken(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).RefreshToken = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_resourceW")] static IntPtr resource(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).Resource);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putResourceW")] static void putResource(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).Resource = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_scopeW")] static IntPtr scope(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).Scope);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putScopeW")] static void putScope(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).Scope = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_tokenEndpointW")] static IntPtr tokenEndpoint(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).TokenEndpoint);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putTokenEndpointW")] static void putTokenEndpoint(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).TokenEndpoint = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_tokenTypeW")] static IntPtr tokenType(IntPtr p) => N.Base(p).Ret(N.Obj<OAuth2Obj>(p).TokenType);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putTokenTypeW")] static void putTokenType(IntPtr p, IntPtr v) => N.Obj<OAuth2Obj>(p).TokenType = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getListenPortW")] static int getListenPort(IntPtr p) => N.Obj<OAuth2Obj>(p).ListenPort;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putListenPortW")] static void putListenPort(IntPtr p, int v) => N.Obj<OAuth2Obj>(p).ListenPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getListenPortRangeEndW")] static int getListenPortRangeEnd(IntPtr p) => N.Obj<OAuth2Obj>(p).ListenPortRangeEnd;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putListenPortRangeEndW")] static void putListenPortRangeEnd(IntPtr p, int v) => N.Obj<OAuth2Obj>(p).ListenPortRangeEnd = v;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getCodeChallengeW")] static int getCodeChallenge(IntPtr p) => N.Obj<OAuth2Obj>(p).CodeChallenge ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_putCodeChallengeW")] static void putCodeChallenge(IntPtr p, int v) => N.Obj<OAuth2Obj>(p).CodeChallenge = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getAuthFlowStateW")] static int getAuthFlowState(IntPtr p) => N.Obj<OAuth2Obj>(p).AuthFlowState;
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_CancelW")] static int Cancel(IntPtr p) => N.B<OAuth2Obj>(p, o => o.Cancel());
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_getRedirectRequestParamW")] static IntPtr getRedirectRequestParam(IntPtr p, IntPtr n) => N.Str<OAuth2Obj>(p, o => o.Param(N.S(n)));
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_MonitorW")] static int Monitor(IntPtr p) => N.B<OAuth2Obj>(p, o => o.Monitor());
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_MonitorAsyncW")] static IntPtr MonitorAsync(IntPtr p) => N.Async<OAuth2Obj>(p, o => o.Monitor());
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_RefreshAccessTokenW")] static int RefreshAccessToken(IntPtr p) => N.B<OAuth2Obj>(p, o => o.Refresh());
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_RefreshAccessTokenAsyncW")] static IntPtr RefreshAccessTokenAsync(IntPtr p) => N.Async<OAuth2Obj>(p, o => o.Refresh());
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_SleepMsW")] static void SleepMs(IntPtr p, int ms) => N.V<OAuth2Obj>(p, o => Thread.Sleep(Math.Max(ms, 0)));
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_startAuthW")] static IntPtr startAuth(IntPtr p) => N.Str<OAuth2Obj>(p, o => o.StartAuth());
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth2U_UseConnectionW")] static int UseConnection(IntPtr p, IntPtr s) => N.B<OAuth2Obj>(p, o => o.UseConnection(N.Ref<SocketObj>(s)));
}
