// Stand-in for the vendor's native library chilkatMono-9_5_0: class Atom; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class AtomObj : CkBase
{
}

static unsafe class AtomApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new AtomObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getAbortCurrentW")] static int getAbortCurrent(IntPtr p) => N.Base(p).AbortCurrent ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAtomU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkAtomU_getNumEntriesW: int(System.IntPtr)
    // TODO CkAtomU_AddElementW: int(System.IntPtr,string,string)
    // TODO CkAtomU_AddElementDateStrW: int(System.IntPtr,string,string)
    // TODO CkAtomU_AddElementDtW: int(System.IntPtr,string,IntPtr)
    // TODO CkAtomU_AddElementHtmlW: int(System.IntPtr,string,string)
    // TODO CkAtomU_AddElementXHtmlW: int(System.IntPtr,string,string)
    // TODO CkAtomU_AddElementXmlW: int(System.IntPtr,string,string)
    // TODO CkAtomU_AddEntryW: void(System.IntPtr,string)
    // TODO CkAtomU_AddLinkW: void(System.IntPtr,string,string,string,string)
    // TODO CkAtomU_AddPersonW: void(System.IntPtr,string,string,string,string)
    // TODO CkAtomU_DeleteElementW: void(System.IntPtr,string,int)
    // TODO CkAtomU_DeleteElementAttrW: void(System.IntPtr,string,int,string)
    // TODO CkAtomU_DeletePersonW: void(System.IntPtr,string,int)
    // TODO CkAtomU_DownloadAtomW: int(System.IntPtr,string)
    // TODO CkAtomU_DownloadAtomAsyncW: IntPtr(System.IntPtr,string)
    // TODO CkAtomU_getElementW: IntPtr(System.IntPtr,string,int)
    // TODO CkAtomU_getElementAttrW: IntPtr(System.IntPtr,string,int,string)
    // TODO CkAtomU_GetElementCountW: int(System.IntPtr,string)
    // TODO CkAtomU_getElementDateStrW: IntPtr(System.IntPtr,string,int)
    // TODO CkAtomU_GetElementDtW: IntPtr(System.IntPtr,string,int)
    // TODO CkAtomU_GetEntryW: IntPtr(System.IntPtr,int)
    // TODO CkAtomU_getLinkHrefW: IntPtr(System.IntPtr,string)
    // TODO CkAtomU_getPersonInfoW: IntPtr(System.IntPtr,string,int,string)
    // TODO CkAtomU_getTopAttrW: IntPtr(System.IntPtr,string)
    // TODO CkAtomU_HasElementW: int(System.IntPtr,string)
    // TODO CkAtomU_LoadXmlW: int(System.IntPtr,string)
    // TODO CkAtomU_NewEntryW: void(System.IntPtr)
    // TODO CkAtomU_NewFeedW: void(System.IntPtr)
    // TODO CkAtomU_SetElementAttrW: void(System.IntPtr,string,int,string,string)
    // TODO CkAtomU_SetTopAttrW: void(System.IntPtr,string,string)
    // TODO CkAtomU_toXmlStringW: IntPtr(System.IntPtr)
    // TODO CkAtomU_UpdateElementW: void(System.IntPtr,string,int,string)
    // TODO CkAtomU_UpdateElementDateStrW: void(System.IntPtr,string,int,string)
    // TODO CkAtomU_UpdateElementDtW: void(System.IntPtr,string,int,IntPtr)
    // TODO CkAtomU_UpdateElementHtmlW: void(System.IntPtr,string,int,string)
    // TODO CkAtomU_UpdateElementXHtmlW: void(System.IntPtr,string,int,string)
    // TODO CkAtomU_UpdateElementXmlW: void(System.IntPtr,string,int,string)
    // TODO CkAtomU_UpdatePersonW: void(System.IntPtr,string,int,string,string,string)
}
