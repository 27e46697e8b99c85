// Stand-in for the vendor's native library chilkatMono-9_5_0: class JsonArray; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class JsonArrayObj : CkBase
{
}

static unsafe class JsonArrayApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_CreateW")] static IntPtr Create() => N.New(new JsonArrayObj());
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkJsonArrayU_getEmitCompactW: int(IntPtr)
    // TODO CkJsonArrayU_putEmitCompactW: void(IntPtr,int)
    // TODO CkJsonArrayU_getEmitCrlfW: int(IntPtr)
    // TODO CkJsonArrayU_putEmitCrlfW: void(IntPtr,int)
    // TODO CkJsonArrayU_getSizeW: int(IntPtr)
    // TODO CkJsonArrayU_AddArrayAtW: int(IntPtr,int)
    // TODO CkJsonArrayU_AddBoolAtW: int(IntPtr,int,int)
    // TODO CkJsonArrayU_AddIntAtW: int(IntPtr,int,int)
    // TODO CkJsonArrayU_AddNullAtW: int(IntPtr,int)
    // TODO CkJsonArrayU_AddNumberAtW: int(IntPtr,int,string)
    // TODO CkJsonArrayU_AddObjectAtW: int(IntPtr,int)
    // TODO CkJsonArrayU_AddStringAtW: int(IntPtr,int,string)
    // TODO CkJsonArrayU_ArrayAtW: IntPtr(IntPtr,int)
    // TODO CkJsonArrayU_BoolAtW: int(IntPtr,int)
    // TODO CkJsonArrayU_DeleteAtW: int(IntPtr,int)
    // TODO CkJsonArrayU_emitW: IntPtr(IntPtr)
    // TODO CkJsonArrayU_EmitSbW: int(IntPtr,IntPtr)
    // TODO CkJsonArrayU_IntAtW: int(IntPtr,int)
    // TODO CkJsonArrayU_IsNullAtW: int(IntPtr,int)
    // TODO CkJsonArrayU_LoadW: int(IntPtr,string)
    // TODO CkJsonArrayU_LoadSbW: int(IntPtr,IntPtr)
    // TODO CkJsonArrayU_ObjectAtW: IntPtr(IntPtr,int)
    // TODO CkJsonArrayU_SetBoolAtW: int(IntPtr,int,int)
    // TODO CkJsonArrayU_SetIntAtW: int(IntPtr,int,int)
    // TODO CkJsonArrayU_SetNullAtW: int(IntPtr,int)
    // TODO CkJsonArrayU_SetNumberAtW: int(IntPtr,int,string)
    // TODO CkJsonArrayU_SetStringAtW: int(IntPtr,int,string)
    // TODO CkJsonArrayU_stringAtW: IntPtr(IntPtr,int)
    // TODO CkJsonArrayU_TypeAtW: int(IntPtr,int)
}
