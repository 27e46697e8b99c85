// Stand-in for the vendor's native library chilkatMono-9_5_0: class Asn; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class AsnObj : CkBase
{
}

static unsafe class AsnApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_CreateW")] static IntPtr Create() => N.New(new AsnObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkAsnU_getBoolValueW: int(IntPtr)
    // TODO CkAsnU_putBoolValueW: void(IntPtr,int)
    // TODO CkAsnU_getConstructedW: int(IntPtr)
    // TODO CkAsnU_contentStrW: IntPtr(IntPtr)
    // TODO CkAsnU_putContentStrW: void(IntPtr,string)
    // TODO CkAsnU_getIntValueW: int(IntPtr)
    // TODO CkAsnU_putIntValueW: void(IntPtr,int)
    // TODO CkAsnU_getNumSubItemsW: int(IntPtr)
    // TODO CkAsnU_tagW: IntPtr(IntPtr)
    // TODO CkAsnU_getTagValueW: int(IntPtr)
    // TODO CkAsnU_AppendBigIntW: int(IntPtr,string,string)
    // TODO CkAsnU_AppendBitsW: int(IntPtr,string,string)
    // TODO CkAsnU_AppendBoolW: int(IntPtr,int)
    // TODO CkAsnU_AppendContextConstructedW: int(IntPtr,int)
    // TODO CkAsnU_AppendContextPrimitiveW: int(IntPtr,int,string,string)
    // TODO CkAsnU_AppendIntW: int(IntPtr,int)
    // TODO CkAsnU_AppendNullW: int(IntPtr)
    // TODO CkAsnU_AppendOctetsW: int(IntPtr,string,string)
    // TODO CkAsnU_AppendOidW: int(IntPtr,string)
    // TODO CkAsnU_AppendSequenceW: int(IntPtr)
    // TODO CkAsnU_AppendSequence2W: int(IntPtr)
    // TODO CkAsnU_AppendSequenceRW: IntPtr(IntPtr)
    // TODO CkAsnU_AppendSetW: int(IntPtr)
    // TODO CkAsnU_AppendSet2W: int(IntPtr)
    // TODO CkAsnU_AppendSetRW: IntPtr(IntPtr)
    // TODO CkAsnU_AppendStringW: int(IntPtr,string,string)
    // TODO CkAsnU_AppendTimeW: int(IntPtr,string,string)
    // TODO CkAsnU_asnToXmlW: IntPtr(IntPtr)
    // TODO CkAsnU_DeleteSubItemW: int(IntPtr,int)
    // TODO CkAsnU_GetBinaryDerW: int(IntPtr,IntPtr)
    // TODO CkAsnU_getEncodedContentW: IntPtr(IntPtr,string)
    // TODO CkAsnU_getEncodedDerW: IntPtr(IntPtr,string)
    // TODO CkAsnU_GetLastSubItemW: IntPtr(IntPtr)
    // TODO CkAsnU_GetSubItemW: IntPtr(IntPtr,int)
    // TODO CkAsnU_LoadAsnXmlW: int(IntPtr,string)
    // TODO CkAsnU_LoadBinaryW: int(IntPtr,IntPtr)
    // TODO CkAsnU_LoadBinaryFileW: int(IntPtr,string)
    // TODO CkAsnU_LoadEncodedW: int(IntPtr,string,string)
    // TODO CkAsnU_SetEncodedContentW: int(IntPtr,string,string)
    // TODO CkAsnU_WriteBinaryDerW: int(IntPtr,string)
}
