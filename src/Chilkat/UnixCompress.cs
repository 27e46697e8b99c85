/*
 * Wraps a native compression object in a managed class. The constructors create or adopt a native
 * handle kept in m_pObj, and each property and method passes that handle and its arguments to a
 * matching imported function. Integer results become bool by treating 0 as false and anything else
 * as true, and native string results go through ckFromUni. Byte arrays travel in native byte-data
 * buffers that each method allocates, fills, reads and frees within the same call, while the Async
 * variants return a Task wrapper or null. disposeUnmanaged releases the handle at most once, and
 * the finalizer calls it.
 */
namespace Chilkat {
/// <summary>
/// Derives from CkObject, which supplies the helpers used below without being defined here
/// (ckFromUni, ckToBytes, ckFromBytes, newCkByteData, disposeCkByteData) and declares the
/// overridable disposeUnmanaged.
/// </summary>
public class UnixCompress : CkObject {
    /// <summary>
    /// True while this wrapper still owns a native handle it must dispose. It is cleared before the
    /// native dispose call, so the release happens at most once.
    /// </summary>
    private bool m_needDisposal;



/// <summary>
/// Imported native entry points. Each takes the handle as its first argument and uses int for
/// booleans, with 0 meaning false. CharSet.Unicode makes string arguments UTF-16, and native
/// strings and objects come back as IntPtr.
/// </summary>
[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_Create2W(int bCallbackOwned);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern void CkUnixCompressU_DisposeW(System.IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_getAbortCurrentW(System.IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern void CkUnixCompressU_putAbortCurrentW(System.IntPtr pObj, int newVal);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_debugLogFilePathW(System.IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern void CkUnixCompressU_putDebugLogFilePathW(System.IntPtr pObj, string newVal);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_getHeartbeatMsW(System.IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern void CkUnixCompressU_putHeartbeatMsW(System.IntPtr pObj, int newVal);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_lastErrorHtmlW(System.IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_lastErrorTextW(System.IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_lastErrorXmlW(System.IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_getLastMethodSuccessW(System.IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern void CkUnixCompressU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_getVerboseLoggingW(System.IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern void CkUnixCompressU_putVerboseLoggingW(System.IntPtr pObj, int newVal);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_versionW(System.IntPtr pObj);
    /// <summary>
    /// Operations ending in Async return a native task pointer. Those taking pRetVal write their
    /// output into a byte-data buffer that the caller allocates and later disposes.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_CompressFileW(System.IntPtr pObj, string inFilename, string destPath);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_CompressFileAsyncW(System.IntPtr pObj, string inFilename, string destPath);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_CompressFileToMemW(System.IntPtr pObj, string inFilename, System.IntPtr pRetVal);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_CompressFileToMemAsyncW(System.IntPtr pObj, string inFilename);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_CompressMemoryW(System.IntPtr pObj, System.IntPtr inData, System.IntPtr pRetVal);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_CompressMemToFileW(System.IntPtr pObj, System.IntPtr inData, string destPath);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_CompressStringW(System.IntPtr pObj, string inStr, string charset, System.IntPtr pRetVal);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_CompressStringToFileW(System.IntPtr pObj, string inStr, string charset, string destPath);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_IsUnlockedW(System.IntPtr pObj);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_SaveLastErrorW(System.IntPtr pObj, string path);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_UncompressFileW(System.IntPtr pObj, string inFilename, string destPath);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_UncompressFileAsyncW(System.IntPtr pObj, string inFilename, string destPath);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_UncompressFileToMemW(System.IntPtr pObj, string inFilename, System.IntPtr pRetVal);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_UncompressFileToMemAsyncW(System.IntPtr pObj, string inFilename);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_uncompressFileToStringW(System.IntPtr pObj, string zFilename, string charset);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_UncompressFileToStringAsyncW(System.IntPtr pObj, string zFilename, string charset);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_UncompressMemoryW(System.IntPtr pObj, System.IntPtr inData, System.IntPtr pRetVal);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_UncompressMemToFileW(System.IntPtr pObj, System.IntPtr inData, string destPath);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_uncompressStringW(System.IntPtr pObj, System.IntPtr inCompressedData, string charset);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_UnlockComponentW(System.IntPtr pObj, string unlockCode);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern int CkUnixCompressU_UnTarZW(System.IntPtr pObj, string zFilename, string destDir, int bNoAbsolute);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern System.IntPtr CkUnixCompressU_UnTarZAsyncW(System.IntPtr pObj, string zFilename, string destDir, int bNoAbsolute);
    /// <summary>
    /// These setters hand a managed delegate to native code, which receives it as a marshalled
    /// function pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern void CkUnixCompressU_setFnAbortCheckW(System.IntPtr pObj, AbortCheck delegateFn);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern void CkUnixCompressU_setFnPercentDoneW(System.IntPtr pObj, PercentDone delegateFn);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern void CkUnixCompressU_setFnProgressInfoW(System.IntPtr pObj, ProgressInfo delegateFn);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern void CkUnixCompressU_setFnTaskIdCompletedW(System.IntPtr pObj, TaskIdCompleted delegateFn);
    [System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]    private static extern void CkUnixCompressU_setFnTextDataW(System.IntPtr pObj, TextData delegateFn);
    /// <summary>
    /// Native object handle passed to every imported call; it is set to IntPtr.Zero once disposed.
    /// </summary>
    private System.IntPtr m_pObj;
    /// <summary>
    /// Each delegate given to native code is also kept in one of these fields. That keeps the
    /// managed object reachable, so the garbage collector cannot reclaim it while native code may
    /// still call through the marshalled pointer.
    /// </summary>
    private AbortCheck m_abortCheckCb;
    private PercentDone m_percentDoneCb;
    private ProgressInfo m_progressInfoCb;
    private TaskIdCompleted m_taskIdCompletedCb;
    private TextData m_textDataCb;

    public UnixCompress()
    {
        // Creates a new native object, passing 1 as bCallbackOwned, and marks it for disposal by
        // this wrapper.
        m_pObj = CkUnixCompressU_Create2W(1);
        m_needDisposal = true;
    }

    public UnixCompress(System.IntPtr p)
    {
        // Adopts an existing handle. Because m_needDisposal is set, this wrapper will dispose p,
        // so the same handle must not also be disposed by any other owner.
        m_pObj = p;
        m_needDisposal = true;
    }

    protected override void disposeUnmanaged()
    {
        if (m_needDisposal)
        {
            // Clearing the flag first makes any repeated call a no-op, for example the finalizer
            // running after an earlier disposal.
            m_needDisposal = false;
            // The handle is copied and the field zeroed before the native dispose, so the wrapper
            // never keeps a pointer to a freed object.
            System.IntPtr tmp = m_pObj;
            m_pObj = System.IntPtr.Zero;
            CkUnixCompressU_DisposeW(tmp);
        }
    }

    ~UnixCompress()
    {
        // Releases the native object if nothing disposed it earlier. The flag check in
        // disposeUnmanaged prevents a second release.
        disposeUnmanaged();
    }

    public System.IntPtr getImpl()
    {
        // Returns the raw handle without transferring ownership. This wrapper still disposes it,
        // so the pointer is no longer valid once this object is disposed or finalized.
        return m_pObj;
    }


    public void setAbortCheckCb(AbortCheck callbackObj)
    {
        // Setting a callback again overwrites the stored delegate and registers the new one.
        // Passing null stores null and passes null to the native setter.
        m_abortCheckCb = callbackObj;
        CkUnixCompressU_setFnAbortCheckW(m_pObj, callbackObj);
    }

    public void setPercentDoneCb(PercentDone callbackObj)
    {
        m_percentDoneCb = callbackObj;
        CkUnixCompressU_setFnPercentDoneW(m_pObj, callbackObj);
    }

    public void setProgressInfoCb(ProgressInfo callbackObj)
    {
        m_progressInfoCb = callbackObj;
        CkUnixCompressU_setFnProgressInfoW(m_pObj, callbackObj);
    }

    public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
    {
        m_taskIdCompletedCb = callbackObj;
        CkUnixCompressU_setFnTaskIdCompletedW(m_pObj, callbackObj);
    }

    public void setTextDataCb(TextData callbackObj)
    {
        m_textDataCb = callbackObj;
        CkUnixCompressU_setFnTextDataW(m_pObj, callbackObj);
    }

    /// <summary>
    /// AbortCheck and PercentDone return their abort choice through an out parameter marshalled as
    /// a 4-byte Win32 BOOL, which native code reads after the callback returns.
    /// </summary>
    public delegate void AbortCheck([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool abort);
    public delegate void PercentDone([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int pctDone, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool abort);
    /// <summary>
    /// ProgressInfo and TextData receive native null-terminated UTF-16 strings, marshalled to
    /// managed strings as LPWStr.
    /// </summary>
    public delegate void ProgressInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string value);
    public delegate void TaskIdCompleted(int taskId);
    public delegate void TextData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string data);



    // ----------------------
    // Properties
    // ----------------------
    public bool AbortCurrent
    {
        // Native nonzero reads as true, and the setter sends 1 or 0; LastMethodSuccess and
        // VerboseLogging follow the same mapping.
        get { return CkUnixCompressU_getAbortCurrentW(m_pObj) != 0; }
        set { CkUnixCompressU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
    }

    public string DebugLogFilePath
    {
        // ckFromUni turns the returned native UTF-16 pointer into a managed string.
        get { return ckFromUni(CkUnixCompressU_debugLogFilePathW(m_pObj)); }
        set { CkUnixCompressU_putDebugLogFilePathW(m_pObj, value); }
    }

    public int HeartbeatMs
    {
        // Passed through as a plain int, with no range check on this side.
        get { return CkUnixCompressU_getHeartbeatMsW(m_pObj); }
        set { CkUnixCompressU_putHeartbeatMsW(m_pObj, value); }
    }

    public string LastErrorHtml
    {
        // The LastError properties and Version are read-only, because no setter function is
        // imported for them.
        get { return ckFromUni(CkUnixCompressU_lastErrorHtmlW(m_pObj)); }
    }

    public string LastErrorText
    {
        get { return ckFromUni(CkUnixCompressU_lastErrorTextW(m_pObj)); }
    }

    public string LastErrorXml
    {
        get { return ckFromUni(CkUnixCompressU_lastErrorXmlW(m_pObj)); }
    }

    public bool LastMethodSuccess
    {
        // Writable as well as readable, so a caller can set it explicitly rather than only observe
        // it.
        get { return CkUnixCompressU_getLastMethodSuccessW(m_pObj) != 0; }
        set { CkUnixCompressU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
    }

    public bool VerboseLogging
    {
        get { return CkUnixCompressU_getVerboseLoggingW(m_pObj) != 0; }
        set { CkUnixCompressU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
    }

    public string Version
    {
        get { return ckFromUni(CkUnixCompressU_versionW(m_pObj)); }
    }


    // ----------------------
    // Methods
    // ----------------------
    public bool CompressFile(string inFilename, string destPath)
    {
        int retVal = CkUnixCompressU_CompressFileW(m_pObj, inFilename, destPath);
        // Native 0 gives false and any other value gives true. Every bool-returning method below
        // uses this mapping.
        return (retVal == 0) ? false : true;
    }

    public Chilkat.Task CompressFileAsync(string inFilename, string destPath)
    {
        System.IntPtr retObj = CkUnixCompressU_CompressFileAsyncW(m_pObj, inFilename, destPath);
        // Returns null when native code yields IntPtr.Zero instead of a task pointer; otherwise
        // the pointer is wrapped in a new Chilkat.Task.
        if (retObj == System.IntPtr.Zero) { return null; }
        return new Chilkat.Task(retObj);
    }

    public byte[] CompressFileToMem(string inFilename)
    {
        // Allocates an empty native buffer for the output. The native int result is discarded, so
        // the method returns whatever the buffer holds after the call.
        System.IntPtr retObj = newCkByteData();
        CkUnixCompressU_CompressFileToMemW(m_pObj, inFilename, retObj);
        // ckToBytes produces a managed array from the buffer, which must happen before
        // disposeCkByteData releases the native memory.
        byte[] result = ckToBytes(retObj);
        disposeCkByteData(retObj);
        return result;
    }

    public Chilkat.Task CompressFileToMemAsync(string inFilename)
    {
        System.IntPtr retObj = CkUnixCompressU_CompressFileToMemAsyncW(m_pObj, inFilename);
        if (retObj == System.IntPtr.Zero) { return null; }
        return new Chilkat.Task(retObj);
    }

    public byte[] CompressMemory(byte[] inData)
    {
        System.IntPtr retObj = newCkByteData();
        // Input goes through a second buffer. ckFromBytes loads inData into bd_inData and may
        // return an unmanaged memory handle that has to be freed on its own.
        System.IntPtr bd_inData = newCkByteData();
        System.IntPtr swig_memhandle_inData = ckFromBytes(inData, bd_inData);
        CkUnixCompressU_CompressMemoryW(m_pObj, bd_inData, retObj);
        // The handle from ckFromBytes is freed with FreeHGlobal only when it is nonzero, and then
        // the input buffer is disposed. The output buffer is read into a managed array before it
        // is disposed as well.
        if (swig_memhandle_inData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_memhandle_inData); }
        disposeCkByteData(bd_inData);
        byte[] result = ckToBytes(retObj);
        disposeCkByteData(retObj);
        return result;
    }

    public bool CompressMemToFile(byte[] inData, string destPath)
    {
        // Stages the input the same way as CompressMemory, but the native result is an int status
        // mapped to bool instead of an output buffer.
        System.IntPtr bd_inData = newCkByteData();
        System.IntPtr swig_memhandle_inData = ckFromBytes(inData, bd_inData);
        int retVal = CkUnixCompressU_CompressMemToFileW(m_pObj, bd_inData, destPath);
        if (swig_memhandle_inData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_memhandle_inData); }
        disposeCkByteData(bd_inData);
        return (retVal == 0) ? false : true;
    }

    public byte[] CompressString(string inStr, string charset)
    {
        System.IntPtr retObj = newCkByteData();
        // inStr and charset go straight to native code, and the output arrives in a native buffer
        // as in CompressFileToMem, with the int status discarded.
        CkUnixCompressU_CompressStringW(m_pObj, inStr, charset, retObj);
        byte[] result = ckToBytes(retObj);
        disposeCkByteData(retObj);
        return result;
    }

    public bool CompressStringToFile(string inStr, string charset, string destPath)
    {
        // Takes the same string and charset as CompressString but writes to destPath, reporting
        // only success or failure.
        int retVal = CkUnixCompressU_CompressStringToFileW(m_pObj, inStr, charset, destPath);
        return (retVal == 0) ? false : true;
    }

    public bool IsUnlocked()
    {
        // Status query with no arguments beyond the handle, mapped to bool.
        int retVal = CkUnixCompressU_IsUnlockedW(m_pObj);
        return (retVal == 0) ? false : true;
    }

    public bool SaveLastError(string path)
    {
        int retVal = CkUnixCompressU_SaveLastErrorW(m_pObj, path);
        return (retVal == 0) ? false : true;
    }

    public bool UncompressFile(string inFilename, string destPath)
    {
        // Bool result from the native status. Uncompressed output goes to destPath rather than
        // back to the caller.
        int retVal = CkUnixCompressU_UncompressFileW(m_pObj, inFilename, destPath);
        return (retVal == 0) ? false : true;
    }

    public Chilkat.Task UncompressFileAsync(string inFilename, string destPath)
    {
        // Same null-or-Task handling as CompressFileAsync.
        System.IntPtr retObj = CkUnixCompressU_UncompressFileAsyncW(m_pObj, inFilename, destPath);
        if (retObj == System.IntPtr.Zero) { return null; }
        return new Chilkat.Task(retObj);
    }

    public byte[] UncompressFileToMem(string inFilename)
    {
        // Works like CompressFileToMem: the status int is discarded and the buffer contents are
        // returned as a managed array.
        System.IntPtr retObj = newCkByteData();
        CkUnixCompressU_UncompressFileToMemW(m_pObj, inFilename, retObj);
        byte[] result = ckToBytes(retObj);
        disposeCkByteData(retObj);
        return result;
    }

    public Chilkat.Task UncompressFileToMemAsync(string inFilename)
    {
        // Returns null when no native task pointer comes back.
        System.IntPtr retObj = CkUnixCompressU_UncompressFileToMemAsyncW(m_pObj, inFilename);
        if (retObj == System.IntPtr.Zero) { return null; }
        return new Chilkat.Task(retObj);
    }

    public string UncompressFileToString(string zFilename, string charset)
    {
        // The native string pointer goes straight to ckFromUni, and no separate status is checked
        // here.
        System.IntPtr retObj = CkUnixCompressU_uncompressFileToStringW(m_pObj, zFilename, charset);
        return ckFromUni(retObj);
    }

    public Chilkat.Task UncompressFileToStringAsync(string zFilename, string charset)
    {
        // Same null-or-Task handling as the other Async methods.
        System.IntPtr retObj = CkUnixCompressU_UncompressFileToStringAsyncW(m_pObj, zFilename, charset);
        if (retObj == System.IntPtr.Zero) { return null; }
        return new Chilkat.Task(retObj);
    }

    public byte[] UncompressMemory(byte[] inData)
    {
        // Uses the same two-buffer pattern as CompressMemory, in the same order: native call, free
        // the input memory handle, dispose the input buffer, copy out the output, dispose the
        // output buffer.
        System.IntPtr retObj = newCkByteData();
        System.IntPtr bd_inData = newCkByteData();
        System.IntPtr swig_memhandle_inData = ckFromBytes(inData, bd_inData);
        CkUnixCompressU_UncompressMemoryW(m_pObj, bd_inData, retObj);
        if (swig_memhandle_inData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_memhandle_inData); }
        disposeCkByteData(bd_inData);
        byte[] result = ckToBytes(retObj);
        disposeCkByteData(retObj);
        return result;
    }

    public bool UncompressMemToFile(byte[] inData, string destPath)
    {
        // Stages inData exactly as CompressMemToFile does and frees it the same way before
        // returning the mapped status.
        System.IntPtr bd_inData = newCkByteData();
        System.IntPtr swig_memhandle_inData = ckFromBytes(inData, bd_inData);
        int retVal = CkUnixCompressU_UncompressMemToFileW(m_pObj, bd_inData, destPath);
        if (swig_memhandle_inData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_memhandle_inData); }
        disposeCkByteData(bd_inData);
        return (retVal == 0) ? false : true;
    }

    public string UncompressString(byte[] inCompressedData, string charset)
    {
        // The compressed bytes are staged in a native buffer, as in UncompressMemory, but the
        // result comes back as a native string pointer.
        System.IntPtr bd_inCompressedData = newCkByteData();
        System.IntPtr swig_memhandle_inCompressedData = ckFromBytes(inCompressedData, bd_inCompressedData);
        System.IntPtr retObj = CkUnixCompressU_uncompressStringW(m_pObj, bd_inCompressedData, charset);
        if (swig_memhandle_inCompressedData != System.IntPtr.Zero) { System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_memhandle_inCompressedData); }
        disposeCkByteData(bd_inCompressedData);
        // The string pointer is converted only after the input memory handle and buffer have been
        // released, because it does not point into either of them.
        return ckFromUni(retObj);
    }

    public bool UnlockComponent(string unlockCode)
    {
        // unlockCode is passed unchanged, and the native int result becomes the returned bool.
        int retVal = CkUnixCompressU_UnlockComponentW(m_pObj, unlockCode);
        return (retVal == 0) ? false : true;
    }

    public bool UnTarZ(string zFilename, string destDir, bool bNoAbsolute)
    {
        // bNoAbsolute crosses to native code as 1 for true and 0 for false.
        int retVal = CkUnixCompressU_UnTarZW(m_pObj, zFilename, destDir, bNoAbsolute ? 1 : 0);
        return (retVal == 0) ? false : true;
    }

    public Chilkat.Task UnTarZAsync(string zFilename, string destDir, bool bNoAbsolute)
    {
        // Uses the same flag conversion as UnTarZ and returns null when no native task pointer
        // comes back.
        System.IntPtr retObj = CkUnixCompressU_UnTarZAsyncW(m_pObj, zFilename, destDir, bNoAbsolute ? 1 : 0);
        if (retObj == System.IntPtr.Zero) { return null; }
        return new Chilkat.Task(retObj);
    }
}
}
