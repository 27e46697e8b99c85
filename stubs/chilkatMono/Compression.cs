// Stand-in for the vendor's native library chilkatMono-9_5_0: class Compression; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class CompressionObj : CkBase
{
}

static unsafe class CompressionApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new CompressionObj());
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkCompressionU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    // TODO CkCompressionU_algorithmW: IntPtr(IntPtr)
    // TODO CkCompressionU_putAlgorithmW: void(IntPtr,string)
    // TODO CkCompressionU_charsetW: IntPtr(IntPtr)
    // TODO CkCompressionU_putCharsetW: void(IntPtr,string)
    // TODO CkCompressionU_encodingModeW: IntPtr(IntPtr)
    // TODO CkCompressionU_putEncodingModeW: void(IntPtr,string)
    // TODO CkCompressionU_BeginCompressBytesW: int(IntPtr,IntPtr,IntPtr)
    // TODO CkCompressionU_BeginCompressBytesAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_beginCompressBytesENCW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_BeginCompressBytesENCAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_BeginCompressStringW: int(IntPtr,string,IntPtr)
    // TODO CkCompressionU_BeginCompressStringAsyncW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_beginCompressStringENCW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_BeginCompressStringENCAsyncW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_BeginDecompressBytesW: int(IntPtr,IntPtr,IntPtr)
    // TODO CkCompressionU_BeginDecompressBytesAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_BeginDecompressBytesENCW: int(IntPtr,string,IntPtr)
    // TODO CkCompressionU_BeginDecompressBytesENCAsyncW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_beginDecompressStringW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_BeginDecompressStringAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_beginDecompressStringENCW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_BeginDecompressStringENCAsyncW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_CompressBdW: int(IntPtr,IntPtr)
    // TODO CkCompressionU_CompressBdAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_CompressBytesW: int(IntPtr,IntPtr,IntPtr)
    // TODO CkCompressionU_CompressBytesAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_compressBytesENCW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_CompressBytesENCAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_CompressFileW: int(IntPtr,string,string)
    // TODO CkCompressionU_CompressFileAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkCompressionU_CompressStreamW: int(IntPtr,IntPtr)
    // TODO CkCompressionU_CompressStreamAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_CompressStringW: int(IntPtr,string,IntPtr)
    // TODO CkCompressionU_CompressStringAsyncW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_compressStringENCW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_CompressStringENCAsyncW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_DecompressBdW: int(IntPtr,IntPtr)
    // TODO CkCompressionU_DecompressBdAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_DecompressBytesW: int(IntPtr,IntPtr,IntPtr)
    // TODO CkCompressionU_DecompressBytesAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_DecompressBytesENCW: int(IntPtr,string,IntPtr)
    // TODO CkCompressionU_DecompressBytesENCAsyncW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_DecompressFileW: int(IntPtr,string,string)
    // TODO CkCompressionU_DecompressFileAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkCompressionU_DecompressStreamW: int(IntPtr,IntPtr)
    // TODO CkCompressionU_DecompressStreamAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_decompressStringW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_DecompressStringAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_decompressStringENCW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_DecompressStringENCAsyncW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_EndCompressBytesW: int(IntPtr,IntPtr)
    // TODO CkCompressionU_EndCompressBytesAsyncW: IntPtr(IntPtr)
    // TODO CkCompressionU_endCompressBytesENCW: IntPtr(IntPtr)
    // TODO CkCompressionU_EndCompressBytesENCAsyncW: IntPtr(IntPtr)
    // TODO CkCompressionU_EndCompressStringW: int(IntPtr,IntPtr)
    // TODO CkCompressionU_EndCompressStringAsyncW: IntPtr(IntPtr)
    // TODO CkCompressionU_endCompressStringENCW: IntPtr(IntPtr)
    // TODO CkCompressionU_EndCompressStringENCAsyncW: IntPtr(IntPtr)
    // TODO CkCompressionU_EndDecompressBytesW: int(IntPtr,IntPtr)
    // TODO CkCompressionU_EndDecompressBytesAsyncW: IntPtr(IntPtr)
    // TODO CkCompressionU_EndDecompressBytesENCW: int(IntPtr,IntPtr)
    // TODO CkCompressionU_EndDecompressBytesENCAsyncW: IntPtr(IntPtr)
    // TODO CkCompressionU_endDecompressStringW: IntPtr(IntPtr)
    // TODO CkCompressionU_EndDecompressStringAsyncW: IntPtr(IntPtr)
    // TODO CkCompressionU_endDecompressStringENCW: IntPtr(IntPtr)
    // TODO CkCompressionU_EndDecompressStringENCAsyncW: IntPtr(IntPtr)
    // TODO CkCompressionU_MoreCompressBytesW: int(IntPtr,IntPtr,IntPtr)
    // TODO CkCompressionU_MoreCompressBytesAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_moreCompressBytesENCW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_MoreCompressBytesENCAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_MoreCompressStringW: int(IntPtr,string,IntPtr)
    // TODO CkCompressionU_MoreCompressStringAsyncW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_moreCompressStringENCW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_MoreCompressStringENCAsyncW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_MoreDecompressBytesW: int(IntPtr,IntPtr,IntPtr)
    // TODO CkCompressionU_MoreDecompressBytesAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_MoreDecompressBytesENCW: int(IntPtr,string,IntPtr)
    // TODO CkCompressionU_MoreDecompressBytesENCAsyncW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_moreDecompressStringW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_MoreDecompressStringAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkCompressionU_moreDecompressStringENCW: IntPtr(IntPtr,string)
    // TODO CkCompressionU_MoreDecompressStringENCAsyncW: IntPtr(IntPtr,string)
}
