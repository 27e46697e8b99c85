// Stand-in for the vendor's native library chilkatMono-9_5_0: class Bz2; hands the work to SharpZipLib's BZip2 (through Codec).
namespace ChilkatMono;

public sealed partial class Bz2Obj : CkBase
{
}

static unsafe class Bz2Api
{
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new Bz2Obj());
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getAbortCurrentW")] static int getAbortCurrent(IntPtr p) => N.Base(p).AbortCurrent ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putAbortCurrentW")] static void putAbortCurrent(IntPtr p, int v) => N.Base(p).AbortCurrent = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressFileW")] static int CompressFile(IntPtr p, IntPtr a, IntPtr b) => N.B<Bz2Obj>(p, o => Codec.Files(o, "bzip2", N.S(a), N.S(b), true));
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressFileAsyncW")] static IntPtr CompressFileAsync(IntPtr p, IntPtr a, IntPtr b) { string s = N.S(a), d = N.S(b); return N.Async<Bz2Obj>(p, o => Codec.Files(o, "bzip2", s, d, true)); }
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressFileToMemW")] static int CompressFileToMem(IntPtr p, IntPtr a, IntPtr r) => N.Bytes<Bz2Obj>(p, r, o => Codec.Mem(o, "bzip2", File.ReadAllBytes(N.S(a)), true));
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressFileToMemAsyncW")] static IntPtr CompressFileToMemAsync(IntPtr p, IntPtr a) { string s = N.S(a); return N.Async<Bz2Obj>(p, o => Codec.Mem(o, "bzip2", File.ReadAllBytes(s), true)); }
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressMemoryW")] static int CompressMemory(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Bz2Obj>(p, r, o => Codec.Mem(o, "bzip2", N.Data(d), true));
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressMemoryAsyncW")] static IntPtr CompressMemoryAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<Bz2Obj>(p, o => Codec.Mem(o, "bzip2", b, true)); }
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressMemToFileW")] static int CompressMemToFile(IntPtr p, IntPtr d, IntPtr a) => N.B<Bz2Obj>(p, o => Codec.MemToFile(o, "bzip2", N.Data(d), N.S(a), true));
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_CompressMemToFileAsyncW")] static IntPtr CompressMemToFileAsync(IntPtr p, IntPtr d, IntPtr a) { var b = N.Data(d); string s = N.S(a); return N.Async<Bz2Obj>(p, o => Codec.MemToFile(o, "bzip2", b, s, true)); }
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressFileW")] static int UncompressFile(IntPtr p, IntPtr a, IntPtr b) => N.B<Bz2Obj>(p, o => Codec.Files(o, "bzip2", N.S(a), N.S(b), false));
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressFileAsyncW")] static IntPtr UncompressFileAsync(IntPtr p, IntPtr a, IntPtr b) { string s = N.S(a), d = N.S(b); return N.Async<Bz2Obj>(p, o => Codec.Files(o, "bzip2", s, d, false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressFileToMemW")] static int UncompressFileToMem(IntPtr p, IntPtr a, IntPtr r) => N.Bytes<Bz2Obj>(p, r, o => Codec.Mem(o, "bzip2", File.ReadAllBytes(N.S(a)), false));
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressFileToMemAsyncW")] static IntPtr UncompressFileToMemAsync(IntPtr p, IntPtr a) { string s = N.S(a); return N.Async<Bz2Obj>(p, o => Codec.Mem(o, "bzip2", File.ReadAllBytes(s), false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressMemoryW")] static int UncompressMemory(IntPtr p, IntPtr d, IntPtr r) => N.Bytes<Bz2Obj>(p, r, o => Codec.Mem(o, "bzip2", N.Data(d), false));
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressMemoryAsyncW")] static IntPtr UncompressMemoryAsync(IntPtr p, IntPtr d) { var b = N.Data(d); return N.Async<Bz2Obj>(p, o => Codec.Mem(o, "bzip2", b, false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressMemToFileW")] static int UncompressMemToFile(IntPtr p, IntPtr d, IntPtr a) => N.B<Bz2Obj>(p, o => Codec.MemToFile(o, "bzip2", N.Data(d), N.S(a), false));
    [UnmanagedCallersOnly(EntryPoint = "CkBz2U_UncompressMemToFileAsyncW")] static IntPtr UncompressMemToFileAsync(IntPtr p, IntPtr d, IntPtr a) { var b = N.Data(d); string s = N.S(a); return N.Async<Bz2Obj>(p, o => Codec.MemToFile(o, "bzip2", b, s, false)); }
}
