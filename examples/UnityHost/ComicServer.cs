// The comic server the downloader reaches through HTTPS_PROXY: a proxy on 127.0.0.1 that tunnels CONNECT into TLS
// with its own certificate for www.evtenor.example (which this host trusts, as a device trusts the real server's) and
// answers every request for a .unity3d bundle it holds, slowly enough to be canceled; others, and plain HTTP, get 404.
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

public sealed class ComicServer : IDisposable
{
    readonly TcpListener listener;
    public readonly Dictionary<string, byte[]> Bundles = new();
    public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;
    static readonly X509Certificate2 Certificate = MakeCertificate();

    static X509Certificate2 MakeCertificate()
    {
        using var key = RSA.Create(2048);
        var request = new CertificateRequest("CN=www.evtenor.example", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var names = new SubjectAlternativeNameBuilder();
        names.AddDnsName("www.evtenor.example");
        request.CertificateExtensions.Add(names.Build());
        using var made = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        return X509CertificateLoader.LoadPkcs12(made.Export(X509ContentType.Pfx), null);
    }

    public ComicServer(int port = 0)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
#pragma warning disable SYSLIB0014
        ServicePointManager.ServerCertificateValidationCallback = (_, cert, _, errors) =>
            errors == SslPolicyErrors.None || cert?.GetCertHashString() == Certificate.GetCertHashString();
#pragma warning restore SYSLIB0014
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
            Stream s = c.GetStream();
            var reader = new StreamReader(s, Encoding.ASCII);
            string line = await reader.ReadLineAsync() ?? "";
            while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
            byte[] body = null;
            if (line.StartsWith("CONNECT www.evtenor.example:443 "))
            {
                await s.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection Established\r\n\r\n"));
                var tls = new SslStream(s);
                await tls.AuthenticateAsServerAsync(Certificate);
                s = tls;
                reader = new StreamReader(s, Encoding.ASCII);
                line = await reader.ReadLineAsync() ?? "";
                while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
                Bundles.TryGetValue(Path.GetFileNameWithoutExtension(line.Split(' ')[1]), out body);
            }
            if (body == null)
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
        catch (Exception e) when (e is IOException or AuthenticationException) { }
    }

    public void Dispose() => listener.Stop();
}
