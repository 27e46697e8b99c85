// Stand-in for the vendor's native library chilkatMono-9_5_0: class SshKey; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class SshKeyObj : CkBase
{
}

static unsafe class SshKeyApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_CreateW")] static IntPtr Create() => N.New(new SshKeyObj());
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkSshKeyU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    // TODO CkSshKeyU_commentW: IntPtr(IntPtr)
    // TODO CkSshKeyU_putCommentW: void(IntPtr,string)
    // TODO CkSshKeyU_getIsDsaKeyW: int(IntPtr)
    // TODO CkSshKeyU_getIsPrivateKeyW: int(IntPtr)
    // TODO CkSshKeyU_getIsRsaKeyW: int(IntPtr)
    // TODO CkSshKeyU_passwordW: IntPtr(IntPtr)
    // TODO CkSshKeyU_putPasswordW: void(IntPtr,string)
    // TODO CkSshKeyU_FromOpenSshPrivateKeyW: int(IntPtr,string)
    // TODO CkSshKeyU_FromOpenSshPublicKeyW: int(IntPtr,string)
    // TODO CkSshKeyU_FromPuttyPrivateKeyW: int(IntPtr,string)
    // TODO CkSshKeyU_FromRfc4716PublicKeyW: int(IntPtr,string)
    // TODO CkSshKeyU_FromXmlW: int(IntPtr,string)
    // TODO CkSshKeyU_GenerateDsaKeyW: int(IntPtr,int)
    // TODO CkSshKeyU_GenerateRsaKeyW: int(IntPtr,int,int)
    // TODO CkSshKeyU_genFingerprintW: IntPtr(IntPtr)
    // TODO CkSshKeyU_loadTextW: IntPtr(IntPtr,string)
    // TODO CkSshKeyU_SaveTextW: int(IntPtr,string,string)
    // TODO CkSshKeyU_toOpenSshPrivateKeyW: IntPtr(IntPtr,int)
    // TODO CkSshKeyU_toOpenSshPublicKeyW: IntPtr(IntPtr)
    // TODO CkSshKeyU_toPuttyPrivateKeyW: IntPtr(IntPtr,int)
    // TODO CkSshKeyU_toRfc4716PublicKeyW: IntPtr(IntPtr)
    // TODO CkSshKeyU_toXmlW: IntPtr(IntPtr)
}
