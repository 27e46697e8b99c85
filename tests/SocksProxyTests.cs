using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace Chilkat.Tests;

public class SocksProxyTests
{
    /// <summary>A destination on 127.0.0.1 that answers each line with "echo:" and the line.</summary>
    static int EchoServer()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        System.Threading.Tasks.Task.Run(() =>
        {
            using var c = l.AcceptTcpClient();
            var s = c.GetStream();
            var r = new StreamReader(s);
            for (string line; (line = r.ReadLine()) != null;) s.Write(Encoding.ASCII.GetBytes("echo:" + line + "\n"));
            l.Stop();
        });
        return ((IPEndPoint)l.LocalEndpoint).Port;
    }

    static (SocksProxy, NetworkStream) Start(byte[] hello)
    {
        var proxy = new SocksProxy { ListenBindIpAddress = "127.0.0.1" };
        int port = Web.FreePort();
        Assert.True(proxy.Initialize(port), proxy.LastErrorText);
        var c = new TcpClient("127.0.0.1", port).GetStream();
        c.ReadTimeout = 5000;
        c.Write(hello);
        Assert.True(proxy.WaitForConnection(5000), proxy.LastErrorText);
        return (proxy, c);
    }

    static byte[] Read(NetworkStream s, int n) { var b = new byte[n]; s.ReadExactly(b); return b; }

    static byte[] Port(int p) => new[] { (byte)(p >> 8), (byte)p };

    [Fact]
    public void TunnelsSocks5WithLogin()
    {
        int dest = EchoServer();
        var (proxy, c) = Start(new byte[] { 5, 1, 2, 1, 3, (byte)'b', (byte)'o', (byte)'b', 2, (byte)'p', (byte)'w', 5, 1, 0, 1, 127, 0, 0, 1 }.Concat(Port(dest)).ToArray());
        Assert.Equal(5, proxy.SocksVersion);
        Assert.True(proxy.ProceedSocks5(), proxy.LastErrorText);
        Assert.Equal(("bob", "pw", true), (proxy.Login, proxy.Password, proxy.AuthenticatedSocks5));
        Assert.Equal(("127.0.0.1", dest, "127.0.0.1"), (proxy.ServerIp, proxy.ServerPort, proxy.ClientIp));
        Assert.True(proxy.AllowConnection(), proxy.LastErrorText);
        Assert.Equal(new byte[] { 5, 2, 1, 0, 5, 0 }, Read(c, 6));
        Read(c, 8);
        c.Write("hi\n"u8);
        Assert.Equal("echo:hi\n", Encoding.ASCII.GetString(Read(c, 8)));
        Assert.Contains($"serverPort=\"{dest}\"", proxy.GetTunnelsXml());
        Assert.Contains("login=\"bob\"", proxy.GetTunnelsXml());
        Assert.True(proxy.StopAllTunnels(2000));
        Assert.Equal(0, c.Read(new byte[1]));
        Assert.Equal("<tunnels />", proxy.GetTunnelsXml());
    }

    [Fact]
    public void TunnelsSocks4AndRejectsSocks4a()
    {
        int dest = EchoServer();
        var (proxy, c) = Start(new byte[] { 4, 1 }.Concat(Port(dest)).Concat(new byte[] { 127, 0, 0, 1, (byte)'u', 0 }).ToArray());
        Assert.Equal((4, "127.0.0.1", "u"), (proxy.SocksVersion, proxy.ServerIp, proxy.Login));
        Assert.False(proxy.ProceedSocks5());
        Assert.True(proxy.AllowConnection());
        Assert.Equal(0x5A, Read(c, 8)[1]);
        c.Write("x\n"u8);
        Assert.Equal("echo:x\n", Encoding.ASCII.GetString(Read(c, 7)));

        var (p2, c2) = Start(new byte[] { 4, 1, 0, 80, 0, 0, 0, 1, 0 }.Concat("example.test\0"u8.ToArray()).ToArray());
        Assert.Equal(("example.test", 80), (p2.ServerIp, p2.ServerPort));
        Assert.True(p2.RejectConnection());
        Assert.Equal(0x5B, Read(c2, 8)[1]);
        Assert.False(p2.AllowConnection());
        proxy.StopAllTunnels(1000);
    }

    [Fact]
    public void RefusesWhatTheRulesForbid()
    {
        Assert.False(new SocksProxy().WaitForConnection(10));
        var (proxy, c) = Start(new byte[] { 5, 1, 0 });
        Assert.False(proxy.ProceedSocks5());
        Assert.Contains("no acceptable authentication", proxy.LastErrorText);
        Assert.Equal(new byte[] { 5, 0xFF }, Read(c, 2));
        Assert.False(proxy.WaitForConnection(50));
        Assert.Contains("no client connected", proxy.LastErrorText);
        SocksProxy.AbortCheck stop = (out bool abort) => abort = true;
        proxy.setAbortCheckCb(stop);
        Assert.False(proxy.WaitForConnection(0));
        Assert.Contains("aborted", proxy.LastErrorText);
        GC.KeepAlive(stop);

        var (open, c2) = Start(new byte[] { 5, 1, 0, 5, 1, 0, 1, 127, 0, 0, 1 }.Concat(Port(Web.FreePort())).ToArray());
        open.AllowUnauthenticatedSocks5 = true;
        Assert.True(open.ProceedSocks5());
        Assert.False(open.AuthenticatedSocks5);
        Assert.False(open.AllowConnection());
        Assert.Equal(new byte[] { 5, 0, 5, 5 }, Read(c2, 4));
    }
}
