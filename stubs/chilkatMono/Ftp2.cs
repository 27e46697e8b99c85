// Stand-in for the vendor's native library chilkatMono-9_5_0: class Ftp2; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class Ftp2Obj : CkBase
{
}

static unsafe class Ftp2Api
{
    [UnmanagedCallersOnly(EntryPoint = "CkFtp2U_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    // TODO CkFtp2U_SyncLocalDirAsyncW: IntPtr(IntPtr,string,int)
    // TODO CkFtp2U_SyncLocalTreeW: int(IntPtr,string,int)
    // TODO CkFtp2U_SyncLocalTreeAsyncW: IntPtr(IntPtr,string,int)
    // TODO CkFtp2U_SyncRemoteTreeW: int(IntPtr,string,int)
    // TODO CkFtp2U_SyncRemoteTreeAsyncW: IntPtr(IntPtr,string,int)
    // TODO CkFtp2U_SyncRemoteTree2W: int(IntPtr,string,int,int,int)
    // TODO CkFtp2U_SyncRemoteTree2AsyncW: IntPtr(IntPtr,string,int,int,int)
    // TODO CkFtp2U_systW: IntPtr(IntPtr)
    // TODO CkFtp2U_SystAsyncW: IntPtr(IntPtr)
}
