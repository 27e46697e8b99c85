using System;
using System.Runtime.InteropServices;
using Chilkat;

#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// Interface for Chilkat.XmlCertVault
	/// </summary>
	public class XmlCertVault : CkObject
	{
		/// <summary>
		/// True while m_pObj holds a native object that this wrapper must release. It is set only
		/// by the constructors and cleared only by disposeUnmanaged.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Native handle passed as the first argument to every CkXmlCertVaultU_* call. It is
		/// IntPtr.Zero once disposed.
		/// </summary>
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_CreateW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkXmlCertVaultU_CreateW();

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_DisposeW", CharSet=CharSet.Unicode)]
		static extern void CkXmlCertVaultU_DisposeW(IntPtr handle);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkXmlCertVaultU_debugLogFilePathW(IntPtr handle);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		static extern void CkXmlCertVaultU_putDebugLogFilePathW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string val);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkXmlCertVaultU_lastErrorHtmlW(IntPtr handle);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_lastErrorTextW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkXmlCertVaultU_lastErrorTextW(IntPtr handle);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkXmlCertVaultU_lastErrorXmlW(IntPtr handle);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_getLastMethodSuccessW(IntPtr handle);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		static extern void CkXmlCertVaultU_putLastMethodSuccessW(IntPtr handle, Int32 val);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_masterPasswordW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkXmlCertVaultU_masterPasswordW(IntPtr handle);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_putMasterPasswordW", CharSet=CharSet.Unicode)]
		static extern void CkXmlCertVaultU_putMasterPasswordW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string val);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_getVerboseLoggingW(IntPtr handle);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		static extern void CkXmlCertVaultU_putVerboseLoggingW(IntPtr handle, Int32 val);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_versionW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkXmlCertVaultU_versionW(IntPtr handle);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_AddCertW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_AddCertW(IntPtr handle, IntPtr cert);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_AddCertBinaryW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_AddCertBinaryW(IntPtr handle, IntPtr certBytes);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_AddCertChainW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_AddCertChainW(IntPtr handle, IntPtr certChain);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_AddCertEncodedW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_AddCertEncodedW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_AddCertFileW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_AddCertFileW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_AddCertStringW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_AddCertStringW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string certData);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_AddPemFileW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_AddPemFileW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.LPWStr)] string password);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_AddPfxW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_AddPfxW(IntPtr handle, IntPtr pfx);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_AddPfxBinaryW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_AddPfxBinaryW(IntPtr handle, IntPtr pfxBytes, [MarshalAs(UnmanagedType.LPWStr)] string password);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_AddPfxEncodedW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_AddPfxEncodedW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string encodedBytes, [MarshalAs(UnmanagedType.LPWStr)] string encoding, [MarshalAs(UnmanagedType.LPWStr)] string password);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_AddPfxFileW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_AddPfxFileW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.LPWStr)] string password);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_getXmlW", CharSet=CharSet.Unicode)]
		static extern IntPtr CkXmlCertVaultU_getXmlW(IntPtr handle);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_LoadXmlW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_LoadXmlW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string xml);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_LoadXmlFileW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_LoadXmlFileW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_SaveLastErrorW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkXmlCertVaultU_SaveXmlW", CharSet=CharSet.Unicode)]
		static extern Int32 CkXmlCertVaultU_SaveXmlW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string path);


		/// <summary>
		/// Default Constructor
		/// </summary>
		public XmlCertVault()
		{
			m_pObj = CkXmlCertVaultU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Internal Constructor
		/// </summary>
		public XmlCertVault(IntPtr handle)
		{
			m_pObj = handle;
			// The wrapper takes ownership of the given handle and releases it in disposeUnmanaged.
			// Wrapping a handle that another object also releases would free it twice.
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the native object, once.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// Every path that releases the native object goes through this check, so calling it
			// again after an explicit dispose, or once more from the finalizer, never calls
			// CkXmlCertVaultU_DisposeW twice on the same handle.
			if (m_needDisposal)
			{
				// The flag is cleared and the field zeroed before the native call, so a second
				// entry returns at once even if the native release does not return normally.
				m_needDisposal = false;
				IntPtr handle = m_pObj;
				// Later property or method calls pass IntPtr.Zero rather than a freed pointer, and
				// getImpl returns IntPtr.Zero from here on.
				m_pObj = IntPtr.Zero;
				CkXmlCertVaultU_DisposeW(handle);
			}
		}

		~XmlCertVault()
		{
			// The finalizer covers instances that were never disposed explicitly. The flag in
			// disposeUnmanaged keeps this from repeating an earlier release.
			disposeUnmanaged();
		}

		/// <summary>
		/// For internal use.
		/// </summary>
		/// <returns>The native handle for the C Chilkat API function calls.</returns>
		public IntPtr getImpl()
		{
			// Other wrappers read this value when a vault is passed to them. The handle stays
			// owned by this instance, so the vault must outlive any native call that uses it.
			return m_pObj;
		}

		/// <summary>
		/// The path of the debug log file. If empty, no debug log file is created.
		/// </summary>
		public string DebugLogFilePath
		{
			get {
				// The native call returns a pointer to a UTF-16 string that ckFromUni converts
				// into a managed string.
				return ckFromUni(CkXmlCertVaultU_debugLogFilePathW(m_pObj));
			}
			set {
				CkXmlCertVaultU_putDebugLogFilePathW(m_pObj, value);
			}
		}


		/// <summary>
		/// When the component experiences an error, the LastErrorHtml property will contain an HTML representation
		/// of the LastErrorText.
		/// </summary>
		public string LastErrorHtml {
			get {
				return ckFromUni(CkXmlCertVaultU_lastErrorHtmlW(m_pObj));
			}
		}


		/// <summary>
		/// When the component experiences an error, the LastErrorText property will contain log information about the
		/// error and how it occurred.
		/// </summary>
		public string LastErrorText {
			get {
				return ckFromUni(CkXmlCertVaultU_lastErrorTextW(m_pObj));
			}
		}


		/// <summary>
		/// When the component experiences an error, the LastErrorXml property will contain an XML representation
		/// of the LastErrorText.
		/// </summary>
		public string LastErrorXml {
			get {
				return ckFromUni(CkXmlCertVaultU_lastErrorXmlW(m_pObj));
			}
		}


		/// <summary>
		/// The return value from the last method invocation on this object instance. If true, the last method call was
		/// successful. If false, the last method call failed. If the method returns void, then the success/failure
		/// is indicated by this property.
		/// </summary>
		public bool LastMethodSuccess {
			// The native flag is an Int32, where non-zero reads as true. The setter writes exactly
			// 1 or 0.
			get { return CkXmlCertVaultU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkXmlCertVaultU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// When accessing a certificate with a private key, always need to provide the Master Password.
		/// </summary>
		public string MasterPassword {
			get {
				return ckFromUni(CkXmlCertVaultU_masterPasswordW(m_pObj));
			}
			set {
				// The password is kept in the native object. Methods that reach a private key
				// depend on it being set first.
				CkXmlCertVaultU_putMasterPasswordW(m_pObj, value);
			}
		}


		/// <summary>
		/// If true, the object will save verbose logging information to LastErrorText, even for method calls that don't
		/// set the LastErrorText. Verbose logging contains information that can be useful for diagnostic purposes.
		/// </summary>
		public bool VerboseLogging {
			get { return CkXmlCertVaultU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkXmlCertVaultU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}


		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get {
				return ckFromUni(CkXmlCertVaultU_versionW(m_pObj));
			}
		}


		/// <summary>
		/// Adds a Cert to the vault.
		/// </summary>
		/// <param name="cert">The Cert to be added.</param>
		/// <returns>true for success, false for failure</returns>
		public bool AddCert(Cert cert)
		{
			// A null Cert is passed to the native side as IntPtr.Zero instead of raising here, so
			// the result shows up as a false return.
			Int32 retVal = CkXmlCertVaultU_AddCertW(m_pObj, cert == null ? IntPtr.Zero : cert.getImpl());
			// The native layer returns an Int32, and any non-zero value counts as success.
			return (retVal != 0);
		}

		/// <summary>
		/// Adds a Cert to the vault.
		/// </summary>
		/// <param name="certBytes">The Cert as binary bytes to be added.</param>
		/// <returns>true for success, false for failure</returns>
		public bool AddCertBinary(byte[] certBytes)
		{
			IntPtr inCertBytes = newCkByteData();
			// Copies the managed bytes into the native byte-data object. A non-zero return is
			// unmanaged memory that this method must free itself.
			IntPtr unmanagedPtr0 = ckFromBytes(certBytes, inCertBytes);
			
			// The native call reads the byte data while it runs, so both buffers are released only
			// after it returns.
			Int32 retVal = CkXmlCertVaultU_AddCertBinaryW(m_pObj, inCertBytes);
			// A zero return means nothing was allocated, and FreeHGlobal is skipped.
			if (unmanagedPtr0 != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(unmanagedPtr0);
			}
			// Releases the native byte-data object created by newCkByteData, on success and on
			// failure alike.
			disposeCkByteData(inCertBytes);
			return (retVal != 0);
		}

		/// <summary>
		/// Adds a CertChain to the vault.
		/// </summary>
		/// <param name="certChain">The CertChain to be added.</param>
		/// <returns>true for success, false for failure</returns>
		public bool AddCertChain(CertChain certChain)
		{
			// A null chain is passed as IntPtr.Zero, so rejecting it is left to the native call.
			Int32 retVal = CkXmlCertVaultU_AddCertChainW(m_pObj, certChain == null ? IntPtr.Zero : certChain.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Adds a Cert to the vault.
		/// </summary>
		/// <param name="encodedBytes">The Cert as an encoded string to be added</param>
		/// <param name="encoding">The string encoding of encodedBytes.</param>
		/// <returns>true for success, false for failure</returns>
		public bool AddCertEncoded(string encodedBytes, string encoding)
		{
			
			Int32 retVal = CkXmlCertVaultU_AddCertEncodedW(m_pObj, encodedBytes, encoding);
			return (retVal != 0);
		}

		/// <summary>
		/// Adds a Cert to the vault.
		/// </summary>
		/// <param name="path">The path of the file.</param>
		/// <returns>true for success, false for failure</returns>
		public bool AddCertFile(string path)
		{
			
			Int32 retVal = CkXmlCertVaultU_AddCertFileW(m_pObj, path);
			return (retVal != 0);
		}

		/// <summary>
		/// Adds a Cert to the vault.
		/// </summary>
		/// <param name="certData">The certificate as a string</param>
		/// <returns>true for success, false for failure</returns>
		public bool AddCertString(string certData)
		{
			
			Int32 retVal = CkXmlCertVaultU_AddCertStringW(m_pObj, certData);
			return (retVal != 0);
		}

		/// <summary>
		/// Adds the contents of a PEM file to the vault.
		/// </summary>
		/// <param name="path">The path of the file.</param>
		/// <param name="password">The password for the file</param>
		/// <returns>true for success, false for failure</returns>
		public bool AddPemFile(string path, string password)
		{
			
			Int32 retVal = CkXmlCertVaultU_AddPemFileW(m_pObj, path, password);
			return (retVal != 0);
		}

		/// <summary>
		/// Adds a PFX (PKCS12) to the vault.
		/// </summary>
		/// <param name="pfx">The PFX to be added.</param>
		/// <returns>true for success, false for failure</returns>
		public bool AddPfx(Pfx pfx)
		{
			// A null Pfx is passed as IntPtr.Zero, in the same way as AddCert.
			Int32 retVal = CkXmlCertVaultU_AddPfxW(m_pObj, pfx == null ? IntPtr.Zero : pfx.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Adds a PFX (PKCS12) to the vault.
		/// </summary>
		/// <param name="pfxBytes">The PFX as binary bytes to be added.</param>
		/// <param name="password">The optional password that was used to encrypt the PFX.</param>
		/// <returns>true for success, false for failure</returns>
		public bool AddPfxBinary(byte[] pfxBytes, string password)
		{
			IntPtr inPfxBytes = newCkByteData();
			// Same buffer handling as AddCertBinary: the unmanaged copy and the byte-data object
			// are both released after the native call returns.
			IntPtr unmanagedPtr0 = ckFromBytes(pfxBytes, inPfxBytes);
			
			Int32 retVal = CkXmlCertVaultU_AddPfxBinaryW(m_pObj, inPfxBytes, password);
			if (unmanagedPtr0 != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(unmanagedPtr0);
			}
			disposeCkByteData(inPfxBytes);
			return (retVal != 0);
		}

		/// <summary>
		/// Adds a PFX (PKCS12) to the vault.
		/// </summary>
		/// <param name="encodedBytes">The PFX as an encoded string to be added.</param>
		/// <param name="encoding">The string encoding used to encode encodedBytes.</param>
		/// <param name="password">The optional password that was used to encrypt the PFX.</param>
		/// <returns>true for success, false for failure</returns>
		public bool AddPfxEncoded(string encodedBytes, string encoding, string password)
		{
			
			Int32 retVal = CkXmlCertVaultU_AddPfxEncodedW(m_pObj, encodedBytes, encoding, password);
			return (retVal != 0);
		}

		/// <summary>
		/// Adds a PFX (PKCS12) from a file.
		/// </summary>
		/// <param name="path">The path of the file.</param>
		/// <param name="password">The password for the file</param>
		/// <returns>true for success, false for failure</returns>
		public bool AddPfxFile(string path, string password)
		{
			
			Int32 retVal = CkXmlCertVaultU_AddPfxFileW(m_pObj, path, password);
			return (retVal != 0);
		}

		/// <summary>
		/// Returns the XML representation of the cert vault.
		/// </summary>
		/// <returns>A string value or null in the case of failure.</returns>
		public string GetXml()
		{
			
			// The returned pointer goes straight to ckFromUni. Per the summary above, the result
			// is null when the native call fails.
			IntPtr returnValue = CkXmlCertVaultU_getXmlW(m_pObj);
			return ckFromUni(returnValue); 
		}

		/// <summary>
		/// Load the Xml representation of the cert vault. This entirely replaces its contents with the Xml
		/// that is loaded.
		/// </summary>
		/// <param name="xml">The XML to be loaded</param>
		/// <returns>true for success, false for failure</returns>
		public bool LoadXml(string xml)
		{
			
			// On success the loaded XML replaces the whole vault. Certificates added earlier are
			// not merged into it.
			Int32 retVal = CkXmlCertVaultU_LoadXmlW(m_pObj, xml);
			return (retVal != 0);
		}

		/// <summary>
		/// Load the Xml representation of the cert vault from a file. This entirely replaces its contents with
		/// the Xml that is loaded.
		/// </summary>
		/// <param name="path">The path of the file</param>
		/// <returns>true for success, false for failure</returns>
		public bool LoadXmlFile(string path)
		{
			
			// As with LoadXml, a successful load replaces the current contents entirely.
			Int32 retVal = CkXmlCertVaultU_LoadXmlFileW(m_pObj, path);
			return (retVal != 0);
		}

		/// <summary>
		/// Write the contents of LastErrorText to a file.
		/// </summary>
		/// <param name="path">The file path.</param>
		/// <returns>true for success, false for failure</returns>
		public bool SaveLastError(string path)
		{
			
			Int32 retVal = CkXmlCertVaultU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
		}

		/// <summary>
		/// Saves the XML string representing the cert vault to a file denoted by path.
		/// </summary>
		/// <param name="path">The path of the file to be saved.</param>
		/// <returns>true for success, false for failure</returns>
		public bool SaveXml(string path)
		{
			
			Int32 retVal = CkXmlCertVaultU_SaveXmlW(m_pObj, path);
			return (retVal != 0);
		}
	}
	
}

#pragma warning restore 1591
