using System.Text;
using Xunit;

namespace Chilkat.Tests;

public class EmailTests
{
    static string Dir()
    {
        var d = Path.Combine(Path.GetTempPath(), "emailtest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    static Email Sample()
    {
        var e = new Email();
        e.Subject = "Grüße";
        e.From = "Ann Lee <ann@example.com>";
        Assert.True(e.AddTo("Bob", "bob@example.com"));
        e.SetTextBody("hello plain", "text/plain");
        Assert.True(e.AddHtmlAlternativeBody("<html><body><img src=\"cid:x\">hi</body></html>"));
        Assert.True(e.AddStringAttachment("notes.txt", "some notes"));
        return e;
    }

    [Fact]
    public void MimeLoadsSavesAndClones()
    {
        var e = Sample();
        var path = Path.Combine(Dir(), "a.eml");
        Assert.True(e.SaveEml(path));
        var f = new Email();
        Assert.True(f.LoadEml(path));
        Assert.Equal("Grüße", f.Subject);
        Assert.Equal("hello plain", f.GetPlainTextBody());
        Assert.Equal(1, f.NumAttachments);
        Assert.Equal(e.GetMime(), f.GetMime());
        var bytes = f.GetMimeBinary();
        Assert.Equal(f.Size, bytes.Length);
        var g = new Email();
        Assert.True(g.SetFromMimeBytes(bytes));
        var bd = new BinData();
        Assert.True(g.GetMimeBd(bd));
        var sb = new Chilkat.StringBuilder();
        Assert.True(g.GetMimeSb(sb));
        var h = new Email();
        Assert.True(h.SetFromMimeSb(sb));
        Assert.True(h.SetFromMimeBd(bd));
        Assert.StartsWith("MIME-Version", h.Header.Split('\n').First(l => l.StartsWith("MIME")));
        Assert.DoesNotContain("hello plain", h.Header);
        var c = h.Clone();
        c.Subject = "changed";
        Assert.Equal("Grüße", h.Subject);
        Assert.False(h.LoadEml(path + ".missing"));
        Assert.Contains("LoadEml", h.LastErrorText);
        Assert.False(h.SetFromMimeText(""));
    }

    [Fact]
    public void Latin1BytesDecodeWithGivenCharset()
    {
        var raw = Encoding.Latin1.GetBytes("Subject: caf\u00e9\r\n\r\nbody");
        var e = new Email();
        Assert.True(e.SetFromMimeBytes2(raw, "iso-8859-1"));
        Assert.Equal("café", e.Subject);
    }

    [Fact]
    public void AddressesAreAddedReadAndCleared()
    {
        var e = new Email();
        e.FromName = "Ann";
        e.FromAddress = "ann@example.com";
        Assert.Equal("ann@example.com", e.FromAddress);
        Assert.Contains("Ann", e.From);
        Assert.True(e.AddMultipleTo("a@x.org, \"B B\" <b@x.org>"));
        Assert.True(e.AddCC("C", "c@x.org"));
        Assert.True(e.AddBcc("", "d@x.org"));
        Assert.Equal(2, e.NumTo);
        Assert.Equal("b@x.org", e.GetToAddr(1));
        Assert.Equal("B B", e.GetToName(1));
        Assert.Contains("<b@x.org>", e.GetTo(1));
        Assert.Equal("c@x.org", e.GetCcAddr(0));
        Assert.Equal("d@x.org", e.GetBccAddr(0));
        Assert.Null(e.GetToAddr(5));
        Assert.False(e.LastMethodSuccess);
        Assert.False(e.AddTo("x", ""));
        e.ReplyTo = "r@x.org";
        e.Sender = "s@x.org";
        Assert.Equal("r@x.org", e.ReplyTo);
        Assert.Equal("s@x.org", e.Sender);
        e.ClearTo(); e.ClearCC(); e.ClearBcc();
        Assert.Equal(0, e.NumTo + e.NumCC + e.NumBcc);
    }

    [Fact]
    public void HeadersDatesAndIds()
    {
        var e = new Email();
        e.AddHeaderField("X-Test", "one");
        e.AddHeaderField("X-Test", "two");
        e.AddHeaderField2("X-Multi", "a");
        e.AddHeaderField2("X-Multi", "b");
        Assert.Equal("two", e.GetHeaderField("X-Test"));
        Assert.True(e.HasHeaderMatching("X-Multi", "B", false));
        Assert.False(e.HasHeaderMatching("X-Multi", "B", true));
        Assert.True(e.HasHeaderMatching("x-test", "t*", true));
        int n = e.NumHeaderFields;
        Assert.Contains(Enumerable.Range(0, n), i => e.GetHeaderFieldName(i) == "X-Multi" && e.GetHeaderFieldValue(i) == "b");
        e.RemoveHeaderField("X-Multi");
        Assert.Equal(n - 2, e.NumHeaderFields);
        Assert.Equal(new byte[] { 0x74, 0x77, 0x6f }, e.GetMbHeaderField("X-Test", "utf-8"));
        e.Mailer = "mine";
        Assert.Equal("mine", e.GetHeaderField("X-Mailer"));
        e.EmailDateStr = "Tue, 01 Dec 2020 10:00:00 +0000";
        Assert.True(e.NumDaysOld > 300);
        var dt = e.GetDt();
        var f = new Email();
        Assert.True(f.SetDt(dt));
        Assert.Equal(e.LocalDateStr, f.LocalDateStr);
        Assert.NotEqual(e.LocalDateStr, new Email().LocalDateStr);
        e.EmailDateStr = "not a date";
        Assert.False(e.LastMethodSuccess);
        e.ReturnReceipt = true;
        Assert.False(e.LastMethodSuccess);
        e.FromAddress = "me@x.org";
        e.ReturnReceipt = true;
        Assert.Equal("me@x.org", e.GetHeaderField("Disposition-Notification-To"));
        Assert.Equal(-1, e.GetImapUid());
        e.AddHeaderField("ckx-imap-uid", "42");
        Assert.Equal(42, e.GetImapUid());
        e.AddHeaderField("X-UIDL", "u1");
        f.AddHeaderField("X-UIDL", "u1");
        Assert.Equal("u1", e.Uidl);
        Assert.True(e.UidlEquals(f));
    }

    [Fact]
    public void BodiesAndAlternatives()
    {
        var e = Sample();
        Assert.Equal(2, e.NumAlternatives);
        Assert.Equal("text/plain", e.GetAlternativeContentType(0));
        Assert.True(e.HasHtmlBody() && e.HasPlainTextBody());
        Assert.Contains("hi", e.GetAlternativeBodyByContentType("text/html"));
        Assert.True(e.AddiCalendarAlternativeBody("BEGIN:VCALENDAR\r\nEND:VCALENDAR", "REQUEST"));
        Assert.Equal(3, e.NumAlternatives);
        Assert.Contains("method=REQUEST", e.GetAltHeaderField(2, "Content-Type"));
        e.RemoveHtmlAlternative();
        Assert.False(e.HasHtmlBody());
        e.AppendToBody(" more");
        Assert.Equal("hello plain more", e.Body);
        Assert.True(e.SetMbPlainTextBody("iso-8859-1", Encoding.Latin1.GetBytes("d\u00e9j\u00e0")));
        Assert.Equal("déjà", e.GetPlainTextBody());
        Assert.Equal(Encoding.Latin1.GetBytes("déjà"), e.GetMbPlainTextBody("iso-8859-1"));
        Assert.Contains("charset=iso-8859-1", e.GetMime());
        Assert.Equal(2, e.GetNumPartsOfType("text/*", false, true));
        Assert.Equal(2, e.GetNumPartsOfType("text/plain", false, false));
        Assert.Equal(1, e.GetNumPartsOfType("text/plain", true, false));
        Assert.Equal("some notes", e.GetNthTextPartOfType(1, "text/plain", false, false));
        var c = new Email();
        c.PreferredCharset = "iso-8859-1";
        c.SetTextBody("café", "text/plain");
        Assert.Contains("charset=iso-8859-1", c.GetMime());
        c.SetTextBody("5 €", "text/plain");
        Assert.Contains("charset=utf-8", c.GetMime());
        c.Charset = "windows-1252";
        Assert.Contains("charset=windows-1252", c.GetMime());
        Assert.Equal("5 €", c.Body);
        var b = new Email();
        Assert.True(b.SetBinaryBody(new byte[] { 1, 2, 3 }, "application/octet-stream", "attachment", "x.bin"));
        Assert.Equal(new byte[] { 1, 2, 3 }, b.GetNthBinaryPartOfType(0, "application/*", false, false));
        b.SetEdifactBody("UNA:+.? '", "order", "order.edi", "utf-8");
        Assert.Contains("application/EDIFACT", b.GetMime());
        Assert.Null(b.GetHtmlBody());
    }

    [Fact]
    public void AttachmentsAreAddedReadChangedSavedAndDropped()
    {
        var dir = Dir();
        var file = Path.Combine(dir, "pic.png");
        File.WriteAllBytes(file, new byte[] { 137, 80, 78, 71 });
        var e = Sample();
        Assert.Equal("image/png", e.AddFileAttachment(file));
        Assert.True(e.AddFileAttachment2(file, "application/x-mine"));
        var bd = new BinData();
        Assert.True(e.AddDataAttachment("d.bin", new byte[] { 9, 8 }));
        Assert.True(e.AddDataAttachment2("e.bin", new byte[] { 7 }, "application/x-e"));
        Assert.True(e.AddStringAttachment2("latin.txt", "\u00e9t\u00e9", "iso-8859-1"));
        Assert.True(e.AddAttachmentBd("bd.dat", bd, "application/octet-stream"));
        Assert.Null(e.AddFileAttachment(file + ".missing"));
        Assert.False(e.LastMethodSuccess);
        var f = new Email();
        Assert.True(f.SetFromMimeText(e.GetMime()));
        Assert.Equal(7, f.NumAttachments);
        Assert.Equal("notes.txt", f.GetAttachmentFilename(0));
        Assert.Equal("some notes", f.GetAttachmentString(0, "utf-8"));
        Assert.Equal("some notes\r\n", f.GetAttachmentStringCrLf(0, "utf-8"));
        Assert.Equal("application/x-mine", f.GetAttachmentContentType(2));
        Assert.Equal(new byte[] { 9, 8 }, f.GetAttachmentData(3));
        Assert.Equal(1, f.GetAttachmentSize(4));
        Assert.Equal(-1, f.GetAttachmentSize(40));
        Assert.Equal("été", f.GetAttachmentString(5, "iso-8859-1"));
        Assert.Equal("iso-8859-1", f.GetAttachmentAttr(5, "Content-Type", "charset"));
        Assert.True(f.GetAttachmentBd(1, bd));
        f.AddAttachmentHeader(0, "X-Part", "p; q=\"r s\"");
        Assert.Equal("r s", f.GetAttachmentAttr(0, "X-Part", "q"));
        Assert.True(f.SetAttachmentFilename(0, "renamed.txt"));
        Assert.True(f.SetAttachmentDisposition(0, "inline"));
        Assert.True(f.SetAttachmentCharset(0, "us-ascii"));
        Assert.Contains("inline", f.GetAttachmentHeader(0, "Content-Disposition"));
        Assert.True(f.SaveAllAttachments(dir));
        Assert.Equal("some notes", File.ReadAllText(Path.Combine(dir, "renamed.txt")));
        f.OverwriteExisting = false;
        Assert.True(f.SaveAttachedFile(0, dir));
        Assert.True(File.Exists(Path.Combine(dir, "renamed_1.txt")));
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, f.GetFileContent(file));
        Assert.True(f.DropSingleAttachment(1));
        Assert.False(f.DropSingleAttachment(10));
        Assert.Equal(6, f.NumAttachments);
        Assert.True(f.SetAttachmentFilename(0, "c:\\dir\\x.txt"));
        f.RemoveAttachmentPaths();
        Assert.Equal("x.txt", f.GetAttachmentFilename(0));
        f.DropAttachments();
        Assert.Equal(0, f.NumAttachments);
        Assert.Equal("hello plain", f.GetPlainTextBody());
    }

    [Fact]
    public void AttachmentsZipAndUnzip()
    {
        var e = Sample();
        Assert.True(e.AddDataAttachment("b.bin", new byte[] { 1, 2 }));
        Assert.True(e.ZipAttachments("all.zip"));
        Assert.Equal(1, e.NumAttachments);
        Assert.Equal("application/zip", e.GetAttachmentContentType(0));
        Assert.True(e.UnzipAttachments());
        Assert.Equal(2, e.NumAttachments);
        Assert.Equal("notes.txt", e.GetAttachmentFilename(0));
        Assert.Equal(new byte[] { 1, 2 }, e.GetAttachmentData(1));
        Assert.True(e.AddDataAttachment("bad.zip", new byte[] { 1, 2, 3 }));
        Assert.False(e.UnzipAttachments());
    }

    [Fact]
    public void RelatedItemsAreAddedReadSavedAndUnpacked()
    {
        var dir = Dir();
        var file = Path.Combine(dir, "logo.gif");
        File.WriteAllBytes(file, new byte[] { 71, 73, 70 });
        var e = new Email();
        e.SetHtmlBody("<html><img src=\"cid:CID\"><img src=\"style.css\"></html>");
        var cid = e.AddRelatedFile(file);
        Assert.False(string.IsNullOrEmpty(cid));
        e.SetHtmlBody(e.GetHtmlBody().Replace("CID", cid));
        e.AddRelatedString2("style.css", "body{}", "utf-8");
        Assert.NotNull(e.AddRelatedData("d.bin", new byte[] { 5 }));
        Assert.True(e.AddRelatedFile2(file, "img/logo2.gif"));
        var bd = new BinData();
        Assert.NotNull(e.AddRelatedBd("bd.bin", bd));
        Assert.True(e.AddRelatedBd2(bd, "bd2.bin"));
        e.AddRelatedData2(new byte[] { 6 }, "d2.bin");
        Assert.NotNull(e.AddRelatedString("s.txt", "abc", "utf-8"));
        Assert.Null(e.AddRelatedFile(file + ".missing"));
        var f = new Email();
        Assert.True(f.SetFromMimeText(e.GetMime()));
        Assert.Equal(8, f.NumRelatedItems);
        Assert.Contains("multipart/related", f.GetMime());
        Assert.Equal(cid, f.GetRelatedContentID(0));
        Assert.Equal("image/gif", f.GetRelatedContentType(0));
        Assert.Equal("logo.gif", f.GetRelatedFilename(0));
        Assert.Equal("style.css", f.GetRelatedContentLocation(1));
        Assert.Equal("body{}", f.GetRelatedString(1, "utf-8"));
        Assert.Equal("body{}\r\n", f.GetRelatedStringCrLf(1, "utf-8"));
        Assert.Equal(new byte[] { 5 }, f.GetRelatedData(2));
        Assert.Equal("utf-8", f.GetRelatedAttr(1, "Content-Type", "charset"));
        f.AddRelatedHeader(2, "X-R", "v");
        Assert.Contains("X-R: v", f.GetMime());
        Assert.True(f.SetRelatedFilename(2, "data.bin"));
        Assert.True(f.SaveRelatedItem(2, dir));
        Assert.Equal(new byte[] { 5 }, File.ReadAllBytes(Path.Combine(dir, "data.bin")));
        Assert.True(f.UnpackHtml(Path.Combine(dir, "out"), "page.html", "parts"));
        var html = File.ReadAllText(Path.Combine(dir, "out", "page.html"));
        Assert.Contains("src=\"parts/logo.gif\"", html);
        Assert.Contains("src=\"parts/style.css\"", html);
        Assert.True(File.Exists(Path.Combine(dir, "out", "parts", "logo.gif")));
        var page = Encoding.UTF8.GetString(f.AspUnpack2("p_", Path.Combine(dir, "asp"), "/img", true));
        Assert.Contains("src=\"/img/p_logo.gif\"", page);
        Assert.True(File.Exists(Path.Combine(dir, "asp", "p_logo.gif")));
        Assert.True(f.AspUnpack("q_", Path.Combine(dir, "asp"), "/i/", false));
        Assert.Contains("/i/q_logo.gif", f.GetHtmlBody());
        var mht = f.CreateTempMht("page.html");
        Assert.EndsWith(".mht", mht);
        Assert.True(new Email().LoadEml(mht));
        Assert.NotEqual(f.GenerateFilename(), f.GenerateFilename());
        f.DropRelatedItem(0);
        Assert.Equal(7, f.NumRelatedItems);
        f.DropRelatedItems();
        Assert.Equal(0, f.NumRelatedItems);
        Assert.DoesNotContain("multipart/related", f.GetMime());
        Assert.False(new Email().UnpackHtml(dir, "x.html", "p"));
        var g = new Email();
        g.AddRelatedFile(file);
        Assert.Equal(1, g.NumRelatedItems);
        g.SetHtmlBody("<img src=\"cid:x\">");
        Assert.True(g.NumRelatedItems == 1 && g.GetMime().Contains("multipart/related"));
        var h = new Email();
        h.SetTextBody("t", "text/plain");
        h.AddRelatedFile(file);
        h.AddHtmlAlternativeBody("<b>x</b>");
        Assert.True(h.NumRelatedItems == 1 && h.NumAlternatives == 2);
    }

    [Fact]
    public void AttachedMessagesDigestsAndReports()
    {
        var inner = Sample();
        var e = new Email();
        e.Body = "see attached";
        Assert.True(e.AttachMessage(inner.GetMimeBinary()));
        Assert.False(e.AttachMessage(new byte[0]));
        Assert.Equal(1, e.NumAttachedMessages);
        Assert.Equal(0, e.NumAttachments);
        var m = e.GetAttachedMessage(0);
        Assert.Equal("Grüße", m.Subject);
        Assert.Equal(1, m.NumAttachments);
        Assert.StartsWith("=-", e.GetAttachedMessageAttr(0, "Content-Type", "boundary"));
        Assert.Null(e.GetAttachedMessage(3));
        e.RemoveAttachedMessage(0);
        Assert.Equal(0, e.NumAttachedMessages);
        Assert.True(e.AttachMessage(inner.GetMimeBinary()));
        Assert.True(e.AttachMessage(inner.GetMimeBinary()));
        e.RemoveAttachedMessages();
        Assert.Equal(0, e.NumAttachedMessages);

        var digest = "Subject: d\r\nMIME-Version: 1.0\r\nContent-Type: multipart/digest; boundary=b\r\n\r\n--b\r\n\r\nSubject: one\r\n\r\n1\r\n--b\r\n\r\nSubject: two\r\n\r\n2\r\n--b--\r\n";
        var d = new Email();
        Assert.True(d.SetFromMimeText(digest));
        Assert.Equal(2, d.NumDigests);
        Assert.Equal("two", d.GetDigest(1).Subject);
        Assert.Equal(0, d.NumAttachedMessages);
    }

    [Fact]
    public void ReplyForwardDsnAndMdn()
    {
        var e = Sample();
        e.AddHeaderField("Message-ID", "<m1@example.com>");
        var r = e.CreateReply();
        Assert.Equal("Re: Grüße", r.Subject);
        Assert.Equal("ann@example.com", r.GetToAddr(0));
        Assert.Equal("<m1@example.com>", r.GetHeaderField("In-Reply-To"));
        Assert.Equal(0, r.NumAttachments);
        Assert.Equal("hello plain", r.GetPlainTextBody());
        Assert.Equal("Re: Grüße", r.CreateReply().Subject);
        var f = e.CreateForward();
        Assert.Equal("Fwd: Grüße", f.Subject);
        Assert.Equal(0, f.NumTo);
        Assert.Equal(1, f.NumAttachments);

        var dsn = e.CreateDsn("Could not deliver.", "<s><Reporting-MTA>dns; mx.example.com</Reporting-MTA><Final-Recipient>rfc822; bob@example.com</Final-Recipient><Action>failed</Action><Status>5.1.1</Status></s>", true);
        Assert.True(dsn.IsMultipartReport());
        Assert.Equal("failed", dsn.GetDeliveryStatusInfo("Action"));
        Assert.Equal("dns; mx.example.com", dsn.GetDeliveryStatusInfo("Reporting-MTA"));
        Assert.Null(dsn.GetDeliveryStatusInfo("Nope"));
        Assert.NotNull(dsn.GetDsnFinalRecipients());
        Assert.Equal(2, dsn.NumReports);
        Assert.Contains("Status: 5.1.1", dsn.GetReport(0));
        Assert.Contains("Subject:", dsn.GetReport(1));
        Assert.Equal("ann@example.com", dsn.GetToAddr(0));
        var full = e.CreateDsn("x", "<s><Final-Recipient>rfc822; b@x.org</Final-Recipient></s>", false);
        Assert.Equal(1, full.NumAttachedMessages);
        Assert.Null(e.CreateDsn("x", "<unclosed>", false));

        e.ReturnReceipt = true;
        var mdn = e.CreateMdn("Read.", "<f><Disposition>manual-action/MDN-sent-manually; displayed</Disposition></f>", true);
        Assert.Equal("Read: Grüße", mdn.Subject);
        Assert.Contains("message/disposition-notification", mdn.GetMime());
        Assert.Contains("displayed", mdn.GetReport(0));
    }

    [Fact]
    public void XmlFormRoundTrips()
    {
        var e = Sample();
        Assert.True(e.AttachMessage(Sample().GetMimeBinary()));
        Assert.True(e.AddDataAttachment("b.bin", new byte[] { 0, 255 }));
        var xml = e.GetXml();
        Assert.Contains("<body>hello plain</body>", xml);
        var f = new Email();
        Assert.True(f.SetFromXmlText(xml));
        Assert.Equal("Grüße", f.Subject);
        Assert.Equal(e.GetHtmlBody(), f.GetHtmlBody());
        Assert.Equal(new byte[] { 0, 255 }, f.GetAttachmentData(1));
        Assert.Equal("Grüße", f.GetAttachedMessage(0).Subject);
        var path = Path.Combine(Dir(), "e.xml");
        Assert.True(f.SaveXml(path));
        var g = new Email();
        Assert.True(g.LoadXml(path));
        Assert.Equal(xml, g.GetXml());
        Assert.True(g.LoadXmlString(xml));
        Assert.False(g.LoadXmlString("<html/>"));
        Assert.Contains("not the XML form", g.LastErrorText);
    }

    [Fact]
    public void AesPasswordEncryption()
    {
        var e = Sample();
        Assert.False(e.AesDecrypt("pw"));
        Assert.True(e.AesEncrypt("secret"));
        Assert.DoesNotContain("hello plain", e.GetMime());
        var f = new Email();
        Assert.True(f.SetFromMimeText(e.GetMime()));
        Assert.False(f.AesDecrypt("wrong"));
        Assert.True(f.AesDecrypt("secret"));
        Assert.Equal("hello plain", f.GetPlainTextBody());
        Assert.Equal(1, f.NumAttachments);
    }

    [Fact]
    public void EncodedWordsReplacePatternsAndAnalysis()
    {
        var e = new Email();
        Assert.Equal("=?utf-8?B?w6k=?=", e.BEncodeString("é", "utf-8"));
        Assert.Equal("=?iso-8859-1?Q?a_=E9=3D?=", e.QEncodeString("a é=", "iso-8859-1"));
        Assert.Equal("=?utf-8?B?AQI=?=", e.BEncodeBytes(new byte[] { 1, 2 }, "utf-8"));
        Assert.Equal("=?utf-8?Q?=01A?=", e.QEncodeBytes(new byte[] { 1, 65 }, "utf-8"));
        Assert.Null(e.BEncodeString("x", "no-such-charset"));

        e.Subject = "Hi NAME";
        e.Body = "Dear NAME,";
        Assert.True(e.SetReplacePattern("NAME", "Ann"));
        Assert.True(e.SetReplacePattern("NAME", "Bob"));
        Assert.False(e.SetReplacePattern("", "x"));
        Assert.Equal(1, e.NumReplacePatterns);
        Assert.Equal("NAME", e.GetReplacePattern(0));
        Assert.Equal("Bob", e.GetReplaceString(0));
        Assert.Equal("Bob", e.GetReplaceString2("NAME"));
        Assert.Null(e.GetReplaceString2("OTHER"));
        var sent = new Email();
        Assert.True(sent.SetFromMimeText(e.GetMime()));
        Assert.Equal("Hi Bob", sent.Subject);
        Assert.Equal("Dear Bob,", sent.Body.TrimEnd());
        Assert.Equal("Dear NAME,", e.Body);

        var a = Sample();
        var b = a.Clone();
        Assert.Equal(a.ComputeGlobalKey("hex", false), b.ComputeGlobalKey("hex", false));
        Assert.Equal(16, a.ComputeGlobalKey("hex", true).Length);
        b.AddHeaderField("Message-ID", "<other@x>");
        Assert.NotEqual(a.ComputeGlobalKey("hex", false), b.ComputeGlobalKey("hex", false));
        Assert.Equal(a.ComputeGlobalKey2("base64", false), b.ComputeGlobalKey2("base64", false));
        b.Body = "changed";
        Assert.NotEqual(a.ComputeGlobalKey2("base64", false), b.ComputeGlobalKey2("base64", false));
        Assert.Null(a.ComputeGlobalKey("", false));

        var s = new Email();
        s.Subject = "[SPAM] ***SPAM*** Offer";
        s.AddHeaderField("X-Spam-Flag", "YES");
        s.UnSpamify();
        Assert.Equal("Offer", s.Subject);
        Assert.Null(s.GetHeaderField("X-Spam-Flag"));
        s.SetHtmlBody("<a href=\"https://Shop.Example.com/x\">x</a> <a href='http://b.org:8080'>");
        Assert.NotNull(s.GetLinkedDomains());
    }

    static (Cert cert, byte[] pfx, string keyPem) NewCert(string cn)
    {
        using var rsa = System.Security.Cryptography.RSA.Create(2048);
        var req = new System.Security.Cryptography.X509Certificates.CertificateRequest("CN=" + cn, rsa,
            System.Security.Cryptography.HashAlgorithmName.SHA256, System.Security.Cryptography.RSASignaturePadding.Pkcs1);
        var pfx = req.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(30)).Export(System.Security.Cryptography.X509Certificates.X509ContentType.Pfx, "pw");
        var p = new Pfx();
        Assert.True(p.LoadPfxBytes(pfx, "pw"));
        return (p.GetCert(0), pfx, rsa.ExportPkcs8PrivateKeyPem());
    }

    [Fact]
    public void SmimeSignsEncryptsDecryptsAndVerifies()
    {
        var (cert, pfx, keyPem) = NewCert("Ann S/MIME");
        var e = Sample();
        e.SendSigned = true;
        Assert.Null(e.GetMime());
        Assert.Contains("no signing certificate", e.LastErrorText);
        Assert.True(e.SetSigningCert(cert));
        Assert.NotNull(e.GetSigningCert());
        var signed = e.GetMime();
        Assert.Contains("multipart/signed", signed);
        var r = new Email();
        Assert.True(r.SetFromMimeText(signed));
        Assert.True(r.ReceivedSigned && r.SignaturesValid);
        Assert.Contains("CN=Ann S/MIME", r.SignedBy);
        Assert.Equal("hello plain", r.GetPlainTextBody());
        Assert.NotNull(r.GetSignedByCert());
        Assert.NotNull(r.GetSignedByCertChain());
        Assert.NotNull(r.FindIssuer(r.GetSignedByCert()));
        Assert.False(r.ReceivedEncrypted);
        var tampered = new Email();
        Assert.True(tampered.SetFromMimeText(signed.Replace("hello plain", "hello PLAIN")));
        Assert.True(tampered.ReceivedSigned);
        Assert.False(tampered.SignaturesValid);
        var broken = new Email();
        Assert.True(broken.SetFromMimeText(signed.Replace("MII", "AAA")));
        Assert.False(broken.ReceivedSigned);
        Assert.Contains("multipart/signed", broken.GetMime());

        e.SendSigned = false;
        e.SendEncrypted = true;
        Assert.True(e.SetEncryptCert(cert));
        e.Pkcs7KeyLength = 256;
        e.OaepPadding = true;
        var enc = e.GetMime();
        Assert.Contains("application/pkcs7-mime", enc);
        Assert.DoesNotContain("hello plain", enc);
        var noKey = new Email();
        Assert.True(noKey.SetFromMimeText(enc));
        Assert.True(noKey.ReceivedEncrypted);
        Assert.False(noKey.Decrypted);
        var d = new Email();
        Assert.True(d.AddPfxSourceData(pfx, "pw"));
        Assert.False(d.AddPfxSourceData(pfx, "wrong"));
        Assert.True(d.SetFromMimeText(enc));
        Assert.True(d.Decrypted);
        Assert.Contains("CN=Ann S/MIME", d.EncryptedBy);
        Assert.Equal("hello plain", d.GetPlainTextBody());
        Assert.NotNull(d.GetEncryptedByCert());
        var d2 = new Email();
        Assert.True(d2.SetDecryptCert(cert));
        Assert.True(d2.SetFromMimeText(enc));
        Assert.True(d2.Decrypted);

        e.SendSigned = true;
        var both = e.GetMime();
        var d3 = new Email();
        Assert.True(d3.SetDecryptCert(cert));
        Assert.True(d3.SetFromMimeText(both));
        Assert.True(d3.Decrypted && d3.SignaturesValid);
        Assert.Equal(1, d3.NumAttachments);

        var key = new PrivateKey();
        Assert.True(key.LoadPem(keyPem));
        var (other, _, _) = NewCert("Other");
        Assert.False(e.SetSigningCert(new Cert()));
        Assert.False(e.SetSigningCert2(other, key));
        e.SendEncrypted = false;
        Assert.True(e.SetSigningCert2(cert, key));
        var vault = new XmlCertVault();
        Assert.True(vault.AddPfxBinary(pfx, "pw"));
        var d4 = new Email();
        Assert.True(d4.UseCertVault(vault));
        Assert.True(d4.SetFromMimeText(both));
        Assert.True(d4.Decrypted);
        Assert.True(d4.SetFromMimeText(e.GetMime()));
        Assert.True(d4.SignaturesValid);
    }
}
