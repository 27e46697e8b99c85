// Stand-in for the vendor's native library chilkatMono-9_5_0: the native state of the thin classes that other classes
// fill and read (BinData, Cert, CertChain, CkDateTime, StringArray, ...); hands the work to .NET.
using System.Security.Cryptography.X509Certificates;

namespace ChilkatMono;

public sealed partial class BinDataObj : CkBase { public byte[] Data = Array.Empty<byte>(); }
public sealed partial class CertObj : CkBase { public X509Certificate2 Cert; }
public sealed partial class CertChainObj : CkBase { public readonly List<X509Certificate2> Certs = new(); }
public sealed partial class CkDateTimeObj : CkBase { public DateTime Utc = DateTime.UtcNow; }
public sealed partial class StringArrayObj : CkBase { public readonly List<string> Items = new(); }
public sealed partial class SocketObj : CkBase { public System.Net.Sockets.Socket Socket; }
public sealed partial class MailboxesObj : CkBase { public readonly List<string> Names = new(); }
public sealed partial class MessageSetObj : CkBase { public readonly List<uint> Ids = new(); public bool HasUids; }
public sealed partial class EmailBundleObj : CkBase { public readonly List<CkBase> Emails = new(); }
public sealed partial class JsonObjectObj : CkBase { public System.Text.Json.Nodes.JsonObject Node = new(); }
public sealed partial class XmlObj : CkBase { public System.Xml.XmlElement Element; }
public sealed partial class SshObj : CkBase { public object Client; }
public sealed partial class PemObj : CkBase { public readonly List<X509Certificate2> Certs = new(); }
public sealed partial class UrlObj : CkBase { public Uri Uri; }
public sealed partial class OAuth1Obj : CkBase { }
public sealed partial class AuthAwsObj : CkBase { }
public sealed partial class AuthAzureADObj : CkBase { }
public sealed partial class AuthAzureSASObj : CkBase { }
public sealed partial class AuthAzureStorageObj : CkBase { }
public sealed partial class AuthGoogleObj : CkBase { }

static class ThinApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_CreateW")] static IntPtr BinDataCreate() => N.New(new BinDataObj());
    [UnmanagedCallersOnly(EntryPoint = "CkBinDataU_DisposeW")] static void BinDataDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCertU_CreateW")] static IntPtr CertCreate() => N.New(new CertObj());
    [UnmanagedCallersOnly(EntryPoint = "CkCertU_DisposeW")] static void CertDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_CreateW")] static IntPtr CertChainCreate() => N.New(new CertChainObj());
    [UnmanagedCallersOnly(EntryPoint = "CkCertChainU_DisposeW")] static void CertChainDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCkDateTimeU_CreateW")] static IntPtr CkDateTimeCreate() => N.New(new CkDateTimeObj());
    [UnmanagedCallersOnly(EntryPoint = "CkCkDateTimeU_DisposeW")] static void CkDateTimeDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStringArrayU_DisposeW")] static void StringArrayDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_CreateW")] static IntPtr SocketCreate() => N.New(new SocketObj());
    [UnmanagedCallersOnly(EntryPoint = "CkSocketU_DisposeW")] static void SocketDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMailboxesU_DisposeW")] static void MailboxesDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_CreateW")] static IntPtr MessageSetCreate() => N.New(new MessageSetObj());
    [UnmanagedCallersOnly(EntryPoint = "CkMessageSetU_DisposeW")] static void MessageSetDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailBundleU_DisposeW")] static void EmailBundleDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_CreateW")] static IntPtr JsonObjectCreate() => N.New(new JsonObjectObj());
    [UnmanagedCallersOnly(EntryPoint = "CkJsonObjectU_DisposeW")] static void JsonObjectDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlU_DisposeW")] static void XmlDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshU_CreateW")] static IntPtr SshCreate() => N.New(new SshObj());
    [UnmanagedCallersOnly(EntryPoint = "CkSshU_DisposeW")] static void SshDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkPemU_DisposeW")] static void PemDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUrlU_DisposeW")] static void UrlDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_CreateW")] static IntPtr OAuth1Create() => N.New(new OAuth1Obj());
    [UnmanagedCallersOnly(EntryPoint = "CkOAuth1U_DisposeW")] static void OAuth1Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_CreateW")] static IntPtr AuthAwsCreate() => N.New(new AuthAwsObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAwsU_DisposeW")] static void AuthAwsDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_CreateW")] static IntPtr AuthAzureADCreate() => N.New(new AuthAzureADObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureADU_DisposeW")] static void AuthAzureADDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_CreateW")] static IntPtr AuthAzureSASCreate() => N.New(new AuthAzureSASObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureSASU_DisposeW")] static void AuthAzureSASDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_CreateW")] static IntPtr AuthAzureStorageCreate() => N.New(new AuthAzureStorageObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAuthAzureStorageU_DisposeW")] static void AuthAzureStorageDispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAuthGoogleU_CreateW")] static IntPtr AuthGoogleCreate() => N.New(new AuthGoogleObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAuthGoogleU_DisposeW")] static void AuthGoogleDispose(IntPtr p) => N.Free(p);
}
