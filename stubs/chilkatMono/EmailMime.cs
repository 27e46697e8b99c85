// Stand-in for the vendor's native library chilkatMono-9_5_0: class Email, the message and its parts (load, save,
// headers, addresses, bodies, attachments, related items, attached messages); hands the work to MimeKit.
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;
using MimeKit.Utils;

namespace ChilkatMono;

/// <summary>The settings of an Email that are not in its MIME (copied by Clone).</summary>
public sealed class EmailOpts
{
    public string Charset = "", PreferredCharset = "", BounceAddress = "", FileDistList = "", OaepHash = "sha256",
        Pkcs7CryptAlg = "aes", SigningAlg = "pkcs", SigningHashAlg = "sha256", SignedBy = "", EncryptedBy = "";
    public int Pkcs7KeyLength = 128;
    public bool OaepPadding, OverwriteExisting = true, PrependHeaders, SendSigned, SendEncrypted, UnpackUseRelPaths = true,
        Decrypted, ReceivedSigned, ReceivedEncrypted, SignaturesValid;
    public List<(string Pattern, string With)> Replace = new();
    public EmailOpts Copy() { var c = (EmailOpts)MemberwiseClone(); c.Replace = new(Replace); return c; }
}

public sealed partial class EmailObj
{
    public EmailOpts O = new();
    public EmailObj() { }
    public EmailObj(MimeMessage m, EmailObj from = null) { Message = m; if (from != null) O = from.O.Copy(); }

    /// <summary>The parts of the body by role; the containers are kept so that rebuilding keeps their headers.</summary>
    public sealed class Tree
    {
        public Multipart Mixed, Alt, Rel;
        public readonly List<MimeEntity> Alts = new(), Related = new(), Att = new();
    }

    public Tree Parts()
    {
        var t = new Tree();
        Split(Message.Body, t, true);
        return t;
    }

    static void Split(MimeEntity e, Tree t, bool main)
    {
        switch (e)
        {
            case null: return;
            case MultipartRelated r when t.Rel == null && main:
                t.Rel = r;
                var root = r.Root is Multipart or TextPart { IsHtml: true } ? r.Root : null;
                Split(root, t, true);
                foreach (var c in r) if (c != root) t.Related.Add(c);
                return;
            case Multipart m when m.ContentType.IsMimeType("multipart", "alternative") && t.Alt == null && main:
                t.Alt = m;
                foreach (var c in m) Split(c, t, true);
                return;
            case Multipart m when (m.ContentType.IsMimeType("multipart", "mixed") || m is MultipartReport) && t.Mixed == null && main:
                t.Mixed = m;
                for (int i = 0; i < m.Count; i++) Split(m[i], t, i == 0);
                return;
            case MimePart p when main && !p.IsAttachment: t.Alts.Add(p); return;
            default: t.Att.Add(e); return;
        }
    }

    static Multipart Box(Multipart m, string sub, IEnumerable<MimeEntity> kids)
    {
        var list = kids.Where(k => k != null).ToList();
        m ??= sub == "related" ? new MultipartRelated() : new Multipart(sub);
        m.Clear();
        foreach (var k in list) m.Add(k);
        return m;
    }

    /// <summary>Changes the parts and rebuilds the body: alternatives, the HTML one with its related items, then attachments.</summary>
    public void Edit(Action<Tree> f)
    {
        var t = Parts();
        f(t);
        var html = t.Alts.FirstOrDefault(a => a.ContentType.IsMimeType("text", "html"));
        MimeEntity Wrap(MimeEntity a) => t.Related.Count > 0 && a == html ? Box(t.Rel, "related", t.Related.Prepend(a)) : a;
        var alts = t.Alts.Select(Wrap).ToList();
        if (html == null && t.Related.Count > 0) alts.Add(Box(t.Rel, "related", t.Related));
        MimeEntity body = alts.Count == 0 ? null : alts.Count == 1 ? alts[0] : Box(t.Alt, "alternative", alts);
        if (t.Att.Count > 0) body = Box(t.Mixed, "mixed", t.Att.Prepend(body));
        Message.Body = body ?? new TextPart("plain") { Text = "" };
    }

    /// <summary>Every entity of the body with its parent (not inside attached messages).</summary>
    public static IEnumerable<(MimeEntity E, Multipart Parent)> Walk(MimeEntity e, Multipart parent = null)
    {
        if (e == null) yield break;
        yield return (e, parent);
        if (e is Multipart m) foreach (var c in m.ToList()) foreach (var x in Walk(c, m)) yield return x;
    }

    public static string Need(string v, string what) => v ?? throw new KeyNotFoundException(what);

    public static T At<T>(IList<T> list, int i, string what) =>
        i >= 0 && i < list.Count ? list[i] : throw new ArgumentOutOfRangeException(nameof(i), $"no {what} at index {i} (count {list.Count})");

    // Load and save
    public bool Load(byte[] mime, string charset = null)
    {
        var opts = ParserOptions.Default.Clone();
        if (!string.IsNullOrEmpty(charset)) opts.CharsetEncoding = N.Charset(charset);
        var m = MimeMessage.Load(opts, new MemoryStream(mime));
        if (m.Headers.Count == 0 && m.Body == null) throw new FormatException("no MIME in the input");
        Message = m;
        O.Decrypted = O.ReceivedSigned = O.ReceivedEncrypted = O.SignaturesValid = false;
        O.SignedBy = O.EncryptedBy = "";
        Unwrap();
        return true;
    }

    public static byte[] Write(MimeEntity e)
    {
        var ms = new MemoryStream();
        var f = FormatOptions.Default.Clone();
        f.NewLineFormat = NewLineFormat.Dos;
        e.WriteTo(f, ms);
        return ms.ToArray();
    }

    public static byte[] Write(MimeMessage m)
    {
        var ms = new MemoryStream();
        var f = FormatOptions.Default.Clone();
        f.NewLineFormat = NewLineFormat.Dos;
        m.WriteTo(f, ms);
        return ms.ToArray();
    }

    /// <summary>The MIME as sent: replace patterns applied, then signed and/or encrypted when asked.</summary>
    public byte[] Mime()
    {
        Message.Prepare(EncodingConstraint.SevenBit);
        if (O.Replace.Count == 0 && !O.SendSigned && !O.SendEncrypted) return Write(Message);
        var m = MimeMessage.Load(new MemoryStream(Write(Message)));
        if (O.Replace.Count > 0)
        {
            string R(string s) { foreach (var (p, w) in O.Replace) s = s.Replace(p, w); return s; }
            m.Subject = R(m.Subject ?? "");
            foreach (var t in m.BodyParts.OfType<TextPart>().Where(t => !t.IsAttachment)) t.SetText(t.ContentType.CharsetEncoding ?? Encoding.UTF8, R(t.Text));
        }
        if (O.SendSigned) Sign(m);
        if (O.SendEncrypted) Encrypt(m);
        m.Prepare(EncodingConstraint.SevenBit);
        return Write(m);
    }

    public EmailObj Clone() => new(MimeMessage.Load(new MemoryStream(Write(Message))), this) { Certs = Certs.Copy() };

    public string HeaderBlock()
    {
        var s = Encoding.UTF8.GetString(Write(Message));
        int i = s.IndexOf("\r\n\r\n", StringComparison.Ordinal);
        return i < 0 ? s : s[..(i + 2)];
    }

    // Headers: the message's own, then the body's Content-* fields
    public List<Header> AllHeaders => Message.Headers.Concat(Message.Body?.Headers ?? Enumerable.Empty<Header>()).ToList();

    HeaderList ListFor(string name) =>
        name.StartsWith("Content-", StringComparison.OrdinalIgnoreCase) && Message.Body != null ? Message.Body.Headers : Message.Headers;

    public string Field(string name) => AllHeaders.FirstOrDefault(h => h.Field.Equals(name, StringComparison.OrdinalIgnoreCase))?.Value;

    public void SetField(string name, string value, bool add)
    {
        if (string.IsNullOrWhiteSpace(name)) throw new ArgumentException("no header field name");
        var list = ListFor(name);
        if (add) list.Add(name, value ?? "");
        else if (string.IsNullOrEmpty(value)) list.RemoveAll(name);
        else list[name] = value;
    }

    public void RemoveField(string name) { Message.Headers.RemoveAll(name); Message.Body?.Headers.RemoveAll(name); }

    public bool HasHeaderMatching(string name, string pattern, bool cs)
    {
        var re = new Regex("^" + Regex.Escape(pattern ?? "").Replace(@"\*", ".*").Replace(@"\?", ".") + "$",
            cs ? RegexOptions.Singleline : RegexOptions.Singleline | RegexOptions.IgnoreCase);
        return AllHeaders.Any(h => h.Field.Equals(name, StringComparison.OrdinalIgnoreCase) && re.IsMatch(h.Value));
    }

    /// <summary>A header parameter such as filename of Content-Disposition or charset of Content-Type.</summary>
    public static string Attr(MimeEntity e, string field, string attr)
    {
        if (field.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) return e.ContentType.Parameters[attr];
        if (field.Equals("Content-Disposition", StringComparison.OrdinalIgnoreCase)) return e.ContentDisposition?.Parameters[attr];
        return Param(e.Headers[field], attr);
    }

    public static string Param(string v, string attr)
    {
        var m = v == null ? null : Regex.Match(v, @";\s*" + Regex.Escape(attr) + @"\s*=\s*(""([^""]*)""|[^;\s]*)", RegexOptions.IgnoreCase);
        return m?.Success == true ? (m.Groups[2].Success ? m.Groups[2].Value : m.Groups[1].Value) : null;
    }

    // Addresses
    public InternetAddressList List(char which) => which switch { 'T' => Message.To, 'C' => Message.Cc, _ => Message.Bcc };
    public MailboxAddress Box(char which, int i) => At(List(which).Mailboxes.ToList(), i, "recipient");
    public bool AddAddr(char which, string name, string addr)
    {
        if (string.IsNullOrWhiteSpace(addr)) throw new ArgumentException("no email address");
        List(which).Add(new MailboxAddress(name ?? "", addr.Trim()));
        return true;
    }
    public bool AddMany(char which, string list) { List(which).AddRange(InternetAddressList.Parse(list ?? "")); return true; }
    public static string Show(InternetAddress a) => a?.ToString() ?? "";

    public MailboxAddress FromBox => Message.From.Mailboxes.FirstOrDefault();
    public void SetFrom(string name, string addr)
    {
        Message.From.Clear();
        if (!string.IsNullOrEmpty(addr) || !string.IsNullOrEmpty(name)) Message.From.Add(new MailboxAddress(name ?? "", addr ?? ""));
    }

    // Dates
    public DateTimeOffset Date => Message.Headers.Contains(HeaderId.Date) ? Message.Date : DateTimeOffset.Now;
    public void SetDate(string s) => Message.Date = DateUtils.TryParse(s ?? "", out var d) ? d : throw new FormatException("not an RFC 822 date: " + s);

    // Bodies
    public Encoding TextCharset(string text)
    {
        foreach (var cs in new[] { O.PreferredCharset, O.Charset })
        {
            if (string.IsNullOrEmpty(cs)) continue;
            var enc = N.Charset(cs);
            try { if (Encoding.GetEncoding(enc.CodePage, EncoderFallback.ExceptionFallback, DecoderFallback.ReplacementFallback).GetBytes(text) != null) return enc; }
            catch (EncoderFallbackException) { }
        }
        return new UTF8Encoding(false);
    }

    public TextPart Text(string sub, string text, Encoding enc = null)
    {
        var ct = ContentType.Parse(sub.Contains('/') ? sub : "text/" + sub);
        var p = new TextPart(ct.MediaSubtype);
        foreach (var a in ct.Parameters) p.ContentType.Parameters[a.Name] = a.Value;
        p.SetText(enc ?? TextCharset(text ?? ""), text ?? "");
        return p;
    }

    public TextPart Alt(string sub) => Parts().Alts.OfType<TextPart>().FirstOrDefault(p => p.ContentType.IsMimeType("text", sub));

    public string GetBody(string sub) => Alt(sub)?.Text;

    /// <summary>Sets the text of the part of that type; without one, the only body is replaced, or the text is added as an alternative.</summary>
    public void SetBody(string type, string text, bool addAlt, Encoding enc = null)
    {
        var ct = ContentType.Parse(type.Contains('/') ? type : "text/" + type);
        Edit(t =>
        {
            var part = Text(type, text, enc);
            int i = t.Alts.FindIndex(a => a.ContentType.IsMimeType(ct.MediaType, ct.MediaSubtype));
            if (i >= 0) t.Alts[i] = part;
            else if (!addAlt && t.Alts.Count <= 1) { t.Alts.Clear(); t.Alts.Add(part); }
            else if (ct.IsMimeType("text", "plain")) t.Alts.Insert(0, part);
            else t.Alts.Add(part);
        });
    }

    public string Body
    {
        get => Parts().Alts.OfType<TextPart>().FirstOrDefault()?.Text ?? "";
        set
        {
            var main = Parts().Alts.OfType<TextPart>().FirstOrDefault();
            if (main != null) main.SetText(TextCharset(value ?? ""), value ?? "");
            else SetBody("plain", value, false);
        }
    }

    public void SetCharset(string cs)
    {
        O.Charset = cs ?? "";
        if (!string.IsNullOrEmpty(cs))
            foreach (var t in Walk(Message.Body).Select(x => x.E).OfType<TextPart>().Where(t => !t.IsAttachment)) t.SetText(N.Charset(cs), t.Text);
    }

    public string CharsetName => !string.IsNullOrEmpty(O.Charset) ? O.Charset : Parts().Alts.FirstOrDefault()?.ContentType.Charset ?? "utf-8";

    public void RemoveAlt(string sub) => Edit(t => t.Alts.RemoveAll(a => a.ContentType.IsMimeType("text", sub) && t.Alts.Count > 1));

    public List<MimeEntity> Alternatives { get { var t = Parts(); return t.Alt == null ? new() : t.Alts; } }

    public static byte[] Data(MimeEntity e)
    {
        var ms = new MemoryStream();
        if (e is MimePart p) p.Content?.DecodeTo(ms);
        else if (e is MessagePart mp) return Write(mp.Message);
        else return Write(e);
        return ms.ToArray();
    }

    public static string Str(MimeEntity e, string charset = null) =>
        e is TextPart t && string.IsNullOrEmpty(charset) ? t.Text : N.Charset(string.IsNullOrEmpty(charset) ? e.ContentType.Charset : charset).GetString(Data(e));

    /// <summary>Leaf parts of a type (wildcards allowed), optionally only inline ones or none of the attachments.</summary>
    public List<MimePart> OfType(string type, bool inlineOnly, bool noAttachments)
    {
        var re = new Regex("^" + Regex.Escape(type ?? "*").Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase);
        var att = Parts().Att;
        return Walk(Message.Body).Select(x => x.E).OfType<MimePart>().Where(p => re.IsMatch(p.ContentType.MimeType)
            && (!inlineOnly || p.ContentDisposition?.Disposition != ContentDisposition.Attachment) && (!noAttachments || !att.Contains(p))).ToList();
    }

    public bool SetSinglePart(string type, byte[] data, string disposition, string name)
    {
        var p = NewPart(type, name, data);
        if (!string.IsNullOrEmpty(disposition)) p.ContentDisposition = new ContentDisposition(disposition) { FileName = p.FileName };
        Message.Body = p;
        return true;
    }

    public bool SetReplace(string pattern, string with)
    {
        if (string.IsNullOrEmpty(pattern)) throw new ArgumentException("the pattern is empty");
        O.Replace.RemoveAll(r => r.Pattern == pattern);
        O.Replace.Add((pattern, with ?? ""));
        return true;
    }

    public static MimePart NewPart(string type, string name, byte[] data, bool inline = false)
    {
        type = string.IsNullOrEmpty(type) ? MimeTypes.GetMimeType(name ?? "") : type;
        var p = new MimePart(ContentType.Parse(type))
        {
            Content = new MimeContent(new MemoryStream(data ?? Array.Empty<byte>())),
            ContentTransferEncoding = type.StartsWith("text/", StringComparison.OrdinalIgnoreCase) ? ContentEncoding.QuotedPrintable : ContentEncoding.Base64,
        };
        if (!string.IsNullOrEmpty(name)) p.FileName = name;
        if (inline) p.ContentDisposition = new ContentDisposition(ContentDisposition.Inline) { FileName = p.FileName };
        return p;
    }
}
