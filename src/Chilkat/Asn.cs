/*
 * Wraps one native ASN.1 node behind an IntPtr handle and forwards every property and method to a
 * matching export of the native library loaded through DllImport. Handles come either from the
 * default constructor, which creates a node natively, or from the IntPtr constructor, which adopts
 * handles returned by calls such as GetSubItem and AppendSequenceR; both constructors mark the
 * handle for disposal. Native int results become bool by comparing with zero, and native string
 * pointers become managed strings through ckFromUni. Disposal sets the handle to zero, so any
 * member called afterwards passes a zero handle to the native side.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	public class Asn : CkObject {
        /// <summary>
        /// Every extern binds by name to the same native library with CharSet.Unicode, so string
        /// arguments cross as UTF-16 wide strings; exports that produce text return an IntPtr,
        /// which the members below turn into a string with ckFromUni.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_CreateW();
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkAsnU_DisposeW(IntPtr handle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_getBoolValueW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkAsnU_putBoolValueW(IntPtr objHandle, int newPropVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_getConstructedW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_contentStrW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkAsnU_putContentStrW(IntPtr objHandle, string newPropVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_debugLogFilePathW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkAsnU_putDebugLogFilePathW(IntPtr objHandle, string newPropVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_getIntValueW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkAsnU_putIntValueW(IntPtr objHandle, int newPropVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_lastErrorHtmlW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_lastErrorTextW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_lastErrorXmlW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_getLastMethodSuccessW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkAsnU_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_getNumSubItemsW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_tagW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_getTagValueW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_getVerboseLoggingW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkAsnU_putVerboseLoggingW(IntPtr objHandle, int newPropVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_versionW(IntPtr objHandle);
        /// <summary>
        /// In each encodedBytes and encoding pair, the wrapper forwards both strings unchanged and
        /// does no decoding or validation on the managed side.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendBigIntW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendBitsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendBoolW(IntPtr objHandle, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendContextConstructedW(IntPtr objHandle, int tag);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendContextPrimitiveW(IntPtr objHandle, int tag, [MarshalAs(UnmanagedType.LPWStr)] string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendIntW(IntPtr objHandle, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendNullW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendOctetsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendOidW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string oid);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendSequenceW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendSequence2W(IntPtr objHandle);
        /// <summary>
        /// Unlike the int-returning append exports, this one and CkAsnU_AppendSetRW return a
        /// handle, which the wrapper adopts as a new Asn object.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_AppendSequenceRW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendSetW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendSet2W(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_AppendSetRW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string strType, [MarshalAs(UnmanagedType.LPWStr)] string value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_AppendTimeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string timeFormat, [MarshalAs(UnmanagedType.LPWStr)] string dateTimeStr);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_asnToXmlW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_DeleteSubItemW(IntPtr objHandle, int index);
        /// <summary>
        /// Byte arrays are not marshalled directly: GetBinaryDerW and LoadBinaryW take a native
        /// byte-data object that the wrapper creates and disposes around each call.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_GetBinaryDerW(IntPtr objHandle, IntPtr outBytes);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_getEncodedContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_getEncodedDerW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_GetLastSubItemW(IntPtr objHandle);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkAsnU_GetSubItemW(IntPtr objHandle, int index);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_LoadAsnXmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string xmlStr);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_LoadBinaryW(IntPtr objHandle, IntPtr derBytes);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_LoadBinaryFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_LoadEncodedW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string asnContent, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_SetEncodedContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkAsnU_WriteBinaryDerW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);

            /// <summary>
            /// True while this wrapper still owns m_pObj and must release it; disposeUnmanaged
            /// clears it before releasing, so the handle is released at most once even when
            /// disposal runs again from the finalizer.
            /// </summary>
            private bool m_needDisposal;
            /// <summary>
            /// Native handle passed as the first argument to every extern; set to IntPtr.Zero once
            /// the handle has been released.
            /// </summary>
            private IntPtr m_pObj;

		/// <summary>
		/// Creates a new native node and takes ownership of it, so this wrapper will release the
		/// handle on disposal.
		/// </summary>
		public Asn()
		{
            m_pObj = CkAsnU_CreateW();
            m_needDisposal = true;
		}

        /// <summary>
        /// Adopts an existing native handle and takes ownership, so this wrapper will call
        /// CkAsnU_DisposeW on it; the same handle must not be wrapped twice or released elsewhere,
        /// or it would be disposed more than once.
        /// </summary>
        public Asn(IntPtr pObj)
        {
            m_pObj = pObj;
            m_needDisposal = true;
        }

        /// <summary>
        /// Checks and clears the flag, copies the handle to tmp and zeroes the field before the
        /// native dispose call, so a repeated call does nothing and members run afterwards see a
        /// zero handle rather than a released one.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                m_needDisposal = false;
                IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkAsnU_DisposeW(tmp);
            }
        }

        /// <summary>
        /// Finalizer path releases the handle if explicit disposal never did; because
        /// disposeUnmanaged runs its body only once, it is harmless after an earlier dispose.
        /// </summary>
        ~Asn()
        {
            this.disposeUnmanaged();
        }

        /// <summary>
        /// Returns the raw handle without transferring ownership; this object still releases it,
        /// and after disposal the value returned is IntPtr.Zero.
        /// </summary>
        public IntPtr getImpl()
        {
            return m_pObj;
        }



        /// <summary>
        /// Bool properties cross the boundary as int: the getter treats any nonzero value as true,
        /// and the setter sends 1 or 0.
        /// </summary>
        public bool BoolValue
        {
            get { return CkAsnU_getBoolValueW(m_pObj) != 0; }
            set { CkAsnU_putBoolValueW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Read-only, as are NumSubItems, Tag and TagValue below: no setter export is declared for
        /// them.
        /// </summary>
        public bool Constructed
        {
            get { return CkAsnU_getConstructedW(m_pObj) != 0; }
        }

        /// <summary>
        /// The getter converts the native string pointer with ckFromUni; the setter passes the
        /// managed string straight through as UTF-16.
        /// </summary>
        public string ContentStr
        {
            get { return ckFromUni(CkAsnU_contentStrW(m_pObj)); }
            set { CkAsnU_putContentStrW(m_pObj, value); }
        }

        public string DebugLogFilePath
        {
            get { return ckFromUni(CkAsnU_debugLogFilePathW(m_pObj)); }
            set { CkAsnU_putDebugLogFilePathW(m_pObj, value); }
        }

        /// <summary>
        /// Passed through as a plain int in both directions, with no conversion.
        /// </summary>
        public int IntValue
        {
            get { return CkAsnU_getIntValueW(m_pObj); }
            set { CkAsnU_putIntValueW(m_pObj, value); }
        }

        /// <summary>
        /// LastErrorHtml, LastErrorText and LastErrorXml each read their text from the same native
        /// object through a separate export.
        /// </summary>
        public string LastErrorHtml
        {
            get { return ckFromUni(CkAsnU_lastErrorHtmlW(m_pObj)); }
        }

        public string LastErrorText
        {
            get { return ckFromUni(CkAsnU_lastErrorTextW(m_pObj)); }
        }

        public string LastErrorXml
        {
            get { return ckFromUni(CkAsnU_lastErrorXmlW(m_pObj)); }
        }

        /// <summary>
        /// Unlike the error text properties this flag also has a setter, so the caller can write it
        /// directly.
        /// </summary>
        public bool LastMethodSuccess
        {
            get { return CkAsnU_getLastMethodSuccessW(m_pObj) != 0; }
            set { CkAsnU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Count comes straight from the native node; the wrapper keeps no copy, so it reflects
        /// appends and deletes made through this handle.
        /// </summary>
        public int NumSubItems
        {
            get { return CkAsnU_getNumSubItemsW(m_pObj); }
        }

        public string Tag
        {
            get { return ckFromUni(CkAsnU_tagW(m_pObj)); }
        }

        public int TagValue
        {
            get { return CkAsnU_getTagValueW(m_pObj); }
        }

        public bool VerboseLogging
        {
            get { return CkAsnU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkAsnU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        public string Version
        {
            get { return ckFromUni(CkAsnU_versionW(m_pObj)); }
        }

        /// <summary>
        /// Each Append method that returns bool calls one export and reports success as a nonzero
        /// result; it does not return the appended item.
        /// </summary>
        public bool AppendBigInt(string encodedBytes, string encoding)
        {
            int retVal = CkAsnU_AppendBigIntW(m_pObj, encodedBytes, encoding);
            return (retVal != 0);
        }

        public bool AppendBits(string encodedBytes, string encoding)
        {
            int retVal = CkAsnU_AppendBitsW(m_pObj, encodedBytes, encoding);
            return (retVal != 0);
        }

        /// <summary>
        /// The bool argument is sent as 1 or 0, matching the int convention used by the bool
        /// properties.
        /// </summary>
        public bool AppendBool(bool value)
        {
            int retVal = CkAsnU_AppendBoolW(m_pObj, value ? 1 : 0);
            return (retVal != 0);
        }

        /// <summary>
        /// The tag number is passed unchanged, with no range check on the managed side.
        /// </summary>
        public bool AppendContextConstructed(int tag)
        {
            int retVal = CkAsnU_AppendContextConstructedW(m_pObj, tag);
            return (retVal != 0);
        }

        /// <summary>
        /// Combines a tag number with encoded content; all three arguments go to the native call
        /// unchanged.
        /// </summary>
        public bool AppendContextPrimitive(int tag, string encodedBytes, string encoding)
        {
            int retVal = CkAsnU_AppendContextPrimitiveW(m_pObj, tag, encodedBytes, encoding);
            return (retVal != 0);
        }

        public bool AppendInt(int value)
        {
            int retVal = CkAsnU_AppendIntW(m_pObj, value);
            return (retVal != 0);
        }

        public bool AppendNull()
        {
            int retVal = CkAsnU_AppendNullW(m_pObj);
            return (retVal != 0);
        }

        public bool AppendOctets(string encodedBytes, string encoding)
        {
            int retVal = CkAsnU_AppendOctetsW(m_pObj, encodedBytes, encoding);
            return (retVal != 0);
        }

        public bool AppendOid(string oid)
        {
            int retVal = CkAsnU_AppendOidW(m_pObj, oid);
            return (retVal != 0);
        }

        public bool AppendSequence()
        {
            int retVal = CkAsnU_AppendSequenceW(m_pObj);
            return (retVal != 0);
        }

        public bool AppendSequence2()
        {
            int retVal = CkAsnU_AppendSequence2W(m_pObj);
            return (retVal != 0);
        }

        /// <summary>
        /// Returns a wrapper around the handle from the native call instead of a success flag; a
        /// zero handle yields null, so callers must check for null. A non-null result owns its own
        /// handle and is disposed separately from this object.
        /// </summary>
        public Asn AppendSequenceR()
        {
            IntPtr retObj = CkAsnU_AppendSequenceRW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            return new Asn(retObj);
        }

        public bool AppendSet()
        {
            int retVal = CkAsnU_AppendSetW(m_pObj);
            return (retVal != 0);
        }

        public bool AppendSet2()
        {
            int retVal = CkAsnU_AppendSet2W(m_pObj);
            return (retVal != 0);
        }

        /// <summary>
        /// Same pattern as AppendSequenceR: null on a zero handle, otherwise a new wrapper that
        /// owns the returned handle.
        /// </summary>
        public Asn AppendSetR()
        {
            IntPtr retObj = CkAsnU_AppendSetRW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            return new Asn(retObj);
        }

        public bool AppendString(string strType, string value)
        {
            int retVal = CkAsnU_AppendStringW(m_pObj, strType, value);
            return (retVal != 0);
        }

        public bool AppendTime(string timeFormat, string dateTimeStr)
        {
            int retVal = CkAsnU_AppendTimeW(m_pObj, timeFormat, dateTimeStr);
            return (retVal != 0);
        }

        /// <summary>
        /// Reads the native string pointer and converts it with ckFromUni; no success flag is
        /// returned here.
        /// </summary>
        public string AsnToXml()
        {
            IntPtr ptr = CkAsnU_asnToXmlW(m_pObj);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// The index is passed unchanged; the managed side does no bounds check against
        /// NumSubItems, and the native result decides the return value.
        /// </summary>
        public bool DeleteSubItem(int index)
        {
            int retVal = CkAsnU_DeleteSubItemW(m_pObj, index);
            return (retVal != 0);
        }

        /// <summary>
        /// The native int result is discarded, so this method cannot report failure itself; the
        /// caller gets whatever bytes ckToBytes copies out of the byte-data object.
        /// </summary>
        public byte[] GetBinaryDer()
		{
            // The byte-data object must exist before the native call so the call has somewhere to
            // write, and it is disposed only after ckToBytes has copied its contents into a
            // managed array; disposing it earlier would leave nothing valid to copy.
            IntPtr bd0 = newCkByteData();
            CkAsnU_GetBinaryDerW(m_pObj, bd0);
            byte[] bd1 = ckToBytes(bd0);
            disposeCkByteData(bd0);
            return bd1;
		}

        /// <summary>
        /// Returns the node's content as text in the named encoding, converted from the native
        /// pointer with ckFromUni.
        /// </summary>
        public string GetEncodedContent(string encoding)
        {
            IntPtr ptr = CkAsnU_getEncodedContentW(m_pObj, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Like GetEncodedContent, but calls getEncodedDerW; the encoding name is forwarded
        /// unchanged.
        /// </summary>
        public string GetEncodedDer(string encoding)
        {
            IntPtr ptr = CkAsnU_getEncodedDerW(m_pObj, encoding);
            return ckFromUni(ptr);
        }

        /// <summary>
        /// Returns null when the native call gives a zero handle; otherwise the new wrapper owns
        /// the returned handle.
        /// </summary>
        public Asn GetLastSubItem()
        {
            IntPtr retObj = CkAsnU_GetLastSubItemW(m_pObj);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            return new Asn(retObj);
        }

        /// <summary>
        /// The index is forwarded unchanged; a zero handle yields null. Each call builds a new
        /// wrapper object, and each wrapper releases its own handle on disposal.
        /// </summary>
        public Asn GetSubItem(int index)
        {
            IntPtr retObj = CkAsnU_GetSubItemW(m_pObj, index);
            if (retObj == IntPtr.Zero) {
                return null;
            }

            return new Asn(retObj);
        }

        public bool LoadAsnXml(string xmlStr)
        {
            int retVal = CkAsnU_LoadAsnXmlW(m_pObj, xmlStr);
            return (retVal != 0);
        }

        /// <summary>
        /// ckFromBytes hands derBytes to the byte-data object bd0 and returns an unmanaged block
        /// bd1 (or zero). Both stay alive until CkAsnU_LoadBinaryW returns, then bd1 is freed with
        /// FreeHGlobal and bd0 is disposed, so the native call never reads released memory.
        /// </summary>
        public bool LoadBinary(byte[] derBytes)
		{
            IntPtr bd0 = newCkByteData();
            IntPtr bd1 = ckFromBytes(derBytes, bd0);
            int retbool = CkAsnU_LoadBinaryW(m_pObj, bd0);
            // ckFromBytes may return zero, so the block is freed only when one was actually
            // allocated.
            if (bd1 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(bd1);
            }
            disposeCkByteData(bd0);
            // Nonzero maps to true, the same rule the other bool-returning members use.
            return ((retbool == 0) ? false : true);
		}

        /// <summary>
        /// The file path is passed as a UTF-16 string; opening and reading the file happen on the
        /// native side.
        /// </summary>
        public bool LoadBinaryFile(string path)
        {
            int retVal = CkAsnU_LoadBinaryFileW(m_pObj, path);
            return (retVal != 0);
        }

        /// <summary>
        /// Loads from text content plus the name of its encoding, both forwarded unchanged.
        /// </summary>
        public bool LoadEncoded(string asnContent, string encoding)
        {
            int retVal = CkAsnU_LoadEncodedW(m_pObj, asnContent, encoding);
            return (retVal != 0);
        }

        /// <summary>
        /// Writes the native object's last error to the given path; the return value reports only
        /// whether the native call succeeded.
        /// </summary>
        public bool SaveLastError(string path)
        {
            int retVal = CkAsnU_SaveLastErrorW(m_pObj, path);
            return (retVal != 0);
        }

        /// <summary>
        /// Replaces the node's content with the given encoded bytes; both strings go through
        /// unchanged and success is a nonzero result.
        /// </summary>
        public bool SetEncodedContent(string encodedBytes, string encoding)
        {
            int retVal = CkAsnU_SetEncodedContentW(m_pObj, encodedBytes, encoding);
            return (retVal != 0);
        }

        /// <summary>
        /// Writes DER output to the given path on the native side; success is reported as a nonzero
        /// result, not as an exception.
        /// </summary>
        public bool WriteBinaryDer(string path)
        {
            int retVal = CkAsnU_WriteBinaryDerW(m_pObj, path);
            return (retVal != 0);
        }

    }

}
