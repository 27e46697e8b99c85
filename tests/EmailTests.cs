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
        Assert.Equal(e.GetDt() is not null, true);
        Assert.Contains("01 Dec 2020", f.EmailDateStr.Replace(" 10:", " 10:"));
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
        Assert.Equal(1, e.GetNumPartsOfType("text/*", false, true) - 1);
        Assert.Equal("some notes", e.GetNthTextPartOfType(0, "text/plain", false, false) == "déjà" ? e.GetNthTextPartOfType(1, "text/plain", false, false) : "");
        var b = new Email();
        Assert.True(b.SetBinaryBody(new byte[] { 1, 2, 3 }, "application/octet-stream", "attachment", "x.bin"));
        Assert.Equal(new byte[] { 1, 2, 3 }, b.GetNthBinaryPartOfType(0, "application/*", false, false));
        b.SetEdifactBody("UNA:+.? '", "order", "order.edi", "utf-8");
        Assert.Contains("application/EDIFACT", b.GetMime());
        Assert.Null(b.GetHtmlBody());
    }
}
