// Stand-in for the vendor's native library chilkatMono-9_5_0: class Csv; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class CsvObj : CkBase
{
}

static unsafe class CsvApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_CreateW")] static IntPtr Create() => N.New(new CsvObj());
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkCsvU_getAutoTrimW: int(IntPtr)
    // TODO CkCsvU_putAutoTrimW: void(IntPtr,int)
    // TODO CkCsvU_getCrlfW: int(IntPtr)
    // TODO CkCsvU_putCrlfW: void(IntPtr,int)
    // TODO CkCsvU_delimiterW: IntPtr(IntPtr)
    // TODO CkCsvU_putDelimiterW: void(IntPtr,string)
    // TODO CkCsvU_getEscapeBackslashW: int(IntPtr)
    // TODO CkCsvU_putEscapeBackslashW: void(IntPtr,int)
    // TODO CkCsvU_getHasColumnNamesW: int(IntPtr)
    // TODO CkCsvU_putHasColumnNamesW: void(IntPtr,int)
    // TODO CkCsvU_getNumColumnsW: int(IntPtr)
    // TODO CkCsvU_getNumRowsW: int(IntPtr)
    // TODO CkCsvU_DeleteColumnW: int(IntPtr,int)
    // TODO CkCsvU_DeleteColumnByNameW: int(IntPtr,string)
    // TODO CkCsvU_DeleteRowW: int(IntPtr,int)
    // TODO CkCsvU_getCellW: IntPtr(IntPtr,int,int)
    // TODO CkCsvU_getCellByNameW: IntPtr(IntPtr,int,string)
    // TODO CkCsvU_getColumnNameW: IntPtr(IntPtr,int)
    // TODO CkCsvU_GetIndexW: int(IntPtr,string)
    // TODO CkCsvU_GetNumColsW: int(IntPtr,int)
    // TODO CkCsvU_LoadFileW: int(IntPtr,string)
    // TODO CkCsvU_LoadFile2W: int(IntPtr,string,string)
    // TODO CkCsvU_LoadFromStringW: int(IntPtr,string)
    // TODO CkCsvU_RowMatchesW: int(IntPtr,int,string,int)
    // TODO CkCsvU_SaveFileW: int(IntPtr,string)
    // TODO CkCsvU_SaveFile2W: int(IntPtr,string,string)
    // TODO CkCsvU_saveToStringW: IntPtr(IntPtr)
    // TODO CkCsvU_SetCellW: int(IntPtr,int,int,string)
    // TODO CkCsvU_SetCellByNameW: int(IntPtr,int,string,string)
    // TODO CkCsvU_SetColumnNameW: int(IntPtr,int,string)
    // TODO CkCsvU_SortByColumnW: int(IntPtr,string,int,int)
}
