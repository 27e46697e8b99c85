// Stand-in for the vendor's native library chilkatMono-9_5_0: class Email, attachments, related items, attached
// messages, digests, reports, unpacking to disk and zipping; hands the work to MimeKit and System.IO.Compression.
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;

namespace ChilkatMono;

public sealed partial class EmailObj
{
    // Attachments: the leaf parts after the body of a multipart/mixed, or parts marked as attachments
    public List<MimePart> Attachments => Parts().Att.OfType<MimePart>().ToList();
    public MimePart Attachment(int i) => At(Attachments, i, "attachment");

    public bool AddAttachment(MimePart p) { Edit(t => t.Att.Add(p)); return true; }
    public bool AddAttachment(string name, byte[] data, string type) => AddAttachment(NewPart(type, name, data));
    public bool AddStringAttachment(string name, string text, string charset)
    {
        var p = NewPart("text/plain", name, N.Charset(charset).GetBytes(text ?? ""));
        p.ContentType.Charset = string.IsNullOrEmpty(charset) ? "utf-8" : charset;
        return AddAttachment(p);
    }
    public string AddFileAttachment(string path, string type = null)
    {
        var p = NewPart(type, Path.GetFileName(path), File.ReadAllBytes(path));
        AddAttachment(p);
        return p.ContentType.MimeType;
    }
    public bool DropAttachment(MimePart p) => p != null && Edit2(t => t.Att.Remove(p));
    bool Edit2(Func<Tree, bool> f) { bool r = false; Edit(t => r = f(t)); return r; }

    /// <summary>Writes the part's data to dir under its filename; a new name when the file exists and OverwriteExisting is off.</summary>
    public string SaveTo(MimeEntity e, string dir, string name = null)
    {
        name = Path.GetFileName((name ?? (e as MimePart)?.FileName ?? GenerateFilename()).Replace('\\', '/'));
        Directory.CreateDirectory(dir);
        var path = Path.Combine(dir, name);
        for (int n = 1; !O.OverwriteExisting && File.Exists(path); n++)
            path = Path.Combine(dir, $"{Path.GetFileNameWithoutExtension(name)}_{n}{Path.GetExtension(name)}");
        File.WriteAllBytes(path, Data(e));
        return path;
    }

    public string GenerateFilename() => "ck" + Guid.NewGuid().ToString("N")[..16] + ".dat";

    public void RemoveAttachmentPaths()
    {
        foreach (var p in Attachments.Where(p => p.FileName != null)) p.FileName = p.FileName.Replace('\\', '/').Split('/')[^1];
    }

    /// <summary>Replaces the attachments by one zip attachment that holds them.</summary>
    public bool ZipAttachments(string zipName)
    {
        var ms = new MemoryStream();
        var atts = Attachments;
        using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            foreach (var p in atts)
                using (var s = zip.CreateEntry(p.FileName ?? GenerateFilename()).Open()) s.Write(Data(p));
        Edit(t =>
        {
            int i = t.Att.FindIndex(e => e is MimePart);
            t.Att.RemoveAll(e => atts.Contains(e));
            t.Att.Insert(Math.Max(0, Math.Min(i, t.Att.Count)), NewPart("application/zip", zipName, ms.ToArray()));
        });
        return true;
    }

    /// <summary>Replaces each .zip attachment by the files it holds.</summary>
    public bool UnzipAttachments()
    {
        Edit(t =>
        {
            for (int i = 0; i < t.Att.Count; i++)
            {
                if (t.Att[i] is not MimePart p || !(p.ContentType.MimeType.Contains("zip") || (p.FileName ?? "").EndsWith(".zip", StringComparison.OrdinalIgnoreCase))) continue;
                using var zip = new ZipArchive(new MemoryStream(Data(p)));
                var files = zip.Entries.Where(e => e.Name != "").Select(e =>
                {
                    var ms = new MemoryStream();
                    using (var s = e.Open()) s.CopyTo(ms);
                    return (MimeEntity)NewPart(null, e.FullName, ms.ToArray());
                }).ToList();
                t.Att.RemoveAt(i);
                t.Att.InsertRange(i, files);
                i += files.Count - 1;
            }
        });
        return true;
    }

    // Related items: the parts of the multipart/related beside the HTML body
    public List<MimeEntity> Related => Parts().Related;
    public MimeEntity RelatedItem(int i) => At(Related, i, "related item");

    /// <summary>Adds a related item: with a Content-ID (returned) for cid: links, or a Content-Location naming it in the HTML.</summary>
    public string AddRelated(string name, byte[] data, string type = null, bool byLocation = false)
    {
        var p = NewPart(type, Path.GetFileName(name ?? ""), data, true);
        if (byLocation) p.ContentLocation = new Uri(name, UriKind.RelativeOrAbsolute);
        else p.ContentId = MimeKit.Utils.MimeUtils.GenerateMessageId();
        Edit(t => t.Related.Add(p));
        return byLocation ? name : p.ContentId;
    }

    public string AddRelatedString(string name, string text, string charset, bool byLocation)
    {
        var type = MimeTypes.GetMimeType(name ?? "");
        type = (type.StartsWith("text/") ? type : "text/plain") + "; charset=" + (string.IsNullOrEmpty(charset) ? "utf-8" : charset);
        return AddRelated(name, N.Charset(charset).GetBytes(text ?? ""), type, byLocation);
    }

    public string DropRelated(int i = -1)
    {
        Edit(t => { if (i < 0) t.Related.Clear(); else t.Related.Remove(At(t.Related, i, "related item")); });
        return "";
    }

    /// <summary>Writes the related items to dir and returns the HTML body with its cid: and location links pointing at the files.</summary>
    public string Unpack(string dir, string linkPrefix, string namePrefix, bool absolute)
    {
        var html = GetBody("html") ?? throw new InvalidOperationException("the email has no HTML body");
        foreach (var e in Related)
        {
            var name = namePrefix + Path.GetFileName(((e as MimePart)?.FileName ?? GenerateFilename()).Replace('\\', '/'));
            var path = SaveTo(e, dir, name);
            var link = absolute ? path : linkPrefix + Path.GetFileName(path);
            if (e.ContentId != null) html = Regex.Replace(html, "cid:" + Regex.Escape(e.ContentId), link.Replace("$", "$$"), RegexOptions.IgnoreCase);
            var loc = e.ContentLocation?.OriginalString;
            if (!string.IsNullOrEmpty(loc)) html = Regex.Replace(html, @"(?<=[""'=])" + Regex.Escape(loc) + @"(?=[""'\s>])", link.Replace("$", "$$"));
        }
        return html;
    }

    public bool UnpackHtml(string dir, string htmlName, string sub)
    {
        sub ??= "";
        var html = Unpack(Path.Combine(dir, sub), sub == "" ? "" : sub.TrimEnd('/', '\\') + "/", "", !O.UnpackUseRelPaths);
        File.WriteAllText(Path.Combine(dir, htmlName), html);
        return true;
    }

    /// <summary>For a web page: the related items go to saveDir as prefix + name, linked as urlPath + prefix + name.</summary>
    public string AspUnpack(string prefix, string saveDir, string urlPath, bool clean)
    {
        prefix ??= "";
        if (clean && Directory.Exists(saveDir))
            foreach (var f in Directory.GetFiles(saveDir, prefix + "*")) File.Delete(f);
        var url = string.IsNullOrEmpty(urlPath) ? "" : urlPath.TrimEnd('/') + "/";
        return Unpack(saveDir, url, prefix, false);
    }

    public string CreateTempMht(string inFilename)
    {
        var path = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(inFilename ?? "email") + "_" + Guid.NewGuid().ToString("N")[..8] + ".mht");
        File.WriteAllBytes(path, Write(Message));
        return path;
    }

    // Attached messages (message/rfc822 parts outside digests), digests and reports
    public List<MessagePart> Messages => Walk(Message.Body).Where(x => x.E is MessagePart && x.Parent?.ContentType.IsMimeType("multipart", "digest") != true)
        .Select(x => (MessagePart)x.E).ToList();
    public MessagePart AttachedMessage(int i) => At(Messages, i, "attached message");

    public bool AttachMessage(byte[] mime)
    {
        var m = MimeMessage.Load(new MemoryStream(mime));
        var part = new MessagePart("rfc822") { Message = m, ContentDisposition = new ContentDisposition(ContentDisposition.Attachment) };
        Edit(t => t.Att.Add(part));
        return true;
    }

    public void RemoveMessages(int i = -1)
    {
        var victims = i < 0 ? Messages : new() { AttachedMessage(i) };
        Edit(t => t.Att.RemoveAll(e => victims.Contains(e)));
        foreach (var (e, parent) in Walk(Message.Body).ToList()) if (victims.Contains(e)) parent?.Remove(e);
    }

    public List<MessagePart> Digests => Walk(Message.Body).Where(x => x.E is MessagePart && x.Parent?.ContentType.IsMimeType("multipart", "digest") == true)
        .Select(x => (MessagePart)x.E).ToList();

    public List<MimeEntity> Reports => Walk(Message.Body).Where(x => x.Parent is MultipartReport r && x.E != r[0] && x.E is not MessagePart).Select(x => x.E).ToList();

    public IEnumerable<HeaderList> StatusGroups =>
        Walk(Message.Body).Select(x => x.E).OfType<MessageDeliveryStatus>().SelectMany(d => d.StatusGroups);

    public string DeliveryStatus(string field) =>
        StatusGroups.Select(g => g[field]).FirstOrDefault(v => v != null) ?? throw new KeyNotFoundException("no delivery status field " + field);

    public StringArrayObj FinalRecipients()
    {
        var a = new StringArrayObj();
        a.Items.AddRange(StatusGroups.Select(g => g["Final-Recipient"]).Where(v => v != null).Select(v => v.Contains(';') ? v[(v.IndexOf(';') + 1)..].Trim() : v.Trim()));
        return a;
    }

    /// <summary>An attached message as an Email of its own: the settings and keys of this one, its own S/MIME state.</summary>
    public EmailObj Nested(MessagePart p)
    {
        var n = new EmailObj { O = O.Copy(), Certs = Certs.Copy() };
        n.Load(Write(p.Message));
        return n;
    }

    public static string Crlf(string s) => s.EndsWith('\n') ? s : s + "\r\n";
    public static byte[] Bytes(string s, string charset) => N.Charset(charset).GetBytes(s ?? "");
}
