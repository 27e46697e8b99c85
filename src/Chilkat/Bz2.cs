/*
 * Wraps a native compression object from the chilkatMono-9_5_0 library and forwards every property
 * and method to a P/Invoke function, passing the handle held in m_pObj. Byte-array inputs are
 * loaded into a native byte-data buffer through ckFromBytes before the call, and released after it
 * returns. Byte-array results are read back with ckToBytes before their buffer is released. Each
 * Async variant wraps the returned native handle in a Task, or returns null when the handle is
 * zero. The constructors acquire the handle, and disposeUnmanaged, reached directly or through the
 * finalizer, releases it once.
 */
namespace Chilkat {

using System;
using System.Runtime.InteropServices;

public class Bz2 : CkObject  {


    /// <summary>
    /// Set true by both constructors and cleared by disposeUnmanaged before the release, so the
    /// native handle is handed to CkBz2U_DisposeW at most once.
    /// </summary>
    private bool m_needDisposal = false;
    /// <summary>
    /// Native handle that every member passes to the library; disposeUnmanaged sets it to
    /// IntPtr.Zero, and members called after that pass the zero handle.
    /// </summary>
    private IntPtr m_pObj;


    /// <summary>
    /// Creates a fresh native object owned by this wrapper, which disposeUnmanaged will release.
    /// </summary>
    public Bz2()
    {
        m_pObj = CkBz2U_Create2W(1);
        m_needDisposal = true;
    }

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_Create2W(int bCallbackOwned);
    // void CkBz2U_DisposeW(HCkBz2W handle);

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkBz2U_DisposeW(IntPtr pObj);

    /// <summary>
    /// Adopts an existing native handle and takes ownership of it: disposeUnmanaged will release p,
    /// so it must not also be released elsewhere.
    /// </summary>
    public Bz2(IntPtr p)
    {
        m_pObj = p;
        m_needDisposal = true;
    }

    /// <summary>
    /// Clears the flag and zeroes m_pObj before calling the native dispose, so a later call, such
    /// as the finalizer running after an explicit dispose, finds the flag false and does nothing.
    /// </summary>
    protected override void disposeUnmanaged()
    {
	if (m_needDisposal) {
	    m_needDisposal = false;
	    IntPtr tmp = m_pObj;
	    m_pObj = IntPtr.Zero;
	    CkBz2U_DisposeW(tmp);

	}
    }



    // virtual destructor
    ~Bz2()
    {
	 // Runs on the finalizer thread when the object is collected; if the handle was already
	 // released, the m_needDisposal check turns this into a no-op.
	 disposeUnmanaged();
    }

    /// <summary>
    /// Exposes the raw handle without giving up ownership; it is IntPtr.Zero once disposeUnmanaged
    /// has run, and it must not be used after this wrapper is disposed.
    /// </summary>
    public IntPtr getImpl()
    {
	return m_pObj;
    }

	    
    // AbortCheck delegate definition
    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

    /// <summary>
    /// Holding the delegate in a field keeps it reachable while native code may still call it
    /// through the function pointer; without this, the garbage collector could free it while it is
    /// still registered.
    /// </summary>
    private AbortCheck m_abortCheckCb;

    /// <summary>
    /// Stores the delegate first and then registers it natively; a later call replaces both the
    /// stored delegate and the native registration.
    /// </summary>
    public void setAbortCheckCb(AbortCheck callbackObj)
    {
	    m_abortCheckCb = callbackObj;
	    CkBz2U_setFnAbortCheckW(m_pObj,callbackObj);
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    // void CkBz2U_setFnAbortCheckW(HCkBz2W cHandle, void (*fnAbortCheck)(BOOL *abort));
    private static extern void CkBz2U_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);

    // PercentDone delegate definition
    public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

    /// <summary>
    /// Kept in a field for the same reason as m_abortCheckCb: the native side holds only a function
    /// pointer to it.
    /// </summary>
    private PercentDone m_percentDoneCb;

    /// <summary>
    /// The callback receives pctDone as a 32-bit int and sets abort, which is marshaled as a 4-byte
    /// BOOL.
    /// </summary>
    public void setPercentDoneCb(PercentDone callbackObj)
    {
	    m_percentDoneCb = callbackObj;
	    CkBz2U_setFnPercentDoneW(m_pObj,callbackObj);
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    // void CkBz2U_setFnPercentDoneW(HCkBz2W cHandle, void (*fnPercentDone)(int pctDone, BOOL *abort));
    private static extern void CkBz2U_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);

    // ProgressInfo delegate definition
    public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

    /// <summary>
    /// Referenced here so the registered delegate is not collected while native code can still call
    /// it.
    /// </summary>
    private ProgressInfo m_progressInfoCb;

    /// <summary>
    /// Both strings arrive as UTF-16 pointers and are marshaled into managed strings for each call.
    /// </summary>
    public void setProgressInfoCb(ProgressInfo callbackObj)
    {
	    m_progressInfoCb = callbackObj;
	    CkBz2U_setFnProgressInfoW(m_pObj,callbackObj);
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    // void CkBz2U_setFnProgressInfoW(HCkBz2W cHandle, void (*fnProgressInfo)(const wchar_t *name, const wchar_t *value));
    private static extern void CkBz2U_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);

    // TaskCompleted delegate definition
    public delegate void TaskIdCompleted(int taskId);

    /// <summary>
    /// Kept reachable for as long as the native object may report task completion through it.
    /// </summary>
    private TaskIdCompleted m_taskIdCompletedCb;

    /// <summary>
    /// Registers the delegate that receives the integer task id.
    /// </summary>
    public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
    {
	    m_taskIdCompletedCb = callbackObj;
	    CkBz2U_setFnTaskIdCompletedW(m_pObj,callbackObj);
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    // void CkBz2U_setFnTaskIdCompletedW(HCkBz2W cHandle, void (*fnTaskIdCompleted)(int taskId));
    private static extern void CkBz2U_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);

    // TextData delegate definition
    public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

    /// <summary>
    /// Referenced here so the delegate outlives its native registration.
    /// </summary>
    private TextData m_textDataCb;

    /// <summary>
    /// Replaces any earlier text-data delegate, both in the field and in the native registration.
    /// </summary>
    public void setTextDataCb(TextData callbackObj)
    {
	    m_textDataCb = callbackObj;
	    CkBz2U_setFnTextDataW(m_pObj,callbackObj);
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    // void CkBz2U_setFnTextDataW(HCkBz2W cHandle, void (*fnTextData)(const wchar_t *data));
    private static extern void CkBz2U_setFnTextDataW(IntPtr pObj, TextData delegateFn);

    // property AbortCurrent
    public bool AbortCurrent {
        // The native getter returns an int: any nonzero value maps to true, and 0 maps to false.
        get { return (CkBz2U_getAbortCurrentW(m_pObj) != 0) ? true : false; }
        // Maps true to 1 and false to 0 before passing the value to the native setter.
        set { CkBz2U_putAbortCurrentW(m_pObj,(value==true)?1:0); }
    }

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_getAbortCurrentW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkBz2U_putAbortCurrentW(IntPtr pObj, int newVal);

    // property DebugLogFilePath
    public string DebugLogFilePath {
        // The native getter returns a pointer to a wide string, which ckFromUni turns into a
        // managed string.
        get { return ckFromUni(CkBz2U_debugLogFilePathW(m_pObj)); }
        set { CkBz2U_putDebugLogFilePathW(m_pObj, value); }
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_debugLogFilePathW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkBz2U_putDebugLogFilePathW(IntPtr pObj, string newVal);

    // property HeartbeatMs
    public int HeartbeatMs {
        // Passed through unchanged; the wrapper does no range checking, so negative values reach
        // the native setter as they are.
        get { return CkBz2U_getHeartbeatMsW(m_pObj); }
        set { CkBz2U_putHeartbeatMsW(m_pObj,value); }
    }

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_getHeartbeatMsW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkBz2U_putHeartbeatMsW(IntPtr pObj, int newVal);

    // property LastErrorHtml
    public string LastErrorHtml {
        // Read-only; the native function returns a string pointer that ckFromUni converts on each
        // read.
        get { return ckFromUni(CkBz2U_lastErrorHtmlW(m_pObj)); }
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_lastErrorHtmlW(IntPtr pObj);

    // property LastErrorText
    public string LastErrorText {
        get { return ckFromUni(CkBz2U_lastErrorTextW(m_pObj)); }
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_lastErrorTextW(IntPtr pObj);

    // property LastErrorXml
    public string LastErrorXml {
        get { return ckFromUni(CkBz2U_lastErrorXmlW(m_pObj)); }
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_lastErrorXmlW(IntPtr pObj);

    // property LastMethodSuccess
    public bool LastMethodSuccess {
        // Writable as well as readable, using the same 0/1 mapping as AbortCurrent.
        get { return (CkBz2U_getLastMethodSuccessW(m_pObj) != 0) ? true : false; }
        set { CkBz2U_putLastMethodSuccessW(m_pObj,(value==true)?1:0); }
    }

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_getLastMethodSuccessW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkBz2U_putLastMethodSuccessW(IntPtr pObj, int newVal);

    // property VerboseLogging
    public bool VerboseLogging {
        get { return (CkBz2U_getVerboseLoggingW(m_pObj) != 0) ? true : false; }
        set { CkBz2U_putVerboseLoggingW(m_pObj,(value==true)?1:0); }
    }

    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_getVerboseLoggingW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkBz2U_putVerboseLoggingW(IntPtr pObj, int newVal);

    // property Version
    public string Version {
        // Read-only string fetched from the native object on every access.
        get { return ckFromUni(CkBz2U_versionW(m_pObj)); }
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_versionW(IntPtr pObj);

    // method CompressFile
    public bool CompressFile(string inFilename, string toPath)
    {
        // The native int result maps to true when nonzero and false when 0.
        int retval = CkBz2U_CompressFileW(m_pObj, inFilename, toPath);
        return (retval != 0);
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_CompressFileW(IntPtr pObj, string inFilename, string toPath);

    // method CompressFileAsync
    public Task CompressFileAsync(string inFilename, string toPath)
    {
        // A zero handle from the native call produces a null return rather than an exception, so
        // callers must check for null before using the Task.
        IntPtr retval = CkBz2U_CompressFileAsyncW(m_pObj, inFilename, toPath);
        Task obj = null;
        if (retval == IntPtr.Zero) {
            return obj;
        }
        obj = new Task(retval);
        return obj;
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_CompressFileAsyncW(IntPtr pObj, string inFilename, string toPath);

    // method CompressFileToMem
    public byte[] CompressFileToMem(string inFilename)
    {
        // The native int result is discarded, so an array is returned whatever the native call
        // reports.
        IntPtr outBytes = newCkByteData();

        CkBz2U_CompressFileToMemW(m_pObj, inFilename, outBytes);

        // The bytes are copied out with ckToBytes before the buffer is released on the next line;
        // reversing these two steps would read a released buffer.
        byte[] retval = ckToBytes(outBytes);
        disposeCkByteData( outBytes);
        return retval;
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_CompressFileToMemW(IntPtr pObj, string inFilename, IntPtr outBytes);

    // method CompressFileToMemAsync
    public Task CompressFileToMemAsync(string inFilename)
    {
        IntPtr retval = CkBz2U_CompressFileToMemAsyncW(m_pObj, inFilename);
        Task obj = null;
        if (retval == IntPtr.Zero) {
            return obj;
        }
        obj = new Task(retval);
        return obj;
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_CompressFileToMemAsyncW(IntPtr pObj, string inFilename);

    // method CompressMemory
    public byte[] CompressMemory(byte[] inData)
    {
        IntPtr outBytes = newCkByteData();

        // The native call receives inData_sizer; inData_native is a separate allocation returned
        // by ckFromBytes that is released after the call.
        IntPtr inData_native;
        IntPtr inData_sizer = newCkByteData();
        inData_native = ckFromBytes(inData,inData_sizer);
        CkBz2U_CompressMemoryW(m_pObj,inData_sizer, outBytes);

        // Freed with Marshal.FreeHGlobal only when ckFromBytes returned a nonzero pointer, and
        // only after the native call has returned.
        if (inData_native != IntPtr.Zero) Marshal.FreeHGlobal(inData_native);
        disposeCkByteData(inData_sizer);

        // The output buffer is read only after the input allocations have been released; the order
        // of these two cleanups is independent.
        byte[] retval = ckToBytes(outBytes);
        disposeCkByteData( outBytes);
        return retval;
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_CompressMemoryW(IntPtr pObj, IntPtr inData, IntPtr outBytes);

    // method CompressMemoryAsync
    public Task CompressMemoryAsync(byte[] inData)
    {
        IntPtr inData_native;
        IntPtr inData_sizer = newCkByteData();
        inData_native = ckFromBytes(inData,inData_sizer);

        // The input buffers are released as soon as this start call returns, before the returned
        // Task is used.
        IntPtr retval = CkBz2U_CompressMemoryAsyncW(m_pObj, inData_sizer);
        if (inData_native != IntPtr.Zero) Marshal.FreeHGlobal(inData_native);
        disposeCkByteData(inData_sizer);

        // The same null-on-zero-handle rule as CompressFileAsync applies here.
        Task obj = null;
        if (retval == IntPtr.Zero) {
            return obj;
        }
        obj = new Task(retval);
        return obj;
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_CompressMemoryAsyncW(IntPtr pObj, IntPtr inData);

    // method CompressMemToFile
    public bool CompressMemToFile(byte[] inData, string toPath)
    {
        IntPtr inData_native;
        IntPtr inData_sizer = newCkByteData();
        inData_native = ckFromBytes(inData,inData_sizer);

        // The input is marshaled as in CompressMemory, but the output goes to the file at toPath
        // instead of a buffer.
        int retval = CkBz2U_CompressMemToFileW(m_pObj,inData_sizer, toPath);
        if (inData_native != IntPtr.Zero) Marshal.FreeHGlobal(inData_native);
        disposeCkByteData(inData_sizer);

        // The result is converted only after cleanup, so the input allocations are released on
        // both success and failure.
        return (retval != 0);
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_CompressMemToFileW(IntPtr pObj, IntPtr inData, string toPath);

    // method CompressMemToFileAsync
    public Task CompressMemToFileAsync(byte[] inData, string toPath)
    {
        IntPtr inData_native;
        IntPtr inData_sizer = newCkByteData();
        inData_native = ckFromBytes(inData,inData_sizer);

        // Inputs are released immediately after the start call, whether or not a task handle came
        // back.
        IntPtr retval = CkBz2U_CompressMemToFileAsyncW(m_pObj, inData_sizer, toPath);
        if (inData_native != IntPtr.Zero) Marshal.FreeHGlobal(inData_native);
        disposeCkByteData(inData_sizer);

        Task obj = null;
        if (retval == IntPtr.Zero) {
            return obj;
        }
        obj = new Task(retval);
        return obj;
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_CompressMemToFileAsyncW(IntPtr pObj, IntPtr inData, string toPath);

    // method SaveLastError
    public bool SaveLastError(string path)
    {
        // Nonzero from the native call maps to true.
        int retval = CkBz2U_SaveLastErrorW(m_pObj, path);
        return (retval != 0);
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_SaveLastErrorW(IntPtr pObj, string path);

    // method UncompressFile
    public bool UncompressFile(string inFilename, string toPath)
    {
        // Same forwarding and int-to-bool mapping as CompressFile.
        int retval = CkBz2U_UncompressFileW(m_pObj, inFilename, toPath);
        return (retval != 0);
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_UncompressFileW(IntPtr pObj, string inFilename, string toPath);

    // method UncompressFileAsync
    public Task UncompressFileAsync(string inFilename, string toPath)
    {
        // Returns null when the native start call yields a zero handle.
        IntPtr retval = CkBz2U_UncompressFileAsyncW(m_pObj, inFilename, toPath);
        Task obj = null;
        if (retval == IntPtr.Zero) {
            return obj;
        }
        obj = new Task(retval);
        return obj;
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_UncompressFileAsyncW(IntPtr pObj, string inFilename, string toPath);

    // method UncompressFileToMem
    public byte[] UncompressFileToMem(string inFilename)
    {
        IntPtr outBytes = newCkByteData();

        // The native int result is ignored, as in CompressFileToMem.
        CkBz2U_UncompressFileToMemW(m_pObj, inFilename, outBytes);

        // The bytes must be copied out before disposeCkByteData releases outBytes.
        byte[] retval = ckToBytes(outBytes);
        disposeCkByteData( outBytes);
        return retval;
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_UncompressFileToMemW(IntPtr pObj, string inFilename, IntPtr outBytes);

    // method UncompressFileToMemAsync
    public Task UncompressFileToMemAsync(string inFilename)
    {
        // A zero handle yields null instead of a Task.
        IntPtr retval = CkBz2U_UncompressFileToMemAsyncW(m_pObj, inFilename);
        Task obj = null;
        if (retval == IntPtr.Zero) {
            return obj;
        }
        obj = new Task(retval);
        return obj;
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_UncompressFileToMemAsyncW(IntPtr pObj, string inFilename);

    // method UncompressMemory
    public byte[] UncompressMemory(byte[] inData)
    {
        IntPtr outBytes = newCkByteData();

        IntPtr inData_native;
        IntPtr inData_sizer = newCkByteData();
        // Same input marshaling as CompressMemory: the native call receives inData_sizer.
        inData_native = ckFromBytes(inData,inData_sizer);
        CkBz2U_UncompressMemoryW(m_pObj,inData_sizer, outBytes);

        // Frees the ckFromBytes allocation only when it is nonzero, after the native call has
        // finished.
        if (inData_native != IntPtr.Zero) Marshal.FreeHGlobal(inData_native);
        disposeCkByteData(inData_sizer);

        byte[] retval = ckToBytes(outBytes);
        disposeCkByteData( outBytes);
        return retval;
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_UncompressMemoryW(IntPtr pObj, IntPtr inData, IntPtr outBytes);

    // method UncompressMemoryAsync
    public Task UncompressMemoryAsync(byte[] inData)
    {
        IntPtr inData_native;
        IntPtr inData_sizer = newCkByteData();
        inData_native = ckFromBytes(inData,inData_sizer);

        // The input buffers are released as soon as this call returns, and the Task is created
        // afterward.
        IntPtr retval = CkBz2U_UncompressMemoryAsyncW(m_pObj, inData_sizer);
        if (inData_native != IntPtr.Zero) Marshal.FreeHGlobal(inData_native);
        disposeCkByteData(inData_sizer);

        Task obj = null;
        if (retval == IntPtr.Zero) {
            return obj;
        }
        obj = new Task(retval);
        return obj;
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_UncompressMemoryAsyncW(IntPtr pObj, IntPtr inData);

    // method UncompressMemToFile
    public bool UncompressMemToFile(byte[] inData, string toPath)
    {
        IntPtr inData_native;
        IntPtr inData_sizer = newCkByteData();
        inData_native = ckFromBytes(inData,inData_sizer);

        // The result is read only after the input allocations have been released.
        int retval = CkBz2U_UncompressMemToFileW(m_pObj,inData_sizer, toPath);
        if (inData_native != IntPtr.Zero) Marshal.FreeHGlobal(inData_native);
        disposeCkByteData(inData_sizer);

        return (retval != 0);
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_UncompressMemToFileW(IntPtr pObj, IntPtr inData, string toPath);

    // method UncompressMemToFileAsync
    public Task UncompressMemToFileAsync(byte[] inData, string toPath)
    {
        IntPtr inData_native;
        IntPtr inData_sizer = newCkByteData();
        inData_native = ckFromBytes(inData,inData_sizer);

        // The cleanup runs before the zero-handle check, so the inputs are released even when null
        // is returned.
        IntPtr retval = CkBz2U_UncompressMemToFileAsyncW(m_pObj, inData_sizer, toPath);
        if (inData_native != IntPtr.Zero) Marshal.FreeHGlobal(inData_native);
        disposeCkByteData(inData_sizer);

        Task obj = null;
        if (retval == IntPtr.Zero) {
            return obj;
        }
        obj = new Task(retval);
        return obj;
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkBz2U_UncompressMemToFileAsyncW(IntPtr pObj, IntPtr inData, string toPath);

    // method UnlockComponent
    public bool UnlockComponent(string regCode)
    {
        // Forwards regCode unchanged and maps a nonzero native result to true.
        int retval = CkBz2U_UnlockComponentW(m_pObj, regCode);
        return (retval != 0);
    }
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkBz2U_UnlockComponentW(IntPtr pObj, string regCode);
}

}
