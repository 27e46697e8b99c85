// Stand-in for the vendor's native library chilkatMono-9_5_0: class Dh; hands the work to BouncyCastle (BigInteger,
// the RFC 2409 / RFC 3526 groups, safe-prime generation).
using Org.BouncyCastle.Crypto.Agreement;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;

namespace ChilkatMono;

/// <summary>Diffie-Hellman: P (hex), G, the private exponent X made by CreateE and used by FindK.</summary>
public sealed partial class DhObj : CkBase
{
    static readonly SecureRandom Rng = new();
    public BigInteger P, X;
    public int G;
    BigInteger Pr => P ?? throw new ArgumentException("no P and G are set: call UseKnownPrime, SetPG or GenPG first");
    public bool SetPG(BigInteger p, int g) { (P, G, X) = (p, g, null); return true; }

    /// <summary>index is the group's number in RFC 2409 (1, 2) and RFC 3526 (5, 14-18).</summary>
    public bool UseKnownPrime(int index) => SetPG((index switch
    {
        1 => DHStandardGroups.rfc2409_768, 2 => DHStandardGroups.rfc2409_1024, 5 => DHStandardGroups.rfc3526_1536,
        14 => DHStandardGroups.rfc3526_2048, 15 => DHStandardGroups.rfc3526_3072, 16 => DHStandardGroups.rfc3526_4096,
        17 => DHStandardGroups.rfc3526_6144, 18 => DHStandardGroups.rfc3526_8192,
        _ => throw new ArgumentException($"no known prime {index} (1, 2, 5, 14 to 18)"),
    }).P, 2);

    /// <summary>A safe prime P of numBits bits, with the given generator.</summary>
    public bool GenPG(int numBits, int g)
    {
        var gen = new DHParametersGenerator();
        gen.Init(numBits, 20, Rng);
        return SetPG(gen.GenerateParameters().P, g);
    }

    public string CreateE(int numBits)
    {
        if (numBits < 2) throw new ArgumentException("numBits must be at least 2");
        X = new BigInteger(numBits, Rng).SetBit(numBits - 1);
        return BigInteger.ValueOf(G).ModPow(X, Pr).ToString(16).ToUpperInvariant();
    }

    public string FindK(string e)
    {
        var peer = new BigInteger(e.Trim(), 16);
        if (peer.CompareTo(BigInteger.One) <= 0 || peer.CompareTo(Pr.Subtract(BigInteger.One)) >= 0) throw new ArgumentException("E is out of range (1 < E < P-1)");
        return peer.ModPow(X ?? throw new ArgumentException("call CreateE first"), Pr).ToString(16).ToUpperInvariant();
    }
}

static unsafe class DhApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_CreateW")] static IntPtr Create() => N.New(new DhObj());
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_getGW")] static int getG(IntPtr p) => N.Obj<DhObj>(p).G;
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_pW")] static IntPtr pP(IntPtr p) => N.Base(p).Ret(N.Obj<DhObj>(p).P?.ToString(16).ToUpperInvariant() ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_createEW")] static IntPtr createE(IntPtr p, int numBits) => N.Str<DhObj>(p, o => o.CreateE(numBits));
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_findKW")] static IntPtr findK(IntPtr p, IntPtr e) => N.Str<DhObj>(p, o => o.FindK(N.S(e) ?? ""));
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_GenPGW")] static int GenPG(IntPtr p, int numBits, int g) => N.B<DhObj>(p, o => o.GenPG(numBits, g));
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_SetPGW")] static int SetPG(IntPtr p, IntPtr hex, int g) => N.B<DhObj>(p, o => o.SetPG(new BigInteger(N.S(hex)?.Trim() ?? "", 16), g));
    [UnmanagedCallersOnly(EntryPoint = "CkDhU_UseKnownPrimeW")] static void UseKnownPrime(IntPtr p, int index) => N.B<DhObj>(p, o => o.UseKnownPrime(index));
}
