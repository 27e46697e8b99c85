// Stand-in for the vendor's native library chilkatMono-9_5_0: class SocksProxy, the server side of SOCKS 4, 4a and 5
// (RFC 1928, RFC 1929) written by hand on System.Net.Sockets; tunnels listed with System.Xml.Linq.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;

namespace ChilkatMono;

public sealed class SocksTunnel
{
    public string ClientIp, ServerIp, Login;
    public int ClientPort, ServerPort, Version;
    public long ToServer, ToClient;
    public System.Net.Sockets.Socket Client, Server;
    public System.Threading.Tasks.Task Done;
}

public sealed partial class SocksProxyObj : CkBase
{
    public string ClientIp = "", ServerIp = "", Login = "", Password = "", ListenBindIpAddress = "", OutboundBindIpAddress = "";
    public int ClientPort, ServerPort, SocksVersion, OutboundBindPort;
    public bool AllowUnauthenticatedSocks5, AuthenticatedSocks5;
    readonly List<SocksTunnel> tunnels = new();
    TcpListener listener;
    System.Net.Sockets.Socket client;
    byte[] methods;
    bool requestRead;

    /// <summary>The class has no HeartbeatMs property: AbortCheck fires every 100 ms while WaitForConnection waits.</summary>
    public SocksProxyObj() => HeartbeatMs = 100;

    public bool ConnectionPending => client != null || listener?.Pending() == true;

    public bool Initialize(int port)
    {
        listener?.Stop();
        listener = new TcpListener(ListenBindIpAddress == "" ? IPAddress.Any : IPAddress.Parse(ListenBindIpAddress), port);
        listener.Start();
        return true;
    }

    byte[] Read(int n)
    {
        var b = new byte[n];
        for (int i = 0, k; i < n; i += k)
            if ((k = client.Receive(b, i, n - i, SocketFlags.None)) == 0) throw new IOException("the client closed the connection");
        return b;
    }

    string ReadZ() { var b = new List<byte>(); for (byte c; (c = Read(1)[0]) != 0;) b.Add(c); return Encoding.UTF8.GetString(b.ToArray()); }

    /// <summary>Accepts a client and reads its request (SOCKS 4/4a) or its greeting (SOCKS 5).</summary>
    public bool WaitForConnection(int maxWaitMs)
    {
        if (listener == null) throw new InvalidOperationException("not listening: call Initialize first");
        if (client != null) throw new InvalidOperationException("the current connection waits for AllowConnection or RejectConnection");
        long end = Environment.TickCount64 + maxWaitMs;
        while (!listener.Pending())
        {
            if (Aborted()) throw new OperationCanceledException("aborted by the application");
            if (maxWaitMs > 0 && Environment.TickCount64 > end) throw new TimeoutException($"no client connected within {maxWaitMs} ms");
            Thread.Sleep(10);
        }
        client = listener.AcceptSocket();
        client.ReceiveTimeout = 30000;
        var ep = (IPEndPoint)client.RemoteEndPoint;
        (ClientIp, ClientPort, Login, Password, AuthenticatedSocks5, requestRead) = (ep.Address.MapToIPv4().ToString(), ep.Port, "", "", false, false);
        ProgressInfo("ClientConnected", $"{ClientIp}:{ClientPort}");
        try
        {
            SocksVersion = Read(1)[0];
            if (SocksVersion == 5) { methods = Read(Read(1)[0]); return true; }
            if (SocksVersion != 4) throw new InvalidDataException($"not a SOCKS 4 or 5 client (version byte {SocksVersion})");
            var h = Read(7);
            ServerPort = h[1] << 8 | h[2];
            Login = ReadZ();
            ServerIp = h[3] == 0 && h[4] == 0 && h[5] == 0 && h[6] != 0 ? ReadZ() : new IPAddress(h[3..7]).ToString();
            if (h[0] != 1) { Reply(false); throw new NotSupportedException("only CONNECT requests are supported"); }
            requestRead = true;
            return true;
        }
        catch { Close(); throw; }
    }

    /// <summary>SOCKS 5: chooses the method (login and password, or none when allowed), then reads the CONNECT request.</summary>
    public bool ProceedSocks5()
    {
        if (client == null || SocksVersion != 5 || requestRead) throw new InvalidOperationException("no SOCKS 5 connection waits for its handshake");
        try
        {
            byte m = methods.Contains((byte)2) ? (byte)2 : methods.Contains((byte)0) && AllowUnauthenticatedSocks5 ? (byte)0 : (byte)0xFF;
            client.Send(new byte[] { 5, m });
            if (m == 0xFF) throw new UnauthorizedAccessException("the client offers no acceptable authentication method");
            if (m == 2)
            {
                Read(1);
                Login = Encoding.UTF8.GetString(Read(Read(1)[0]));
                Password = Encoding.UTF8.GetString(Read(Read(1)[0]));
                AuthenticatedSocks5 = true;
                client.Send(new byte[] { 1, 0 });
            }
            var h = Read(4);
            ServerIp = h[3] switch
            {
                1 => new IPAddress(Read(4)).ToString(),
                4 => new IPAddress(Read(16)).ToString(),
                3 => Encoding.ASCII.GetString(Read(Read(1)[0])),
                _ => throw new InvalidDataException("unknown address type " + h[3]),
            };
            var port = Read(2);
            ServerPort = port[0] << 8 | port[1];
            if (h[1] != 1) { Reply(false, 7); throw new NotSupportedException("only CONNECT requests are supported"); }
            requestRead = true;
            return true;
        }
        catch { Close(); throw; }
    }

    void Reply(bool ok, byte code = 2, IPEndPoint bound = null)
    {
        var ip = bound?.Address.MapToIPv4().GetAddressBytes() ?? new byte[4];
        byte[] port = { (byte)((bound?.Port ?? 0) >> 8), (byte)(bound?.Port ?? 0) };
        client.Send(SocksVersion == 4 ? new byte[] { 0, (byte)(ok ? 0x5A : 0x5B), port[0], port[1], ip[0], ip[1], ip[2], ip[3] }
            : new byte[] { 5, (byte)(ok ? 0 : code), 0, 1, ip[0], ip[1], ip[2], ip[3], port[0], port[1] });
    }

    void Close() { client?.Dispose(); client = null; }

    void Decided()
    {
        if (client == null || !requestRead) throw new InvalidOperationException("no connection request waits for a decision");
    }

    public bool Reject()
    {
        Decided();
        try { Reply(false); } finally { Close(); }
        return true;
    }

    /// <summary>Connects to the server the client asked for, answers the client, and relays both ways.</summary>
    public bool Allow()
    {
        Decided();
        System.Net.Sockets.Socket s = null;
        try
        {
            var addr = IPAddress.TryParse(ServerIp, out var a) ? a : GlobalObj.Resolve(ServerIp)[0];
            s = new System.Net.Sockets.Socket(addr.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            if (OutboundBindIpAddress != "" || OutboundBindPort != 0)
                s.Bind(new IPEndPoint(OutboundBindIpAddress == "" ? (addr.AddressFamily == AddressFamily.InterNetwork ? IPAddress.Any : IPAddress.IPv6Any) : GlobalObj.Resolve(OutboundBindIpAddress)[0], OutboundBindPort));
            s.Connect(addr, ServerPort);
        }
        catch (Exception e)
        {
            s?.Dispose();
            try { Reply(false, (byte)(e is SocketException { SocketErrorCode: SocketError.ConnectionRefused } ? 5 : 4)); } catch (SocketException) { }
            Close();
            throw;
        }
        Reply(true, 0, (IPEndPoint)s.LocalEndPoint);
        var t = new SocksTunnel { ClientIp = ClientIp, ClientPort = ClientPort, ServerIp = ServerIp, ServerPort = ServerPort, Login = Login, Version = SocksVersion, Client = client, Server = s };
        client = null;
        t.Done = System.Threading.Tasks.Task.WhenAll(
            System.Threading.Tasks.Task.Run(() => Pump(t.Client, t.Server, n => t.ToServer += n)),
            System.Threading.Tasks.Task.Run(() => Pump(t.Server, t.Client, n => t.ToClient += n)))
            .ContinueWith(_ => { t.Client.Dispose(); t.Server.Dispose(); lock (tunnels) tunnels.Remove(t); });
        lock (tunnels) tunnels.Add(t);
        ProgressInfo("TunnelStarted", $"{ServerIp}:{ServerPort}");
        return true;
    }

    static void Pump(System.Net.Sockets.Socket from, System.Net.Sockets.Socket to, Action<int> count)
    {
        var buf = new byte[16384];
        try
        {
            for (int n; (n = from.Receive(buf)) > 0; count(n)) to.Send(buf, 0, n, SocketFlags.None);
            to.Shutdown(SocketShutdown.Send);
        }
        catch (Exception e) when (e is SocketException or ObjectDisposedException) { }
    }

    public string TunnelsXml()
    {
        lock (tunnels)
            return new XElement("tunnels", tunnels.Select(t => new XElement("tunnel", new XAttribute("clientIp", t.ClientIp), new XAttribute("clientPort", t.ClientPort),
                new XAttribute("serverIp", t.ServerIp), new XAttribute("serverPort", t.ServerPort), new XAttribute("socksVersion", t.Version),
                new XAttribute("login", t.Login), new XAttribute("bytesToServer", t.ToServer), new XAttribute("bytesToClient", t.ToClient)))).ToString();
    }

    public bool StopAll(int maxWaitMs)
    {
        SocksTunnel[] all;
        lock (tunnels) all = tunnels.ToArray();
        foreach (var s in all.SelectMany(t => new[] { t.Client, t.Server }))
            try { s.Shutdown(SocketShutdown.Both); } catch (Exception e) when (e is SocketException or ObjectDisposedException) { }
        System.Threading.Tasks.Task.WaitAll(all.Select(t => t.Done).ToArray(), maxWaitMs > 0 ? maxWaitMs : -1);
        return true;
    }
}

static unsafe class SocksProxyApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new SocksProxyObj());
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getAllowUnauthenticatedSocks5W")] static int getAllowUnauthenticatedSocks5(IntPtr p) => N.Obj<SocksProxyObj>(p).AllowUnauthenticatedSocks5 ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putAllowUnauthenticatedSocks5W")] static void putAllowUnauthenticatedSocks5(IntPtr p, int v) => N.Obj<SocksProxyObj>(p).AllowUnauthenticatedSocks5 = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getAuthenticatedSocks5W")] static int getAuthenticatedSocks5(IntPtr p) => N.Obj<SocksProxyObj>(p).AuthenticatedSocks5 ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_clientIpW")] static IntPtr clientIp(IntPtr p) => N.Base(p).Ret(N.Obj<SocksProxyObj>(p).ClientIp);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getClientPortW")] static int getClientPort(IntPtr p) => N.Obj<SocksProxyObj>(p).ClientPort;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getConnectionPendingW")] static int getConnectionPending(IntPtr p) => N.Obj<SocksProxyObj>(p).ConnectionPending ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_listenBindIpAddressW")] static IntPtr listenBindIpAddress(IntPtr p) => N.Base(p).Ret(N.Obj<SocksProxyObj>(p).ListenBindIpAddress);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putListenBindIpAddressW")] static void putListenBindIpAddress(IntPtr p, IntPtr v) => N.Obj<SocksProxyObj>(p).ListenBindIpAddress = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_loginW")] static IntPtr login(IntPtr p) => N.Base(p).Ret(N.Obj<SocksProxyObj>(p).Login);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_outboundBindIpAddressW")] static IntPtr outboundBindIpAddress(IntPtr p) => N.Base(p).Ret(N.Obj<SocksProxyObj>(p).OutboundBindIpAddress);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putOutboundBindIpAddressW")] static void putOutboundBindIpAddress(IntPtr p, IntPtr v) => N.Obj<SocksProxyObj>(p).OutboundBindIpAddress = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getOutboundBindPortW")] static int getOutboundBindPort(IntPtr p) => N.Obj<SocksProxyObj>(p).OutboundBindPort;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_putOutboundBindPortW")] static void putOutboundBindPort(IntPtr p, int v) => N.Obj<SocksProxyObj>(p).OutboundBindPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_passwordW")] static IntPtr password(IntPtr p) => N.Base(p).Ret(N.Obj<SocksProxyObj>(p).Password);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_serverIpW")] static IntPtr serverIp(IntPtr p) => N.Base(p).Ret(N.Obj<SocksProxyObj>(p).ServerIp);
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getServerPortW")] static int getServerPort(IntPtr p) => N.Obj<SocksProxyObj>(p).ServerPort;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getSocksVersionW")] static int getSocksVersion(IntPtr p) => N.Obj<SocksProxyObj>(p).SocksVersion;
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_AllowConnectionW")] static int AllowConnection(IntPtr p) => N.B<SocksProxyObj>(p, o => o.Allow());
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_getTunnelsXmlW")] static IntPtr getTunnelsXml(IntPtr p) => N.Str<SocksProxyObj>(p, o => o.TunnelsXml());
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_InitializeW")] static int Initialize(IntPtr p, int port) => N.B<SocksProxyObj>(p, o => o.Initialize(port));
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_ProceedSocks5W")] static int ProceedSocks5(IntPtr p) => N.B<SocksProxyObj>(p, o => o.ProceedSocks5());
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_RejectConnectionW")] static int RejectConnection(IntPtr p) => N.B<SocksProxyObj>(p, o => o.Reject());
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_StopAllTunnelsW")] static int StopAllTunnels(IntPtr p, int ms) => N.B<SocksProxyObj>(p, o => o.StopAll(ms));
    [UnmanagedCallersOnly(EntryPoint = "CkSocksProxyU_WaitForConnectionW")] static int WaitForConnection(IntPtr p, int ms) => N.B<SocksProxyObj>(p, o => o.WaitForConnection(ms));
}
