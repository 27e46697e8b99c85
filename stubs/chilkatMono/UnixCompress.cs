// Stand-in for the vendor's native library chilkatMono-9_5_0: class UnixCompress (.Z); hands the work to SharpZipLib's
// LzwInputStream, the LzwWriter in Compression.cs and System.Formats.Tar.
using System.Formats.Tar;
using ICSharpCode.SharpZipLib.Lzw;
namespace ChilkatMono;

public sealed partial class UnixCompressObj : CkBase
{
    /// <summary>Unpacks a .tar.Z into destDir; names starting with / are kept absolute unless noAbsolute.</summary>
    public bool UnTarZ(string zPath, string destDir, bool noAbsolute)
    {
        using var from = File.OpenRead(zPath);
        using var tar = new TarReader(new LzwInputStream(from));
        Directory.CreateDirectory(destDir);
        for (TarEntry e; (e = tar.GetNextEntry()) != null;)
        {
            string path = Path.Combine(destDir, noAbsolute ? e.Name.TrimStart('/') : e.Name);
            if (PercentDone((int)(from.Position * 100 / Math.Max(from.Length, 1)))) throw new OperationCanceledException("aborted by the application");
            ProgressInfo("untarFile", path);
            if (e.EntryType == TarEntryType.Directory) Directory.CreateDirectory(path);
            else if (e.EntryType is TarEntryType.RegularFile or TarEntryType.V7RegularFile)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                e.ExtractToFile(path, true);
            }
            else Info("skipped " + e.EntryType + ": " + e.Name);
        }
        return true;
    }
}

static unsafe class UnixCompressApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new UnixCompressObj());
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_getAbortCurrentW")] static int getAbortCurrent(IntPtr p) => N.Base(p).AbortCurrent ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putAbortCurrentW")] static void putAbortCurrent(IntPtr p, int v) => N.Base(p).AbortCurrent = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_IsUnlockedW")] static int IsUnlocked(IntPtr p) => 0;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressFileW")] static int CompressFile(IntPtr p, IntPtr a, IntPtr b) => N.B<UnixCompressObj>(p, o => Codec.Files(o, "lzw", N.S(a), N.S(b), true));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressFileAsyncW")] static IntPtr CompressFileAsync(IntPtr p, IntPtr a, IntPtr b) { string s = N.S(a), d = N.S(b); return N.Async<UnixCompressObj>(p, o => Codec.Files(o, "lzw", s, d, true)); }
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressFileToMemW")] static int CompressFileToMem(IntPtr p, IntPtr a, IntPtr r) => N.Bytes<UnixCompressObj>(p, r, o => Codec.Mem(o, "lzw", File.ReadAllBytes(N.S(a)), true));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressFileToMemAsyncW")] static IntPtr CompressFileToMemAsync(IntPtr p, IntPtr a) { string s = N.S(a); return N.Async<UnixCompressObj>(p, o => Codec.Mem(o, "lzw", File.ReadAllBytes(s), true)); }
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressMemoryW")] static int CompressMemory(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<UnixCompressObj>(p, r, o => Codec.Mem(o, "lzw", N.Data(d), true));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressMemToFileW")] static int CompressMemToFile(IntPtr p, IntPtr d, IntPtr a) => N.B<UnixCompressObj>(p, o => Codec.MemToFile(o, "lzw", N.Data(d), N.S(a), true));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressFileW")] static int UncompressFile(IntPtr p, IntPtr a, IntPtr b) => N.B<UnixCompressObj>(p, o => Codec.Files(o, "lzw", N.S(a), N.S(b), false));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressFileAsyncW")] static IntPtr UncompressFileAsync(IntPtr p, IntPtr a, IntPtr b) { string s = N.S(a), d = N.S(b); return N.Async<UnixCompressObj>(p, o => Codec.Files(o, "lzw", s, d, false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressFileToMemW")] static int UncompressFileToMem(IntPtr p, IntPtr a, IntPtr r) => N.Bytes<UnixCompressObj>(p, r, o => Codec.Mem(o, "lzw", File.ReadAllBytes(N.S(a)), false));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressFileToMemAsyncW")] static IntPtr UncompressFileToMemAsync(IntPtr p, IntPtr a) { string s = N.S(a); return N.Async<UnixCompressObj>(p, o => Codec.Mem(o, "lzw", File.ReadAllBytes(s), false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressMemoryW")] static int UncompressMemory(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<UnixCompressObj>(p, r, o => Codec.Mem(o, "lzw", N.Data(d), false));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressMemToFileW")] static int UncompressMemToFile(IntPtr p, IntPtr d, IntPtr a) => N.B<UnixCompressObj>(p, o => Codec.MemToFile(o, "lzw", N.Data(d), N.S(a), false));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressStringW")] static int CompressString(IntPtr p, IntPtr s, IntPtr cs, IntPtr r) => N.Bytes<UnixCompressObj>(p, r, o => Codec.Mem(o, "lzw", N.Charset(N.S(cs)).GetBytes(N.S(s) ?? ""), true));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_CompressStringToFileW")] static int CompressStringToFile(IntPtr p, IntPtr s, IntPtr cs, IntPtr a) => N.B<UnixCompressObj>(p, o => Codec.MemToFile(o, "lzw", N.Charset(N.S(cs)).GetBytes(N.S(s) ?? ""), N.S(a), true));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_uncompressFileToStringW")] static IntPtr UncompressFileToString(IntPtr p, IntPtr a, IntPtr cs) => N.Str<UnixCompressObj>(p, o => N.Charset(N.S(cs)).GetString(Codec.Mem(o, "lzw", File.ReadAllBytes(N.S(a)), false)));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UncompressFileToStringAsyncW")] static IntPtr UncompressFileToStringAsync(IntPtr p, IntPtr a, IntPtr cs) { string s = N.S(a), c = N.S(cs); return N.Async<UnixCompressObj>(p, o => N.Charset(c).GetString(Codec.Mem(o, "lzw", File.ReadAllBytes(s), false))); }
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_uncompressStringW")] static IntPtr UncompressString(IntPtr p, IntPtr d, IntPtr cs) => N.Str<UnixCompressObj>(p, o => N.Charset(N.S(cs)).GetString(Codec.Mem(o, "lzw", N.Data(d), false)));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UnTarZW")] static int UnTarZ(IntPtr p, IntPtr a, IntPtr b, int noAbs) => N.B<UnixCompressObj>(p, o => o.UnTarZ(N.S(a), N.S(b), noAbs != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkUnixCompressU_UnTarZAsyncW")] static IntPtr UnTarZAsync(IntPtr p, IntPtr a, IntPtr b, int noAbs) { string s = N.S(a), d = N.S(b); return N.Async<UnixCompressObj>(p, o => o.UnTarZ(s, d, noAbs != 0)); }
}
