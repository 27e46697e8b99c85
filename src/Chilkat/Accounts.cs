/*
 * Wraps a handle to a native accounts object and forwards each property and method to an exported
 * function of the chilkatMono-9_5_0 library, passing the handle as the first argument. Integer
 * results are turned into booleans, with nonzero meaning true, and returned string pointers are
 * turned into managed strings by ckFromUni. The handle is either created by the parameterless
 * constructor or adopted from a caller, and disposeUnmanaged releases it.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// CkAccounts wrapper class for C#
	/// </summary>
	public class Accounts : CkObject
	{
		/// <summary>
		/// True while this wrapper owns m_pObj and still has to release it; cleared once the handle
		/// has been released.
		/// </summary>
		private bool m_needDisposal = false;
		private IntPtr m_pObj = IntPtr.Zero;

		/// <summary>
		/// CharSet.Unicode marshals each string argument to these entry points as UTF-16, matching
		/// their W suffix.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_CreateW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAccountsU_CreateW();
		
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_DisposeW", CharSet = CharSet.Unicode)]
		private static extern void CkAccountsU_DisposeW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_debugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAccountsU_debugLogFilePathW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern void CkAccountsU_putDebugLogFilePathW(IntPtr objHandle, string newVal);
		
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAccountsU_lastErrorHtmlW(IntPtr objHandle);
		
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_lastErrorTextW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAccountsU_lastErrorTextW(IntPtr objHandle);
		
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_lastErrorXmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAccountsU_lastErrorXmlW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern int CkAccountsU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern void CkAccountsU_putLastMethodSuccessW(IntPtr objHandle, int newVal);

		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern int CkAccountsU_getVerboseLoggingW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern void CkAccountsU_putVerboseLoggingW(IntPtr objHandle, int newVal);
		
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_versionW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAccountsU_versionW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_DeleteAccountW", CharSet = CharSet.Unicode)]
		private static extern int CkAccountsU_DeleteAccountW(IntPtr objHandle, string accountName);
		
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_getEncryptedW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAccountsU_getEncryptedW(IntPtr objHandle, string encoding, IntPtr rsaKey);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_getJsonW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAccountsU_getJsonW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_LoadEncryptedW", CharSet = CharSet.Unicode)]
		private static extern int CkAccountsU_LoadEncryptedW(IntPtr objHandle, string accountData, string encoding, IntPtr rsaKey);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_LoadJsonW", CharSet = CharSet.Unicode)]
		private static extern int CkAccountsU_LoadJsonW(IntPtr objHandle, string accountData);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkAccountsU_SaveLastErrorW", CharSet = CharSet.Unicode)]
		private static extern int CkAccountsU_SaveLastErrorW(IntPtr objHandle, string path);

		/// <summary>
		/// Constructor
		/// </summary>
		public Accounts()
		{
			m_pObj = CkAccountsU_CreateW();
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native handle and takes ownership of it, so it is released along with
		/// this wrapper; the caller should not release it separately.
		/// </summary>
		public Accounts(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged() {
			// The flag is cleared and the field zeroed before the native dispose call, so a
			// repeated call, for example from the finalizer after an explicit dispose, does
			// nothing. Afterwards m_pObj is IntPtr.Zero.
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr ptrTemp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkAccountsU_DisposeW(ptrTemp);
			}
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~Accounts()
		{
			// Releases the handle when the garbage collector finalizes a wrapper that was never
			// disposed explicitly.
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the raw handle, which stays owned by this wrapper, for passing to native calls
		/// in the same way PublicKey and PrivateKey handles are passed below.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}
		
		public string DebugLogFilePath {
			get { return ckFromUni(CkAccountsU_debugLogFilePathW(m_pObj)); }
			set { CkAccountsU_putDebugLogFilePathW(m_pObj, value); }
		}
		public string LastErrorHtml {
			get { return ckFromUni(CkAccountsU_lastErrorHtmlW(m_pObj)); }
		}
		public string LastErrorText {
			get { return ckFromUni(CkAccountsU_lastErrorTextW(m_pObj)); }
		}
		public string LastErrorXml {
			get { return ckFromUni(CkAccountsU_lastErrorXmlW(m_pObj)); }
		}
		public bool LastMethodSuccess {
			// The native side stores booleans as ints, so any nonzero value reads as true and the
			// setter writes 1 or 0.
			get { return (CkAccountsU_getLastMethodSuccessW(m_pObj) != 0); }
			set { CkAccountsU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}
		public bool VerboseLogging {
			get { return (CkAccountsU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkAccountsU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}
		public string Version {
			get { return ckFromUni(CkAccountsU_versionW(m_pObj)); }
		}
		public bool DeleteAccount(string accountName)
		{
			int retval = CkAccountsU_DeleteAccountW(m_pObj, accountName);
			// The native call returns 0 on failure and any nonzero value on success.
			return (retval == 0) ? false : true;
		}
		public string GetEncrypted(string encoding, PublicKey rsaKey)
		{
			// A null rsaKey is passed to the native side as IntPtr.Zero rather than causing an
			// exception here.
			IntPtr ptrVal = CkAccountsU_getEncryptedW(m_pObj, encoding, ((rsaKey==null)?IntPtr.Zero:rsaKey.getImpl()));
			// ckFromUni converts the returned native UTF-16 pointer into a managed string.
			return ckFromUni(ptrVal);
		}
		public string GetJson()
		{
			IntPtr ptrVal = CkAccountsU_getJsonW(m_pObj);
			return ckFromUni(ptrVal);
		}
		public bool LoadEncrypted(string accountData, string encoding, PrivateKey rsaKey)
		{
			// As with GetEncrypted, a null rsaKey is passed as IntPtr.Zero.
			int retval = CkAccountsU_LoadEncryptedW(m_pObj, accountData, encoding, ((rsaKey==null)?IntPtr.Zero:rsaKey.getImpl()));
			return (retval == 0) ? false : true;
		}
		public bool LoadJson(string accountData)
		{
			int retval = CkAccountsU_LoadJsonW(m_pObj, accountData);
			return (retval == 0) ? false : true;
		}
		public bool SaveLastError(string path)
		{
			// Writes the last error information to the file at path, and a nonzero result becomes
			// true.
			int retval = CkAccountsU_SaveLastErrorW(m_pObj, path);
			return (retval == 0) ? false : true;
		}
	}
}
