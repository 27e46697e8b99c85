// Stand-in for the vendor's native library chilkatMono-9_5_0: class Imap, the IMAP4rev1 session (RFC 3501) written by
// hand on SslStream so that raw commands, IDLE and the trace work; proxies through MailKit's proxy clients, the SSH
// tunnel through SSH.NET, messages through the Email state (MimeKit).
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;

namespace ChilkatMono;

/// <summary>One untagged or tagged server response: its text (literals replaced by {n}) and its literals.</summary>
public sealed record ImapLine(string Text, List<byte[]> Literals);

public sealed partial class EmailObj
{
    /// <summary>Where a fetched message came from: mailbox, UID, sequence number, flags, size.</summary>
    public string ImapMailbox;
    public uint ImapUid, ImapSeq;
    public int ImapSize;
    public List<string> ImapFlags = new();
    /// <summary>Attachments left on the server (AutoDownloadAttachments off): name, size, IMAP part number.</summary>
    public List<(string Name, int Size, string Part)> ImapLater = new();
}

public sealed partial class EmailBundleObj
{
    public EmailBundleObj Fill(IEnumerable<EmailObj> emails) { Emails.AddRange(emails); return this; }
}

public sealed partial class ImapObj : CkBase
{
    public bool AppendSeen, AutoDownloadAttachments = true, AutoFix = true, KeepSessionLog, PeekMode, PreferIpv6, RequireSslCertVerify, Ssl, StartTls, SslServerCertVerified;
    public string AuthMethod = "LOGIN", AuthzId = "", ClientIpAddress = "", Domain = "", HttpProxyAuthMethod = "", HttpProxyDomain = "", HttpProxyHostname = "",
        HttpProxyPassword = "", HttpProxyUsername = "", SearchCharset = "UTF-8", SeparatorChar = "/", SocksHostname = "", SocksPassword = "", SocksUsername = "",
        SslAllowedCiphers = "", SslProtocol = "default", TlsPinSet = "", ConnectedToHost = "", LastAppendedMime = "", LastCommand = "",
        LastIntermediateResponse = "", LastResponse = "", LastResponseCode = "", LoggedInUser = "", SelectedMailbox = "", TlsCipherSuite = "", TlsVersion = "";
    public int AppendUid, ConnectTimeout = 30, HttpProxyPort, NumMessages, PercentDoneScale = 100, Port = 143, ReadTimeout = 30, SendBufferSize = 32767,
        SocksPort = 1080, SocksVersion, SoRcvBuf, SoSndBuf, UidNext, UidValidity;
    public readonly StringBuilder SessionLog = new();
    public X509Certificate2 ServerCert, ClientCert;
    public readonly List<X509Certificate2> DecryptCerts = new();
    TcpClient tcp;
    Socket sock;
    Stream stream;
    int tag;
    string idleTag;
    Renci.SshNet.SshClient ssh;
    string sshHost;
    int sshPort;

    Stream S => stream ?? throw new InvalidOperationException("not connected to an IMAP server");

    void Log(string who, string text) { if (KeepSessionLog) lock (SessionLog) SessionLog.Append(who).Append(text.TrimEnd('\r', '\n')).Append("\r\n"); }

    // ---- connection ----
    public bool Connect(string host)
    {
        Disconnect();
        int port = Port != 0 ? Port : Ssl ? 993 : 143;
        Stream s;
        if (ssh != null)
        {
            var fwd = new Renci.SshNet.ForwardedPortLocal("127.0.0.1", 0, host, (uint)port);
            ssh.AddForwardedPort(fwd);
            fwd.Start();
            tcp = new TcpClient("127.0.0.1", (int)fwd.BoundPort);
            s = tcp.GetStream();
        }
        else if (SocksVersion is 4 or 5 && SocksHostname != "")
        {
            var cred = new System.Net.NetworkCredential(SocksUsername, SocksPassword);
            MailKit.Net.Proxy.ProxyClient proxy = SocksVersion == 5
                ? SocksUsername != "" ? new MailKit.Net.Proxy.Socks5Client(SocksHostname, SocksPort, cred) : new MailKit.Net.Proxy.Socks5Client(SocksHostname, SocksPort)
                : SocksUsername != "" ? new MailKit.Net.Proxy.Socks4Client(SocksHostname, SocksPort, cred) : new MailKit.Net.Proxy.Socks4Client(SocksHostname, SocksPort);
            s = proxy.Connect(host, port, ConnectTimeout * 1000);
        }
        else if (HttpProxyHostname != "")
        {
            var proxy = HttpProxyUsername != "" ? new MailKit.Net.Proxy.HttpProxyClient(HttpProxyHostname, HttpProxyPort, new System.Net.NetworkCredential(HttpProxyUsername, HttpProxyPassword, HttpProxyDomain))
                : new MailKit.Net.Proxy.HttpProxyClient(HttpProxyHostname, HttpProxyPort);
            s = proxy.Connect(host, port, ConnectTimeout * 1000);
        }
        else
        {
            var addrs = GlobalObj.Resolve(host).OrderBy(a => (a.AddressFamily == AddressFamily.InterNetworkV6) != PreferIpv6).ToArray();
            tcp = new TcpClient(addrs[0].AddressFamily);
            if (ClientIpAddress != "") tcp.Client.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(ClientIpAddress), 0));
            if (SoRcvBuf > 0) tcp.ReceiveBufferSize = SoRcvBuf;
            if (SoSndBuf > 0) tcp.SendBufferSize = SoSndBuf;
            Dial(tcp.ConnectAsync(addrs, port), host, port);
            s = tcp.GetStream();
        }
        sock = tcp?.Client ?? (s as NetworkStream)?.Socket;
        s.ReadTimeout = ReadTimeout > 0 ? ReadTimeout * 1000 : -1;
        stream = Ssl ? Tls(s, host) : s;
        ConnectedToHost = host;
        var greeting = ReadLine();
        LastResponse = greeting.Text;
        TextData(greeting.Text);
        if (!greeting.Text.StartsWith("* OK") && !greeting.Text.StartsWith("* PREAUTH")) throw new IOException("not an IMAP server: " + greeting.Text);
        if (StartTls && !Ssl)
        {
            Cmd("STARTTLS");
            stream = Tls(stream, host);
        }
        ProgressInfo("ImapConnected", host);
        return true;
    }

    Stream Tls(Stream s, string host)
    {
        var ssl = new SslStream(s, false, (_, cert, chain, errors) =>
        {
            ServerCert = cert == null ? null : new X509Certificate2(cert);
            SslServerCertVerified = TrustedRootsObj.Verify(cert, chain, errors);
            if (TlsPinSet != "" && !TlsPinSet.Split(',').Select(x => x.Trim()).Contains(Convert.ToBase64String(System.Security.Cryptography.SHA256.HashData(ServerCert.PublicKey.ExportSubjectPublicKeyInfo()))))
                return false;
            return SslServerCertVerified || !RequireSslCertVerify;
        });
        var opts = new SslClientAuthenticationOptions { TargetHost = host };
        if (ClientCert != null) opts.ClientCertificates = new X509CertificateCollection { ClientCert };
        var proto = SslProtocol.Replace(" ", "").ToLowerInvariant();
        if (proto.Contains("1.3")) opts.EnabledSslProtocols = System.Security.Authentication.SslProtocols.Tls13;
        else if (proto.Contains("1.2")) opts.EnabledSslProtocols = System.Security.Authentication.SslProtocols.Tls12;
        if (SslAllowedCiphers != "" && !OperatingSystem.IsWindows())
            opts.CipherSuitesPolicy = new CipherSuitesPolicy(SslAllowedCiphers.Split(',').Select(c => Enum.Parse<TlsCipherSuite>(c.Trim(), true)));
        ssl.AuthenticateAsClient(opts);
        TlsVersion = ssl.SslProtocol.ToString().Replace("Tls", "TLS ").Replace("13", "1.3").Replace("12", "1.2");
        TlsCipherSuite = ssl.NegotiatedCipherSuite.ToString();
        return ssl;
    }

    public bool Disconnect()
    {
        stream?.Dispose();
        tcp?.Dispose();
        stream = null;
        tcp = null;
        LoggedInUser = SelectedMailbox = "";
        idleTag = null;
        return true;
    }

    public bool IsConnected => stream != null && (tcp == null || tcp.Connected);

    /// <summary>Waits for a TCP connection for ConnectTimeout seconds (0: for ever).</summary>
    void Dial(System.Threading.Tasks.Task connect, string host, int port)
    {
        if (!connect.Wait(ConnectTimeout > 0 ? ConnectTimeout * 1000 : -1)) throw new TimeoutException($"no connection to {host}:{port} in {ConnectTimeout} s");
    }

    public bool SshOpenTunnel(string host, int port)
    {
        using var probe = new TcpClient();
        Dial(probe.ConnectAsync(host, port), host, port);
        sshHost = host; sshPort = port; return true;
    }

    public bool SshAuthenticate(string login, Renci.SshNet.AuthenticationMethod auth)
    {
        if (sshHost == null) throw new InvalidOperationException("SshOpenTunnel was not called");
        ssh?.Dispose();
        ssh = new Renci.SshNet.SshClient(new Renci.SshNet.ConnectionInfo(sshHost, sshPort, login, auth) { Timeout = TimeSpan.FromSeconds(Math.Max(ConnectTimeout, 1)) });
        ssh.Connect();
        return true;
    }

    public bool SshCloseTunnel()
    {
        if (ssh == null) throw new InvalidOperationException("no SSH tunnel is open");
        ssh.Dispose();
        ssh = null;
        return true;
    }

    // ---- the protocol engine ----
    void Send(byte[] b) { S.Write(b); S.Flush(); }

    /// <summary>Reads one response line, with the literals it announces.</summary>
    ImapLine ReadLine()
    {
        var text = new StringBuilder();
        var lits = new List<byte[]>();
        while (true)
        {
            var line = new List<byte>();
            int b;
            while ((b = S.ReadByte()) >= 0 && b != '\n') line.Add((byte)b);
            if (b < 0 && line.Count == 0) { Disconnect(); throw new IOException("the server closed the connection"); }
            string l = Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
            text.Append(l);
            var m = Regex.Match(l, @"\{(\d+)\}$");
            if (!m.Success) break;
            var lit = new byte[int.Parse(m.Groups[1].Value)];
            for (int n = 0; n < lit.Length;)
            {
                int r = S.Read(lit, n, lit.Length - n);
                if (r <= 0) throw new IOException("the server closed the connection");
                n += r;
            }
            lits.Add(lit);
        }
        var result = new ImapLine(text.ToString(), lits);
        Log("S: ", result.Text);
        return result;
    }

    /// <summary>Sends a command (with literals sent after each continuation) and returns the untagged responses; NO or BAD throw.</summary>
    public List<ImapLine> Cmd(string command, params byte[][] literals)
    {
        if (idleTag != null) throw new InvalidOperationException("IDLE is running: call IdleDone first");
        string t = "ck" + Interlocked.Increment(ref tag);
        LastCommand = command;
        Log("C: ", t + " " + (command.StartsWith("LOGIN ") ? "LOGIN ****" : command));
        ProgressInfo("ImapCmdSent", command.Split(' ')[0]);
        Send(Encoding.UTF8.GetBytes(t + " " + command + "\r\n"));
        var lines = new List<ImapLine>();
        var raw = new StringBuilder();
        int next = 0;
        while (true)
        {
            if (Aborted()) { Disconnect(); throw new OperationCanceledException("aborted by the application"); }
            var l = ReadLine();
            raw.Append(l.Text).Append("\r\n");
            if (l.Text.StartsWith("+"))
            {
                LastIntermediateResponse = l.Text;
                if (next < literals.Length) { Log("C: ", $"{{{literals[next].Length} bytes}}"); Send([.. literals[next++], (byte)'\r', (byte)'\n']); }
                continue;
            }
            if (l.Text.StartsWith(t + " "))
            {
                LastResponse = raw.ToString();
                string rest = l.Text[(t.Length + 1)..];
                LastResponseCode = rest.Split(' ')[0];
                if (LastResponseCode != "OK") throw new IOException($"{command.Split(' ')[0]}: {rest}");
                lines.Add(l);
                return lines;
            }
            TextData(l.Text);
            lines.Add(l);
        }
    }

    public static string Q(string s) => "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";

    // ---- session ----
    public bool Login(string user, string password)
    {
        if (AuthMethod.Equals("PLAIN", StringComparison.OrdinalIgnoreCase))
            Cmd("AUTHENTICATE PLAIN " + Convert.ToBase64String(Encoding.UTF8.GetBytes(AuthzId + "\0" + user + "\0" + password)));
        else
            Cmd($"LOGIN {Q(user)} {Q(password)}");
        LoggedInUser = user;
        return true;
    }

    public bool Logout() { Cmd("LOGOUT"); LoggedInUser = SelectedMailbox = ""; Disconnect(); return true; }

    public string Capability() => Cmd("CAPABILITY").First(l => l.Text.StartsWith("* CAPABILITY")).Text[2..];

    public static bool HasCapability(string name, string response) =>
        (response ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries).Any(c => c.Equals(name, StringComparison.OrdinalIgnoreCase));

    // ---- mailboxes ----
    public bool Select(string box, bool readOnly)
    {
        var lines = Cmd((readOnly ? "EXAMINE " : "SELECT ") + Q(box));
        NumMessages = Num(lines, @"^\* (\d+) EXISTS");
        UidNext = Num(lines, @"UIDNEXT (\d+)");
        UidValidity = Num(lines, @"UIDVALIDITY (\d+)");
        SelectedMailbox = box;
        return true;
    }

    static int Num(List<ImapLine> lines, string pattern)
    {
        foreach (var l in lines)
        {
            var m = Regex.Match(l.Text, pattern);
            if (m.Success) return (int)uint.Parse(m.Groups[1].Value);
        }
        return 0;
    }

    public bool CloseMailbox(string box)
    {
        if (SelectedMailbox != box) throw new InvalidOperationException($"the mailbox {box} is not selected");
        Cmd("CLOSE");
        SelectedMailbox = "";
        return true;
    }

    public MailboxesObj List(string command, string reference, string wildcard)
    {
        var r = new MailboxesObj();
        foreach (var l in Cmd($"{command} {Q(reference)} {Q(wildcard)}"))
        {
            var m = Regex.Match(l.Text, @"^\* (?:LIST|LSUB) \(([^)]*)\) (NIL|""(?:[^""\\]|\\.)*"") (.*)$");
            if (!m.Success) continue;
            if (m.Groups[2].Value != "NIL") SeparatorChar = m.Groups[2].Value.Trim('"');
            string name = m.Groups[3].Value;
            r.Names.Add(l.Literals.Count > 0 ? Encoding.UTF8.GetString(l.Literals[^1]) : name.StartsWith('"') ? Regex.Unescape(name[1..^1]) : name);
        }
        return r;
    }

    public string Status(string box) => Cmd($"STATUS {Q(box)} (MESSAGES RECENT UIDNEXT UIDVALIDITY UNSEEN)").First(l => l.Text.StartsWith("* STATUS")).Text;

    public MessageSetObj CheckForNewEmail()
    {
        if (SelectedMailbox == "") throw new InvalidOperationException("no mailbox is selected");
        int before = UidNext;
        var lines = Cmd("NOOP");
        int exists = Num(lines, @"^\* (\d+) EXISTS");
        if (exists > 0) NumMessages = exists;
        var set = Search($"UID {Math.Max(before, 1)}:*", true);
        set.Ids.RemoveAll(u => u < before);
        if (set.Ids.Count > 0) UidNext = (int)set.Ids.Max() + 1;
        return set;
    }

    public string Quota(string command, string arg) => string.Join("\r\n", Cmd(command + " " + Q(arg)).Where(l => l.Text.StartsWith("* ")).Select(l => l.Text));

    // ---- search and ids ----
    public MessageSetObj Search(string criteria, bool uid)
    {
        bool ascii = (criteria ?? "").All(c => c < 128);
        var lines = Cmd((uid ? "UID " : "") + "SEARCH " + (ascii ? "" : $"CHARSET {SearchCharset} ") + criteria);
        var set = new MessageSetObj { HasUids = uid };
        foreach (var l in lines.Where(l => l.Text.StartsWith("* SEARCH")))
            set.Ids.AddRange(l.Text[8..].Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(uint.Parse));
        return set;
    }

    public static string Ids(MessageSetObj set) =>
        set == null || set.Ids.Count == 0 ? throw new ArgumentException("the message set is empty") : string.Join(",", set.Ids);

    // ---- fetch ----
    /// <summary>Fetches messages ("BODY" for whole messages, "HEADER" for headers) and builds Email objects.</summary>
    public List<EmailObj> Fetch(string ids, bool uid, string what)
    {
        string section = what == "HEADER" ? "BODY.PEEK[HEADER]" : PeekMode ? "BODY.PEEK[]" : "BODY[]";
        var result = new List<EmailObj>();
        var lines = Cmd($"{(uid ? "UID " : "")}FETCH {ids} (UID FLAGS RFC822.SIZE {section})").Where(l => Regex.IsMatch(l.Text, @"^\* \d+ FETCH")).ToList();
        int i = 0;
        foreach (var l in lines)
        {
            if (l.Literals.Count == 0) continue;
            var e = new EmailObj();
            e.Certs.Keys.AddRange(DecryptCerts);
            e.Load(l.Literals[^1]);
            e.ImapMailbox = SelectedMailbox;
            e.ImapSeq = uint.Parse(Regex.Match(l.Text, @"^\* (\d+)").Groups[1].Value);
            e.ImapUid = uint.Parse(Regex.Match(l.Text, @"UID (\d+)").Groups[1].Value);
            e.ImapSize = int.Parse(Regex.Match(l.Text, @"RFC822\.SIZE (\d+)").Groups[1].Value);
            e.ImapFlags = Flags(l.Text);
            if (what != "HEADER" && !AutoDownloadAttachments) LeaveAttachments(e);
            result.Add(e);
            if (PercentDone(++i * PercentDoneScale / lines.Count)) throw new OperationCanceledException("aborted by the application");
        }
        return result;
    }

    public EmailObj FetchOne(int id, bool uid, string what) =>
        Fetch(id.ToString(), uid, what).FirstOrDefault() ?? throw new ArgumentException($"no message with {(uid ? "UID" : "sequence number")} {id}");

    public byte[] FetchMime(int id, bool uid, bool header)
    {
        var l = Cmd($"{(uid ? "UID " : "")}FETCH {id} ({(header ? "BODY.PEEK[HEADER]" : PeekMode ? "BODY.PEEK[]" : "BODY[]")})")
            .FirstOrDefault(x => Regex.IsMatch(x.Text, @"^\* \d+ FETCH") && x.Literals.Count > 0);
        return l?.Literals[^1] ?? throw new ArgumentException($"no message with {(uid ? "UID" : "sequence number")} {id}");
    }

    static List<string> Flags(string text) =>
        Regex.Match(text, @"FLAGS \(([^)]*)\)").Groups[1].Value.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();

    /// <summary>The IMAP part numbers of a message's leaf parts (RFC 3501 6.4.5).</summary>
    static IEnumerable<(MimeKit.MimeEntity Part, string Number)> Numbered(MimeKit.MimeEntity e, string prefix)
    {
        if (e is MimeKit.Multipart mp)
        {
            for (int i = 0; i < mp.Count; i++)
                foreach (var x in Numbered(mp[i], prefix + (i + 1) + ".")) yield return x;
        }
        else yield return (e, prefix.TrimEnd('.'));
    }

    void LeaveAttachments(EmailObj e)
    {
        var numbers = Numbered(e.Message.Body, "").ToDictionary(x => x.Part, x => x.Number == "" ? "1" : x.Number);
        foreach (var a in e.Attachments)
        {
            var ms = new MemoryStream();
            a.Content.DecodeTo(ms);
            e.ImapLater.Add((a.FileName ?? "", (int)ms.Length, numbers[a]));
            e.DropAttachment(a);
        }
    }

    public int NumAttach(EmailObj e) => e.ImapLater.Count > 0 ? e.ImapLater.Count : e.Attachments.Count;

    public (string Name, int Size) AttachInfo(EmailObj e, int i)
    {
        if (e.ImapLater.Count > 0) { var x = EmailObj.At(e.ImapLater, i, "attachment"); return (x.Name, x.Size); }
        var a = e.Attachment(i);
        var ms = new MemoryStream();
        a.Content.DecodeTo(ms);
        return (a.FileName ?? "", (int)ms.Length);
    }

    /// <summary>An attachment's bytes: from the email, or fetched from the server when it was left there.</summary>
    public byte[] Attachment(EmailObj e, int i)
    {
        if (e == null) throw new ArgumentException("no email given");
        var ms = new MemoryStream();
        if (e.ImapLater.Count == 0) { e.Attachment(i).Content.DecodeTo(ms); return ms.ToArray(); }
        var x = EmailObj.At(e.ImapLater, i, "attachment");
        if (e.ImapMailbox != SelectedMailbox) Select(e.ImapMailbox, true);
        var l = Cmd($"UID FETCH {e.ImapUid} (BODY.PEEK[{x.Part}.MIME] BODY.PEEK[{x.Part}])").First(y => y.Literals.Count >= 2);
        var part = (MimeKit.MimePart)MimeKit.MimeEntity.Load(new MemoryStream([.. l.Literals[0], .. l.Literals[1]]));
        part.Content.DecodeTo(ms);
        return ms.ToArray();
    }

    public bool SaveAttachment(EmailObj e, int i, string path)
    {
        var data = Attachment(e, i);
        if (Directory.Exists(path)) path = Path.Combine(path, AttachInfo(e, i).Name);
        File.WriteAllBytes(path, data);
        return true;
    }

    // ---- flags, copy, move ----
    public string FetchFlags(int id, bool uid) =>
        string.Join(" ", Flags(Cmd($"{(uid ? "UID " : "")}FETCH {id} (FLAGS)").FirstOrDefault(l => l.Text.Contains("FETCH"))?.Text ?? throw new ArgumentException($"no message {id}")));

    public bool Store(string ids, bool uid, string flags, int value)
    {
        Cmd($"{(uid ? "UID " : "")}STORE {ids} {(value != 0 ? "+" : "-")}FLAGS.SILENT ({flags})");
        return true;
    }

    public bool SetMailFlag(EmailObj e, string flag, int value)
    {
        if (e == null || e.ImapUid == 0) throw new ArgumentException("the email was not fetched from IMAP");
        Store(e.ImapUid.ToString(), true, flag, value);
        e.ImapFlags.RemoveAll(f => f.Equals(flag, StringComparison.OrdinalIgnoreCase));
        if (value != 0) e.ImapFlags.Add(flag);
        return true;
    }

    public bool RefetchMailFlags(EmailObj e)
    {
        if (e == null || e.ImapUid == 0) throw new ArgumentException("the email was not fetched from IMAP");
        e.ImapFlags = FetchFlags((int)e.ImapUid, true).Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        return true;
    }

    public bool CopyOrMove(string verb, string ids, bool uid, string box) { Cmd($"{(uid ? "UID " : "")}{verb} {ids} {Q(box)}"); return true; }

    // ---- append ----
    public bool Append(string box, byte[] mime, string date, bool seen, bool flagged, bool answered, bool draft)
    {
        var flags = new List<string>();
        if (seen || AppendSeen) flags.Add("\\Seen");
        if (flagged) flags.Add("\\Flagged");
        if (answered) flags.Add("\\Answered");
        if (draft) flags.Add("\\Draft");
        string when = "";
        if (!string.IsNullOrEmpty(date))
        {
            var d = MimeKit.Utils.DateUtils.TryParse(date, out var dt) ? dt : throw new FormatException("not an RFC 822 date: " + date);
            when = " " + Q(d.ToString("dd-MMM-yyyy HH:mm:ss ", System.Globalization.CultureInfo.InvariantCulture) + d.ToString("zzz").Replace(":", ""));
        }
        var lines = Cmd($"APPEND {Q(box)} ({string.Join(" ", flags)}){when} {{{mime.Length}}}", mime);
        AppendUid = Num(lines, @"APPENDUID \d+ (\d+)");
        LastAppendedMime = Encoding.UTF8.GetString(mime);
        return true;
    }

    // ---- IDLE ----
    public bool IdleStart()
    {
        if (idleTag != null) throw new InvalidOperationException("IDLE is already running");
        string t = "ck" + Interlocked.Increment(ref tag);
        LastCommand = "IDLE";
        Log("C: ", t + " IDLE");
        Send(Encoding.ASCII.GetBytes(t + " IDLE\r\n"));
        while (true)
        {
            var l = ReadLine();
            if (l.Text.StartsWith("+")) { LastIntermediateResponse = l.Text; idleTag = t; return true; }
            if (l.Text.StartsWith(t + " ")) throw new IOException("IDLE: " + l.Text);
        }
    }

    /// <summary>The untagged responses (new mail, expunges, flag changes) that arrive within the timeout.</summary>
    public string IdleCheck(int timeoutMs)
    {
        if (idleTag == null) throw new InvalidOperationException("IDLE is not running: call IdleStart first");
        var sb = new StringBuilder();
        var end = Environment.TickCount64 + Math.Max(timeoutMs, 0);
        while (sock.Poll((int)Math.Max(0, end - Environment.TickCount64) * 1000, SelectMode.SelectRead))
        {
            var l = ReadLine();
            sb.Append(l.Text).Append("\r\n");
            TextData(l.Text);
        }
        return sb.ToString();
    }

    public bool IdleDone()
    {
        if (idleTag == null) throw new InvalidOperationException("IDLE is not running");
        Send("DONE\r\n"u8.ToArray());
        string t = idleTag;
        idleTag = null;
        while (true)
        {
            var l = ReadLine();
            if (l.Text.StartsWith(t + " ")) return l.Text.StartsWith(t + " OK") ? true : throw new IOException(l.Text);
        }
    }

    // ---- raw commands ----
    public string Raw(string command)
    {
        Cmd(command);
        return LastResponse;
    }

    public byte[] RawBytes(byte[] command)
    {
        string t = "ck" + Interlocked.Increment(ref tag);
        Send([.. Encoding.ASCII.GetBytes(t + " "), .. command, .. (command.Length > 0 && command[^1] == '\n' ? Array.Empty<byte>() : "\r\n"u8.ToArray())]);
        LastCommand = Encoding.UTF8.GetString(command).TrimEnd();
        var ms = new MemoryStream();
        while (true)
        {
            var l = ReadLine();
            ms.Write(Encoding.UTF8.GetBytes(l.Text + "\r\n"));
            foreach (var lit in l.Literals) ms.Write(lit);
            if (l.Text.StartsWith(t + " ")) break;
        }
        LastResponse = Encoding.UTF8.GetString(ms.ToArray());
        return ms.ToArray();
    }

    public StringArrayObj Mimes(string ids, bool uid)
    {
        var r = new StringArrayObj();
        foreach (var l in Cmd($"{(uid ? "UID " : "")}FETCH {ids} ({(PeekMode ? "BODY.PEEK[]" : "BODY[]")})").Where(l => l.Literals.Count > 0))
            r.Items.Add(Encoding.UTF8.GetString(l.Literals[^1]));
        return r;
    }

    /// <summary>Fetches count messages from sequence number start: those fetched and those missing go to the two sets.</summary>
    public EmailBundleObj FetchChunk(int start, int count, MessageSetObj failed, MessageSetObj fetched)
    {
        if (count <= 0) throw new ArgumentException("the count must be positive");
        var emails = Fetch($"{start}:{start + count - 1}", false, "BODY");
        var got = emails.Select(e => e.ImapSeq).ToHashSet();
        for (uint i = (uint)start; i < start + count && i <= NumMessages; i++)
            (got.Contains(i) ? fetched : failed)?.Ids.Add(i);
        return new EmailBundleObj().Fill(emails);
    }

    // ---- certificates ----
    public bool AddPfx(byte[] pfx, string password)
    {
        var certs = X509CertificateLoader.LoadPkcs12Collection(pfx, password, X509KeyStorageFlags.Exportable);
        DecryptCerts.AddRange(certs.Where(c => c.HasPrivateKey));
        return true;
    }
}
