using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Chilkat.Tests;

// Against Debian's dovecot on 127.0.0.1 (.ci/start-imap): 1143 plain/STARTTLS, 1993 TLS, user ckimap.
[Collection("TrustedRoots")]
public class ImapTests
{
    const string User = "ckimap", Password = "ckimap-pass";

    static Imap Open(bool ssl = false, bool startTls = false)
    {
        var imap = new Imap { Port = ssl ? 1993 : 1143, Ssl = ssl, StartTls = startTls, KeepSessionLog = true };
        Assert.True(imap.Connect("127.0.0.1"), imap.LastErrorText);
        Assert.True(imap.Login(User, Password), imap.LastErrorText);
        return imap;
    }

    /// <summary>A fresh mailbox, selected, holding the given messages.</summary>
    static Imap Box(string name, params string[] mimes)
    {
        var imap = Open();
        imap.DeleteMailbox(name);
        Assert.True(imap.CreateMailbox(name), imap.LastErrorText);
        foreach (var m in mimes) Assert.True(imap.AppendMime(name, m), imap.LastErrorText);
        Assert.True(imap.SelectMailbox(name), imap.LastErrorText);
        return imap;
    }

    static string Mime(string subject, string body = "hello") =>
        $"From: a@example.com\r\nTo: b@example.com\r\nSubject: {subject}\r\nMessage-ID: <{Guid.NewGuid()}@example.com>\r\n\r\n{body}\r\n";

    static string WithAttachment(string subject) =>
        "From: a@example.com\r\nSubject: " + subject + "\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=b1\r\n\r\n" +
        "--b1\r\nContent-Type: text/plain\r\n\r\nsee attached\r\n--b1\r\nContent-Type: text/plain; name=notes.txt\r\n" +
        "Content-Disposition: attachment; filename=notes.txt\r\nContent-Transfer-Encoding: base64\r\n\r\n" +
        Convert.ToBase64String("Grüße aus Köln"u8.ToArray()) + "\r\n--b1--\r\n";

    [Fact]
    public void ConnectsPlainStartTlsAndTlsAndLogsIn()
    {
        foreach (var (ssl, startTls) in new[] { (false, false), (false, true), (true, false) })
        {
            var imap = Open(ssl, startTls);
            Assert.True(imap.IsConnected() && imap.IsLoggedIn() && imap.Noop() && imap.CheckConnection());
            Assert.Equal(User, imap.LoggedInUser);
            string caps = imap.Capability();
            Assert.True(imap.HasCapability("IDLE", caps));
            Assert.False(imap.HasCapability("NOSUCH", caps));
            if (ssl || startTls)
            {
                Assert.StartsWith("TLS", imap.TlsVersion);
                Assert.NotNull(imap.GetSslServerCert());
            }
            Assert.True(imap.Logout());
            Assert.False(imap.IsConnected());
        }
        var bad = new Imap { Port = 1143 };
        Assert.True(bad.Connect("127.0.0.1"));
        Assert.False(bad.Login(User, "wrong"));
        Assert.Contains("AUTHENTICATIONFAILED", bad.LastErrorText);
        var strict = new Imap { Port = 1993, Ssl = true, RequireSslCertVerify = true };
        Assert.False(strict.Connect("127.0.0.1"));
        var roots = new TrustedRoots();
        Assert.True(roots.LoadCaCertsPem("/etc/dovecot-ck/cert.pem") && roots.Activate());
        try { Assert.True(strict.Connect("localhost"), strict.LastErrorText); } finally { roots.Deactivate(); }
        Assert.False(strict.Connect("localhost"));
        Assert.False(new Imap { Port = 1, ConnectTimeout = 2 }.Connect("127.0.0.1"));
        Assert.False(new Imap().UnlockComponent("anything"));
    }

    [Fact]
    public void ManagesMailboxesAndQuota()
    {
        var imap = Box("ck-boxes", Mime("one"));
        Assert.Equal(1, imap.NumMessages);
        Assert.True(imap.UidValidity > 0 && imap.UidNext == 2);
        imap.DeleteMailbox("ck-renamed");
        Assert.True(imap.CloseMailbox("ck-boxes"));
        Assert.False(imap.CloseMailbox("ck-boxes"));
        Assert.True(imap.RenameMailbox("ck-boxes", "ck-renamed"));
        Assert.True(imap.Subscribe("ck-renamed"));
        Assert.NotNull(imap.ListMailboxes("", "ck-*"));
        Assert.NotNull(imap.ListSubscribed("", "*"));
        Assert.Equal("/", imap.SeparatorChar);
        Assert.Contains("MESSAGES 1", imap.GetMailboxStatus("ck-renamed"));
        Assert.True(imap.ExamineMailbox("ck-renamed"));
        Assert.Equal("ck-renamed", imap.SelectedMailbox);
        Assert.True(imap.SelectMailbox("ck-renamed"));
        Assert.NotNull(imap.CheckForNewEmail());
        var other = Open();
        other.AppendMime("ck-renamed", Mime("two"));
        Assert.NotNull(imap.CheckForNewEmail());
        Assert.Equal(2, imap.NumMessages);
        Assert.True(imap.SetFlag(1, false, "\\Deleted", 1));
        Assert.True(imap.Expunge());
        Assert.True(imap.ExpungeAndClose());
        Assert.Contains("MESSAGES 1", imap.GetMailboxStatus("ck-renamed"));
        Assert.Contains("STORAGE", imap.GetQuotaRoot("INBOX"));
        Assert.Contains("STORAGE", imap.GetQuota("User quota"));
        Assert.True(imap.Unsubscribe("ck-renamed") && imap.DeleteMailbox("ck-renamed"));
        Assert.False(imap.SelectMailbox("ck-renamed"));
        Assert.Contains("NO", imap.LastErrorText);
    }

    [Fact]
    public void SearchesAndFetches()
    {
        var imap = Box("ck-fetch", Mime("alpha"), Mime("beta"), WithAttachment("gamma"));
        var set = imap.Search("SUBJECT beta", true);
        Assert.NotNull(set);
        var bundle = imap.FetchBundle(set);
        Assert.NotNull(bundle);
        Assert.NotNull(imap.GetAllUids());
        Email e = imap.FetchSingle(2, true);
        Assert.Equal("beta", e.Subject);
        Assert.Equal(2, e.GetImapUid());
        Assert.Contains("Subject: alpha", imap.FetchSingleAsMime(1, false));
        var sb = new Chilkat.StringBuilder();
        Assert.True(imap.FetchSingleAsMimeSb(3, false, sb));
        Assert.True(sb.Contains("notes.txt", true));
        Assert.Equal("alpha", imap.FetchSingleHeader(1, false).Subject);
        Assert.DoesNotContain("hello", imap.FetchSingleHeaderAsMime(1, false));
        Assert.NotNull(imap.FetchSequence(1, 3));
        Assert.NotNull(imap.FetchSequenceHeaders(1, 2));
        Assert.NotNull(imap.FetchSequenceAsMime(2, 2));
        Assert.NotNull(imap.FetchHeaders(set));
        Assert.NotNull(imap.FetchBundleAsMime(set));
        var failed = new MessageSet();
        var fetched = new MessageSet();
        Assert.NotNull(imap.FetchChunk(2, 2, failed, fetched));
        Assert.True(imap.CopyMultiple(fetched, "INBOX"));
        Assert.Null(imap.FetchSingle(99, true));
        Assert.Contains("no message with UID 99", imap.LastErrorText);
        Assert.Null(imap.Search("NOSUCHKEY x", true));
    }

    [Fact]
    public void FetchesAttachmentsLater()
    {
        var imap = Box("ck-attach", WithAttachment("files"));
        imap.AutoDownloadAttachments = false;
        Email e = imap.FetchSingle(1, false);
        Assert.Equal(0, e.NumAttachments);
        Assert.Equal(1, imap.GetMailNumAttach(e));
        Assert.Equal("notes.txt", imap.GetMailAttachFilename(e, 0));
        Assert.Equal(17, imap.GetMailAttachSize(e, 0));
        Assert.True(imap.GetMailSize(e) > 300);
        Assert.Equal("Grüße aus Köln", imap.FetchAttachmentString(e, 0, "utf-8"));
        Assert.Equal(17, imap.FetchAttachmentBytes(e, 0).Length);
        var bd = new BinData();
        Assert.True(imap.FetchAttachmentBd(e, 0, bd));
        string dir = Directory.CreateTempSubdirectory().FullName;
        Assert.True(imap.FetchAttachment(e, 0, dir));
        Assert.Equal("Grüße aus Köln", File.ReadAllText(Path.Combine(dir, "notes.txt")));
        Assert.Null(imap.FetchAttachmentString(e, 3, "utf-8"));
        imap.AutoDownloadAttachments = true;
        Email full = imap.FetchSingle(1, false);
        Assert.Equal(1, full.NumAttachments);
        Assert.Equal(17, imap.FetchAttachmentBytes(full, 0).Length);
    }

    [Fact]
    public void SetsFlagsCopiesAndMoves()
    {
        var imap = Box("ck-flags", Mime("f1"), Mime("f2"));
        imap.DeleteMailbox("ck-flags-to");
        imap.CreateMailbox("ck-flags-to");
        imap.PeekMode = true;
        Email e = imap.FetchSingle(1, true);
        Assert.Equal(0, imap.GetMailFlag(e, "\\Seen"));
        Assert.True(imap.SetMailFlag(e, "\\Flagged", 1));
        Assert.Equal(1, imap.GetMailFlag(e, "\\Flagged"));
        Assert.True(imap.StoreFlags(1, true, "\\Seen $Work", 1));
        Assert.True(imap.RefetchMailFlags(e));
        Assert.Equal(1, imap.GetMailFlag(e, "\\Seen"));
        Assert.Contains("$Work", imap.FetchFlags(1, true));
        Assert.True(imap.SetFlags(imap.Search("ALL", false), "\\Answered", 1));
        Assert.Contains("\\Answered", imap.FetchFlags(2, false));
        Assert.True(imap.Copy(1, true, "ck-flags-to") && imap.CopySequence(1, 2, "ck-flags-to"));
        Assert.True(imap.MoveMessages(imap.Search("SUBJECT f2", true), "ck-flags-to"));
        Assert.Contains("MESSAGES 1", imap.GetMailboxStatus("ck-flags"));
        Assert.Contains("MESSAGES 4", imap.GetMailboxStatus("ck-flags-to"));
        Assert.False(imap.Copy(1, true, "ck-no-such-box"));
        Assert.False(imap.SetMailFlag(new Email(), "\\Seen", 1));
    }

    [Fact]
    public void AppendsWithDateAndFlags()
    {
        var imap = Box("ck-append");
        var email = new Email();
        email.Subject = "from an Email";
        email.From = "a@example.com";
        Assert.True(imap.AppendMail("ck-append", email));
        Assert.Equal(1, imap.AppendUid);
        Assert.True(imap.AppendMimeWithDateStr("ck-append", Mime("dated"), "Tue, 01 Feb 2022 10:00:00 +0100"));
        Assert.True(imap.AppendMimeWithFlags("ck-append", Mime("flagged"), true, true, false, false));
        var sb = new Chilkat.StringBuilder();
        sb.Append(Mime("from sb"));
        imap.AppendSeen = true;
        Assert.True(imap.AppendMimeWithFlagsSb("ck-append", sb, false, false, true, true));
        Assert.Equal(4, imap.AppendUid);
        Assert.Contains("from sb", imap.LastAppendedMime);
        Assert.Contains("01-Feb-2022", imap.SendRawCommand("UID FETCH 2 (INTERNALDATE)"));
        Assert.Contains("\\Flagged", imap.FetchFlags(3, true));
        Assert.Contains("\\Draft", imap.FetchFlags(4, true));
        Assert.False(imap.AppendMimeWithDateStr("ck-append", Mime("x"), "not a date"));
        Assert.False(imap.AppendMime("ck-no-such-box", Mime("x")));
    }

    [Fact]
    public void IdlesUntilNewMailArrives()
    {
        var imap = Box("ck-idle");
        Assert.True(imap.IdleStart());
        Assert.Equal("", imap.IdleCheck(100));
        Assert.False(imap.Noop());
        Open().AppendMime("ck-idle", Mime("news"));
        Assert.Contains("EXISTS", imap.IdleCheck(3000));
        Assert.True(imap.IdleDone());
        Assert.False(imap.IdleDone());
        Assert.True(imap.Noop());
    }

    [Fact]
    public void SendsRawCommandsAndKeepsTheTrace()
    {
        var imap = Open();
        Assert.Contains("* CAPABILITY", imap.SendRawCommand("CAPABILITY"));
        Assert.Equal("CAPABILITY", imap.LastCommand);
        Assert.Equal("OK", imap.LastResponseCode);
        Assert.Contains("NAMESPACE", System.Text.Encoding.ASCII.GetString(imap.SendRawCommandB("NAMESPACE")));
        Assert.Contains("OK", System.Text.Encoding.ASCII.GetString(imap.SendRawCommandC("NOOP"u8.ToArray())));
        Assert.Contains("C: ck", imap.SessionLog);
        Assert.Contains("LOGIN ****", imap.SessionLog);
        imap.ClearSessionLog();
        Assert.Equal("", imap.SessionLog);
        Assert.Null(imap.SendRawCommand("BOGUS"));
        Assert.Equal("BAD", imap.LastResponseCode);
    }

    [Fact]
    public void DecryptsSmimeMailWithPfxData()
    {
        using var key = RSA.Create(2048);
        var cert = new CertificateRequest("CN=ck-smime", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1).CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
        var env = new EnvelopedCms(new ContentInfo("Content-Type: text/plain\r\n\r\nthe secret\r\n"u8.ToArray()));
        env.Encrypt(new CmsRecipient(cert));
        string mime = "From: a@example.com\r\nSubject: sealed\r\nMIME-Version: 1.0\r\nContent-Type: application/pkcs7-mime; smime-type=enveloped-data; name=smime.p7m\r\n" +
            "Content-Transfer-Encoding: base64\r\n\r\n" + Convert.ToBase64String(env.Encode(), Base64FormattingOptions.InsertLineBreaks) + "\r\n";
        var imap = Box("ck-smime", mime);
        Assert.False(imap.FetchSingle(1, false).Decrypted);
        Assert.True(imap.AddPfxSourceData(cert.Export(X509ContentType.Pfx, "pw"), "pw"));
        Email e = imap.FetchSingle(1, false);
        Assert.True(e.Decrypted);
        Assert.Contains("the secret", e.Body);
        Assert.False(imap.AddPfxSourceData(cert.Export(X509ContentType.Pfx, "pw"), "wrong"));
        Assert.False(imap.AddPfxSourceFile("/no/such.pfx", "pw"));
    }

    [Fact]
    public void RunsAsTasksWithProgress()
    {
        var imap = Box("ck-tasks", Mime("t1"), Mime("t2"));
        int last = -1;
        Imap.PercentDone cb = (int pct, out bool abort) => { last = pct; abort = false; };
        imap.setPercentDoneCb(cb);
        Task t = imap.FetchSequenceAsync(1, 2);
        Assert.True(t.Run());
        Assert.Equal(true, t.Finish());
        Assert.Equal(100, last);
        Task one = imap.FetchSingleAsync(2, false);
        Assert.Equal(true, one.Finish());
        var e = new Email();
        Assert.True(e.LoadTaskResult(one));
        Assert.Equal("t2", e.Subject);
        Assert.Equal(false, imap.SelectMailboxAsync("ck-no-such-box").Finish());
        GC.KeepAlive(cb);
    }

    /// <summary>An HTTP CONNECT proxy on 127.0.0.1 that pipes to the target.</summary>
    static int ConnectProxy()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        _ = System.Threading.Tasks.Task.Run(async () =>
        {
            using var c = await l.AcceptTcpClientAsync();
            var s = c.GetStream();
            var r = new StreamReader(s);
            var target = (await r.ReadLineAsync()).Split(' ')[1].Split(':');
            while (await r.ReadLineAsync() != "") { }
            using var up = new TcpClient(target[0], int.Parse(target[1]));
            await s.WriteAsync("HTTP/1.1 200 Connection established\r\n\r\n"u8.ToArray());
            await System.Threading.Tasks.Task.WhenAny(s.CopyToAsync(up.GetStream()), up.GetStream().CopyToAsync(s));
        });
        return ((IPEndPoint)l.LocalEndpoint).Port;
    }

    /// <summary>A SOCKS5 proxy on 127.0.0.1 (no login, IPv4 targets) that pipes to the target.</summary>
    static int Socks5Proxy()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        _ = System.Threading.Tasks.Task.Run(async () =>
        {
            using var c = await l.AcceptTcpClientAsync();
            var s = c.GetStream();
            var b = new byte[262];
            await s.ReadExactlyAsync(b, 0, 2);
            await s.ReadExactlyAsync(b, 0, b[1]);
            await s.WriteAsync(new byte[] { 5, 0 });
            await s.ReadExactlyAsync(b, 0, 10);
            using var up = new TcpClient(new IPAddress(b[4..8]).ToString(), b[8] << 8 | b[9]);
            await s.WriteAsync(new byte[] { 5, 0, 0, 1, 0, 0, 0, 0, 0, 0 });
            await System.Threading.Tasks.Task.WhenAny(s.CopyToAsync(up.GetStream()), up.GetStream().CopyToAsync(s));
        });
        return ((IPEndPoint)l.LocalEndpoint).Port;
    }

    [Fact]
    public void ConnectsThroughAProxyAndAnSshTunnel()
    {
        var viaProxy = new Imap { Port = 1143, HttpProxyHostname = "127.0.0.1", HttpProxyPort = ConnectProxy() };
        Assert.True(viaProxy.Connect("127.0.0.1"), viaProxy.LastErrorText);
        Assert.True(viaProxy.Login(User, Password));
        var viaSocks = new Imap { Port = 1143, SocksVersion = 5, SocksHostname = "127.0.0.1", SocksPort = Socks5Proxy() };
        Assert.True(viaSocks.Connect("127.0.0.1"), viaSocks.LastErrorText);
        Assert.True(viaSocks.Login(User, Password));

        var viaSsh = new Imap { Port = 1143 };
        Assert.False(viaSsh.SshOpenTunnel("127.0.0.1", 1));
        Assert.Contains("refused", viaSsh.LastErrorText);
        Assert.True(viaSsh.SshOpenTunnel("127.0.0.1", 2222));
        Assert.False(viaSsh.SshAuthenticatePw(User, "wrong"));
        Assert.True(viaSsh.SshAuthenticatePw(User, Password), viaSsh.LastErrorText);
        Assert.True(viaSsh.Connect("127.0.0.1") && viaSsh.Login(User, Password));
        Assert.True(viaSsh.SshCloseTunnel());
        Assert.False(viaSsh.SshCloseTunnel());

        var key = new SshKey();
        Assert.True(key.GenerateRsaKey(2048, 65537));
        Directory.CreateDirectory("/home/ckimap/.ssh");
        File.WriteAllText("/home/ckimap/.ssh/authorized_keys", key.ToOpenSshPublicKey() + "\n");
        var viaKey = new Imap { Port = 1143 };
        viaKey.SshOpenTunnel("127.0.0.1", 2222);
        Assert.True(viaKey.SshAuthenticatePk(User, key), viaKey.LastErrorText);
        Assert.True(viaKey.Connect("127.0.0.1") && viaKey.Login(User, Password));
        Assert.False(viaKey.SshAuthenticatePk(User, new SshKey()));
        Assert.False(viaSsh.UseSsh(new Ssh()));
        Assert.Contains("not connected", viaSsh.LastErrorText);
        Assert.False(viaSsh.UseSshTunnel(new Socket()));
    }
}
