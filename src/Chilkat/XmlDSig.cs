/*
 * Wraps a native XML digital-signature object held behind an opaque handle: both constructors
 * obtain or adopt a handle, and every property and method forwards to a native export with that
 * handle as the first argument. The native object keeps state between calls, such as a loaded
 * signature, keys, settings and error text, so what a later call returns depends on what earlier
 * calls set. Results come back in a few fixed shapes: string pointers are turned into managed
 * strings by the inherited ckFromUni, native ints become bools, and handles become wrapper
 * objects. disposeUnmanaged releases the native object once, whether Dispose-style code or the
 * finalizer calls it first.
 */
using System;
using System.Runtime.InteropServices;
namespace Chilkat {
	public class XmlDSig : CkObject {

		/// <summary>
		/// True while this wrapper still has to release m_pObj; disposeUnmanaged clears it, so a
		/// second disposal does nothing.
		/// </summary>
		private bool m_needDisposal;

		/// <summary>
		/// Native handle passed to every export below; it becomes IntPtr.Zero after disposal, and
		/// later calls then pass Zero to the native side.
		/// </summary>
		private System.IntPtr m_pObj;
		// Exports from the native C DLL..
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_CreateW", CharSet=CharSet.Unicode)]
        static extern System.IntPtr CkXmlDSigU_CreateW();

		/// <summary>
		/// Releases the native object; only disposeUnmanaged calls it, and only while
		/// m_needDisposal is set.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_DisposeW", CharSet=CharSet.Unicode)]
        static extern void CkXmlDSigU_DisposeW(System.IntPtr pObj);

		/// <summary>
		/// String getters return a native pointer rather than a string, so each wrapper passes the
		/// result through ckFromUni instead of letting the marshaler convert it.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern System.IntPtr CkXmlDSigU_debugLogFilePathW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern void CkXmlDSigU_putDebugLogFilePathW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		static extern System.IntPtr CkXmlDSigU_lastErrorHtmlW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_lastErrorTextW", CharSet=CharSet.Unicode)]
		static extern System.IntPtr CkXmlDSigU_lastErrorTextW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		static extern System.IntPtr CkXmlDSigU_lastErrorXmlW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_getLastMethodSuccessW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern void CkXmlDSigU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);


		/// <summary>
		/// Counts come back as plain ints with no conversion; the index-taking exports below
		/// receive indexes unchanged, with no bounds check against these counts on the managed
		/// side.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_getNumReferencesW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_getNumReferencesW(System.IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_getNumSignaturesW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_getNumSignaturesW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_getSelectorW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_getSelectorW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_putSelectorW", CharSet=CharSet.Unicode)]
		static extern void CkXmlDSigU_putSelectorW(System.IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_getVerboseLoggingW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern void CkXmlDSigU_putVerboseLoggingW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_versionW", CharSet=CharSet.Unicode)]
		static extern System.IntPtr CkXmlDSigU_versionW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_getWithCommentsW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_getWithCommentsW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_putWithCommentsW", CharSet=CharSet.Unicode)]
		static extern void CkXmlDSigU_putWithCommentsW(System.IntPtr pObj, int newVal);

		/// <summary>
		/// Every bool argument and bool result crosses the boundary as an int: the wrappers send 1
		/// or 0 and treat any nonzero result as true.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_canonicalizeFragmentW", CharSet=CharSet.Unicode)]
		static extern System.IntPtr CkXmlDSigU_canonicalizeFragmentW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string xml, [MarshalAs(UnmanagedType.LPWStr)] string fragmentId, [MarshalAs(UnmanagedType.LPWStr)] string version, [MarshalAs(UnmanagedType.LPWStr)] string prefixList, int withComments);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_canonicalizeXmlW", CharSet=CharSet.Unicode)]
		static extern System.IntPtr CkXmlDSigU_canonicalizeXmlW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string xml, [MarshalAs(UnmanagedType.LPWStr)] string version, int withComments);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_GetKeyInfoW", CharSet=CharSet.Unicode)]
		static extern System.IntPtr CkXmlDSigU_GetKeyInfoW(System.IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_GetPublicKeyW", CharSet=CharSet.Unicode)]
		static extern System.IntPtr CkXmlDSigU_GetPublicKeyW(System.IntPtr pObj);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_IsReferenceExternalW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_IsReferenceExternalW(System.IntPtr pObj, int index);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_LoadSignatureW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_LoadSignatureW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string xmlSig);


		/// <summary>
		/// Object arguments are passed as the other wrapper's raw handle from getImpl, or
		/// IntPtr.Zero when the managed argument is null.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_LoadSignatureBdW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_LoadSignatureBdW(System.IntPtr pObj, System.IntPtr binData);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_LoadSignatureSbW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_LoadSignatureSbW(System.IntPtr pObj, System.IntPtr sbXmlSig);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_referenceUriW", CharSet=CharSet.Unicode)]
		static extern System.IntPtr CkXmlDSigU_referenceUriW(System.IntPtr pObj, int index);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_SaveLastErrorW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_SetHmacKeyW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_SetHmacKeyW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string encoding);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_SetPublicKeyW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_SetPublicKeyW(System.IntPtr pObj, System.IntPtr pubKey);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_SetRefDataBdW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_SetRefDataBdW(System.IntPtr pObj, int index, System.IntPtr binData);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_SetRefDataFileW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_SetRefDataFileW(System.IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)] string path);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_SetRefDataSbW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_SetRefDataSbW(System.IntPtr pObj, int index, System.IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)] string charset);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_UseCertVaultW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_UseCertVaultW(System.IntPtr pObj, System.IntPtr certVault);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_VerifyReferenceDigestW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_VerifyReferenceDigestW(System.IntPtr pObj, int index);


		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlDSigU_VerifySignatureW", CharSet=CharSet.Unicode)]
		static extern int CkXmlDSigU_VerifySignatureW(System.IntPtr pObj, int verifyReferenceDigests);
	

		//  Constructor
		public XmlDSig() 
		{
			// Creates a new native object that this wrapper owns and must dispose.
			m_pObj = CkXmlDSigU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and takes ownership of it, because m_needDisposal is set here
		/// as well; the handle must not be released elsewhere, or disposal would free it twice.
		/// </summary>
		public XmlDSig(System.IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			if (m_needDisposal ) {
				// Clearing the flag before releasing means a finalizer run after an explicit
				// dispose finds it false and skips the native call.
				m_needDisposal = false;
				System.IntPtr tmp = m_pObj;
				// m_pObj is set to Zero before the native dispose, so the field never keeps a
				// freed handle, even if the call throws.
				m_pObj = System.IntPtr.Zero;
				CkXmlDSigU_DisposeW(tmp);
			}
		}

		~XmlDSig() {
			// Finalizer safety net: if nothing disposed the object earlier, the native object is
			// freed when the garbage collector finalizes the wrapper.
			disposeUnmanaged();
		}

		public System.IntPtr getImpl()
		{
			// Returns the raw handle without transferring ownership; other wrappers call this to
			// pass the object to native methods, and the value is Zero once this object is
			// disposed.
			return m_pObj;
		}

		// ---------- Property accessors start here. ----------

		// property accessor for 'DebugLogFilePath'
		public string DebugLogFilePath {
			get {
				// The native getter returns a pointer to text owned by the native side, which
				// ckFromUni converts into a managed string.
				return ckFromUni(CkXmlDSigU_debugLogFilePathW(m_pObj));
			}
			set {
				// The string is marshaled as a UTF-16 LPWStr, matching CharSet.Unicode on the
				// export.
				CkXmlDSigU_putDebugLogFilePathW(m_pObj, value);
			}
		}

		// property accessor for 'LastErrorHtml'
		public string LastErrorHtml {
			get { return ckFromUni(CkXmlDSigU_lastErrorHtmlW(m_pObj)); }
		}

		// property accessor for 'LastErrorText'
		public string LastErrorText {
			get { return ckFromUni(CkXmlDSigU_lastErrorTextW(m_pObj)); }
		}

		// property accessor for 'LastErrorXml'
		public string LastErrorXml {
			get { return ckFromUni(CkXmlDSigU_lastErrorXmlW(m_pObj)); }
		}

		// property accessor for 'LastMethodSuccess'
		public bool LastMethodSuccess {
			get {
				// Any nonzero native value reads as true; for example, 1 and 2 both give true, and
				// only 0 gives false.
				return (CkXmlDSigU_getLastMethodSuccessW(m_pObj) != 0) ? true : false;
			}
			// Lets the caller reset the success flag that the native side keeps for the most
			// recent method call.
			set { CkXmlDSigU_putLastMethodSuccessW(m_pObj, (value == true) ? 1 : 0); }
		}

		// property accessor for 'NumReferences'
		public int NumReferences {
			// Read-only; the value reflects whatever signature the native object currently holds.
			get { return CkXmlDSigU_getNumReferencesW(m_pObj); }
		}

		// property accessor for 'NumSignatures'
		public int NumSignatures {
			get { return CkXmlDSigU_getNumSignaturesW(m_pObj); }
		}

		// property accessor for 'Selector'
		public int Selector {
			get { return CkXmlDSigU_getSelectorW(m_pObj); }
			// The int is stored as given, with no range check in the wrapper.
			set { CkXmlDSigU_putSelectorW(m_pObj, value); }
		}

		// property accessor for 'VerboseLogging'
		public bool VerboseLogging {
			get {
				return (CkXmlDSigU_getVerboseLoggingW(m_pObj) != 0) ? true : false;
			}
			set { CkXmlDSigU_putVerboseLoggingW(m_pObj, (value == true) ? 1 : 0); }
		}

		// property accessor for 'Version'
		public string Version {
			get { return ckFromUni(CkXmlDSigU_versionW(m_pObj)); }
		}

		// property accessor for 'WithComments'
		public bool WithComments {
			get {
				return (CkXmlDSigU_getWithCommentsW(m_pObj) != 0) ? true : false;
			}
			set { CkXmlDSigU_putWithCommentsW(m_pObj, (value == true) ? 1 : 0); }
		}

		// ---------- Property accessors end here. ----------

		// method 'CanonicalizeFragment'
		public string CanonicalizeFragment(string xml, string fragmentId, string version, string prefixList, bool withComments) {
			// The four strings go through as UTF-16 pointers and withComments is sent as 1 or 0;
			// the canonical text comes back as a native pointer and is converted by ckFromUni.
			System.IntPtr ptr = CkXmlDSigU_canonicalizeFragmentW(m_pObj, xml, fragmentId, version, prefixList, (withComments == true) ? 1 : 0);
			return ckFromUni(ptr);
		}

		// method 'CanonicalizeXml'
		public string CanonicalizeXml(string xml, string version, bool withComments) {
			// Same flow as CanonicalizeFragment, minus the fragment id and prefix list.
			System.IntPtr ptr = CkXmlDSigU_canonicalizeXmlW(m_pObj, xml, version, (withComments == true) ? 1 : 0);
			return ckFromUni(ptr);
		}

		// method 'GetKeyInfo'
		public Xml GetKeyInfo() {
			System.IntPtr retPtr = CkXmlDSigU_GetKeyInfoW(m_pObj);
			// A Zero handle from the native call is reported as null, so callers must check the
			// result before using it.
			if (retPtr == System.IntPtr.Zero) {
				return null;
			}
			else {
				// Passes the returned handle to the Xml constructor that takes a pointer.
				Xml retObj = new Xml(retPtr);
				return retObj;
			}
		}

		// method 'GetPublicKey'
		public PublicKey GetPublicKey() {
			System.IntPtr retPtr = CkXmlDSigU_GetPublicKeyW(m_pObj);
			if (retPtr == System.IntPtr.Zero) {
				return null;
			}
			else {
				// Same null-or-wrap pattern as GetKeyInfo, this time producing a PublicKey
				// wrapper.
				PublicKey retObj = new PublicKey(retPtr);
				return retObj;
			}
		}

		// method 'IsReferenceExternal'
		public bool IsReferenceExternal(int index) {
			int methodResult = CkXmlDSigU_IsReferenceExternalW(m_pObj, index);
			// Any nonzero native result means true.
			return (methodResult == 0) ? false : true;
		}

		// method 'LoadSignature'
		public bool LoadSignature(string xmlSig) {
			int methodResult = CkXmlDSigU_LoadSignatureW(m_pObj, xmlSig);
			return (methodResult == 0) ? false : true;
		}

		// method 'LoadSignatureBd'
		public bool LoadSignatureBd(BinData binData) {
			// A null BinData is sent as IntPtr.Zero instead of throwing, so the native call
			// decides the outcome, and the result then maps to true or false like the other
			// methods.
			int methodResult = CkXmlDSigU_LoadSignatureBdW(m_pObj, (binData == null) ? System.IntPtr.Zero : binData.getImpl());
			return (methodResult == 0) ? false : true;
		}

		// method 'LoadSignatureSb'
		public bool LoadSignatureSb(StringBuilder sbXmlSig) {
			// Same null-to-Zero handling as LoadSignatureBd, here for a StringBuilder wrapper's
			// handle.
			int methodResult = CkXmlDSigU_LoadSignatureSbW(m_pObj, (sbXmlSig == null) ? System.IntPtr.Zero : sbXmlSig.getImpl());
			return (methodResult == 0) ? false : true;
		}

		// method 'ReferenceUri'
		public string ReferenceUri(int index) {
			// The index is passed through unchecked; the resulting pointer is converted by
			// ckFromUni.
			System.IntPtr ptr = CkXmlDSigU_referenceUriW(m_pObj, index);
			return ckFromUni(ptr);
		}

		// method 'SaveLastError'
		public bool SaveLastError(string path) {
			// The path is passed as a UTF-16 string, and the native int result becomes a bool.
			int methodResult = CkXmlDSigU_SaveLastErrorW(m_pObj, path);
			return (methodResult == 0) ? false : true;
		}

		// method 'SetHmacKey'
		public bool SetHmacKey(string key, string encoding) {
			// Both the key text and its encoding name are passed unchanged to the native side.
			int methodResult = CkXmlDSigU_SetHmacKeyW(m_pObj, key, encoding);
			return (methodResult == 0) ? false : true;
		}

		// method 'SetPublicKey'
		public bool SetPublicKey(PublicKey pubKey) {
			// Passes only the key's handle, so pubKey has to stay undisposed for the whole call.
			int methodResult = CkXmlDSigU_SetPublicKeyW(m_pObj, (pubKey == null) ? System.IntPtr.Zero : pubKey.getImpl());
			return (methodResult == 0) ? false : true;
		}

		// method 'SetRefDataBd'
		public bool SetRefDataBd(int index, BinData binData) {
			// The index and the BinData handle (Zero when null) go straight to the native call.
			int methodResult = CkXmlDSigU_SetRefDataBdW(m_pObj, index, (binData == null) ? System.IntPtr.Zero : binData.getImpl());
			return (methodResult == 0) ? false : true;
		}

		// method 'SetRefDataFile'
		public bool SetRefDataFile(int index, string path) {
			// Identifies the reference data by file path rather than by an in-memory buffer.
			int methodResult = CkXmlDSigU_SetRefDataFileW(m_pObj, index, path);
			return (methodResult == 0) ? false : true;
		}

		// method 'SetRefDataSb'
		public bool SetRefDataSb(int index, StringBuilder sb, string charset) {
			// The charset string travels alongside the StringBuilder handle; the handle is Zero
			// when sb is null.
			int methodResult = CkXmlDSigU_SetRefDataSbW(m_pObj, index, (sb == null) ? System.IntPtr.Zero : sb.getImpl(), charset);
			return (methodResult == 0) ? false : true;
		}

		// method 'UseCertVault'
		public bool UseCertVault(XmlCertVault certVault) {
			// A null vault is sent as IntPtr.Zero, like the other object arguments.
			int methodResult = CkXmlDSigU_UseCertVaultW(m_pObj, (certVault == null) ? System.IntPtr.Zero : certVault.getImpl());
			return (methodResult == 0) ? false : true;
		}

		// method 'VerifyReferenceDigest'
		public bool VerifyReferenceDigest(int index) {
			// Checks a single reference, chosen by index; the native int result becomes a bool.
			int methodResult = CkXmlDSigU_VerifyReferenceDigestW(m_pObj, index);
			return (methodResult == 0) ? false : true;
		}

		// method 'VerifySignature'
		public bool VerifySignature(bool verifyReferenceDigests) {
			// The bool argument is sent as 1 or 0, and a nonzero native result is returned as
			// true.
			int methodResult = CkXmlDSigU_VerifySignatureW(m_pObj, (verifyReferenceDigests == true) ? 1 : 0);
			return (methodResult == 0) ? false : true;
		}
	}
}
