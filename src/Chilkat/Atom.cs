/*
 * Wraps a native Atom object behind the handle in m_pObj: each property and method forwards to an
 * entry point in the chilkatMono-9_5_0 library and passes that handle first. A wrapper either
 * creates its handle or adopts one from native code, and disposeUnmanaged releases it at most
 * once. Callback delegates are stored in fields before they are handed to native code, so they
 * stay reachable. Native ints become bools as nonzero means true, returned string pointers go
 * through ckFromUni, and returned object handles become new Task, CkDateTime or Atom wrappers, or
 * null when the handle is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    /// <summary>
    /// Managed front for one native Atom instance; the instance lives only as long as m_pObj holds
    /// a live handle, and every call made after disposal passes IntPtr.Zero to the native side.
    /// </summary>
    public class Atom : Chilkat.CkObject {
        /// <summary>
        /// True while this wrapper still owes one CkAtomU_DisposeW call for m_pObj;
        /// disposeUnmanaged clears it before calling native code, so a second call does nothing.
        /// </summary>
        private bool m_needDisposal;
        /// <summary>
        /// Native handle that is the first argument of every entry point below; it is reset to
        /// IntPtr.Zero on disposal and is never set again afterwards.
        /// </summary>
        private System.IntPtr m_pObj;
        /// <summary>
        /// These five fields keep each registered delegate reachable from this object. Native code
        /// holds only a function pointer that the garbage collector does not track, so without
        /// these references a delegate could be collected while native code still calls it.
        /// </summary>
        private AbortCheck m_abortCheckCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;

        public Atom() {
            // Creates a fresh native instance, passing 1 as the bCallbackOwned argument, and takes
            // ownership of the handle it returns.
            m_pObj = CkAtomU_Create2W(1);
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts a handle produced elsewhere, as GetEntry does, and marks it for disposal, so this
        /// wrapper becomes its owner; the same handle must not be wrapped twice or each wrapper
        /// would dispose it.
        /// </summary>
        public Atom(IntPtr p) {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// Releases the native instance at most once, whether called by the base class or by the
        /// finalizer; the flag check makes any later call a no-op.
        /// </summary>
        protected override void disposeUnmanaged() {
            if (m_needDisposal) {
                // The flag is cleared first, so a repeated call made while the native dispose is
                // still running skips the release.
                m_needDisposal = false;
                // The handle is copied and the field zeroed before DisposeW runs, so m_pObj never
                // holds a handle that has already been freed.
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkAtomU_DisposeW(tmp);
            }
        }

        /// <summary>
        /// The finalizer path relies on disposeUnmanaged being idempotent, so an object that was
        /// already disposed is not released a second time.
        /// </summary>
        ~Atom() {
            disposeUnmanaged();
        }

        /// <summary>
        /// Returns the raw handle for other wrappers to pass into native calls, in the same way
        /// this class passes CkDateTime.getImpl(); ownership stays here, and the value becomes
        /// IntPtr.Zero once this object is disposed.
        /// </summary>
        public IntPtr getImpl() {
            return m_pObj;
        }

        // Chilkat callback signatures:
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)]  out bool abort);
        /// <summary>
        /// pctDone arrives as a 4-byte int, and the out bool is marshaled as a 4-byte Win32 BOOL;
        /// C# requires every handler to assign abort before it returns.
        /// </summary>
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)]  int pctDone, [MarshalAs(UnmanagedType.Bool)]  out bool abort);
        /// <summary>
        /// Both strings arrive as UTF-16 pointers marshaled to managed strings for the length of
        /// the call only.
        /// </summary>
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]  string name, [MarshalAs(UnmanagedType.LPWStr)]  string value);
        /// <summary>
        /// taskId uses default int marshaling, with no attribute needed.
        /// </summary>
        public delegate void TaskIdCompleted(int taskId);
        /// <summary>
        /// data arrives as a UTF-16 string in the same way as the ProgressInfo arguments.
        /// </summary>
        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]  string data);

        // Callbacks are set using the methods shown below.
        // Be sure to keep a reference to your callback object so
        // that it is not prematurely garbage collected.
        public void setAbortCheckCb(AbortCheck callbackObj){
            // The field is assigned before native registration, so the delegate is already rooted
            // when native code receives its pointer; a later call replaces the field and drops the
            // reference to the earlier delegate.
            m_abortCheckCb = callbackObj;
            // Passing null registers nothing usable on the managed side; the field and the native
            // registration are both overwritten together.
            CkAtomU_setFnAbortCheckW(m_pObj,callbackObj);
        }
        public void setPercentDoneCb(PercentDone callbackObj){
            // Same order as setAbortCheckCb: root the delegate, then register it natively.
            m_percentDoneCb = callbackObj;
            CkAtomU_setFnPercentDoneW(m_pObj,callbackObj);
        }
        public void setProgressInfoCb(ProgressInfo callbackObj){
            // Same order as the other setters: store the delegate first, then hand it to native
            // code.
            m_progressInfoCb = callbackObj;
            CkAtomU_setFnProgressInfoW(m_pObj,callbackObj);
        }
        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj){
            // Same order as the other setters: store the delegate first, then register it.
            m_taskIdCompletedCb = callbackObj;
            CkAtomU_setFnTaskIdCompletedW(m_pObj,callbackObj);
        }
        public void setTextDataCb(TextData callbackObj){
            // Same order as the other setters; this is the last of the five callback
            // registrations.
            m_textDataCb = callbackObj;
            CkAtomU_setFnTextDataW(m_pObj,callbackObj);
        }

    // ----------------------
    // Properties
    // ----------------------
    public bool AbortCurrent {
        // Read-only in this wrapper: the native int is mapped to true for any nonzero value.
        get { return CkAtomU_getAbortCurrentW(m_pObj) != 0; }
    }

    public string DebugLogFilePath {
        // The getter converts the returned native string pointer with ckFromUni, and the setter
        // sends value as a UTF-16 string.
        get { return ckFromUni(CkAtomU_debugLogFilePathW(m_pObj)); }
        set { CkAtomU_putDebugLogFilePathW(m_pObj,value); }
    }

    public string LastErrorHtml {
        // Each LastError accessor reads a fresh pointer from native code on every access, so the
        // result reflects the most recent native call on this handle.
        get { return ckFromUni(CkAtomU_lastErrorHtmlW(m_pObj)); }
    }

    public string LastErrorText {
        get { return ckFromUni(CkAtomU_lastErrorTextW(m_pObj)); }
    }

    public string LastErrorXml {
        get { return ckFromUni(CkAtomU_lastErrorXmlW(m_pObj)); }
    }

    public bool LastMethodSuccess {
        get { return CkAtomU_getLastMethodSuccessW(m_pObj) != 0; }
        // The setter encodes the bool as 1 or 0, because the native side takes an int.
        set { CkAtomU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
    }

    public int NumEntries {
        // Read on each access from native state, so the count changes after calls such as AddEntry
        // or LoadXml without any managed caching.
        get { return CkAtomU_getNumEntriesW(m_pObj); }
    }

    public bool VerboseLogging {
        get { return CkAtomU_getVerboseLoggingW(m_pObj) != 0; }
        // Stored as an int on the native side and encoded as 1 or 0 here, the same way as
        // LastMethodSuccess.
        set { CkAtomU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
    }

    public string Version {
        get { return ckFromUni(CkAtomU_versionW(m_pObj)); }
    }


    // ----------------------
    // Methods
    // ----------------------
    public int AddElement(string tag, string value) {
        // The native int result is returned unchanged, not converted to bool, which differs from
        // methods such as DownloadAtom.
        int retval = CkAtomU_AddElementW(m_pObj, tag, value);
        return retval;
    }

    public int AddElementDateStr(string tag, string dateTimeStr) {
        int retval = CkAtomU_AddElementDateStrW(m_pObj, tag, dateTimeStr);
        return retval;
    }

    public int AddElementDt(string tag, Chilkat.CkDateTime dateTime) {
        // A null dateTime is sent as IntPtr.Zero; otherwise only its handle is lent for the call,
        // and the CkDateTime wrapper keeps ownership.
        int retval = CkAtomU_AddElementDtW(m_pObj, tag, (dateTime == null) ? System.IntPtr.Zero : dateTime.getImpl());
        return retval;
    }

    public int AddElementHtml(string tag, string htmlStr) {
        int retval = CkAtomU_AddElementHtmlW(m_pObj, tag, htmlStr);
        return retval;
    }

    public int AddElementXHtml(string tag, string xmlStr) {
        int retval = CkAtomU_AddElementXHtmlW(m_pObj, tag, xmlStr);
        return retval;
    }

    public int AddElementXml(string tag, string xmlStr) {
        int retval = CkAtomU_AddElementXmlW(m_pObj, tag, xmlStr);
        return retval;
    }

    public void AddEntry(string xmlStr) {
        // Returns no status to the caller; any outcome has to be read from native state afterwards
        // through the properties above.
        CkAtomU_AddEntryW(m_pObj, xmlStr);
    }

    public void AddLink(string rel, string href, string title, string typ) {
        CkAtomU_AddLinkW(m_pObj, rel, href, title, typ);
    }

    public void AddPerson(string tag, string name, string uri, string email) {
        CkAtomU_AddPersonW(m_pObj, tag, name, uri, email);
    }

    public void DeleteElement(string tag, int index) {
        // tag and index are passed straight through; no range check happens on the managed side.
        CkAtomU_DeleteElementW(m_pObj, tag, index);
    }

    public void DeleteElementAttr(string tag, int index, string attrName) {
        CkAtomU_DeleteElementAttrW(m_pObj, tag, index, attrName);
    }

    public void DeletePerson(string tag, int index) {
        CkAtomU_DeletePersonW(m_pObj, tag, index);
    }

    public bool DownloadAtom(string url) {
        // The blocking form maps the native int to true when it is nonzero.
        int retval = CkAtomU_DownloadAtomW(m_pObj, url);
        return retval != 0;
    }

    public Chilkat.Task DownloadAtomAsync(string url) {
        // The native call returns a task handle instead of a result; a zero handle yields null,
        // and any other handle is wrapped in a new Chilkat.Task.
        System.IntPtr retval = CkAtomU_DownloadAtomAsyncW(m_pObj, url);
        if (retval == System.IntPtr.Zero) { return null; }
        return new Chilkat.Task(retval);
    }

    public string GetElement(string tag, int index) {
        // The element text arrives as a native pointer and is converted by ckFromUni; the managed
        // wrapper adds no handling of its own for a missing element.
        System.IntPtr retval = CkAtomU_getElementW(m_pObj, tag, index);
        return  ckFromUni(retval);
    }

    public string GetElementAttr(string tag, int index, string attrName) {
        // Same pointer-to-string path as GetElement, with the attribute name as an extra key.
        System.IntPtr retval = CkAtomU_getElementAttrW(m_pObj, tag, index, attrName);
        return  ckFromUni(retval);
    }

    public int GetElementCount(string tag) {
        // The count comes straight from native code with no managed conversion.
        int retval = CkAtomU_GetElementCountW(m_pObj, tag);
        return retval;
    }

    public string GetElementDateStr(string tag, int index) {
        System.IntPtr retval = CkAtomU_getElementDateStrW(m_pObj, tag, index);
        return  ckFromUni(retval);
    }

    public Chilkat.CkDateTime GetElementDt(string tag, int index) {
        // Each call yields a new CkDateTime wrapper around the returned handle, or null for a zero
        // handle, so two calls never share one wrapper.
        System.IntPtr retval = CkAtomU_GetElementDtW(m_pObj, tag, index);
        if (retval == System.IntPtr.Zero) { return null; }
        return new Chilkat.CkDateTime(retval);
    }

    public Chilkat.Atom GetEntry(int index) {
        // The IntPtr constructor marks the returned Atom for disposal, so a child entry releases
        // its own handle independently of this feed; for example, GetEntry(0) yields a non-null
        // Atom only when the native call returns a nonzero handle.
        System.IntPtr retval = CkAtomU_GetEntryW(m_pObj, index);
        if (retval == System.IntPtr.Zero) { return null; }
        return new Chilkat.Atom(retval);
    }

    public string GetLinkHref(string relName) {
        // Uses the same string conversion path as GetElement, keyed by relName.
        System.IntPtr retval = CkAtomU_getLinkHrefW(m_pObj, relName);
        return  ckFromUni(retval);
    }

    public string GetPersonInfo(string tag, int index, string tag2) {
        // All three key arguments go straight to native code, and the result passes through
        // ckFromUni.
        System.IntPtr retval = CkAtomU_getPersonInfoW(m_pObj, tag, index, tag2);
        return  ckFromUni(retval);
    }

    public string GetTopAttr(string attrName) {
        System.IntPtr retval = CkAtomU_getTopAttrW(m_pObj, attrName);
        return  ckFromUni(retval);
    }

    public bool HasElement(string tag) {
        // The native int maps to true for any nonzero value.
        int retval = CkAtomU_HasElementW(m_pObj, tag);
        return retval != 0;
    }

    public bool LoadXml(string xmlStr) {
        // Returns false when the native loader returns 0; the text passes as UTF-16.
        int retval = CkAtomU_LoadXmlW(m_pObj, xmlStr);
        return retval != 0;
    }

    public void NewEntry() {
        // NewEntry and NewFeed take only the handle and change native state in place.
        CkAtomU_NewEntryW(m_pObj);
    }

    public void NewFeed() {
        CkAtomU_NewFeedW(m_pObj);
    }

    public bool SaveLastError(string path) {
        // The native int maps to a bool, with nonzero meaning success.
        int retval = CkAtomU_SaveLastErrorW(m_pObj, path);
        return retval != 0;
    }

    public void SetElementAttr(string tag, int index, string attrName, string attrValue) {
        CkAtomU_SetElementAttrW(m_pObj, tag, index, attrName, attrValue);
    }

    public void SetTopAttr(string attrName, string value) {
        CkAtomU_SetTopAttrW(m_pObj, attrName, value);
    }

    public string ToXmlString() {
        // Produces a fresh conversion of the current native document on every call.
        System.IntPtr retval = CkAtomU_toXmlStringW(m_pObj);
        return  ckFromUni(retval);
    }

    public void UpdateElement(string tag, int index, string value) {
        CkAtomU_UpdateElementW(m_pObj, tag, index, value);
    }

    public void UpdateElementDateStr(string tag, int index, string dateTimeStr) {
        CkAtomU_UpdateElementDateStrW(m_pObj, tag, index, dateTimeStr);
    }

    public void UpdateElementDt(string tag, int index, Chilkat.CkDateTime dateTime) {
        // Same null handling as AddElementDt: a null dateTime sends IntPtr.Zero, and the caller's
        // wrapper keeps ownership.
        CkAtomU_UpdateElementDtW(m_pObj, tag, index, (dateTime == null) ? System.IntPtr.Zero : dateTime.getImpl());
    }

    public void UpdateElementHtml(string tag, int index, string htmlStr) {
        CkAtomU_UpdateElementHtmlW(m_pObj, tag, index, htmlStr);
    }

    public void UpdateElementXHtml(string tag, int index, string xmlStr) {
        CkAtomU_UpdateElementXHtmlW(m_pObj, tag, index, xmlStr);
    }

    public void UpdateElementXml(string tag, int index, string xmlStr) {
        CkAtomU_UpdateElementXmlW(m_pObj, tag, index, xmlStr);
    }

    public void UpdatePerson(string tag, int index, string name, string uri, string email) {
        // The last wrapper method; like the other Update calls it returns nothing and performs no
        // managed checks.
        CkAtomU_UpdatePersonW(m_pObj, tag, index, name, uri, email);
    }

    // Chilkat internal DLL entry points are shown below.
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_setFnAbortCheckW(System.IntPtr objAtom, AbortCheck callback);
    /// <summary>
    /// Every entry point binds to the same library with CharSet.Unicode, and each string parameter
    /// is explicitly marked LPWStr so it crosses as UTF-16.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_setFnPercentDoneW(System.IntPtr objAtom, PercentDone callback);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_setFnProgressInfoW(System.IntPtr objAtom, ProgressInfo callback);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_setFnTaskIdCompletedW(System.IntPtr objAtom, TaskIdCompleted callback);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_setFnTextDataW(System.IntPtr objAtom, TextData callback);
    /// <summary>
    /// Returns the handle that the parameterless constructor stores, called with 1 as the argument.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr CkAtomU_Create2W(int bCallbackOwned);
    /// <summary>
    /// Called only from disposeUnmanaged, with the handle it has just detached from m_pObj.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_DisposeW(System.IntPtr handle);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_getAbortCurrentW(System.IntPtr objAtom);
    /// <summary>
    /// String getters are declared to return IntPtr, so the runtime marshaler neither converts nor
    /// frees the returned memory; ckFromUni performs the conversion.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr CkAtomU_debugLogFilePathW(System.IntPtr objAtom);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_putDebugLogFilePathW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)] string bNewVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr CkAtomU_lastErrorHtmlW(System.IntPtr objAtom);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr CkAtomU_lastErrorTextW(System.IntPtr objAtom);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr CkAtomU_lastErrorXmlW(System.IntPtr objAtom);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_getLastMethodSuccessW(System.IntPtr objAtom);
    /// <summary>
    /// Bool properties cross the boundary as plain ints, and the wrappers above do the 0/1 mapping.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_putLastMethodSuccessW(System.IntPtr objAtom, int bNewVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_getNumEntriesW(System.IntPtr objAtom);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_getVerboseLoggingW(System.IntPtr objAtom);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_putVerboseLoggingW(System.IntPtr objAtom, int bNewVal);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr CkAtomU_versionW(System.IntPtr objAtom);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_AddElementW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, [MarshalAs(UnmanagedType.LPWStr)]  string value);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_AddElementDateStrW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, [MarshalAs(UnmanagedType.LPWStr)]  string dateTimeStr);
    /// <summary>
    /// dateTime is a raw handle taken from getImpl, or IntPtr.Zero when the managed argument was
    /// null.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_AddElementDtW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, IntPtr dateTime);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_AddElementHtmlW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, [MarshalAs(UnmanagedType.LPWStr)]  string htmlStr);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_AddElementXHtmlW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, [MarshalAs(UnmanagedType.LPWStr)]  string xmlStr);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_AddElementXmlW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, [MarshalAs(UnmanagedType.LPWStr)]  string xmlStr);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_AddEntryW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string xmlStr);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_AddLinkW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string rel, [MarshalAs(UnmanagedType.LPWStr)]  string href, [MarshalAs(UnmanagedType.LPWStr)]  string title, [MarshalAs(UnmanagedType.LPWStr)]  string typ);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_AddPersonW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, [MarshalAs(UnmanagedType.LPWStr)]  string name, [MarshalAs(UnmanagedType.LPWStr)]  string uri, [MarshalAs(UnmanagedType.LPWStr)]  string email);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_DeleteElementW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_DeleteElementAttrW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index, [MarshalAs(UnmanagedType.LPWStr)]  string attrName);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_DeletePersonW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_DownloadAtomW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string url);
    /// <summary>
    /// Returns a task handle, which DownloadAtomAsync checks against zero before wrapping.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkAtomU_DownloadAtomAsyncW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string url);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkAtomU_getElementW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkAtomU_getElementAttrW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index, [MarshalAs(UnmanagedType.LPWStr)]  string attrName);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_GetElementCountW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkAtomU_getElementDateStrW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkAtomU_GetElementDtW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index);
    /// <summary>
    /// The returned handle is adopted by a new Atom, which then owns it.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkAtomU_GetEntryW(System.IntPtr objAtom, int index);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkAtomU_getLinkHrefW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string relName);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkAtomU_getPersonInfoW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index, [MarshalAs(UnmanagedType.LPWStr)]  string tag2);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkAtomU_getTopAttrW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string attrName);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_HasElementW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_LoadXmlW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string xmlStr);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_NewEntryW(System.IntPtr objAtom);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_NewFeedW(System.IntPtr objAtom);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern int CkAtomU_SaveLastErrorW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string path);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_SetElementAttrW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index, [MarshalAs(UnmanagedType.LPWStr)]  string attrName, [MarshalAs(UnmanagedType.LPWStr)]  string attrValue);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_SetTopAttrW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string attrName, [MarshalAs(UnmanagedType.LPWStr)]  string value);
    /// <summary>
    /// Returns a pointer that ToXmlString converts with ckFromUni.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern IntPtr CkAtomU_toXmlStringW(System.IntPtr objAtom);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_UpdateElementW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index, [MarshalAs(UnmanagedType.LPWStr)]  string value);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_UpdateElementDateStrW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index, [MarshalAs(UnmanagedType.LPWStr)]  string dateTimeStr);
    /// <summary>
    /// Uses the same raw-handle convention as CkAtomU_AddElementDtW.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_UpdateElementDtW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index, IntPtr dateTime);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_UpdateElementHtmlW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index, [MarshalAs(UnmanagedType.LPWStr)]  string htmlStr);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_UpdateElementXHtmlW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index, [MarshalAs(UnmanagedType.LPWStr)]  string xmlStr);
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_UpdateElementXmlW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index, [MarshalAs(UnmanagedType.LPWStr)]  string xmlStr);
    /// <summary>
    /// The last import; its argument order matches UpdatePerson exactly.
    /// </summary>
    [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
    private static extern void CkAtomU_UpdatePersonW(System.IntPtr objAtom, [MarshalAs(UnmanagedType.LPWStr)]  string tag, int index, [MarshalAs(UnmanagedType.LPWStr)]  string name, [MarshalAs(UnmanagedType.LPWStr)]  string uri, [MarshalAs(UnmanagedType.LPWStr)]  string email);
    }
}
