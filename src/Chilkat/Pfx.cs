/*
 * Wraps one native object from the chilkatMono-9_5_0 library that loads a PFX from bytes, an
 * encoded string, a file or PEM text, collects certificates and private keys, and exports them as
 * binary, encoded text, a file, a Java key store or PEM. Every member passes the handle in m_pObj
 * as the first argument to a P/Invoke entry point. Bools go in as 1 or 0, and a nonzero int comes
 * back as true. Returned handles become new wrapper objects, or null when zero. All loaded data
 * lives on the native side; the wrapper holds only the handle and a disposal flag.
 */
namespace Chilkat {
	public class Pfx : CkObject {
		/// <summary>
		/// True from construction until the first disposeUnmanaged call, so CkPfxU_DisposeW is
		/// reached at most once per wrapper from this class.
		/// </summary>
		bool m_needDisposal;
		/// <summary>
		/// Native handle given to every entry point below; set to zero once disposed, after which
		/// calls pass a zero handle.
		/// </summary>
		System.IntPtr m_pObj;
		/// <summary>
		/// Every import uses CharSet.Unicode, so string arguments are marshalled as UTF-16 to the
		/// W-suffixed entry points. Those returning a string give an IntPtr that the wrappers hand
		/// to ckFromUni.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_CreateW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkPfxU_CreateW();
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_DisposeW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkPfxU_DisposeW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_debugLogFilePathW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkPfxU_debugLogFilePathW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_putDebugLogFilePathW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkPfxU_putDebugLogFilePathW(System.IntPtr pObj, string newVal);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_lastErrorHtmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkPfxU_lastErrorHtmlW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_lastErrorTextW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkPfxU_lastErrorTextW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_lastErrorXmlW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkPfxU_lastErrorXmlW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_getLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_getLastMethodSuccessW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_putLastMethodSuccessW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkPfxU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_getNumCertsW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_getNumCertsW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_getNumPrivateKeysW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_getNumPrivateKeysW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_getVerboseLoggingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_getVerboseLoggingW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_putVerboseLoggingW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void CkPfxU_putVerboseLoggingW(System.IntPtr pObj, int newVal);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_versionW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkPfxU_versionW(System.IntPtr pObj);
		/// <summary>
		/// includeChain travels as an int flag, 1 or 0, set by AddCert.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_AddCertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_AddCertW(System.IntPtr pObj, System.IntPtr cert, int includeChain);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_AddPrivateKeyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_AddPrivateKeyW(System.IntPtr pObj, System.IntPtr privKey, System.IntPtr certChain);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_GetCertW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkPfxU_GetCertW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_GetPrivateKeyW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkPfxU_GetPrivateKeyW(System.IntPtr pObj, int index);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_LoadPemW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_LoadPemW(System.IntPtr pObj, string pemStr, string password);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_LoadPfxBytesW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_LoadPfxBytesW(System.IntPtr pObj, System.IntPtr pfxData, string password);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_LoadPfxEncodedW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_LoadPfxEncodedW(System.IntPtr pObj, string encodedData, string encoding, string password);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_LoadPfxFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_LoadPfxFileW(System.IntPtr pObj, string path, string password);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_SaveLastErrorW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_SaveLastErrorW(System.IntPtr pObj, string path);
		/// <summary>
		/// Output is written into the byte-data object passed as pRetVal, which the caller
		/// allocates and disposes.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_ToBinaryW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_ToBinaryW(System.IntPtr pObj, string password, System.IntPtr pRetVal);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_toEncodedStringW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkPfxU_toEncodedStringW(System.IntPtr pObj, string password, string encoding);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_ToFileW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_ToFileW(System.IntPtr pObj, string password, string path);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_ToJavaKeyStoreW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkPfxU_ToJavaKeyStoreW(System.IntPtr pObj, string alias, string password);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_toPemW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkPfxU_toPemW(System.IntPtr pObj);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_toPemExW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern System.IntPtr CkPfxU_toPemExW(System.IntPtr pObj, int extendedAttrs, int noKeys, int noCerts, int noCaCerts, string encryptAlg, string password);
		[System.Runtime.InteropServices.DllImport("chilkatMono-9_5_0", EntryPoint="CkPfxU_UseCertVaultW", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int CkPfxU_UseCertVaultW(System.IntPtr pObj, System.IntPtr vault);
		/// <summary>
		/// Creates a fresh native object that this wrapper owns and will dispose.
		/// </summary>
		public Pfx()
		{
			m_pObj = CkPfxU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle, as GetCert-style methods on other wrappers do, and takes on
		/// its disposal just like the parameterless constructor.
		/// </summary>
		public Pfx(System.IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Clears the flag and zeroes the field before calling native dispose, so a later call does
		/// nothing. An explicit dispose followed by the finalizer therefore frees the object once.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				System.IntPtr tmp = m_pObj;
				m_pObj = System.IntPtr.Zero;
				CkPfxU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Fallback when the object is never disposed explicitly; it shares the once-only guard in
		/// disposeUnmanaged.
		/// </summary>
		~Pfx()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle so other wrappers can pass this object into their native calls.
		/// The wrapper keeps ownership, and the value is zero after disposal.
		/// </summary>
		public System.IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// The getter converts the returned pointer with ckFromUni; the setter passes the string
		/// straight through.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkPfxU_debugLogFilePathW(m_pObj)); }
			set { CkPfxU_putDebugLogFilePathW(m_pObj, value); }
		}

		public string LastErrorHtml {
			get { return ckFromUni(CkPfxU_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			get { return ckFromUni(CkPfxU_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			get { return ckFromUni(CkPfxU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Any nonzero native value reads as true; setting passes 1 for true and 0 for false.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkPfxU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkPfxU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		public int NumCerts {
			get { return CkPfxU_getNumCertsW(m_pObj); }
		}

		public int NumPrivateKeys {
			get { return CkPfxU_getNumPrivateKeysW(m_pObj); }
		}

		public bool VerboseLogging {
			get { return CkPfxU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkPfxU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		public string Version {
			get { return ckFromUni(CkPfxU_versionW(m_pObj)); }
		}

		/// <summary>
		/// A null cert is sent as a zero handle rather than throwing here. The result is true only
		/// when the native call returns nonzero, so a return of 0 gives false.
		/// </summary>
		public bool AddCert(Cert cert, bool includeChain)
		{
			int retval = CkPfxU_AddCertW(m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl(), (includeChain == true) ? 1 : 0);
			return (retval == 0) ? false : true;
		}

		public bool AddPrivateKey(PrivateKey privKey, CertChain certChain)
		{
			// Each argument is mapped independently: a null privKey or null certChain becomes a
			// zero handle.
			int retval = CkPfxU_AddPrivateKeyW(m_pObj, (privKey == null) ? System.IntPtr.Zero : privKey.getImpl(), (certChain == null) ? System.IntPtr.Zero : certChain.getImpl());
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// The index goes to native code unchecked. A zero handle returned, for any reason, yields
		/// null; otherwise the new Cert wraps the returned handle.
		/// </summary>
		public Cert GetCert(int index)
		{
			System.IntPtr retval = CkPfxU_GetCertW(m_pObj, index);
			if (retval == System.IntPtr.Zero) {
				return null;
			}
			return new Cert(retval);
		}

		/// <summary>
		/// Same pattern as GetCert: a zero handle gives null, anything else is wrapped in a new
		/// PrivateKey.
		/// </summary>
		public PrivateKey GetPrivateKey(int index)
		{
			System.IntPtr retval = CkPfxU_GetPrivateKeyW(m_pObj, index);
			if (retval == System.IntPtr.Zero) {
				return null;
			}
			return new PrivateKey(retval);
		}

		/// <summary>
		/// Both strings are passed unchanged; the result is true only for a nonzero native return.
		/// </summary>
		public bool LoadPem(string pemStr, string password)
		{
			int retval = CkPfxU_LoadPemW(m_pObj, pemStr, password);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// The steps run in order: allocate a byte-data object, fill it from the array, call
		/// native, then release both allocations. The releases happen whatever the native call
		/// returned.
		/// </summary>
		public bool LoadPfxBytes(byte[] pfxData, string password)
		{
			System.IntPtr in_pfxData = newCkByteData();
			System.IntPtr inArr_pfxData = ckFromBytes(pfxData, in_pfxData);
			int retval = CkPfxU_LoadPfxBytesW(m_pObj, in_pfxData, password);
			// ckFromBytes can return zero, and FreeHGlobal is skipped in that case.
			if (inArr_pfxData != System.IntPtr.Zero) {
				System.Runtime.InteropServices.Marshal.FreeHGlobal(inArr_pfxData);
			}
			disposeCkByteData(in_pfxData);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// All three strings go through unchanged, so the meaning of encoding is decided entirely
		/// on the native side.
		/// </summary>
		public bool LoadPfxEncoded(string encodedData, string encoding, string password)
		{
			int retval = CkPfxU_LoadPfxEncodedW(m_pObj, encodedData, encoding, password);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Argument order here is path then password, the reverse of ToFile.
		/// </summary>
		public bool LoadPfxFile(string path, string password)
		{
			int retval = CkPfxU_LoadPfxFileW(m_pObj, path, password);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// Returns true only when the native call reports nonzero.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retval = CkPfxU_SaveLastErrorW(m_pObj, path);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// The native int result is discarded, so this method cannot signal failure through its
		/// return value. The bytes are whatever ckToBytes reads back from the byte-data object
		/// before that object is disposed.
		/// </summary>
		public byte[] ToBinary(string password)
		{
			System.IntPtr out_pRetVal = newCkByteData();
			CkPfxU_ToBinaryW(m_pObj, password, out_pRetVal);
			byte[] outBytes_pRetVal = ckToBytes(out_pRetVal);
			disposeCkByteData(out_pRetVal);
			return outBytes_pRetVal;
		}

		/// <summary>
		/// The string result comes from ckFromUni on the returned pointer, with no separate success
		/// flag.
		/// </summary>
		public string ToEncodedString(string password, string encoding)
		{
			System.IntPtr retval = CkPfxU_toEncodedStringW(m_pObj, password, encoding);
			return ckFromUni(retval);
		}

		/// <summary>
		/// Password comes first and path second, the opposite of LoadPfxFile(path, password). Both
		/// are strings, so swapping them still compiles.
		/// </summary>
		public bool ToFile(string password, string path)
		{
			int retval = CkPfxU_ToFileW(m_pObj, password, path);
			return (retval == 0) ? false : true;
		}

		/// <summary>
		/// A zero handle returns null; otherwise a new JavaKeyStore takes the returned handle.
		/// </summary>
		public JavaKeyStore ToJavaKeyStore(string alias, string password)
		{
			System.IntPtr retval = CkPfxU_ToJavaKeyStoreW(m_pObj, alias, password);
			if (retval == System.IntPtr.Zero) {
				return null;
			}
			return new JavaKeyStore(retval);
		}

		/// <summary>
		/// Takes no options; ToPemEx is the variant with flags, an algorithm and a password.
		/// </summary>
		public string ToPem()
		{
			System.IntPtr retval = CkPfxU_toPemW(m_pObj);
			return ckFromUni(retval);
		}

		/// <summary>
		/// The four bools are sent as ints in parameter order. For example, (true, false, true,
		/// false) passes 1, 0, 1, 0, followed by encryptAlg and password unchanged.
		/// </summary>
		public string ToPemEx(bool extendedAttrs, bool noKeys, bool noCerts, bool noCaCerts, string encryptAlg, string password)
		{
			System.IntPtr retval = CkPfxU_toPemExW(m_pObj, (extendedAttrs == true) ? 1 : 0, (noKeys == true) ? 1 : 0, (noCerts == true) ? 1 : 0, (noCaCerts == true) ? 1 : 0, encryptAlg, password);
			return ckFromUni(retval);
		}

		/// <summary>
		/// A null vault is sent as a zero handle; the result is true only for a nonzero native
		/// return.
		/// </summary>
		public bool UseCertVault(XmlCertVault vault)
		{
			int retval = CkPfxU_UseCertVaultW(m_pObj, (vault == null) ? System.IntPtr.Zero : vault.getImpl());
			return (retval == 0) ? false : true;
		}
	}
}
