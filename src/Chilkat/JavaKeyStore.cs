using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Chilkat {


	/// <summary>
	/// CLASS: JavaKeyStore
	/// </summary>
	public class JavaKeyStore : CkObject
	{

		/// <summary>
		/// This is true while this wrapper still has to release m_pObj. Only disposeUnmanaged sets
		/// it to false, and only once.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// This is the native handle behind every call in this class. It is IntPtr.Zero after
		/// disposal.
		/// </summary>
		private IntPtr m_pObj;

		/// <summary>
		/// CharSet.Unicode marshals every string argument as UTF-16, which matches the W-suffixed
		/// entry points. A mismatch here would garble aliases, passwords and paths.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_CreateW();

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJavaKeyStoreU_DisposeW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJavaKeyStoreU_putDebugLogFilePathW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_lastErrorHtmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_lastErrorTextW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_lastErrorXmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJavaKeyStoreU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_getNumPrivateKeysW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_getNumSecretKeysW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_getNumTrustedCertsW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_getRequireCompleteChainW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJavaKeyStoreU_putRequireCompleteChainW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJavaKeyStoreU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_getVerifyKeyedDigestW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJavaKeyStoreU_putVerifyKeyedDigestW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_versionW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_AddPfxW(IntPtr pObj, IntPtr pfx, string _alias, string password);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_AddPrivateKeyW(IntPtr pObj, IntPtr cert, string _alias, string password);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_AddSecretKeyW(IntPtr pObj, string encodedKeyBytes, string encoding, string algorithm, string _alias, string password);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_AddTrustedCertW(IntPtr pObj, IntPtr cert, string _alias);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_ChangePasswordW(IntPtr pObj, int index, string oldPassword, string newPassword);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_FindCertChainW(IntPtr pObj, string _alias, int caseSensitive);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_FindPrivateKeyW(IntPtr pObj, string password, string _alias, int caseSensitive);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_FindTrustedCertW(IntPtr pObj, string _alias, int caseSensitive);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_GetCertChainW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_GetPrivateKeyW(IntPtr pObj, string password, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_getPrivateKeyAliasW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_getSecretKeyW(IntPtr pObj, string password, int index, string encoding);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_getSecretKeyAliasW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_GetTrustedCertW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_getTrustedCertAliasW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_LoadBinaryW(IntPtr pObj, string password, IntPtr jksData);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_LoadEncodedW(IntPtr pObj, string password, string jksEncData, string encoding);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_LoadFileW(IntPtr pObj, string password, string path);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_LoadJwkSetW(IntPtr pObj, string password, IntPtr jwkSet);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_RemoveEntryW(IntPtr pObj, int entryType, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_SaveLastErrorW(IntPtr pObj, string path);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_SetAliasW(IntPtr pObj, int entryType, int index, string _alias);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_ToBinaryW(IntPtr pObj, string password, IntPtr pRetVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_toEncodedStringW(IntPtr pObj, string password, string encoding);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_ToFileW(IntPtr pObj, string password, string path);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_ToJwkSetW(IntPtr pObj, string password, IntPtr sbJwkSet);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_ToPemW(IntPtr pObj, string password);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJavaKeyStoreU_ToPfxW(IntPtr pObj, string password);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_UnlockComponentW(IntPtr pObj, string unlockCode);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkJavaKeyStoreU_UseCertVaultW(IntPtr pObj, IntPtr vault);



		/// <summary>
		/// Creates an instance of the JavaKeyStore object.
		/// </summary>
		public JavaKeyStore()
		{
			// A freshly created native object is always owned by this wrapper and released in
			// disposeUnmanaged.
			m_pObj = CkJavaKeyStoreU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Internal Use Only.
		/// </summary>
		public JavaKeyStore(IntPtr p)
		{
			// This wrapper takes ownership of p: m_needDisposal is true, so disposing or
			// finalizing it will dispose p natively. The handle must not also be owned or disposed
			// by another wrapper.
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// This method is used internally.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			// The flag is checked and cleared before anything else, so explicit disposal followed
			// later by the finalizer frees the native object only once. Any second call finds the
			// flag false and does nothing.
			if (m_needDisposal) 
			{
				// The flag is cleared before the native call. Anything that re-enters
				// disposeUnmanaged during CkJavaKeyStoreU_DisposeW therefore returns early instead
				// of disposing the same handle twice.
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				// The field is zeroed before the handle is released. After disposal getImpl
				// returns IntPtr.Zero rather than a pointer to freed memory, and every later
				// property or method passes IntPtr.Zero to the native side.
				m_pObj = IntPtr.Zero;
				// The native dispose works on a local copy because the field has already been
				// reset above.
				CkJavaKeyStoreU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// This method is used internally.
		/// </summary>
		~JavaKeyStore()
		{
			// The finalizer relies on the m_needDisposal guard, so it is harmless when the object
			// was already disposed explicitly.
			disposeUnmanaged();
		}

		/// <summary>
		/// This method is used internally.
		/// </summary>
		public IntPtr getImpl()
		{
			// This returns the raw handle without transferring ownership, so the caller must not
			// dispose it. Other wrappers pass it to native calls, as AddPfx does with
			// pfx.getImpl(). It is IntPtr.Zero once this object has been disposed.
			return m_pObj;
		}

		/// <summary>
		/// Property accessors.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkJavaKeyStoreU_debugLogFilePathW(m_pObj)); }
			set { CkJavaKeyStoreU_putDebugLogFilePathW(m_pObj, value); }
		}

		/// <summary>
		/// This property is populated when certain method calls fail.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkJavaKeyStoreU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// This property is populated when certain method calls fail.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkJavaKeyStoreU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// This property is populated when certain method calls fail.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkJavaKeyStoreU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Indicates whether the last method call succeeded.
		/// </summary>
		public bool LastMethodSuccess {
			// The native flag is an int where any nonzero value means true. The setter writes
			// exactly 1 or 0.
			get { return (CkJavaKeyStoreU_getLastMethodSuccessW(m_pObj) != 0); }
			set { CkJavaKeyStoreU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Property accessors.
		/// </summary>
		public int NumPrivateKeys {
			get { return CkJavaKeyStoreU_getNumPrivateKeysW(m_pObj); }
		}

		/// <summary>
		/// Property accessors.
		/// </summary>
		public int NumSecretKeys {
			get { return CkJavaKeyStoreU_getNumSecretKeysW(m_pObj); }
		}

		/// <summary>
		/// Property accessors.
		/// </summary>
		public int NumTrustedCerts {
			get { return CkJavaKeyStoreU_getNumTrustedCertsW(m_pObj); }
		}

		/// <summary>
		/// Property accessors.
		/// </summary>
		public bool RequireCompleteChain {
			get { return (CkJavaKeyStoreU_getRequireCompleteChainW(m_pObj) != 0); }
			set { CkJavaKeyStoreU_putRequireCompleteChainW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Property accessors.
		/// </summary>
		public bool VerboseLogging {
			get { return (CkJavaKeyStoreU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkJavaKeyStoreU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Property accessors.
		/// </summary>
		public bool VerifyKeyedDigest {
			get { return (CkJavaKeyStoreU_getVerifyKeyedDigestW(m_pObj) != 0); }
			set { CkJavaKeyStoreU_putVerifyKeyedDigestW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Returns the version number of the Chilkat .NET component.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkJavaKeyStoreU_versionW(m_pObj)); }
		}




		//-------- Method Definitions --------

		/// <summary>
		/// Adds a certificate and private key from a PFX object to the JavaKeyStore object.
		/// </summary>
		/// <param name="pfx">The PFX, which contains one or more certificates and a private key.</param>
		/// <param name="alias">An optional alias to be associated with the certificate and private key.</param>
		/// <param name="password">The password to protect the entry in the key store.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool AddPfx(Pfx pfx, string alias, string password)
		public bool AddPfx(Pfx pfx, string @alias, string password)
		{
			// A null pfx is passed as IntPtr.Zero rather than throwing here, and the native return
			// value decides success. The same null-to-zero mapping is used for every object
			// argument in this class.
			int retVal = CkJavaKeyStoreU_AddPfxW(m_pObj, (pfx == null) ? IntPtr.Zero : pfx.getImpl(), @alias, password);
			return (retVal != 0);
		}

		/// <summary>
		/// Adds a Private Key entry to the Java Key Store. The cert must contain the PrivateKey and the certificate chain, starting with this certificate.
		/// </summary>
		/// <param name="cert">The cert containing the private key plus the entire chain of certificates.</param>
		/// <param name="alias">An alias used to refer to this private key.</param>
		/// <param name="password">The password used to lock the container.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool AddPrivateKey(Cert cert, string alias, string password)
		public bool AddPrivateKey(Cert cert, string @alias, string password)
		{
			// The cert is handed over by its native handle only. This wrapper does not take
			// ownership of it, and the caller still disposes cert.
			int retVal = CkJavaKeyStoreU_AddPrivateKeyW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl(), @alias, password);
			return (retVal != 0);
		}

		/// <summary>
		/// Adds a secret key to the key store.
		/// </summary>
		/// <param name="encodedKeyBytes">The key bytes, encoded according to the encoding arg.</param>
		/// <param name="encoding">The encoding of the encodedKeyBytes arg (can be "hex", "base64", or "raw").</param>
		/// <param name="algorithm">The algorithm of the secret key, such as "Blowfish", "DES", "HmacSHA256", etc.</param>
		/// <param name="alias">The alias used to refer to this object.</param>
		/// <param name="password">The password provided when locking the key.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool AddSecretKey(string encodedKeyBytes, string encoding, string algorithm, string alias, string password)
		public bool AddSecretKey(string encodedKeyBytes, string encoding, string algorithm, string @alias, string password)
		{
			int retVal = CkJavaKeyStoreU_AddSecretKeyW(m_pObj, encodedKeyBytes, encoding, algorithm, @alias, password);
			return (retVal != 0);
		}

		/// <summary>
		/// Adds a certificate to the Java Key Store. The certificate must not contain a private key.
		/// </summary>
		/// <param name="cert">The cert, which must not contain the private key.</param>
		/// <param name="alias">An alias used to refer to this certificate.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool AddTrustedCert(Cert cert, string alias)
		public bool AddTrustedCert(Cert cert, string @alias)
		{
			int retVal = CkJavaKeyStoreU_AddTrustedCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl(), @alias);
			return (retVal != 0);
		}

		/// <summary>
		/// Changes the password for a certificate and private key entry.
		/// </summary>
		/// <param name="index">The index of the entry (relative 0) to change.</param>
		/// <param name="oldPassword">The old password.</param>
		/// <param name="newPassword">The new password.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool ChangePassword(int index, string oldPassword, string newPassword)
		public bool ChangePassword(int index, string oldPassword, string newPassword)
		{
			// The index selects a private-key entry, and oldPassword must unlock that entry before
			// newPassword is applied.
			int retVal = CkJavaKeyStoreU_ChangePasswordW(m_pObj, index, oldPassword, newPassword);
			return (retVal != 0);
		}

		/// <summary>
		/// Finds and retrieves a certificate chain. Returns null if no match is found.
		/// </summary>
		/// <param name="alias">The alias of the object to find.</param>
		/// <param name="caseSensitive">Set to true for case-sensitive matching, or false for case-insensitive matching.</param>
		/// <returns>The CertChain object that is found, or null if not found.</returns>
		//         C# signature:  CertChain FindCertChain(string alias, bool caseSensitive)
		public CertChain FindCertChain(string @alias, bool caseSensitive)
		{
			// The bool is sent as 1 or 0 because the native signature takes an int.
			IntPtr retObj = CkJavaKeyStoreU_FindCertChainW(m_pObj, @alias, ((caseSensitive == true)?1:0));
			// A zero handle from the native side becomes null, so the caller must check for null
			// before use. A nonzero handle is given to a new CertChain wrapper.
			if (retObj == IntPtr.Zero) { return null; }
			else { return new CertChain(retObj); }
		}

		/// <summary>
		/// Finds and retrieves a private key. Returns null if no match is found.
		/// </summary>
		/// <param name="password">The password protecting the private key.</param>
		/// <param name="alias">The alias of the object to find.</param>
		/// <param name="caseSensitive">Set to true for case-sensitive matching, or false for case-insensitive matching.</param>
		/// <returns>The PrivateKey object that is found, or null if not found.</returns>
		//         C# signature:  PrivateKey FindPrivateKey(string password, string alias, bool caseSensitive)
		public PrivateKey FindPrivateKey(string password, string @alias, bool caseSensitive)
		{
			// The password is passed with the lookup, so a wrong password can also yield null, not
			// only a missing alias.
			IntPtr retObj = CkJavaKeyStoreU_FindPrivateKeyW(m_pObj, password, @alias, ((caseSensitive == true)?1:0));
			if (retObj == IntPtr.Zero) { return null; }
			else { return new PrivateKey(retObj); }
		}

		/// <summary>
		/// Finds and retrieves a trusted certificate. Returns null if no match is found.
		/// </summary>
		/// <param name="alias">The alias of the object to find.</param>
		/// <param name="caseSensitive">Set to true for case-sensitive matching, or false for case-insensitive matching.</param>
		/// <returns>The Cert object that is found, or null if not found.</returns>
		//         C# signature:  Cert FindTrustedCert(string alias, bool caseSensitive)
		public Cert FindTrustedCert(string @alias, bool caseSensitive)
		{
			IntPtr retObj = CkJavaKeyStoreU_FindTrustedCertW(m_pObj, @alias, ((caseSensitive == true)?1:0));
			if (retObj == IntPtr.Zero) { return null; }
			else { return new Cert(retObj); }
		}

		/// <summary>
		/// Returns a copy of a certificate chain at a given index (zero-based).
		/// </summary>
		/// <param name="index">The index of the CertChain.</param>
		/// <returns>A reference to the CertChain, or null if failure.</returns>
		//         C# signature:  CertChain GetCertChain(int index)
		public CertChain GetCertChain(int index)
		{
			// Out-of-range indexes come back as a zero handle and so as null, not as an exception.
			// The index is zero-based within the certificate chains.
			IntPtr retObj = CkJavaKeyStoreU_GetCertChainW(m_pObj, index);
			if (retObj == IntPtr.Zero) { return null; }
			else { return new CertChain(retObj); }
		}

		/// <summary>
		/// Returns a copy of a private key object at a given index (zero-based).
		/// </summary>
		/// <param name="password">An optional password to be used to decrypt the private key (required if it was password-protected).</param>
		/// <param name="index">The zero based array index of the PrivateKey</param>
		/// <returns>A reference to the PrivateKey, or null if failure.</returns>
		//         C# signature:  PrivateKey GetPrivateKey(string password, int index)
		public PrivateKey GetPrivateKey(string password, int index)
		{
			// The index counts only private-key entries and is zero-based, so the meaningful range
			// is 0 to NumPrivateKeys - 1. A zero handle, for example from a bad index or wrong
			// password, becomes null.
			IntPtr retObj = CkJavaKeyStoreU_GetPrivateKeyW(m_pObj, password, index);
			if (retObj == IntPtr.Zero) { return null; }
			else { return new PrivateKey(retObj); }
		}

		/// <summary>
		/// Retrieves the alias of a private key entry.
		/// </summary>
		/// <param name="index">The index of the private key.</param>
		/// <returns>The alias of the private key.</returns>
		//         C# signature:  string GetPrivateKeyAlias(int index)
		public string GetPrivateKeyAlias(int index)
		{
			// The index is zero-based over private-key entries and matches the index used by
			// GetPrivateKey and ChangePassword.
			IntPtr ptr = CkJavaKeyStoreU_getPrivateKeyAliasW(m_pObj, index);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Retrieves a secret key.
		/// </summary>
		/// <param name="password">The password for decryption.</param>
		/// <param name="index">The index of the secret key.</param>
		/// <param name="encoding">The desired encoding of the secret key bytes ("hex", "base64", or "raw").</param>
		/// <returns>The secret key bytes.</returns>
		//         C# signature:  string GetSecretKey(string password, int index, string encoding)
		public string GetSecretKey(string password, int index, string encoding)
		{
			// The encoding argument chooses the text form of the returned key bytes. It uses the
			// same names accepted by AddSecretKey, so a key added as "hex" can be read back with
			// "hex".
			IntPtr ptr = CkJavaKeyStoreU_getSecretKeyW(m_pObj, password, index, encoding);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Retrieves the alias of a secret key entry.
		/// </summary>
		/// <param name="index">The index of the secret key.</param>
		/// <returns>The alias of the secret key.</returns>
		//         C# signature:  string GetSecretKeyAlias(int index)
		public string GetSecretKeyAlias(int index)
		{
			// The index counts secret-key entries only, from 0 to NumSecretKeys - 1.
			IntPtr ptr = CkJavaKeyStoreU_getSecretKeyAliasW(m_pObj, index);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Returns a copy of a trusted certificate at a given index (zero-based).
		/// </summary>
		/// <param name="index">The index of the certificate.</param>
		/// <returns>A reference to the Cert, or null if failure.</returns>
		//         C# signature:  Cert GetTrustedCert(int index)
		public Cert GetTrustedCert(int index)
		{
			// The index counts trusted-certificate entries only, from 0 to NumTrustedCerts - 1. A
			// zero handle becomes null.
			IntPtr retObj = CkJavaKeyStoreU_GetTrustedCertW(m_pObj, index);
			if (retObj == IntPtr.Zero) { return null; }
			else { return new Cert(retObj); }
		}

		/// <summary>
		/// Retrieves the alias of a trusted certificate entry.
		/// </summary>
		/// <param name="index">The index of the certificate.</param>
		/// <returns>The alias of the certificate.</returns>
		//         C# signature:  string GetTrustedCertAlias(int index)
		public string GetTrustedCertAlias(int index)
		{
			// The index here addresses the same list as GetTrustedCert.
			IntPtr ptr = CkJavaKeyStoreU_getTrustedCertAliasW(m_pObj, index);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Load a JavaKeyStore from a byte array.
		/// </summary>
		/// <param name="password">The password for the JKS file.</param>
		/// <param name="jksData">The JKS binary file contents.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool LoadBinary(string password, byte[] jksData)
		public bool LoadBinary(string password, byte[] jksData)
		{
			// The native byte-data holder is created first because ckFromBytes fills it. Its
			// handle, not the managed array, is what the load call reads.
			IntPtr np0 = newCkByteData();
			// bd1 is an unmanaged buffer holding the copied bytes and referenced by np0. It must
			// stay allocated until the native load returns.
			IntPtr bd1 = ckFromBytes(jksData, np0);
			// The native call reads from np0 while bd1 is still live. Freeing bd1 before this line
			// would leave np0 pointing at released memory.
			int retVal = CkJavaKeyStoreU_LoadBinaryW(m_pObj, password, np0);
			// bd1 can be IntPtr.Zero, so FreeHGlobal is called only for a real allocation.
			if (bd1 != IntPtr.Zero) { Marshal.FreeHGlobal(bd1); }
			// The holder is disposed only after its backing buffer has been freed and the load
			// call is finished.
			disposeCkByteData(np0);
			return (retVal != 0);
		}

		/// <summary>
		/// Load a JavaKeyStore from a string containing the encoded JKS.
		/// </summary>
		/// <param name="password">The password for the JKS file.</param>
		/// <param name="jksEncData">The encoded JKS file contents.</param>
		/// <param name="encoding">The encoding for jksEncData.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool LoadEncoded(string password, string jksEncData, string encoding)
		public bool LoadEncoded(string password, string jksEncData, string encoding)
		{
			// The encoding names how jksEncData is encoded and should match the value given to
			// ToEncodedString when the data was produced.
			int retVal = CkJavaKeyStoreU_LoadEncodedW(m_pObj, password, jksEncData, encoding);
			return (retVal != 0);
		}

		/// <summary>
		/// Load a JavaKeyStore from a file.
		/// </summary>
		/// <param name="password">The password for the JKS file.</param>
		/// <param name="path">The path of the JKS file.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool LoadFile(string password, string path)
		public bool LoadFile(string password, string path)
		{
			// The password must match the one used when the file was written with ToFile or by
			// other tools. A mismatch makes the load return false.
			int retVal = CkJavaKeyStoreU_LoadFileW(m_pObj, password, path);
			return (retVal != 0);
		}

		/// <summary>
		/// Loads the JavaKeyStore from an in-memory JSON Web Key (JWK) Set Object.
		/// </summary>
		/// <param name="password">All contents loaded into the JKS will use this password.</param>
		/// <param name="jwkSet">The JWK document loaded into JsonObject.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool LoadJwkSet(string password, JsonObject jwkSet)
		public bool LoadJwkSet(string password, JsonObject jwkSet)
		{
			// A null jwkSet reaches the native call as IntPtr.Zero, and the result is reported
			// through the return value.
			int retVal = CkJavaKeyStoreU_LoadJwkSetW(m_pObj, password, (jwkSet == null) ? IntPtr.Zero : jwkSet.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Removes an entry by index, where the type of the entry is 0 for trusted certs, 1 for private keys, or 2 for secret keys.
		/// </summary>
		/// <param name="entryType">Trusted cert = 0, private key = 1, secret key = 2</param>
		/// <param name="index">The index of the entry to remove.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool RemoveEntry(int entryType, int index)
		public bool RemoveEntry(int entryType, int index)
		{
			// The index is interpreted within the list chosen by entryType, so the same index can
			// mean different entries for different types. Removing an entry can shift the indexes
			// of later entries of that type, so indexes read before the call may no longer refer
			// to the same entry.
			int retVal = CkJavaKeyStoreU_RemoveEntryW(m_pObj, entryType, index);
			return (retVal != 0);
		}

		/// <summary>
		/// Saves the last-error information to a file.
		/// </summary>
		/// <param name="path">The path of the file to save.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool SaveLastError(string path)
		public bool SaveLastError(string path)
		{
			// This writes the current last-error information. Because LastErrorText is described
			// as filled when calls fail, this is useful right after the call that returned false.
			int retVal = CkJavaKeyStoreU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
		}

		/// <summary>
		/// Changes the alias of an entry.
		/// </summary>
		/// <param name="entryType">Trusted cert = 0, private key = 1, secret key = 2</param>
		/// <param name="index">The index of the entry that will be changed.</param>
		/// <param name="alias">The new alias.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool SetAlias(int entryType, int index, string alias)
		public bool SetAlias(int entryType, int index, string @alias)
		{
			// entryType and index use the same scheme as RemoveEntry. With entryType 1 and index
			// 0, this renames the first private-key entry.
			int retVal = CkJavaKeyStoreU_SetAliasW(m_pObj, entryType, index, @alias);
			return (retVal != 0);
		}

		/// <summary>
		/// Returns the JavaKeyStore object as a binary byte array. 
		/// </summary>
		/// <param name="password">The export password.</param>
		/// <returns>The JavaKeyStore as binary bytes.</returns>
		//         C# signature:  byte[] ToBinary(string password)
		public byte[] ToBinary(string password)
		{
			// The native side writes the serialized key store into this holder, and the bytes are
			// copied out of it below.
			IntPtr np0 = newCkByteData();
			CkJavaKeyStoreU_ToBinaryW(m_pObj, password, np0);
			// The bytes must be copied into a managed array before the holder is disposed on the
			// next line. Reading them afterwards would touch released native memory.
			byte[] outBytes0 = ckToBytes(np0);
			// Every path through this method disposes the holder, so it is never leaked.
			disposeCkByteData(np0);
			return outBytes0;
		}

		/// <summary>
		/// Returns the JavaKeyStore object converted to an encoded string. 
		/// </summary>
		/// <param name="password">The export password.</param>
		/// <param name="encoding">The encoding of the returned string.</param>
		/// <returns>The JavaKeyStore object converted to an encoded string.</returns>
		//         C# signature:  string ToEncodedString(string password, string encoding)
		public string ToEncodedString(string password, string encoding)
		{
			// The result is only as readable as the encoding chosen. LoadEncoded needs the same
			// encoding name to read it back.
			IntPtr ptr = CkJavaKeyStoreU_toEncodedStringW(m_pObj, password, encoding);
			return ckFromUni(ptr);
		}

		/// <summary>
		/// Creates the JavaKeyStore from the current in-memory contents and save it to a file.
		/// </summary>
		/// <param name="password">The password to use for encrypting (locking) the key store file.</param>
		/// <param name="path">The path of the file to save.</param>
		/// <returns>true on success, false on failure.</returns>
		//         C# signature:  bool ToFile(string password, string path)
		public bool ToFile(string password, string path)
		{
			// The password given here becomes the one LoadFile must be given later.
			int retVal = CkJavaKeyStoreU_ToFileW(m_pObj, password, path);
			return (retVal != 0);
		}

		/// <summary>
		/// Returns the JavaKeyStore as a JSON Web Key (JWK) set.
		/// </summary>
		/// <param name="password">The optional password for encrypting private keys within the JWK set.</param>
		/// <param name="sbJwkSet">The JWK Set including public keys, private keys, and secret keys.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool ToJwkSet(string password, StringBuilder sbJwkSet)
		public bool ToJwkSet(string password, StringBuilder sbJwkSet)
		{
			// sbJwkSet is Chilkat's StringBuilder wrapper with a getImpl method, not
			// System.Text.StringBuilder. The native call writes the JWK set into it, so the caller
			// must supply a live instance.
			int retVal = CkJavaKeyStoreU_ToJwkSetW(m_pObj, password, (sbJwkSet == null) ? IntPtr.Zero : sbJwkSet.getImpl());
			return (retVal != 0);
		}

		/// <summary>
		/// Export the JavaKeyStore.
		/// </summary>
		/// <param name="password">An optional password to be used for encryption in the PEM.</param>
		/// <returns>The Pem object, or null on failure.</returns>
		//         C# signature:  Pem ToPem(string password)
		public Pem ToPem(string password)
		{
			// A zero handle becomes null, so a failed export must be checked before use.
			IntPtr retObj = CkJavaKeyStoreU_ToPemW(m_pObj, password);
			if (retObj == IntPtr.Zero) { return null; }
			else { return new Pem(retObj); }
		}

		/// <summary>
		/// Exports the JavaKeyStore as a PFX object.
		/// </summary>
		/// <param name="password">The optional password for encrypting private keys in the exported PFX.</param>
		/// <returns>The Pfx object, or null on failure.</returns>
		//         C# signature:  Pfx ToPfx(string password)
		public Pfx ToPfx(string password)
		{
			// A zero handle becomes null, so a failed export must be checked before use.
			IntPtr retObj = CkJavaKeyStoreU_ToPfxW(m_pObj, password);
			if (retObj == IntPtr.Zero) { return null; }
			else { return new Pfx(retObj); }
		}

		/// <summary>
		/// Unlocks the component.
		/// </summary>
		/// <param name="unlockCode">The unlock code.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool UnlockComponent(string unlockCode)
		public bool UnlockComponent(string unlockCode)
		{
			int retVal = CkJavaKeyStoreU_UnlockComponentW(m_pObj, unlockCode);
			return (retVal != 0);
		}

		/// <summary>
		/// Uses the certificates in a cert vault.
		/// </summary>
		/// <param name="vault">The cert vault to search and load.</param>
		/// <returns>true for success, false for failure.</returns>
		//         C# signature:  bool UseCertVault(XmlCertVault vault)
		public bool UseCertVault(XmlCertVault vault)
		{
			// A null vault becomes IntPtr.Zero, so failure shows up only as a false return.
			int retVal = CkJavaKeyStoreU_UseCertVaultW(m_pObj, (vault == null) ? IntPtr.Zero : vault.getImpl());
			return (retVal != 0);
		}



	}
}
