// Stand-in for the vendor's native library chilkatMono-9_5_0: class Email, derived messages (reply, forward, DSN,
// MDN), the XML form, password encryption, encoded words and S/MIME; hands the work to MimeKit, System.Xml.Linq and
// System.Security.Cryptography(.Pkcs).
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using MimeKit;
using MimeKit.Utils;

namespace ChilkatMono;

/// <summary>The certificates an Email signs, encrypts and decrypts with, and those it found on load.</summary>
public sealed class EmailCerts
{
    public X509Certificate2 Signing, SignedBy, EncryptedBy;
    public List<X509Certificate2> Encrypt = new(), Keys = new(), SignerCerts = new();
    public EmailCerts Copy() => new() { Signing = Signing, SignedBy = SignedBy, EncryptedBy = EncryptedBy, Encrypt = new(Encrypt), Keys = new(Keys), SignerCerts = new(SignerCerts) };
}

public sealed partial class EmailObj
{
    public EmailCerts Certs = new();

    // Reply, forward, DSN, MDN
    EmailObj Derived(string prefix, bool keepAttachments)
    {
        var r = Clone();
        if (!keepAttachments) r.Edit(t => t.Att.Clear());
        var m = r.Message;
        m.Headers.Clear();
        m.MimeVersion = new Version(1, 0);
        m.Date = DateTimeOffset.Now;
        m.MessageId = MimeUtils.GenerateMessageId();
        var s = Message.Subject ?? "";
        m.Subject = s.StartsWith(prefix.Trim(), StringComparison.OrdinalIgnoreCase) ? s : prefix + s;
        return r;
    }

    public EmailObj Reply()
    {
        var r = Derived("Re: ", false);
        var m = r.Message;
        m.To.AddRange(Message.ReplyTo.Count > 0 ? Message.ReplyTo : Message.From);
        m.From.AddRange(Message.To.Mailboxes.Take(1));
        if (Message.MessageId != null)
        {
            m.InReplyTo = Message.MessageId;
            m.References.AddRange(Message.References);
            m.References.Add(Message.MessageId);
        }
        return r;
    }

    public EmailObj Forward() => Derived("Fwd: ", true);

    /// <summary>A multipart/report: the human text, the status fields from xmlFields, then the message or its header.</summary>
    public EmailObj Report(string kind, string human, string xmlFields, bool headerOnly)
    {
        var r = new EmailObj();
        var m = r.Message;
        var dnt = Message.Headers["Disposition-Notification-To"];
        m.To.AddRange(kind == "disposition-notification" && dnt != null ? InternetAddressList.Parse(dnt) : Message.From);
        m.Subject = kind == "delivery-status" ? "Delivery Status Notification" : "Read: " + Message.Subject;
        var fields = new StringBuilder();
        bool recipient = false;
        foreach (var x in string.IsNullOrWhiteSpace(xmlFields) ? Enumerable.Empty<XElement>() : XElement.Parse(xmlFields).Elements())
        {
            if (kind == "delivery-status" && x.Name.LocalName.EndsWith("-Recipient", StringComparison.OrdinalIgnoreCase) && !recipient && fields.Length > 0)
                fields.Append("\r\n");
            recipient |= x.Name.LocalName.EndsWith("-Recipient", StringComparison.OrdinalIgnoreCase);
            fields.Append(x.Name.LocalName).Append(": ").Append(x.Value.Trim()).Append("\r\n");
        }
        var rep = new MultipartReport(kind) { Text("plain", human) };
        rep.Add(new MimePart("message", kind) { Content = new MimeContent(new MemoryStream(Encoding.UTF8.GetBytes(fields.ToString()))) });
        rep.Add(headerOnly ? NewPart("text/rfc822-headers", null, Encoding.UTF8.GetBytes(HeaderBlock())) : new MessagePart("rfc822") { Message = Clone().Message });
        m.Body = rep;
        r.Load(Write(m));
        return r;
    }

    // The XML form: each entity is its header fields, then its text or base64 body, its parts or its message
    public string Xml() => Xml("email", AllHeaders, Message.Body).ToString();

    static XElement Xml(string tag, IEnumerable<Header> headers, MimeEntity body)
    {
        var x = new XElement(tag, new XElement("header", headers.Where(h => body is not MimePart || h.Id != HeaderId.ContentTransferEncoding).Select(h => new XElement("field", new XAttribute("name", h.Field),
            Regex.Replace(Encoding.UTF8.GetString(h.RawValue), @"\r?\n(?=[ \t])", "").Trim()))));
        switch (body)
        {
            case Multipart m: x.Add(m.Select(c => Xml("part", c.Headers, c))); break;
            case MessagePart mp: x.Add(Xml("email", mp.Message.Headers.Concat(mp.Message.Body?.Headers ?? Enumerable.Empty<Header>()), mp.Message.Body)); break;
            case MimePart t when t.ContentType.IsMimeType("text", "*"): x.Add(new XElement("body", Str(t))); break;
            case MimePart p: x.Add(new XElement("body", new XAttribute("encoding", "base64"), Convert.ToBase64String(Data(p)))); break;
        }
        return x;
    }

    public bool LoadXml(string xml)
    {
        var sb = new StringBuilder();
        Mime(XElement.Parse(xml), sb);
        return Load(Encoding.UTF8.GetBytes(sb.ToString()));
    }

    static void Mime(XElement x, StringBuilder sb)
    {
        if (x.Name.LocalName is not ("email" or "part")) throw new FormatException("not the XML form of an email: <" + x.Name + ">");
        var body = x.Element("body");
        var fields = x.Element("header")?.Elements("field").Select(f => ((string)f.Attribute("name"), f.Value)).ToList() ?? new();
        var ct = ContentType.TryParse(fields.LastOrDefault(f => f.Item1.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)).Value ?? "text/plain", out var c) ? c : new ContentType("text", "plain");
        foreach (var (name, value) in fields)
            if (body == null || !name.Equals("Content-Transfer-Encoding", StringComparison.OrdinalIgnoreCase)) sb.Append(name).Append(": ").Append(value).Append("\r\n");
        if (body != null)
        {
            var bytes = (string)body.Attribute("encoding") == "base64" ? Convert.FromBase64String(body.Value) : N.Charset(ct.Charset).GetBytes(body.Value);
            sb.Append("Content-Transfer-Encoding: base64\r\n\r\n").Append(Convert.ToBase64String(bytes, Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
        }
        else if (x.Elements("part").Any())
        {
            sb.Append("\r\n");
            foreach (var p in x.Elements("part")) { sb.Append("--").Append(ct.Boundary).Append("\r\n"); Mime(p, sb); }
            sb.Append("--").Append(ct.Boundary).Append("--\r\n");
        }
        else if (x.Element("email") is XElement e) { sb.Append("\r\n"); Mime(e, sb); }
        else sb.Append("\r\n");
    }

    // Password encryption: the body becomes salt, IV and AES-256-CBC (PBKDF2-SHA256 key) of its MIME
    const string AesHeader = "X-Aes-Encrypted";

    static Aes AesFor(string password, byte[] salt)
    {
        var aes = Aes.Create();
        aes.Key = Rfc2898DeriveBytes.Pbkdf2(password ?? "", salt, 10000, HashAlgorithmName.SHA256, 32);
        return aes;
    }

    public bool AesEncrypt(string password)
    {
        var salt = RandomNumberGenerator.GetBytes(16);
        using var aes = AesFor(password, salt);
        aes.GenerateIV();
        var data = salt.Concat(aes.IV).Concat(aes.EncryptCbc(Write(Message.Body), aes.IV)).ToArray();
        Message.Body = NewPart("application/octet-stream", "encrypted.aes", data);
        Message.Headers[AesHeader] = "yes";
        return true;
    }

    public bool AesDecrypt(string password)
    {
        if (Message.Headers[AesHeader] == null || Message.Body is not MimePart p) throw new InvalidOperationException("the email is not AES-encrypted");
        var data = Data(p);
        using var aes = AesFor(password, data[..16]);
        Message.Body = MimeEntity.Load(new MemoryStream(aes.DecryptCbc(data[32..], data[16..32])));
        Message.Headers.RemoveAll(AesHeader);
        return true;
    }

    // Encoded words
    public static string BEncode(byte[] b, string cs) => $"=?{(string.IsNullOrEmpty(cs) ? "utf-8" : cs)}?B?{Convert.ToBase64String(b)}?=";
    public static string QEncode(byte[] b, string cs)
    {
        var sb = new StringBuilder($"=?{(string.IsNullOrEmpty(cs) ? "utf-8" : cs)}?Q?");
        foreach (var c in b) sb.Append(c == ' ' ? "_" : c > 32 && c < 127 && c != '=' && c != '?' && c != '_' ? ((char)c).ToString() : $"={c:X2}");
        return sb.Append("?=").ToString();
    }

    // Analysis
    /// <summary>MD5 of the identifying headers (key 1: with the Message-ID; key 2: without it, with the body texts).</summary>
    public string GlobalKey(string enc, bool fold, bool content)
    {
        var s = string.Join("\n", content ? "" : Message.MessageId, Field("Date"), Message.From, Message.To, Message.Subject)
            + (content ? string.Concat(Parts().Alts.Select(a => "\n" + Str(a))) : "");
        var h = MD5.HashData(Encoding.UTF8.GetBytes(s));
        if (fold) h = h[..8].Zip(h[8..], (a, b) => (byte)(a ^ b)).ToArray();
        return N.Encode(h, enc);
    }

    public StringArrayObj LinkedDomains()
    {
        var a = new StringArrayObj();
        var text = (GetBody("html") ?? "") + "\n" + (GetBody("plain") ?? "");
        a.Items.AddRange(Regex.Matches(text, @"(?:https?|ftp)://([^/\s""'<>:?#]+)", RegexOptions.IgnoreCase).Select(m => m.Groups[1].Value.ToLowerInvariant()).Distinct());
        return a;
    }

    public void UnSpamify()
    {
        Message.Subject = Regex.Replace(Message.Subject ?? "", @"^\s*(\[?\**\s*spam\s*\**\]?:?\s*)+", "", RegexOptions.IgnoreCase);
        foreach (var h in Message.Headers.Where(h => h.Field.StartsWith("X-Spam", StringComparison.OrdinalIgnoreCase)).ToList()) Message.Headers.Remove(h);
    }

    // S/MIME
    /// <summary>A fresh copy of the certificate joined with the key (the key must match it).</summary>
    public static X509Certificate2 WithKey(X509Certificate2 cert, AsymmetricAlgorithm k) => k == null ? cert : CertUtil.WithKey(cert, k);

    public static X509Certificate2 Need(CertObj c) => c?.Cert ?? throw new ArgumentException("the certificate is empty");

    public bool AddPfx(byte[] pfx, string password)
    {
        var col = X509CertificateLoader.LoadPkcs12Collection(pfx, password, X509KeyStorageFlags.Exportable);
        Certs.Keys.AddRange(col);
        return col.Count > 0;
    }

    static Oid HashOid(string name) => (name ?? "").ToLowerInvariant().Replace("-", "") switch
    {
        "sha1" => Oid.FromFriendlyName("sha1", OidGroup.HashAlgorithm),
        "sha384" => new Oid("2.16.840.1.101.3.4.2.2"),
        "sha512" => new Oid("2.16.840.1.101.3.4.2.3"),
        "md5" => new Oid("1.2.840.113549.2.5"),
        _ => new Oid("2.16.840.1.101.3.4.2.1"),
    };

    /// <summary>Makes the body multipart/signed with a detached CMS signature of the body.</summary>
    void Sign(MimeMessage m)
    {
        var cert = Certs.Signing ?? throw new InvalidOperationException("no signing certificate (SetSigningCert)");
        if (!cert.HasPrivateKey) throw new InvalidOperationException("the signing certificate has no private key");
        m.Body.Prepare(EncodingConstraint.SevenBit);
        var cms = new SignedCms(new ContentInfo(Write(m.Body)), true);
        var signer = new CmsSigner(cert) { DigestAlgorithm = HashOid(O.SigningHashAlg), IncludeOption = X509IncludeOption.WholeChain };
        if (O.SigningAlg.Contains("pss", StringComparison.OrdinalIgnoreCase)) signer.SignaturePadding = RSASignaturePadding.Pss;
        cms.ComputeSignature(signer);
        var signed = new Multipart("signed") { m.Body, NewPart("application/pkcs7-signature", "smime.p7s", cms.Encode()) };
        signed.ContentType.Parameters["protocol"] = "application/pkcs7-signature";
        signed.ContentType.Parameters["micalg"] = O.SigningHashAlg.ToLowerInvariant().Replace("sha", "sha-").Replace("--", "-");
        m.Body = signed;
    }

    /// <summary>Makes the body application/pkcs7-mime enveloped for the encryption certificates.</summary>
    void Encrypt(MimeMessage m)
    {
        if (Certs.Encrypt.Count == 0) throw new InvalidOperationException("no encryption certificate (SetEncryptCert)");
        var alg = (O.Pkcs7CryptAlg ?? "aes").ToLowerInvariant() switch
        {
            "aes" => O.Pkcs7KeyLength switch { 192 => "2.16.840.1.101.3.4.1.22", 256 => "2.16.840.1.101.3.4.1.42", _ => "2.16.840.1.101.3.4.1.2" },
            "3des" or "des3" => "1.2.840.113549.3.7",
            var a => throw new NotSupportedException("unsupported Pkcs7CryptAlg " + a),
        };
        var env = new EnvelopedCms(new ContentInfo(Write(m.Body)), new AlgorithmIdentifier(new Oid(alg)));
        var pad = O.OaepPadding ? RSAEncryptionPadding.CreateOaep(new HashAlgorithmName(O.OaepHash.ToUpperInvariant().Replace("-", ""))) : RSAEncryptionPadding.Pkcs1;
        var rcpts = new CmsRecipientCollection();
        foreach (var c in Certs.Encrypt) rcpts.Add(new CmsRecipient(c, pad));
        env.Encrypt(rcpts);
        var p = NewPart("application/pkcs7-mime", "smime.p7m", env.Encode());
        p.ContentType.Parameters["smime-type"] = "enveloped-data";
        p.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment) { FileName = "smime.p7m" };
        m.Body = p;
    }

    /// <summary>On load: verifies signatures and decrypts with the certificates at hand, leaving the inner content as the body.</summary>
    void Unwrap()
    {
        try { UnwrapAll(); }
        catch (CryptographicException e) { Info("S/MIME content left as it is: " + e.Message); }
    }

    void UnwrapAll()
    {
        for (int guard = 0; guard < 8; guard++)
        {
            var b = Message.Body;
            if (b is Multipart s && s.ContentType.IsMimeType("multipart", "signed") && s.Count == 2)
            {
                var cms = new SignedCms(new ContentInfo(Write(s[0])), true);
                cms.Decode(Data(s[1]));
                Verified(cms);
                Message.Body = s[0];
            }
            else if (b is MimePart p && (p.ContentType.IsMimeType("application", "pkcs7-mime") || p.ContentType.IsMimeType("application", "x-pkcs7-mime")))
            {
                var data = Data(p);
                if ((p.ContentType.Parameters["smime-type"] ?? "").Contains("signed"))
                {
                    var cms = new SignedCms();
                    cms.Decode(data);
                    Verified(cms);
                    Message.Body = MimeEntity.Load(new MemoryStream(cms.ContentInfo.Content));
                    continue;
                }
                O.ReceivedEncrypted = true;
                var env = new EnvelopedCms();
                env.Decode(data);
                var keys = new X509Certificate2Collection(Certs.Keys.Where(c => c.HasPrivateKey).ToArray());
                try { env.Decrypt(keys); }
                catch (CryptographicException e) { Info("not decrypted: " + e.Message); return; }
                var ri = env.RecipientInfos.Cast<RecipientInfo>().Select(r => r.RecipientIdentifier.Value).OfType<System.Security.Cryptography.Xml.X509IssuerSerial>().ToList();
                Certs.EncryptedBy = Certs.Keys.FirstOrDefault(c => ri.Any(r => r.SerialNumber.Equals(c.SerialNumber, StringComparison.OrdinalIgnoreCase)));
                O.EncryptedBy = Certs.EncryptedBy?.Subject ?? "";
                O.Decrypted = true;
                Message.Body = MimeEntity.Load(new MemoryStream(env.ContentInfo.Content));
            }
            else return;
        }
    }

    void Verified(SignedCms cms)
    {
        O.ReceivedSigned = true;
        try { cms.CheckSignature(true); O.SignaturesValid = true; }
        catch (CryptographicException e) { O.SignaturesValid = false; Info("signature not valid: " + e.Message); }
        Certs.SignedBy = cms.SignerInfos.Count > 0 ? cms.SignerInfos[0].Certificate : null;
        Certs.SignerCerts = cms.Certificates.Cast<X509Certificate2>().ToList();
        O.SignedBy = Certs.SignedBy?.Subject ?? "";
    }

    public CertChainObj SignerChain()
    {
        var leaf = Certs.SignedBy ?? throw new InvalidOperationException("the email was not signed");
        using var chain = new X509Chain();
        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllFlags;
        chain.ChainPolicy.ExtraStore.AddRange(Certs.SignerCerts.ToArray());
        chain.Build(leaf);
        var r = new CertChainObj();
        r.Certs.AddRange(chain.ChainElements.Select(e => e.Certificate));
        return r;
    }

    public CertObj FindIssuer(X509Certificate2 c) =>
        Certs.Keys.Concat(Certs.SignerCerts).Concat(Certs.Encrypt).Append(Certs.Signing).Where(x => x != null)
            .FirstOrDefault(x => x.SubjectName.RawData.AsSpan().SequenceEqual(c.IssuerName.RawData)) is X509Certificate2 i ? new CertObj { Cert = i } : null;
}
