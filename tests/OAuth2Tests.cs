using System.Net;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Chilkat.Tests;

/// <summary>A sign-in service on 127.0.0.1: /auth redirects the browser with a code (or a denial), /token issues
/// "at-{code}" after checking the PKCE verifier against the challenge it was given.</summary>
sealed class SignIn : IDisposable
{
    readonly HttpListener l = new();
    public readonly string Url = $"http://127.0.0.1:{Web.FreePort()}/";
    public bool Deny;
    string challenge;

    public SignIn()
    {
        l.Prefixes.Add(Url);
        l.Start();
        System.Threading.Tasks.Task.Run(async () => { while (l.IsListening) try { Handle(await l.GetContextAsync()); } catch { } });
    }

    void Handle(HttpListenerContext c)
    {
        var (q, r) = (c.Request.QueryString, c.Response);
        string text = "";
        if (c.Request.Url.AbsolutePath == "/auth")
        {
            challenge = q["code_challenge"];
            (r.StatusCode, r.RedirectLocation) = (302, q["redirect_uri"] + (Deny ? "?error=access_denied" : $"?code=c1&state={q["state"]}"));
        }
        else
        {
            var f = System.Web.HttpUtility.ParseQueryString(new StreamReader(c.Request.InputStream).ReadToEnd());
            string v = f["code_verifier"];
            bool ok = f["grant_type"] == "refresh_token" ? f["refresh_token"] == "rt1" : f["code"] == "c1" && (challenge == null ||
                v != null && challenge == Convert.ToBase64String(SHA256.HashData(Encoding.ASCII.GetBytes(v))).TrimEnd('=').Replace('+', '-').Replace('/', '_'));
            r.StatusCode = ok ? 200 : 400;
            text = ok ? $"{{\"access_token\":\"at-{f["code"] ?? "refreshed"}\",\"token_type\":\"Bearer\",\"refresh_token\":\"rt1\"}}" : "{\"error\":\"invalid_grant\"}";
        }
        var b = Encoding.UTF8.GetBytes(text);
        r.OutputStream.Write(b);
        r.Close();
    }

    public void Dispose() => l.Close();
}

public class OAuth2Tests
{
    static OAuth2 Configured(SignIn s, bool pkce) => new OAuth2
    {
        AuthorizationEndpoint = s.Url + "auth", TokenEndpoint = s.Url + "token", ClientId = "app", Scope = "read write",
        CodeChallenge = pkce, RedirectAllowHtml = "<p>allowed</p>", RedirectDenyHtml = "<p>denied</p>",
    };

    static string Browse(string url) => new HttpClient().GetStringAsync(url).Result;

    [Fact]
    public void RunsTheFlowWithPkceAndRefreshes()
    {
        using var s = new SignIn();
        var o = Configured(s, true);
        var url = o.StartAuth();
        Assert.Contains("code_challenge_method=S256", url);
        Assert.Contains("scope=read%20write", url);
        Assert.Equal(1, o.AuthFlowState);
        Assert.Equal("<p>allowed</p>", Browse(url));
        Assert.True(o.Monitor(), o.LastErrorText);
        Assert.Equal((3, "at-c1", "Bearer", "rt1"), (o.AuthFlowState, o.AccessToken, o.TokenType, o.RefreshToken));
        Assert.Equal("c1", o.GetRedirectRequestParam("code"));
        Assert.Contains("\"access_token\"", o.AccessTokenResponse);

        var t = o.RefreshAccessTokenAsync();
        Assert.True((bool)t.Finish());
        Assert.Equal("at-refreshed", o.AccessToken);
        o.RefreshToken = "stale";
        Assert.False(o.RefreshAccessToken());
        Assert.Contains("400", o.LastErrorText);
    }

    [Fact]
    public void ReportsDenialFailureAndCancel()
    {
        using var s = new SignIn { Deny = true };
        var o = Configured(s, false);
        var url = o.StartAuth();
        Assert.DoesNotContain("code_challenge", url);
        Assert.Equal("<p>denied</p>", Browse(url));
        Assert.False(o.Monitor());
        Assert.Equal(4, o.AuthFlowState);

        s.Deny = false;
        var plain = Configured(s, false);
        plain.StartAuth();
        var pkce = Configured(s, true);
        Browse(pkce.StartAuth().Replace("code_challenge=", "code_challenge=x"));
        Assert.False(pkce.Monitor());
        Assert.Contains("400", pkce.FailureInfo);

        var busy = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        busy.Start();
        int port = ((IPEndPoint)busy.LocalEndpoint).Port;
        var ranged = Configured(s, false);
        (ranged.ListenPort, ranged.ListenPortRangeEnd) = (port, port + 20);
        Assert.DoesNotContain($"%3A{port}%2F", ranged.StartAuth());
        OAuth2.AbortCheck stop = (out bool abort) => abort = true;
        ranged.setAbortCheckCb(stop);
        Assert.False(ranged.Monitor());
        Assert.Contains("aborted", ranged.LastErrorText);
        busy.Stop();
        GC.KeepAlive(stop);

        Assert.True(plain.Cancel());
        Assert.False(plain.Monitor());
        Assert.Equal(5, plain.AuthFlowState);
        Assert.Contains("canceled", plain.LastErrorText);

        Assert.Null(new OAuth2 { ClientId = "x" }.StartAuth());
        Assert.False(o.UseConnection(new Socket()));
        Assert.Contains("not connected", o.LastErrorText);
    }
}
