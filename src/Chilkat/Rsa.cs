/*
 * Wraps a native RSA object in a managed class: each public member except getImpl forwards to a
 * P/Invoke entry point and passes the stored handle m_pObj as the first argument. Booleans cross
 * the boundary as int, sent as 1 or 0 and read back as true when nonzero. Strings go in as UTF-16
 * and come back as pointers that ckFromUni turns into managed strings. Byte arrays travel through
 * temporary buffers that newCkByteData creates, ckFromBytes fills, ckToBytes reads and
 * disposeCkByteData releases. A constructor creates or adopts the handle, and disposeUnmanaged or
 * the finalizer releases it once, leaving m_pObj zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// Holds one native handle for its whole life and owns it, so every wrapper, including one
	/// built from an existing pointer, releases that handle when it is disposed or finalized.
	/// </summary>
	public class Rsa : CkObject {
		/// <summary>
		/// True while this wrapper still has to release m_pObj; disposeUnmanaged clears it before
		/// the native release so that the release runs at most once.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Native object handle passed to every extern below except the creator; it becomes
		/// IntPtr.Zero once disposeUnmanaged has released it.
		/// </summary>
		private System.IntPtr m_pObj;
		/// <summary>
		/// Every import binds to the same native library with CharSet.Unicode, so managed string
		/// arguments are marshaled as UTF-16; string results come back as raw IntPtr values that
		/// must go through ckFromUni.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_CreateW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_CreateW();
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_DisposeW", CharSet=CharSet.Unicode)]
		private static extern void CkRsaU_DisposeW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_charsetW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_charsetW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_putCharsetW", CharSet=CharSet.Unicode)]
		private static extern void CkRsaU_putCharsetW(System.IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_debugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_debugLogFilePathW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
		private static extern void CkRsaU_putDebugLogFilePathW(System.IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_encodingModeW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_encodingModeW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_putEncodingModeW", CharSet=CharSet.Unicode)]
		private static extern void CkRsaU_putEncodingModeW(System.IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_lastErrorHtmlW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_lastErrorTextW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_lastErrorTextW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_lastErrorXmlW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_lastErrorXmlW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_getLastMethodSuccessW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
		private static extern void CkRsaU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_getLittleEndianW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_getLittleEndianW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_putLittleEndianW", CharSet=CharSet.Unicode)]
		private static extern void CkRsaU_putLittleEndianW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_getNoUnpadW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_getNoUnpadW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_putNoUnpadW", CharSet=CharSet.Unicode)]
		private static extern void CkRsaU_putNoUnpadW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_getNumBitsW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_getNumBitsW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_oaepHashW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_oaepHashW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_putOaepHashW", CharSet=CharSet.Unicode)]
		private static extern void CkRsaU_putOaepHashW(System.IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_getOaepPaddingW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_getOaepPaddingW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_putOaepPaddingW", CharSet=CharSet.Unicode)]
		private static extern void CkRsaU_putOaepPaddingW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_getVerboseLoggingW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
		private static extern void CkRsaU_putVerboseLoggingW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_versionW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_versionW(System.IntPtr pObj);
		/// <summary>
		/// Entry points of this shape take the input buffer as an IntPtr and a second buffer,
		/// pRetVal, that the native side fills with the result; the wrappers below read the result
		/// from that output buffer rather than from the int return value.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_DecryptBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_DecryptBytesW(System.IntPtr pObj, System.IntPtr inData, int usePrivateKey, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_DecryptBytesENCW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_DecryptBytesENCW(System.IntPtr pObj, string str, int bUsePrivateKey, System.IntPtr pRetVal);
		/// <summary>
		/// Lower-case entry points such as this one return the result string as a pointer instead
		/// of filling an output buffer, so their wrappers pass the pointer straight to ckFromUni.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_decryptStringW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_decryptStringW(System.IntPtr pObj, System.IntPtr binarySig, int usePrivateKey);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_decryptStringENCW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_decryptStringENCW(System.IntPtr pObj, string encodedSig, int usePrivateKey);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_EncryptBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_EncryptBytesW(System.IntPtr pObj, System.IntPtr binaryData, int usePrivateKey, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_encryptBytesENCW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_encryptBytesENCW(System.IntPtr pObj, System.IntPtr data, int bUsePrivateKey);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_EncryptStringW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_EncryptStringW(System.IntPtr pObj, string stringToEncrypt, int usePrivateKey, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_encryptStringENCW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_encryptStringENCW(System.IntPtr pObj, string str, int bUsePrivateKey);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_exportPrivateKeyW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_exportPrivateKeyW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_ExportPrivateKeyObjW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_ExportPrivateKeyObjW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_exportPublicKeyW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_exportPublicKeyW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_ExportPublicKeyObjW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_ExportPublicKeyObjW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_GenerateKeyW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_GenerateKeyW(System.IntPtr pObj, int numBits);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_ImportPrivateKeyW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_ImportPrivateKeyW(System.IntPtr pObj, string xmlKey);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_ImportPrivateKeyObjW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_ImportPrivateKeyObjW(System.IntPtr pObj, System.IntPtr key);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_ImportPublicKeyW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_ImportPublicKeyW(System.IntPtr pObj, string xmlKey);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_ImportPublicKeyObjW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_ImportPublicKeyObjW(System.IntPtr pObj, System.IntPtr key);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_OpenSslSignBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_OpenSslSignBytesW(System.IntPtr pObj, System.IntPtr data, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_openSslSignBytesENCW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_openSslSignBytesENCW(System.IntPtr pObj, System.IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_OpenSslSignStringW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_OpenSslSignStringW(System.IntPtr pObj, string str, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_openSslSignStringENCW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_openSslSignStringENCW(System.IntPtr pObj, string str);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_OpenSslVerifyBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_OpenSslVerifyBytesW(System.IntPtr pObj, System.IntPtr signature, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_OpenSslVerifyBytesENCW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_OpenSslVerifyBytesENCW(System.IntPtr pObj, string str, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_openSslVerifyStringW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_openSslVerifyStringW(System.IntPtr pObj, System.IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_openSslVerifyStringENCW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_openSslVerifyStringENCW(System.IntPtr pObj, string str);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_SaveLastErrorW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_SaveLastErrorW(System.IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_SignBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_SignBytesW(System.IntPtr pObj, System.IntPtr binaryData, string hashAlgorithm, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_signBytesENCW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_signBytesENCW(System.IntPtr pObj, System.IntPtr binaryData, string hashAlgorithm);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_SignHashW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_SignHashW(System.IntPtr pObj, System.IntPtr hashBytes, string hashAlg, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_signHashENCW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_signHashENCW(System.IntPtr pObj, string encodedHash, string hashAlg);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_SignStringW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_SignStringW(System.IntPtr pObj, string strToBeHashed, string hashAlgorithm, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_signStringENCW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_signStringENCW(System.IntPtr pObj, string strToBeHashed, string hashAlgorithm);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_snkToXmlW", CharSet=CharSet.Unicode)]
		private static extern System.IntPtr CkRsaU_snkToXmlW(System.IntPtr pObj, string filename);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_UnlockComponentW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_UnlockComponentW(System.IntPtr pObj, string unlockCode);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_VerifyBytesW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_VerifyBytesW(System.IntPtr pObj, System.IntPtr originalData, string hashAlgorithm, System.IntPtr signatureBytes);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_VerifyBytesENCW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_VerifyBytesENCW(System.IntPtr pObj, System.IntPtr originalData, string hashAlgorithm, string encodedSig);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_VerifyHashW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_VerifyHashW(System.IntPtr pObj, System.IntPtr hashBytes, string hashAlg, System.IntPtr sigBytes);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_VerifyHashENCW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_VerifyHashENCW(System.IntPtr pObj, string encodedHash, string hashAlg, string encodedSig);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_VerifyPrivateKeyW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_VerifyPrivateKeyW(System.IntPtr pObj, string xml);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_VerifyStringW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_VerifyStringW(System.IntPtr pObj, string originalString, string hashAlgorithm, System.IntPtr binarySig);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkRsaU_VerifyStringENCW", CharSet=CharSet.Unicode)]
		private static extern int CkRsaU_VerifyStringENCW(System.IntPtr pObj, string originalString, string hashAlgorithm, string encodedSig);
		/// <summary>
		/// Asks the native side for a new object and takes ownership of it, so this instance must
		/// later release it through disposeUnmanaged or the finalizer.
		/// </summary>
		public Rsa() {
			this.m_pObj = Rsa.CkRsaU_CreateW();
			this.m_needDisposal = true;
		}
		/// <summary>
		/// Adopts an existing handle and marks it as owned, so disposing this wrapper calls
		/// CkRsaU_DisposeW on p; nothing else should release the same pointer afterwards.
		/// </summary>
		public Rsa(System.IntPtr p) {
			this.m_pObj = p;
			this.m_needDisposal = true;
		}
		/// <summary>
		/// Clears the ownership flag and zeroes m_pObj before calling the native release, so a
		/// second call, for example from the finalizer after an earlier call, finds the flag false
		/// and does nothing.
		/// </summary>
		protected override void disposeUnmanaged() {
			if (this.m_needDisposal) {
				this.m_needDisposal = false;
				// The handle is copied to a local first so that the field already reads zero while
				// the native release runs.
				System.IntPtr intPtr = this.m_pObj;
				this.m_pObj = System.IntPtr.Zero;
				Rsa.CkRsaU_DisposeW(intPtr);
			}
		}
		/// <summary>
		/// Releases the native object if no earlier call to disposeUnmanaged has done so.
		/// </summary>
		~Rsa() {
			this.disposeUnmanaged();
		}
		/// <summary>
		/// Returns the raw handle for code that passes this object to other native calls, in the
		/// way ImportPrivateKeyObj below reads key.getImpl(); after disposal it returns
		/// IntPtr.Zero.
		/// </summary>
		public System.IntPtr getImpl() {
			return this.m_pObj;
		}
		/// <summary>
		/// The getter converts the native string pointer with ckFromUni; the setter hands the
		/// managed string to the marshaler unchanged.
		/// </summary>
		public string Charset {
			get {
				return ckFromUni(Rsa.CkRsaU_charsetW(this.m_pObj));
			}
			set {
				Rsa.CkRsaU_putCharsetW(this.m_pObj, value);
			}
		}
		public string DebugLogFilePath {
			get {
				return ckFromUni(Rsa.CkRsaU_debugLogFilePathW(this.m_pObj));
			}
			set {
				Rsa.CkRsaU_putDebugLogFilePathW(this.m_pObj, value);
			}
		}
		public string EncodingMode {
			get {
				return ckFromUni(Rsa.CkRsaU_encodingModeW(this.m_pObj));
			}
			set {
				Rsa.CkRsaU_putEncodingModeW(this.m_pObj, value);
			}
		}
		/// <summary>
		/// Read-only, like LastErrorText and LastErrorXml below; each returns the native error
		/// report in one format.
		/// </summary>
		public string LastErrorHtml {
			get {
				return ckFromUni(Rsa.CkRsaU_lastErrorHtmlW(this.m_pObj));
			}
		}
		public string LastErrorText {
			get {
				return ckFromUni(Rsa.CkRsaU_lastErrorTextW(this.m_pObj));
			}
		}
		public string LastErrorXml {
			get {
				return ckFromUni(Rsa.CkRsaU_lastErrorXmlW(this.m_pObj));
			}
		}
		/// <summary>
		/// Converts the native int to bool in both directions: any nonzero value reads as true, and
		/// the setter writes 1 or 0.
		/// </summary>
		public bool LastMethodSuccess {
			get {
				return Rsa.CkRsaU_getLastMethodSuccessW(this.m_pObj) != 0;
			}
			set {
				Rsa.CkRsaU_putLastMethodSuccessW(this.m_pObj, value ? 1 : 0);
			}
		}
		/// <summary>
		/// Stored natively as an int; the getter and setter map it to and from bool the same way as
		/// LastMethodSuccess.
		/// </summary>
		public bool LittleEndian {
			get {
				return Rsa.CkRsaU_getLittleEndianW(this.m_pObj) != 0;
			}
			set {
				Rsa.CkRsaU_putLittleEndianW(this.m_pObj, value ? 1 : 0);
			}
		}
		public bool NoUnpad {
			get {
				return Rsa.CkRsaU_getNoUnpadW(this.m_pObj) != 0;
			}
			set {
				Rsa.CkRsaU_putNoUnpadW(this.m_pObj, value ? 1 : 0);
			}
		}
		/// <summary>
		/// Read-only and returned as the raw native int with no conversion.
		/// </summary>
		public int NumBits {
			get {
				return Rsa.CkRsaU_getNumBitsW(this.m_pObj);
			}
		}
		/// <summary>
		/// A string setting that is passed through as is; the native side decides which values it
		/// accepts.
		/// </summary>
		public string OaepHash {
			get {
				return ckFromUni(Rsa.CkRsaU_oaepHashW(this.m_pObj));
			}
			set {
				Rsa.CkRsaU_putOaepHashW(this.m_pObj, value);
			}
		}
		/// <summary>
		/// Another bool flag stored as a native int, with the same 1 or 0 mapping.
		/// </summary>
		public bool OaepPadding {
			get {
				return Rsa.CkRsaU_getOaepPaddingW(this.m_pObj) != 0;
			}
			set {
				Rsa.CkRsaU_putOaepPaddingW(this.m_pObj, value ? 1 : 0);
			}
		}
		public bool VerboseLogging {
			get {
				return Rsa.CkRsaU_getVerboseLoggingW(this.m_pObj) != 0;
			}
			set {
				Rsa.CkRsaU_putVerboseLoggingW(this.m_pObj, value ? 1 : 0);
			}
		}
		/// <summary>
		/// Read-only string fetched through ckFromUni on each access.
		/// </summary>
		public string Version {
			get {
				return ckFromUni(Rsa.CkRsaU_versionW(this.m_pObj));
			}
		}
		/// <summary>
		/// Byte-in, byte-out pattern: the output buffer (intPtr) and input buffer (intPtr2) are
		/// created first, ckFromBytes loads inData into the input, the native call fills the
		/// output, then the input side is released and the output is copied out before it is
		/// released. The int returned by the native call is not used here.
		/// </summary>
		public byte[] DecryptBytes(byte[] inData, bool usePrivateKey) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr intPtr2 = newCkByteData();
			// ckFromBytes may return a separately allocated unmanaged block; when it is nonzero
			// this method owns it and frees it with Marshal.FreeHGlobal once the native call has
			// finished reading it.
			System.IntPtr zero = ckFromBytes(inData, intPtr2);
			Rsa.CkRsaU_DecryptBytesW(this.m_pObj, intPtr2, usePrivateKey ? 1 : 0, intPtr);
			// Freed only after the native call, because the input buffer may still refer to this
			// memory while the call runs; a zero result means there is nothing to free.
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr2);
			// The managed copy has to be taken before disposeCkByteData releases the output
			// buffer, since the bytes are not readable after that.
			byte[] result = ckToBytes(intPtr);
			disposeCkByteData(intPtr);
			return result;
		}
		/// <summary>
		/// Takes the input as a string that the marshaler passes directly, so only the output
		/// buffer has to be created and released.
		/// </summary>
		public byte[] DecryptBytesENC(string str, bool bUsePrivateKey) {
			System.IntPtr intPtr = newCkByteData();
			Rsa.CkRsaU_DecryptBytesENCW(this.m_pObj, str, bUsePrivateKey ? 1 : 0, intPtr);
			byte[] result = ckToBytes(intPtr);
			disposeCkByteData(intPtr);
			return result;
		}
		/// <summary>
		/// Byte input, string output: binarySig goes through the same buffer and FreeHGlobal steps
		/// as DecryptBytes, and the pointer returned by the native call is converted with ckFromUni
		/// only after the input side is released.
		/// </summary>
		public string DecryptString(byte[] binarySig, bool usePrivateKey) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr zero = ckFromBytes(binarySig, intPtr);
			System.IntPtr intPtr2 = Rsa.CkRsaU_decryptStringW(this.m_pObj, intPtr, usePrivateKey ? 1 : 0);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr);
			return ckFromUni(intPtr2);
		}
		/// <summary>
		/// String in and string out, so no byte buffers are involved; the returned pointer goes
		/// straight to ckFromUni.
		/// </summary>
		public string DecryptStringENC(string encodedSig, bool usePrivateKey) {
			System.IntPtr intPtr = Rsa.CkRsaU_decryptStringENCW(this.m_pObj, encodedSig, usePrivateKey ? 1 : 0);
			return ckFromUni(intPtr);
		}
		/// <summary>
		/// Same buffer sequence as DecryptBytes: create output and input, load, call, free the
		/// FreeHGlobal block if any, dispose the input, copy the output, then dispose it.
		/// </summary>
		public byte[] EncryptBytes(byte[] binaryData, bool usePrivateKey) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr intPtr2 = newCkByteData();
			System.IntPtr zero = ckFromBytes(binaryData, intPtr2);
			Rsa.CkRsaU_EncryptBytesW(this.m_pObj, intPtr2, usePrivateKey ? 1 : 0, intPtr);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr2);
			byte[] result = ckToBytes(intPtr);
			disposeCkByteData(intPtr);
			return result;
		}
		/// <summary>
		/// Mirrors DecryptString in the other direction: the bytes are loaded into one buffer and
		/// the result comes back as a string pointer.
		/// </summary>
		public string EncryptBytesENC(byte[] data, bool bUsePrivateKey) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr zero = ckFromBytes(data, intPtr);
			System.IntPtr intPtr2 = Rsa.CkRsaU_encryptBytesENCW(this.m_pObj, intPtr, bUsePrivateKey ? 1 : 0);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr);
			return ckFromUni(intPtr2);
		}
		/// <summary>
		/// Only the output buffer is needed because the plaintext is passed as a managed string.
		/// </summary>
		public byte[] EncryptString(string stringToEncrypt, bool usePrivateKey) {
			System.IntPtr intPtr = newCkByteData();
			Rsa.CkRsaU_EncryptStringW(this.m_pObj, stringToEncrypt, usePrivateKey ? 1 : 0, intPtr);
			byte[] result = ckToBytes(intPtr);
			disposeCkByteData(intPtr);
			return result;
		}
		/// <summary>
		/// No buffers at all; both the argument and the result are strings.
		/// </summary>
		public string EncryptStringENC(string str, bool bUsePrivateKey) {
			System.IntPtr intPtr = Rsa.CkRsaU_encryptStringENCW(this.m_pObj, str, bUsePrivateKey ? 1 : 0);
			return ckFromUni(intPtr);
		}
		/// <summary>
		/// Returns the key text through ckFromUni; ImportPrivateKey below takes a string named
		/// xmlKey.
		/// </summary>
		public string ExportPrivateKey() {
			System.IntPtr intPtr = Rsa.CkRsaU_exportPrivateKeyW(this.m_pObj);
			return ckFromUni(intPtr);
		}
		/// <summary>
		/// A zero pointer from the native side becomes null; any other pointer is wrapped in a new
		/// PrivateKey that receives the handle.
		/// </summary>
		public PrivateKey ExportPrivateKeyObj() {
			System.IntPtr intPtr = Rsa.CkRsaU_ExportPrivateKeyObjW(this.m_pObj);
			return (!(intPtr == System.IntPtr.Zero)) ? new PrivateKey(intPtr) : null;
		}
		/// <summary>
		/// Same shape as ExportPrivateKey, for the public half.
		/// </summary>
		public string ExportPublicKey() {
			System.IntPtr intPtr = Rsa.CkRsaU_exportPublicKeyW(this.m_pObj);
			return ckFromUni(intPtr);
		}
		/// <summary>
		/// As with ExportPrivateKeyObj, a zero pointer yields null instead of a wrapper around an
		/// empty handle.
		/// </summary>
		public PublicKey ExportPublicKeyObj() {
			System.IntPtr intPtr = Rsa.CkRsaU_ExportPublicKeyObjW(this.m_pObj);
			return (!(intPtr == System.IntPtr.Zero)) ? new PublicKey(intPtr) : null;
		}
		/// <summary>
		/// numBits is passed unchanged, and the native int result maps to bool, nonzero being
		/// success.
		/// </summary>
		public bool GenerateKey(int numBits) {
			int num = Rsa.CkRsaU_GenerateKeyW(this.m_pObj, numBits);
			return num != 0;
		}
		public bool ImportPrivateKey(string xmlKey) {
			int num = Rsa.CkRsaU_ImportPrivateKeyW(this.m_pObj, xmlKey);
			return num != 0;
		}
		/// <summary>
		/// A null key is sent as IntPtr.Zero rather than raising an exception here, so the native
		/// side receives and handles the empty handle.
		/// </summary>
		public bool ImportPrivateKeyObj(PrivateKey key) {
			int num = Rsa.CkRsaU_ImportPrivateKeyObjW(this.m_pObj, (key == null) ? System.IntPtr.Zero : key.getImpl());
			return num != 0;
		}
		public bool ImportPublicKey(string xmlKey) {
			int num = Rsa.CkRsaU_ImportPublicKeyW(this.m_pObj, xmlKey);
			return num != 0;
		}
		/// <summary>
		/// Same null handling as ImportPrivateKeyObj: null becomes IntPtr.Zero.
		/// </summary>
		public bool ImportPublicKeyObj(PublicKey key) {
			int num = Rsa.CkRsaU_ImportPublicKeyObjW(this.m_pObj, (key == null) ? System.IntPtr.Zero : key.getImpl());
			return num != 0;
		}
		/// <summary>
		/// Uses the two-buffer sequence of DecryptBytes; the entry point takes no boolean or
		/// algorithm argument, only the input and output buffers.
		/// </summary>
		public byte[] OpenSslSignBytes(byte[] data) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr intPtr2 = newCkByteData();
			System.IntPtr zero = ckFromBytes(data, intPtr2);
			Rsa.CkRsaU_OpenSslSignBytesW(this.m_pObj, intPtr2, intPtr);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr2);
			byte[] result = ckToBytes(intPtr);
			disposeCkByteData(intPtr);
			return result;
		}
		/// <summary>
		/// Byte input through one buffer, string result through ckFromUni after that buffer is
		/// released.
		/// </summary>
		public string OpenSslSignBytesENC(byte[] data) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr zero = ckFromBytes(data, intPtr);
			System.IntPtr intPtr2 = Rsa.CkRsaU_openSslSignBytesENCW(this.m_pObj, intPtr);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr);
			return ckFromUni(intPtr2);
		}
		/// <summary>
		/// String input, so only the output buffer is created before the call and disposed after
		/// ckToBytes copies it.
		/// </summary>
		public byte[] OpenSslSignString(string str) {
			System.IntPtr intPtr = newCkByteData();
			Rsa.CkRsaU_OpenSslSignStringW(this.m_pObj, str, intPtr);
			byte[] result = ckToBytes(intPtr);
			disposeCkByteData(intPtr);
			return result;
		}
		public string OpenSslSignStringENC(string str) {
			System.IntPtr intPtr = Rsa.CkRsaU_openSslSignStringENCW(this.m_pObj, str);
			return ckFromUni(intPtr);
		}
		/// <summary>
		/// Takes the signature as bytes and returns bytes read from the output buffer, using the
		/// same buffer order as DecryptBytes.
		/// </summary>
		public byte[] OpenSslVerifyBytes(byte[] signature) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr intPtr2 = newCkByteData();
			System.IntPtr zero = ckFromBytes(signature, intPtr2);
			Rsa.CkRsaU_OpenSslVerifyBytesW(this.m_pObj, intPtr2, intPtr);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr2);
			byte[] result = ckToBytes(intPtr);
			disposeCkByteData(intPtr);
			return result;
		}
		/// <summary>
		/// The signature arrives as a string, so only the output buffer is managed here.
		/// </summary>
		public byte[] OpenSslVerifyBytesENC(string str) {
			System.IntPtr intPtr = newCkByteData();
			Rsa.CkRsaU_OpenSslVerifyBytesENCW(this.m_pObj, str, intPtr);
			byte[] result = ckToBytes(intPtr);
			disposeCkByteData(intPtr);
			return result;
		}
		/// <summary>
		/// Byte input and string output, like DecryptString: the input is released before ckFromUni
		/// reads the returned pointer.
		/// </summary>
		public string OpenSslVerifyString(byte[] data) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr zero = ckFromBytes(data, intPtr);
			System.IntPtr intPtr2 = Rsa.CkRsaU_openSslVerifyStringW(this.m_pObj, intPtr);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr);
			return ckFromUni(intPtr2);
		}
		/// <summary>
		/// String in and string out with no buffers.
		/// </summary>
		public string OpenSslVerifyStringENC(string str) {
			System.IntPtr intPtr = Rsa.CkRsaU_openSslVerifyStringENCW(this.m_pObj, str);
			return ckFromUni(intPtr);
		}
		/// <summary>
		/// Passes the path string through and reports the native int as a bool.
		/// </summary>
		public bool SaveLastError(string path) {
			int num = Rsa.CkRsaU_SaveLastErrorW(this.m_pObj, path);
			return num != 0;
		}
		/// <summary>
		/// hashAlgorithm is forwarded as a string without checks; the buffers follow the
		/// DecryptBytes order.
		/// </summary>
		public byte[] SignBytes(byte[] binaryData, string hashAlgorithm) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr intPtr2 = newCkByteData();
			System.IntPtr zero = ckFromBytes(binaryData, intPtr2);
			Rsa.CkRsaU_SignBytesW(this.m_pObj, intPtr2, hashAlgorithm, intPtr);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr2);
			byte[] result = ckToBytes(intPtr);
			disposeCkByteData(intPtr);
			return result;
		}
		/// <summary>
		/// Loads binaryData into one buffer and returns the encoded signature as a string after
		/// that buffer is released.
		/// </summary>
		public string SignBytesENC(byte[] binaryData, string hashAlgorithm) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr zero = ckFromBytes(binaryData, intPtr);
			System.IntPtr intPtr2 = Rsa.CkRsaU_signBytesENCW(this.m_pObj, intPtr, hashAlgorithm);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr);
			return ckFromUni(intPtr2);
		}
		/// <summary>
		/// Same buffer steps as SignBytes; the caller supplies hashBytes together with the name
		/// hashAlg, and both go to the native call as given.
		/// </summary>
		public byte[] SignHash(byte[] hashBytes, string hashAlg) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr intPtr2 = newCkByteData();
			System.IntPtr zero = ckFromBytes(hashBytes, intPtr2);
			Rsa.CkRsaU_SignHashW(this.m_pObj, intPtr2, hashAlg, intPtr);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr2);
			byte[] result = ckToBytes(intPtr);
			disposeCkByteData(intPtr);
			return result;
		}
		/// <summary>
		/// Takes the hash as a string, so only the string result has to be converted.
		/// </summary>
		public string SignHashENC(string encodedHash, string hashAlg) {
			System.IntPtr intPtr = Rsa.CkRsaU_signHashENCW(this.m_pObj, encodedHash, hashAlg);
			return ckFromUni(intPtr);
		}
		/// <summary>
		/// Passes the string and algorithm name directly; only the output buffer is created and
		/// released.
		/// </summary>
		public byte[] SignString(string strToBeHashed, string hashAlgorithm) {
			System.IntPtr intPtr = newCkByteData();
			Rsa.CkRsaU_SignStringW(this.m_pObj, strToBeHashed, hashAlgorithm, intPtr);
			byte[] result = ckToBytes(intPtr);
			disposeCkByteData(intPtr);
			return result;
		}
		/// <summary>
		/// Both inputs and the result are strings, so no buffers are involved.
		/// </summary>
		public string SignStringENC(string strToBeHashed, string hashAlgorithm) {
			System.IntPtr intPtr = Rsa.CkRsaU_signStringENCW(this.m_pObj, strToBeHashed, hashAlgorithm);
			return ckFromUni(intPtr);
		}
		/// <summary>
		/// filename is passed as a string, and the result comes back as a string pointer converted
		/// by ckFromUni.
		/// </summary>
		public string SnkToXml(string filename) {
			System.IntPtr intPtr = Rsa.CkRsaU_snkToXmlW(this.m_pObj, filename);
			return ckFromUni(intPtr);
		}
		/// <summary>
		/// Forwards the code and maps the native int result to bool.
		/// </summary>
		public bool UnlockComponent(string unlockCode) {
			int num = Rsa.CkRsaU_UnlockComponentW(this.m_pObj, unlockCode);
			return num != 0;
		}
		/// <summary>
		/// Two independent input buffers, one for the data and one for the signature; each may come
		/// with its own FreeHGlobal block, and each pair is freed and disposed after the call. The
		/// result comes only from the int return, nonzero meaning true.
		/// </summary>
		public bool VerifyBytes(byte[] originalData, string hashAlgorithm, byte[] signatureBytes) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr zero = ckFromBytes(originalData, intPtr);
			System.IntPtr intPtr2 = newCkByteData();
			// The signature buffer is prepared only after the data buffer is loaded, so both
			// blocks exist during the native call and both must be freed after it.
			System.IntPtr zero2 = ckFromBytes(signatureBytes, intPtr2);
			int num = Rsa.CkRsaU_VerifyBytesW(this.m_pObj, intPtr, hashAlgorithm, intPtr2);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr);
			if (zero2 != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero2);
			}
			disposeCkByteData(intPtr2);
			return num != 0;
		}
		/// <summary>
		/// Only the data needs a buffer; the encoded signature and algorithm name go through as
		/// strings, and the int result becomes the bool.
		/// </summary>
		public bool VerifyBytesENC(byte[] originalData, string hashAlgorithm, string encodedSig) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr zero = ckFromBytes(originalData, intPtr);
			int num = Rsa.CkRsaU_VerifyBytesENCW(this.m_pObj, intPtr, hashAlgorithm, encodedSig);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr);
			return num != 0;
		}
		/// <summary>
		/// Same two-buffer handling as VerifyBytes, with the hash bytes in the first buffer and the
		/// signature in the second.
		/// </summary>
		public bool VerifyHash(byte[] hashBytes, string hashAlg, byte[] sigBytes) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr zero = ckFromBytes(hashBytes, intPtr);
			System.IntPtr intPtr2 = newCkByteData();
			System.IntPtr zero2 = ckFromBytes(sigBytes, intPtr2);
			int num = Rsa.CkRsaU_VerifyHashW(this.m_pObj, intPtr, hashAlg, intPtr2);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr);
			if (zero2 != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero2);
			}
			disposeCkByteData(intPtr2);
			return num != 0;
		}
		/// <summary>
		/// All three arguments are strings, so the wrapper only converts the int result.
		/// </summary>
		public bool VerifyHashENC(string encodedHash, string hashAlg, string encodedSig) {
			int num = Rsa.CkRsaU_VerifyHashENCW(this.m_pObj, encodedHash, hashAlg, encodedSig);
			return num != 0;
		}
		/// <summary>
		/// Forwards the string and reports nonzero as true.
		/// </summary>
		public bool VerifyPrivateKey(string xml) {
			int num = Rsa.CkRsaU_VerifyPrivateKeyW(this.m_pObj, xml);
			return num != 0;
		}
		/// <summary>
		/// The original text travels as a string and only binarySig needs a buffer, which is
		/// released before the result is returned.
		/// </summary>
		public bool VerifyString(string originalString, string hashAlgorithm, byte[] binarySig) {
			System.IntPtr intPtr = newCkByteData();
			System.IntPtr zero = ckFromBytes(binarySig, intPtr);
			int num = Rsa.CkRsaU_VerifyStringW(this.m_pObj, originalString, hashAlgorithm, intPtr);
			if (zero != System.IntPtr.Zero) {
				Marshal.FreeHGlobal(zero);
			}
			disposeCkByteData(intPtr);
			return num != 0;
		}
		/// <summary>
		/// String-only variant of VerifyString; no buffers are created.
		/// </summary>
		public bool VerifyStringENC(string originalString, string hashAlgorithm, string encodedSig) {
			int num = Rsa.CkRsaU_VerifyStringENCW(this.m_pObj, originalString, hashAlgorithm, encodedSig);
			return num != 0;
		}
	}
}
