/*
 * Wraps a native SSH key object in a managed class. Each instance holds a pointer to a native
 * object, and every property and method passes that pointer and its arguments to a matching
 * exported function. Native int results become bool by testing against zero, and bools are sent as
 * 1 or 0. Returned string pointers go through the inherited ckFromUni helper. The native object is
 * released at most once through disposeUnmanaged, which the finalizer reaches as a fallback.
 */
namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	public class SshKey : CkObject {
		/// <summary>
		/// Both constructors set this true and the first disposal clears it, so the native handle
		/// is released at most once even if disposeUnmanaged runs again.
		/// </summary>
		bool m_needDisposal;
		/// <summary>
		/// Passed as the first argument to every native call below; disposal resets it to
		/// IntPtr.Zero.
		/// </summary>
		IntPtr m_pObj;
		
		/// <summary>
		/// All imports name the same native library and use CharSet.Unicode, so string arguments
		/// are marshaled as UTF-16. The functions that return IntPtr hand back native strings,
		/// which the wrappers convert with ckFromUni.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkSshKeyU_DisposeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_commentW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkSshKeyU_putCommentW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkSshKeyU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_getIsDsaKeyW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_getIsPrivateKeyW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_getIsRsaKeyW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_lastErrorXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkSshKeyU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_passwordW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkSshKeyU_putPasswordW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern void CkSshKeyU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_versionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_FromOpenSshPrivateKeyW(IntPtr pObj, string keyStr);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_FromOpenSshPublicKeyW(IntPtr pObj, string keyStr);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_FromPuttyPrivateKeyW(IntPtr pObj, string keyStr);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_FromRfc4716PublicKeyW(IntPtr pObj, string keyStr);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_FromXmlW(IntPtr pObj, string xmlKey);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_GenerateDsaKeyW(IntPtr pObj, int numBits);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_GenerateRsaKeyW(IntPtr pObj, int numBits, int exponent);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_genFingerprintW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_loadTextW(IntPtr pObj, string filename);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern int CkSshKeyU_SaveTextW(IntPtr pObj, string strToSave, string filename);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_toOpenSshPrivateKeyW(IntPtr pObj, int bEncrypt);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_toOpenSshPublicKeyW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_toPuttyPrivateKeyW(IntPtr pObj, int bEncrypt);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_toRfc4716PublicKeyW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
        private static extern IntPtr CkSshKeyU_toXmlW(IntPtr pObj);

		// Constructor
	    public SshKey()
	    {
            // Creates a fresh native object that this instance owns and will later dispose.
            m_pObj = CkSshKeyU_CreateW();
			m_needDisposal = true;
		}

        /// <summary>
        /// Wraps an existing native pointer and takes ownership of it, since disposal calls the
        /// native dispose on p. The caller must not free p separately or hand it to a second
        /// wrapper.
        /// </summary>
        public SshKey(IntPtr p)
	    {
            m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
	    {
			// The flag and the field are both cleared before the native call. A repeated call,
			// such as the finalizer after an earlier dispose, then returns without touching the
			// handle a second time.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied first so the field already reads zero while the native
				// dispose runs.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkSshKeyU_DisposeW(tmp);
				}
			}

		/// <summary>
		/// Finalizer fallback that releases the native object if nothing disposed it earlier;
		/// otherwise the cleared flag makes it a no-op.
		/// </summary>
		~SshKey()
	    {
			disposeUnmanaged();
		}


		// The C# programmer can call this to get the C pointer to the underlying C++ object.
		public IntPtr getImpl()
	    {
			// Returns the raw handle without transferring ownership. After disposal this is
			// IntPtr.Zero, and the wrapper may free the object while a caller still holds the
			// pointer.
			return m_pObj;
		}

		// Comment property.
		public string Comment {
			// The getter converts the native return with ckFromUni, and the setter passes the
			// managed string marshaled as UTF-16. The other string properties follow the same
			// pattern.
			get { return ckFromUni(CkSshKeyU_commentW(m_pObj)); }
			set { CkSshKeyU_putCommentW(m_pObj, value); }
			}
            
		// DebugLogFilePath property.
		public string DebugLogFilePath {
			get { return ckFromUni(CkSshKeyU_debugLogFilePathW(m_pObj)); }
			set { CkSshKeyU_putDebugLogFilePathW(m_pObj, value); }
			}
			
		// IsDsaKey property.
		public bool IsDsaKey {
			// The native flag is an int, and any nonzero value reads as true; for example, 1 or -1
			// both give true.
			get { return (CkSshKeyU_getIsDsaKeyW(m_pObj) != 0); }
			}
			
		// IsPrivateKey property.
		public bool IsPrivateKey {
			get { return (CkSshKeyU_getIsPrivateKeyW(m_pObj) != 0); }
			}
			
		// IsRsaKey property.
		public bool IsRsaKey {
			get { return (CkSshKeyU_getIsRsaKeyW(m_pObj) != 0); }
			}
			
		// LastErrorHtml property.
		public string LastErrorHtml {
			get { return ckFromUni(CkSshKeyU_lastErrorHtmlW(m_pObj)); }
			}
			
		// LastErrorText property.
		public string LastErrorText {
			get { return ckFromUni(CkSshKeyU_lastErrorTextW(m_pObj)); }
			}
			
		// LastErrorXml property.
		public string LastErrorXml {
			get { return ckFromUni(CkSshKeyU_lastErrorXmlW(m_pObj)); }
			}
			
		// LastMethodSuccess property.
		public bool LastMethodSuccess {
			get { return (CkSshKeyU_getLastMethodSuccessW(m_pObj) != 0); }
			// Sends 1 for true and 0 for false, which round-trips through the getter's nonzero
			// test.
			set { CkSshKeyU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
			}
			
		// Password property.
		public string Password {
			get { return ckFromUni(CkSshKeyU_passwordW(m_pObj)); }
			set { CkSshKeyU_putPasswordW(m_pObj, value); }
			}
			
		// VerboseLogging property.
		public bool VerboseLogging {
			get { return (CkSshKeyU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkSshKeyU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
			}
			
		// Version property.
		public string Version {
			get { return ckFromUni(CkSshKeyU_versionW(m_pObj)); }
			}
			

		// ----------------------
		// Methods
		// ----------------------

		
		public bool FromOpenSshPrivateKey(string keyStr)
		{
			// Hands keyStr to the native object and returns true only when the native call returns
			// nonzero. Every From, Generate and Save method below uses the same nonzero-to-bool
			// conversion.
			int retVal = CkSshKeyU_FromOpenSshPrivateKeyW(m_pObj, ((string)keyStr));
			return (retVal != 0);
		}

		
		public bool FromOpenSshPublicKey(string keyStr)
		{
			int retVal = CkSshKeyU_FromOpenSshPublicKeyW(m_pObj, ((string)keyStr));
			return (retVal != 0);
		}

		
		public bool FromPuttyPrivateKey(string keyStr)
		{
			int retVal = CkSshKeyU_FromPuttyPrivateKeyW(m_pObj, ((string)keyStr));
			return (retVal != 0);
		}

		
		public bool FromRfc4716PublicKey(string keyStr)
		{
			int retVal = CkSshKeyU_FromRfc4716PublicKeyW(m_pObj, ((string)keyStr));
			return (retVal != 0);
		}

		
		public bool FromXml(string xmlKey)
		{
			int retVal = CkSshKeyU_FromXmlW(m_pObj, ((string)xmlKey));
			return (retVal != 0);
		}

		
		public bool GenerateDsaKey(int numBits)
		{
			int retVal = CkSshKeyU_GenerateDsaKeyW(m_pObj, numBits);
			return (retVal != 0);
		}

		
		/// <summary>
		/// No range check is done on numBits or exponent here; both go unchanged to native code,
		/// whose int result becomes the bool.
		/// </summary>
		public bool GenerateRsaKey(int numBits, int exponent)
		{
			int retVal = CkSshKeyU_GenerateRsaKeyW(m_pObj, numBits, exponent);
			return (retVal != 0);
		}

		
		/// <summary>
		/// Returns whatever ckFromUni produces from the native pointer; this wrapper does no null
		/// check of its own.
		/// </summary>
		public string GenFingerprint()
		{
			IntPtr ptr = CkSshKeyU_genFingerprintW(m_pObj);

			return ckFromUni(ptr);
		}

		
		/// <summary>
		/// Returns a converted string rather than a success bool, so unlike SaveText the result
		/// carries no separate status flag from this wrapper.
		/// </summary>
		public string LoadText(string filename)
		{
			IntPtr ptr = CkSshKeyU_loadTextW(m_pObj, ((string)filename));

			return ckFromUni(ptr);
		}

		
		public bool SaveLastError(string path)
		{
			int retVal = CkSshKeyU_SaveLastErrorW(m_pObj, ((string)path));
			return (retVal != 0);
		}

		
		/// <summary>
		/// The content comes first and the file name second. Both are strings, so swapping them
		/// still compiles.
		/// </summary>
		public bool SaveText(string strToSave, string filename)
		{
			int retVal = CkSshKeyU_SaveTextW(m_pObj, ((string)strToSave), ((string)filename));
			return (retVal != 0);
		}

		
		public string ToOpenSshPrivateKey(bool bEncrypt)
		{
			// bEncrypt is sent as 0 for false and 1 for true; ToPuttyPrivateKey uses the same
			// mapping.
			IntPtr ptr = CkSshKeyU_toOpenSshPrivateKeyW(m_pObj, (bEncrypt == false) ? 0 : 1);

			return ckFromUni(ptr);
		}

		
		public string ToOpenSshPublicKey()
		{
			IntPtr ptr = CkSshKeyU_toOpenSshPublicKeyW(m_pObj);

			return ckFromUni(ptr);
		}

		
		public string ToPuttyPrivateKey(bool bEncrypt)
		{
			IntPtr ptr = CkSshKeyU_toPuttyPrivateKeyW(m_pObj, (bEncrypt == false) ? 0 : 1);

			return ckFromUni(ptr);
		}

		
		public string ToRfc4716PublicKey()
		{
			IntPtr ptr = CkSshKeyU_toRfc4716PublicKeyW(m_pObj);

			return ckFromUni(ptr);
		}

		
		/// <summary>
		/// The text format is produced entirely by native code; this wrapper only converts the
		/// returned pointer with ckFromUni.
		/// </summary>
		public string ToXml()
		{
			IntPtr ptr = CkSshKeyU_toXmlW(m_pObj);

			return ckFromUni(ptr);
		}

		
	}
}
