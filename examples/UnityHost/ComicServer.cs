// The comic server the downloader reaches through HTTP_PROXY: an HTTP proxy on 127.0.0.1 that answers every
// request for a .unity3d bundle it holds, slowly enough to be canceled; others get 404.
using System.Net;
using System.Net.Sockets;
using System.Text;

public sealed class ComicServer : IDisposable
{
    readonly TcpListener listener;
    public readonly Dictionary<string, byte[]> Bundles = new();
    public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

    public ComicServer(int port = 0)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        _ = Task.Run(Serve);
    }

    async Task Serve()
    {
        while (true)
        {
            TcpClient c;
            try { c = await listener.AcceptTcpClientAsync(); } catch (ObjectDisposedException) { return; } catch (SocketException) { return; }
            _ = Task.Run(() => Answer(c));
        }
    }

    async Task Answer(TcpClient c)
    {
        using (c)
        try
        {
            var s = c.GetStream();
            var reader = new StreamReader(s, Encoding.ASCII);
            string line = await reader.ReadLineAsync() ?? "";
            while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
            string name = Path.GetFileNameWithoutExtension(new Uri(line.Split(' ')[1]).AbsolutePath);
            if (!Bundles.TryGetValue(name, out var body))
            {
                await s.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"));
                return;
            }
            await s.WriteAsync(Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n"));
            for (int i = 0; i < body.Length; i += 4096)
            {
                await s.WriteAsync(body.AsMemory(i, Math.Min(4096, body.Length - i)));
                await Task.Delay(5);
            }
        }
        catch (IOException) { }
    }

    public void Dispose() => listener.Stop();
}
