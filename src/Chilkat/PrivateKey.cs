using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/**
	 * <p>
	 * RSA, ECC, and DSA private keys can be encoded in JWK format by calling GetJwk,
	 * and loaded from JWK format using the LoadJwk method.</p>
	 * 
	 * <p>
	 * Chilkat PrivateKey objects captures an RSA, ECC, Ed25519, or DSA private key in memory.
	 * A Chilkat PrivateKey can be initialized from a number of different formats, and can output to various
	 * formats as well.
	 * </p>
	 */
	public class PrivateKey : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_CreateW();

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPrivateKeyU_DisposeW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_getBitLengthW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_debugLogFilePathW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPrivateKeyU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_keyTypeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_lastErrorXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_getLastMethodSuccessW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPrivateKeyU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_pkcs8EncryptAlgW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPrivateKeyU_putPkcs8EncryptAlgW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_getVerboseLoggingW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern void CkPrivateKeyU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_versionW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_getJwkW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_getJwkThumbprintW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string hashAlg);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_GetPkcs1W(IntPtr pObj, IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_getPkcs1ENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_getPkcs1PemW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_GetPkcs8W(IntPtr pObj, IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_getPkcs8ENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_GetPkcs8EncryptedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password, IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_getPkcs8EncryptedENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encoding, [MarshalAs(UnmanagedType.LPWStr)] string password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_getPkcs8EncryptedPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_getPkcs8PemW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_GetPublicKeyW(IntPtr pObj);
    [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_GetRsaDerW(IntPtr pObj, IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_getRsaPemW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern IntPtr CkPrivateKeyU_getXmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadEncryptedPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string pemStr, [MarshalAs(UnmanagedType.LPWStr)] string password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadEncryptedPemFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.LPWStr)] string password);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadJwkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string jsonStr);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadPemFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadPkcs1W(IntPtr pObj, IntPtr data);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadPkcs1FileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadPkcs8W(IntPtr pObj, IntPtr data);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadPkcs8EncryptedW(IntPtr pObj, IntPtr data, [MarshalAs(UnmanagedType.LPWStr)] string password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadPkcs8EncryptedFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.LPWStr)] string password);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadPkcs8FileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadRsaDerW(IntPtr pObj, IntPtr data);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadRsaDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadXmlW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string xml);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_LoadXmlFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_SavePemFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_SavePkcs1FileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_SavePkcs8EncryptedFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_SavePkcs8EncryptedPemFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string password, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_SavePkcs8FileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_SavePkcs8PemFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_SaveRsaDerFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_SaveRsaPemFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
    private static extern int CkPrivateKeyU_SaveXmlFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		/**
		 * <p>
		 * Creates an instance of the <code>PrivateKey</code> object
		 * 
		 * </p>
		 */
		public PrivateKey()
		{
        m_pObj = CkPrivateKeyU_CreateW();
        m_needDisposal = true;
    }

    public PrivateKey(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
        IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
        CkPrivateKeyU_DisposeW(tmp);
			}
		}

		~PrivateKey()
		{
			disposeUnmanaged();
		}
 
    public IntPtr getImpl()
    {
      return m_pObj;
    }

		/**
		 * <p>
		 * The number of bits in the key. This is the number of bits in the modulus (n) of the RSA
		 * public/private keypair.
		 * </p>
		 */
    public Int32 BitLength {
			get { return CkPrivateKeyU_getBitLengthW(m_pObj); }
		}


		/**
		 * <p>
		 * Provides the path to an optional file where the object will log debug information.
		 * If the path is unset or empty, no log file will be produced.  You can control what
		 * debug information is captured by the VerboseLogging property.
		 * </p>
		 */
		public string DebugLogFilePath {
			get { return ckFromUni(CkPrivateKeyU_debugLogFilePathW(m_pObj)); }
			set { CkPrivateKeyU_putDebugLogFilePathW(m_pObj, value); }
		}


		/**
		 * <p>
		 * Indicates the type of key, either "ed25519", "ecdsa", "dsa", or "rsa".
		 * </p>
		 */
    public string KeyType {
			get { return ckFromUni(CkPrivateKeyU_keyTypeW(m_pObj)); }
		}


		/**
		 * <p>
		 * If a method call fails, this property may contain an HTML formatted version the failure
		 * history.  The HTML formatted log may be useful when displaying error information in a web browser.
		 * </p>
		 */
    public string LastErrorHtml {
			get { return ckFromUni(CkPrivateKeyU_lastErrorHtmlW(m_pObj)); }
		}


		/**
		 * <p>
		 * If a method call fails, this property may contain a plain-text log describing the
		 * reason for the failure.
		 * </p>
		 */
    public string LastErrorText {
			get { return ckFromUni(CkPrivateKeyU_lastErrorTextW(m_pObj)); }
		}


		/**
		 * <p>
		 * If a Chilkat method call fails, this property may contain an XML formatted version
		 * of the failure history.
		 * </p>
		 */
    public string LastErrorXml {
			get { return ckFromUni(CkPrivateKeyU_lastErrorXmlW(m_pObj)); }
		}


		/**
		 * <p>
		 * Indicates whether the previously called method succeeded or failed.
		 * </p>
		 */
    public bool LastMethodSuccess {
			get { return CkPrivateKeyU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkPrivateKeyU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}


		/**
		 * <p>
		 * The name of the PKCS8 encryption algorithm used when saving to encrypted PKCS8 private key.
		 * </p>
		 */
    public string Pkcs8EncryptAlg {
			get { return ckFromUni(CkPrivateKeyU_pkcs8EncryptAlgW(m_pObj)); }
			set { CkPrivateKeyU_putPkcs8EncryptAlgW(m_pObj, value); }
		}


		/**
		 * <p>
		 * If true, then detailed logging information about the object's internal processing is output to the
		 * log file identified by DebugLogFilePath.
		 * </p>
		 */
		public bool VerboseLogging {
			get { return CkPrivateKeyU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkPrivateKeyU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/**
		 * <p>
     * Returns the Chilkat version number (i.e. the DLL that is being used).
		 * </p>
		 * 
		 */
    public string Version {
			get { return ckFromUni(CkPrivateKeyU_versionW(m_pObj)); }
		}

		/**
		 * <p>
		 * Dumps the private key to JWK format.
		 * </p>
		 * 
     * <returns>Returns a null string on failure</returns>
		 */
		public string GetJwk() {
      IntPtr outStr = CkPrivateKeyU_getJwkW(m_pObj);
      return ckFromUni(outStr);
		}

		/**
		 * <p>
		 * Provides the ability to compute the JWK thumbprint. JWK thumbprints serve as key IDs.  
     * The hashAlg should be "sha1", "sha256", "sha384", or "sha512".
		 * </p>
		 * 
     * <returns>Returns the thumbprint on success, or null on failure</returns>
		 */
		public string GetJwkThumbprint(string hashAlg) {
      IntPtr outStr = CkPrivateKeyU_getJwkThumbprintW(m_pObj, hashAlg);
      return ckFromUni(outStr);
		}

		/**
		 * <p>
     * This method only succeeds if the key is an RSA key.  Outputs the RSA private key in PKCS1 DER format.
     * </p>
		 * 
		 * <p>
		 * PKCS1 format is defined in RFC 3447.
		 * </p>
		 * 
     * <returns>a byte array on success and null on failure.</returns>
		 */
		public byte[] GetPkcs1()
		{
		  IntPtr outBytes = newCkByteData();
		  if (CkPrivateKeyU_GetPkcs1W(m_pObj, outBytes) == 0) { disposeCkByteData(outBytes); return null; }
		  byte[] result = ckToBytes(outBytes);
		  disposeCkByteData(outBytes);
		  return result;
		}

		/**
		 * <p>
     * Outputs the key pair in PKCS#1 format using an encoding such as "hex", "modBase64", "base64", etc.
     * </p>
		 * 
     * <returns>Returns a null string on failure</returns>
		 */
		public string GetPkcs1ENC(string encoding)
		{
		  IntPtr outStr = CkPrivateKeyU_getPkcs1ENCW(m_pObj, encoding);
		  return ckFromUni(outStr);
		}

		/**
		 * <p>
     * Same as GetPkcs1, but outputs in a ASCII PEM format.
     * </p>
		 * 
     * <returns>Returns a null string on failure</returns>
		 */
		public string GetPkcs1Pem()
		{
		  IntPtr outStr = CkPrivateKeyU_getPkcs1PemW(m_pObj);
		  return ckFromUni(outStr);
		}

		/**
		 * <p>
		 * Outputs the DSA or RSA private key in PKCS8 format (binary DER).  
     * </p>
		 * 
		 * <p>
		 * PKCS8 format is defined in RFC 5208.  
   	 * </p>		 
		 * 
     * <returns>a byte array on success and null on failure.</returns>
		 */
		public byte[] GetPkcs8()
		{
		  IntPtr outBytes = newCkByteData();
		  if (CkPrivateKeyU_GetPkcs8W(m_pObj, outBytes) == 0) { disposeCkByteData(outBytes); return null; }
		  byte[] result = ckToBytes(outBytes);
		  disposeCkByteData(outBytes);
		  return result;
		}

		/**
		 * <p>
     * Outputs the key pair in PKCS#8 format using an encoding such as "hex", "modBase64", "base64", etc.
     * </p>
		 * 
     * <returns>Returns a null string on failure</returns>
		 */
		public string GetPkcs8ENC(string encoding)
		{
		  IntPtr outStr = CkPrivateKeyU_getPkcs8ENCW(m_pObj, encoding);
		  return ckFromUni(outStr);
		}

		/**
		 * <p>
		 * Outputs the private key in password-encrypted PKCS8 format (binary DER).
		 * </p>
		 * 
		 * <p>
		 * The algorithm used for encryption can be selected by use of the Pkcs8EncryptAlg property.
		 * </p>
		 * 
  		 * <returns>a byte array on success and null on failure.</returns>
  		 */
		public byte[] GetPkcs8Encrypted(string password)
		{
		  IntPtr outBytes = newCkByteData();
		  if (CkPrivateKeyU_GetPkcs8EncryptedW(m_pObj, password, outBytes) == 0) { disposeCkByteData(outBytes); return null; }
		  byte[] result = ckToBytes(outBytes);
		  disposeCkByteData(outBytes);
		  return result;
		}

		/**
		 * <p>
     * Outputs the key pair in encrypted PKCS#8 format using an encoding such as "hex", "modBase64", "base64", etc.
     * </p>
		 * 
     * <returns>Returns a null string on failure</returns>
		 */
		public string GetPkcs8EncryptedENC(string encoding, string password)
		{
		  IntPtr outStr = CkPrivateKeyU_getPkcs8EncryptedENCW(m_pObj, encoding, password);
		  return ckFromUni(outStr);
		}

		/**
		 * <p>
     * Same as GetPkcs8Encrypted, but performs PEM file encoding on the outgoing bytes.
     * </p>
		 * 
     * <returns>Returns a null string on failure</returns>
		 */
		public string GetPkcs8EncryptedPem(string password)
		{
		  IntPtr outStr = CkPrivateKeyU_getPkcs8EncryptedPemW(m_pObj, password);
		  return ckFromUni(outStr);
		}

		/**
		 * <p>
     * Same as GetPkcs8, but performs PEM file encoding on the outgoing bytes.
     * </p>
		 * 
     * <returns>Returns a null string on failure</returns>
		 */
		public string GetPkcs8Pem()
		{
		  IntPtr outStr = CkPrivateKeyU_getPkcs8PemW(m_pObj);
		  return ckFromUni(outStr);
		}

		/**
		 * <p>
		 * Returns a Chilkat public key object containing the public key corresponding to the private key.
		 * </p>
		 * <p>
		 * Note: The caller is responsible for disposing of the object returned by this method.
		 * </p>
		 * 
 		 * <returns>A <code>PublicKey</code> object on success or a null reference on failure</returns>
		 */
		public PublicKey GetPublicKey()
		{
		  IntPtr retProxy = CkPrivateKeyU_GetPublicKeyW(m_pObj);
		  return retProxy == IntPtr.Zero ? null : new PublicKey(retProxy);
		}

		/**
		 * <p>
     * Outputs the RSA private key in binary DER format.  This is the same as GetPkcs1 above, but a different 
     * name is used here for convenience.
     * </p>
		 * 
     * <returns>a byte array on success and null on failure.</returns>
		 */
		public byte[] GetRsaDer()
		{
		  IntPtr outBytes = newCkByteData();
		  if (CkPrivateKeyU_GetRsaDerW(m_pObj, outBytes) == 0) { disposeCkByteData(outBytes); return null; }
		  byte[] result = ckToBytes(outBytes);
		  disposeCkByteData(outBytes);
		  return result;
		}

		/**
		 * <p>
     * Outputs the RSA private key in PEM format.
     * </p>
		 * 
     * <returns>Returns a null string on failure</returns>
		 */
		public string GetRsaPem()
		{
		  IntPtr outStr = CkPrivateKeyU_getRsaPemW(m_pObj);
		  return ckFromUni(outStr);
		}

		/**
		 * <p>
     * Gets the private key in XML format.
     * </p>
		 * 
     * <returns>Returns a null string on failure</returns>
		 */
		public string GetXml()
		{
		  IntPtr outStr = CkPrivateKeyU_getXmlW(m_pObj);
		  return ckFromUni(outStr);
		}

		/**
		 * <p>
     * Loads the password-protected private key from PEM format.  Use LoadPkcs1 to load the key from 
     * PKCS1 format.
     * </p>
		 * 
		 * @param pemStr a string containing the PEM
		 * @param password the password for decrypting the PEM
  		 * @return true for success, false for failure
		 */
		public bool LoadEncryptedPem(string pemStr, string password)
		{
		  int retval = CkPrivateKeyU_LoadEncryptedPemW(m_pObj, pemStr, password);
		  return (retval != 0);
		}

		/**
		 * <p>
     * Loads the password-protected private key from a PEM file. Use LoadPkcs1File to load the 
     * key from a PKCS1 file.
     * </p>
		 * 
		 * <p>
		 * PKCS1 format is defined in RFC 3447.
		 * </p>
		 * 
		 * @param path the name of the file.
		 * @param password the password for decrypting the PEM
  		 * @return true for success, false for failure
		 */
		public bool LoadEncryptedPemFile(string path, string password)
		{
		  int retval = CkPrivateKeyU_LoadEncryptedPemFileW(m_pObj, path, password);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Loads a private key from JWK format.
		 * </p>
		 * 
		 * @param jsonStr a string containing the JWK
		 * @return true for success, false for failure
		 */
		public bool LoadJwk(string jsonStr)
		{
		  int retval = CkPrivateKeyU_LoadJwkW(m_pObj, jsonStr);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Loads a private key from an encoded PEM string. 
		 * </p>
		 * 
		 * @param str a string containing the PEM
		 * @return true for success, false for failure
		 */
		public bool LoadPem(string str)
		{
		  int retval = CkPrivateKeyU_LoadPemW(m_pObj, str);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Loads a private key from a PEM file.
		 * </p>
		 * 
		 * @param path the name of the file.
		 * @return true for success, false for failure
		 */
		public bool LoadPemFile(string path)
		{
		  int retval = CkPrivateKeyU_LoadPemFileW(m_pObj, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Loads the RSA private key from binary PKCS1 DER.  Returns true for success, false for failure.
		 * </p>
		 * 
		 * <p>
		 * PKCS1 format is defined in RFC 3447.
		 * </p>
		 * 
		 * @param data the bytes containing the PKCS1 format
		 * @return true for success, false for failure
		 */
    public bool LoadPkcs1(byte[] data)
		{
      IntPtr ckData = newCkByteData();
      IntPtr hData = ckFromBytes(data, ckData);
      int retval = CkPrivateKeyU_LoadPkcs1W(m_pObj, ckData);
      if (hData != IntPtr.Zero) Marshal.FreeHGlobal(hData);
      disposeCkByteData(ckData);
      return (retval != 0);
		}

		/**
		 * <p>
		 * Loads the RSA private key from a file containing binary PKCS1 DER.  Returns true 
		 * for success, false for failure.
		 * </p>
		 * 
		 * <p>
		 * PKCS1 format is defined in RFC 3447.
		 * </p>
		 * 
		 * @param path the name of the file.
		 * @return true for success, false for failure
		 */
		public bool LoadPkcs1File(string path)
		{
		  int retval = CkPrivateKeyU_LoadPkcs1FileW(m_pObj, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Loads an RSA, DSA, or ECDSA private key from binary PKCS8 DER.  Returns true for success, 
		 * false for failure.
		 * </p>
		 * 
		 * @param data the bytes containing the PKCS8 format
		 * @return true for success, false for failure
		 */
    public bool LoadPkcs8(byte[] data)
		{
      IntPtr ckData = newCkByteData();
      IntPtr hData = ckFromBytes(data, ckData);
      int retval = CkPrivateKeyU_LoadPkcs8W(m_pObj, ckData);
      if (hData != IntPtr.Zero) Marshal.FreeHGlobal(hData);
      disposeCkByteData(ckData);
      return (retval != 0);
		}

		/**
		 * <p>
		 * Loads a password-protected private key from binary PKCS8 DER.  Returns true for success, false for failure.
		 * </p>
		 * 
		 * @param data the bytes containing the PKCS8 format
		 * @param password the password for decrypting the DER
		 * @return true for success, false for failure
		 */
    public bool LoadPkcs8Encrypted(byte[] data, string password)
		{
      IntPtr ckData = newCkByteData();
      IntPtr hData = ckFromBytes(data, ckData);
      int retval = CkPrivateKeyU_LoadPkcs8EncryptedW(m_pObj, ckData, password);
      if (hData != IntPtr.Zero) Marshal.FreeHGlobal(hData);
      disposeCkByteData(ckData);
      return (retval != 0);
		}

		/**
		 * <p>
		 * Loads a password-protected private key from a file containing binary PKCS8 DER.  Returns true for success, 
		 * false for failure.
		 * </p>
		 * 
		 * @param path the name of the file.
		 * @param password the password for decrypting the DER
		 * @return true for success, false for failure
		 */
		public bool LoadPkcs8EncryptedFile(string path, string password)
		{
		  int retval = CkPrivateKeyU_LoadPkcs8EncryptedFileW(m_pObj, path, password);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Loads a private key from a file containing binary PKCS8 DER.  Returns true for success, 
		 * false for failure.
		 * </p>
		 * 
		 * @param path the name of the file.
		 * @return true for success, false for failure
		 */
		public bool LoadPkcs8File(string path)
		{
		  int retval = CkPrivateKeyU_LoadPkcs8FileW(m_pObj, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Loads the RSA private key from binary PKCS1 DER.  Returns true for success, false for failure.
		 * </p>
		 * 
		 * @param data an array of bytes with binary PKCS1 DER
		 * @return true for success, false for failure
		 */
    public bool LoadRsaDer(byte[] data)
		{
      IntPtr ckData = newCkByteData();
      IntPtr hData = ckFromBytes(data, ckData);
      int retval = CkPrivateKeyU_LoadRsaDerW(m_pObj, ckData);
      if (hData != IntPtr.Zero) Marshal.FreeHGlobal(hData);
      disposeCkByteData(ckData);
      return (retval != 0);
		}

		/**
		 * <p>
		 * Loads the RSA private key from a file containing binary PKCS1 DER.  Returns true for success, false for failure.
		 * </p>
		 * 
		 * @param path the name of the file.
		 * @return true for success, false for failure
		 */
		public bool LoadRsaDerFile(string path)
		{
		  int retval = CkPrivateKeyU_LoadRsaDerFileW(m_pObj, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Loads the key pair (public and private keys) from XML format. 
		 * </p>
		 * 
		 * @param xml the XML
		 * @return true for success, false for failure
		 */
		public bool LoadXml(string xml)
		{
		  int retval = CkPrivateKeyU_LoadXmlW(m_pObj, xml);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Loads a key pair (public and private keys) from XML contained in a file.
		 * </p>
		 * 
		 * @param path the name of the file.
		 * @return true for success, false for failure
		 */
		public bool LoadXmlFile(string path)
		{
		  int retval = CkPrivateKeyU_LoadXmlFileW(m_pObj, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Saves the last-error information to a file.
		 * </p>
		 * 
		 * @param path The path of the file to be written.
		 * @return true for success, false for failure
		 */
		public bool SaveLastError(string path)
		{
		  int retval = CkPrivateKeyU_SaveLastErrorW(m_pObj, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Saves the key pair in an unencrypted PEM file.
		 * </p>
		 * 
		 * @param path the name of the new file
		 * @return true for success, false for failure
		 */
		public bool SavePemFile(string path)
		{
		  int retval = CkPrivateKeyU_SavePemFileW(m_pObj, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Saves the private key to a file in PKCS1 format.
		 * </p>
		 * <p>
		 * PKCS1 format is defined in RFC 3447.
		 * </p>
		 * 
		 * @param path the name of the file to be written.
		 * @return true for success, false for failure
		 */
		public bool SavePkcs1File(string path)
		{
		  int retval = CkPrivateKeyU_SavePkcs1FileW(m_pObj, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Same as GetPkcs8Encrypted, but outputs to a file.
		 * </p>
		 * @param password The password to encrypt the private key with.
		 * @param path the name of the file to be written.
		 * @return true for success, false for failure
		 */
		public bool SavePkcs8EncryptedFile(string password, string path)
		{
		  int retval = CkPrivateKeyU_SavePkcs8EncryptedFileW(m_pObj, password, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Same as GetPkcs8EncryptedPem, but outputs to a file.
		 * </p>
		 * @param password The password to encrypt the private key with.
		 * @param path the name of the file to be written.
		 * @return true for success, false for failure
		 */
		public bool SavePkcs8EncryptedPemFile(string password, string path)
		{
		  int retval = CkPrivateKeyU_SavePkcs8EncryptedPemFileW(m_pObj, password, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Same as GetPkcs8, but outputs to a file.
		 * </p>
		 * @param path the name of the file to be written.
		 * @return true for success, false for failure
		 */
		public bool SavePkcs8File(string path)
		{
		  int retval = CkPrivateKeyU_SavePkcs8FileW(m_pObj, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Same as GetPkcs8Pem, but outputs to a file.
		 * </p>
		 * @param path the name of the file to be written.
		 * @return true for success, false for failure
		 */
		public bool SavePkcs8PemFile(string path)
		{
		  int retval = CkPrivateKeyU_SavePkcs8PemFileW(m_pObj, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Same as GetRsaDer, except outputs to a file.
		 * </p>
		 * <p>
		 * PKCS1 format is defined in RFC 3447.
		 * </p>
		 * 
		 * @return true for success, false for failure
		 */
		public bool SaveRsaDerFile(string path)
		{
		  int retval = CkPrivateKeyU_SaveRsaDerFileW(m_pObj, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Saves the RSA private key to a file in PEM format.  If the key object contains a key other
		 * than an RSA key, the call will fail and return false.
		 * </p>
		 * 
  		 * @return true for success, false for failure
		 */
		public bool SaveRsaPemFile(string path)
		{
		  int retval = CkPrivateKeyU_SaveRsaPemFileW(m_pObj, path);
		  return (retval != 0);
		}

		/**
		 * <p>
		 * Saves the entire key (Public and private key) in XML format to an XML file.
		 * </p>
		 * 
		 * @param path the name of the file to be written.
		 * @return true for success, false for failure
		 */
		public bool SaveXmlFile(string path)
		{
		  int retval = CkPrivateKeyU_SaveXmlFileW(m_pObj, path);
		  return (retval != 0);
		}

	}
}
