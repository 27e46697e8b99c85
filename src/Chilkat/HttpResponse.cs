/*
 * Wraps a response object that lives in a native library and exposes it to managed code through
 * P/Invoke. Each property and method passes the stored native pointer to one native entry point
 * and converts the result. Strings come back as raw pointers turned into managed strings, ints
 * become bools and wrapper objects are passed as their own native pointers. The constructors
 * either create a native object or adopt one, and a single guarded release path frees it. Every
 * member reads m_pObj, so all calls belong between construction and disposal.
 */
using System;
using System.Runtime.InteropServices;
namespace Chilkat {

  public class HttpResponse : CkObject {
      /// <summary>
      /// True while this wrapper owns a live native object. It is cleared before the native
      /// release, so a second call to disposeUnmanaged, such as the finalizer running after an
      /// explicit dispose, does nothing instead of releasing the same pointer twice.
      /// </summary>
      private bool m_needDisposal;

      /// <summary>
      /// disposeUnmanaged sets this to IntPtr.Zero, so after disposal every member passes a zero
      /// pointer to the native side.
      /// </summary>
      private IntPtr m_pObj; // Pointer to the C++ base object created within the chilkat DLL

      /// <summary>
      /// Every import names the same native library and uses CharSet.Unicode, so string arguments
      /// are marshalled as UTF-16. String results are declared as IntPtr rather than string, and
      /// the wrappers convert them with ckFromUni.
      /// </summary>
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_CreateW();
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern void CkHttpResponseU_DisposeW(IntPtr pObj);

      /// <summary>
      /// Unlike the other getters, this returns nothing. The native side writes the body into a
      /// byte-data buffer that the caller allocates and passes as pRetVal.
      /// </summary>
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern void CkHttpResponseU_getBodyW(IntPtr pObj, IntPtr pRetVal);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_bodyQPW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_bodyStrW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_charsetW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern uint CkHttpResponseU_getContentLengthW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_dateStrW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_debugLogFilePathW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern void CkHttpResponseU_putDebugLogFilePathW(IntPtr pObj, string newVal);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_domainW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_finalRedirectUrlW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_fullMimeW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_headerW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_lastErrorHtmlW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_lastErrorTextW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_lastErrorXmlW(IntPtr pObj);
      /// <summary>
      /// Native flags are ints. Getters treat any nonzero value as true, and setters send 1 for
      /// true and 0 for false.
      /// </summary>
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern int CkHttpResponseU_getLastMethodSuccessW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern void CkHttpResponseU_putLastMethodSuccessW(IntPtr pObj, int newVal);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern int CkHttpResponseU_getNumCookiesW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern int CkHttpResponseU_getNumHeaderFieldsW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern int CkHttpResponseU_getStatusCodeW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_statusLineW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_statusTextW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern int CkHttpResponseU_getVerboseLoggingW(IntPtr pObj);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern void CkHttpResponseU_putVerboseLoggingW(IntPtr pObj, int newVal);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_versionW(IntPtr pObj);
      /// <summary>
      /// Both take the native pointer of another wrapper object, which the native side fills. The
      /// int result is a success flag rather than the data.
      /// </summary>
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern int CkHttpResponseU_GetBodyBdW(IntPtr pObj, IntPtr binData);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern int CkHttpResponseU_GetBodySbW(IntPtr pObj, IntPtr sb);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_getCookieDomainW(IntPtr pObj, int index);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_getCookieExpiresStrW(IntPtr pObj, int index);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_getCookieNameW(IntPtr pObj, int index);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_getCookiePathW(IntPtr pObj, int index);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_getCookieValueW(IntPtr pObj, int index);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_getHeaderFieldW(IntPtr pObj, string fieldName);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_getHeaderFieldAttrW(IntPtr pObj, string fieldName, string attrName);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_getHeaderNameW(IntPtr pObj, int index);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_getHeaderValueW(IntPtr pObj, int index);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern int CkHttpResponseU_LoadTaskResultW(IntPtr pObj, IntPtr task);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern int CkHttpResponseU_SaveBodyBinaryW(IntPtr pObj, string path);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern int CkHttpResponseU_SaveBodyTextW(IntPtr pObj, int bCrlf, string path);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern int CkHttpResponseU_SaveLastErrorW(IntPtr pObj, string path);
      [DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
      private static extern IntPtr CkHttpResponseU_urlEncParamValueW(IntPtr pObj, string encodedParamString, string paramName);

      public HttpResponse()
      {
          // Creates a new native object that this wrapper owns and must release.
          m_pObj = CkHttpResponseU_CreateW();
          m_needDisposal = true;
      }

      /// <summary>
      /// Adopts an existing native pointer and takes ownership of it. Because m_needDisposal is
      /// set, this wrapper releases p when disposed or finalized, so nothing else may release the
      /// same pointer. p is not checked for zero.
      /// </summary>
      public HttpResponse(IntPtr p)
      {
          m_pObj = p;
          m_needDisposal = true;
      }

      protected override void disposeUnmanaged()
      {
          // The flag is cleared and the field zeroed before the native release runs. Any later
          // call then finds nothing to free, and a double release cannot happen even when both the
          // dispose path and the finalizer reach this method.
          if (m_needDisposal) {
              m_needDisposal = false;
              IntPtr pTmp = m_pObj;
              m_pObj = IntPtr.Zero;
              CkHttpResponseU_DisposeW(pTmp);
          }
      }

      /// <summary>
      /// Routes through the same guarded method, so a wrapper that was never disposed still frees
      /// its native object. One that was already disposed does nothing here.
      /// </summary>
      ~HttpResponse()
      {
          disposeUnmanaged();
      }

      //    Returns a void* pointer to the C++ implementation object within the Chilkat DLL.
      //    Caution: Intended for internal use only.
      public IntPtr getImpl()
      {
          // Hands out the raw pointer without transferring ownership. This wrapper may still
          // release it, and after disposal the value is IntPtr.Zero. GetBodyBd, GetBodySb and
          // LoadTaskResult call getImpl on other wrappers in the same way.
          return m_pObj;
      }

      public byte[] Body {
          get {
              // Each read allocates a fresh byte-data buffer, lets the native call fill it,
              // converts it to a managed array and frees the buffer before returning. Repeated
              // reads therefore repeat the whole native round trip.
              IntPtr bd = newCkByteData();
              CkHttpResponseU_getBodyW(m_pObj, bd);
              byte[] data = ckToBytes(bd);
              disposeCkByteData(bd);
              return data;
          }
      }

      public string BodyQP {
          get {
              // Nothing is cached on the managed side. This and every other string getter queries
              // the native object again on each read.
              IntPtr ptrVal = CkHttpResponseU_bodyQPW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }


      public string BodyStr {
          get {
              IntPtr ptrVal = CkHttpResponseU_bodyStrW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }


      public string Charset {
          get {
              IntPtr ptrVal = CkHttpResponseU_charsetW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }

      public uint ContentLength {
          get {
              // The native uint is returned unchanged. No conversion or sign handling happens
              // here.
              uint retval = CkHttpResponseU_getContentLengthW(m_pObj);
              return retval;
          }
      }


      public string DateStr {
          get {
              IntPtr ptrVal = CkHttpResponseU_dateStrW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }


      public string DebugLogFilePath {
          get {
              IntPtr ptrVal = CkHttpResponseU_debugLogFilePathW(m_pObj);
              return ckFromUni(ptrVal);
          }
          // Only this property, LastMethodSuccess and VerboseLogging have setters. Every other
          // property is read-only from managed code.
          set {
              CkHttpResponseU_putDebugLogFilePathW(m_pObj, value);
          }
      }


      public string Domain {
          get {
              IntPtr ptrVal = CkHttpResponseU_domainW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }


      public string FinalRedirectUrl {
          get {
              IntPtr ptrVal = CkHttpResponseU_finalRedirectUrlW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }


      public string FullMime {
          get {
              IntPtr ptrVal = CkHttpResponseU_fullMimeW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }


      public string Header {
          get {
              IntPtr ptrVal = CkHttpResponseU_headerW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }


      public string LastErrorHtml {
          get {
              IntPtr ptrVal = CkHttpResponseU_lastErrorHtmlW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }


      public string LastErrorText {
          get {
              IntPtr ptrVal = CkHttpResponseU_lastErrorTextW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }


      public string LastErrorXml {
          get {
              IntPtr ptrVal = CkHttpResponseU_lastErrorXmlW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }

      public bool LastMethodSuccess {
          get {
              // For example, a native result of 2 reads as true, and setting false sends 0.
              return (0 != CkHttpResponseU_getLastMethodSuccessW(m_pObj));
          }
          set {
              CkHttpResponseU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
          }
      }

      public int NumCookies {
          get {
              // Gives the count for the index-based cookie getters below. The index is not
              // range-checked in managed code.
              int retval = CkHttpResponseU_getNumCookiesW(m_pObj);
              return retval;
          }
      }

      public int NumHeaderFields {
          get {
              // Pairs with GetHeaderName and GetHeaderValue, which take an index into the same
              // header list.
              int retval = CkHttpResponseU_getNumHeaderFieldsW(m_pObj);
              return retval;
          }
      }

      public int StatusCode {
          get {
              int retval = CkHttpResponseU_getStatusCodeW(m_pObj);
              return retval;
          }
      }


      public string StatusLine {
          get {
              IntPtr ptrVal = CkHttpResponseU_statusLineW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }


      public string StatusText {
          get {
              IntPtr ptrVal = CkHttpResponseU_statusTextW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }

      public bool VerboseLogging {
          get {
              return (0 != CkHttpResponseU_getVerboseLoggingW(m_pObj));
          }
          set {
              CkHttpResponseU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
          }
      }


      public string Version {
          get {
              IntPtr ptrVal = CkHttpResponseU_versionW(m_pObj);
              return ckFromUni(ptrVal);
          }
      }

      public bool GetBodyBd(BinData binData)
      {
          // A null binData is sent as IntPtr.Zero instead of throwing in managed code. Any nonzero
          // native result becomes true.
          int retval = CkHttpResponseU_GetBodyBdW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl());

          return (retval != 0);
      }

      public bool GetBodySb(StringBuilder sb)
      {
          // Same null handling as GetBodyBd: a null sb is passed as a zero pointer.
          int retval = CkHttpResponseU_GetBodySbW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl());

          return (retval != 0);
      }

      public string GetCookieDomain(int index)
      {
          // The index goes through unchanged, and any bounds handling belongs to the native side.
          // The other four cookie getters follow the same pattern with the same index.
          IntPtr ptrVal = CkHttpResponseU_getCookieDomainW(m_pObj, index);

          return ckFromUni(ptrVal);
      }

      public string GetCookieExpiresStr(int index)
      {
          IntPtr ptrVal = CkHttpResponseU_getCookieExpiresStrW(m_pObj, index);

          return ckFromUni(ptrVal);
      }

      public string GetCookieName(int index)
      {
          IntPtr ptrVal = CkHttpResponseU_getCookieNameW(m_pObj, index);

          return ckFromUni(ptrVal);
      }

      public string GetCookiePath(int index)
      {
          IntPtr ptrVal = CkHttpResponseU_getCookiePathW(m_pObj, index);

          return ckFromUni(ptrVal);
      }

      public string GetCookieValue(int index)
      {
          IntPtr ptrVal = CkHttpResponseU_getCookieValueW(m_pObj, index);

          return ckFromUni(ptrVal);
      }

      public string GetHeaderField(string fieldName)
      {
          // fieldName is marshalled as UTF-16 and the lookup happens natively. The returned
          // pointer is converted with ckFromUni like the property getters.
          IntPtr ptrVal = CkHttpResponseU_getHeaderFieldW(m_pObj, fieldName);

          return ckFromUni(ptrVal);
      }

      public string GetHeaderFieldAttr(string fieldName, string attrName)
      {
          // Takes both the header name and the attribute name and forwards them unchanged in that
          // order.
          IntPtr ptrVal = CkHttpResponseU_getHeaderFieldAttrW(m_pObj, fieldName, attrName);

          return ckFromUni(ptrVal);
      }

      public string GetHeaderName(int index)
      {
          // Uses the same index space as GetHeaderValue. Reading both at one index gives a name
          // and value pair from the list that NumHeaderFields counts.
          IntPtr ptrVal = CkHttpResponseU_getHeaderNameW(m_pObj, index);

          return ckFromUni(ptrVal);
      }

      public string GetHeaderValue(int index)
      {
          IntPtr ptrVal = CkHttpResponseU_getHeaderValueW(m_pObj, index);

          return ckFromUni(ptrVal);
      }

      public bool LoadTaskResult(Task task)
      {
          // A null task becomes IntPtr.Zero. Otherwise the task's own native pointer is passed,
          // and the int result is reduced to a bool.
          int retval = CkHttpResponseU_LoadTaskResultW(m_pObj, task == null ? IntPtr.Zero : task.getImpl());

          return (retval != 0);
      }

      public bool SaveBodyBinary(string path)
      {
          // path is forwarded unchanged, and the native result is a success flag converted to
          // bool.
          int retval = CkHttpResponseU_SaveBodyBinaryW(m_pObj, path);

          return (retval != 0);
      }

      public bool SaveBodyText(bool bCrlf, string path)
      {
          // bCrlf is sent as 1 or 0 before path, matching the parameter order of the native
          // import.
          int retval = CkHttpResponseU_SaveBodyTextW(m_pObj, bCrlf ? 1 : 0, path);

          return (retval != 0);
      }

      public bool SaveLastError(string path)
      {
          // Forwards path unchanged and converts the native int result to a bool in the same way
          // as the other save methods.
          int retval = CkHttpResponseU_SaveLastErrorW(m_pObj, path);

          return (retval != 0);
      }

      public string UrlEncParamValue(string encodedParamString, string paramName)
      {
          // Both strings are forwarded with this object's native pointer, even though the values
          // being parsed come in as arguments rather than from the response.
          IntPtr ptrVal = CkHttpResponseU_urlEncParamValueW(m_pObj, encodedParamString, paramName);

          return ckFromUni(ptrVal);
      }
}
}
