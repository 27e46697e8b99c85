// Stand-in for the vendor's native library chilkatMono-9_5_0: class Stream; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class StreamObj : CkBase
{
}

static unsafe class StreamApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new StreamObj());
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getAbortCurrentW")] static int getAbortCurrent(IntPtr p) => N.Base(p).AbortCurrent ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putAbortCurrentW")] static void putAbortCurrent(IntPtr p, int v) => N.Base(p).AbortCurrent = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkStreamU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    // TODO CkStreamU_getCanReadW: int(IntPtr)
    // TODO CkStreamU_getCanWriteW: int(IntPtr)
    // TODO CkStreamU_getDataAvailableW: int(IntPtr)
    // TODO CkStreamU_getDefaultChunkSizeW: int(IntPtr)
    // TODO CkStreamU_putDefaultChunkSizeW: void(IntPtr,int)
    // TODO CkStreamU_getEndOfStreamW: int(IntPtr)
    // TODO CkStreamU_getIsWriteClosedW: int(IntPtr)
    // TODO CkStreamU_getLengthW: long(IntPtr)
    // TODO CkStreamU_putLengthW: void(IntPtr,long)
    // TODO CkStreamU_getLength32W: int(IntPtr)
    // TODO CkStreamU_putLength32W: void(IntPtr,int)
    // TODO CkStreamU_getNumReceivedW: long(IntPtr)
    // TODO CkStreamU_getNumSentW: long(IntPtr)
    // TODO CkStreamU_getReadFailReasonW: int(IntPtr)
    // TODO CkStreamU_getReadTimeoutMsW: int(IntPtr)
    // TODO CkStreamU_putReadTimeoutMsW: void(IntPtr,int)
    // TODO CkStreamU_sinkFileW: IntPtr(IntPtr)
    // TODO CkStreamU_putSinkFileW: void(IntPtr,string)
    // TODO CkStreamU_sourceFileW: IntPtr(IntPtr)
    // TODO CkStreamU_putSourceFileW: void(IntPtr,string)
    // TODO CkStreamU_getSourceFilePartW: int(IntPtr)
    // TODO CkStreamU_putSourceFilePartW: void(IntPtr,int)
    // TODO CkStreamU_getSourceFilePartSizeW: int(IntPtr)
    // TODO CkStreamU_putSourceFilePartSizeW: void(IntPtr,int)
    // TODO CkStreamU_getStringBomW: int(IntPtr)
    // TODO CkStreamU_putStringBomW: void(IntPtr,int)
    // TODO CkStreamU_stringCharsetW: IntPtr(IntPtr)
    // TODO CkStreamU_putStringCharsetW: void(IntPtr,string)
    // TODO CkStreamU_getWriteFailReasonW: int(IntPtr)
    // TODO CkStreamU_getWriteTimeoutMsW: int(IntPtr)
    // TODO CkStreamU_putWriteTimeoutMsW: void(IntPtr,int)
    // TODO CkStreamU_ReadBdW: int(IntPtr,IntPtr)
    // TODO CkStreamU_ReadBdAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkStreamU_ReadBytesW: int(IntPtr,IntPtr)
    // TODO CkStreamU_ReadBytesAsyncW: IntPtr(IntPtr)
    // TODO CkStreamU_readBytesENCW: IntPtr(IntPtr,string)
    // TODO CkStreamU_ReadBytesENCAsyncW: IntPtr(IntPtr,string)
    // TODO CkStreamU_ReadNBytesW: int(IntPtr,int,IntPtr)
    // TODO CkStreamU_ReadNBytesAsyncW: IntPtr(IntPtr,int)
    // TODO CkStreamU_readNBytesENCW: IntPtr(IntPtr,int,string)
    // TODO CkStreamU_ReadNBytesENCAsyncW: IntPtr(IntPtr,int,string)
    // TODO CkStreamU_ReadSbW: int(IntPtr,IntPtr)
    // TODO CkStreamU_ReadSbAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkStreamU_readStringW: IntPtr(IntPtr)
    // TODO CkStreamU_ReadStringAsyncW: IntPtr(IntPtr)
    // TODO CkStreamU_readToCRLFW: IntPtr(IntPtr)
    // TODO CkStreamU_ReadToCRLFAsyncW: IntPtr(IntPtr)
    // TODO CkStreamU_readUntilMatchW: IntPtr(IntPtr,string)
    // TODO CkStreamU_ReadUntilMatchAsyncW: IntPtr(IntPtr,string)
    // TODO CkStreamU_ResetW: void(IntPtr)
    // TODO CkStreamU_RunStreamW: int(IntPtr)
    // TODO CkStreamU_RunStreamAsyncW: IntPtr(IntPtr)
    // TODO CkStreamU_SetSinkStreamW: int(IntPtr,IntPtr)
    // TODO CkStreamU_SetSourceBytesW: int(IntPtr,IntPtr)
    // TODO CkStreamU_SetSourceStreamW: int(IntPtr,IntPtr)
    // TODO CkStreamU_SetSourceStringW: int(IntPtr,string,string)
    // TODO CkStreamU_WriteBdW: int(IntPtr,IntPtr)
    // TODO CkStreamU_WriteBdAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkStreamU_WriteByteW: int(IntPtr,int)
    // TODO CkStreamU_WriteByteAsyncW: IntPtr(IntPtr,int)
    // TODO CkStreamU_WriteBytesW: int(IntPtr,IntPtr)
    // TODO CkStreamU_WriteBytesAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkStreamU_WriteBytesENCW: int(IntPtr,string,string)
    // TODO CkStreamU_WriteBytesENCAsyncW: IntPtr(IntPtr,string,string)
    // TODO CkStreamU_WriteCloseW: int(IntPtr)
    // TODO CkStreamU_WriteSbW: int(IntPtr,IntPtr)
    // TODO CkStreamU_WriteSbAsyncW: IntPtr(IntPtr,IntPtr)
    // TODO CkStreamU_WriteStringW: int(IntPtr,string)
    // TODO CkStreamU_WriteStringAsyncW: IntPtr(IntPtr,string)
}
