/*
 * Wraps a native certificate-signing-request object from an unmanaged library and exposes its
 * subject fields, logging settings and generation and loading calls as managed members. Each
 * constructor stores a handle in m_pObj and marks it for disposal, and every property and method
 * passes that handle to a matching P/Invoke entry point. Returned wide strings come back through
 * ckFromUni, and booleans travel as 0 or 1 integers. Subject fields can be set and read, GenCsrPem
 * or GenCsrBd are handed a PrivateKey's handle, and LoadCsrPem fills the object from existing
 * text. disposeUnmanaged, reached from the finalizer, releases the handle at most once.
 */
namespace Chilkat {
using System;
using System.Runtime.InteropServices;

public class Csr : CkObject
{
	// Used internally for callback events where an unmanaged object
	// is passed, but no event object exists already.  This class can
	// be instantiated, and it wraps the unmanaged object with the
	// passed-in handle (HCkObject).  This must only be used internally!
	public Csr(IntPtr impl)
	{
		// The handle is adopted, not borrowed: with m_needDisposal true, this wrapper releases the
		// native object when disposed or finalized, even though the object was created elsewhere.
		m_pObj = impl;
		m_needDisposal = true;
	}

	/// <summary>
	/// True while m_pObj holds a handle this wrapper must release; disposeUnmanaged clears it
	/// before releasing, so a second call does nothing.
	/// </summary>
	private bool m_needDisposal;
	/// <summary>
	/// Native handle passed as the first argument to every CkCsrU_ call; it becomes IntPtr.Zero
	/// once disposed.
	/// </summary>
	private IntPtr m_pObj;

	/// <summary>
	/// Every import targets the same native library with Unicode marshalling. Getters return an
	/// IntPtr to a wide string for ckFromUni to convert, and setters pass LPWStr.
	/// </summary>
	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_CreateW();

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern void CkCsrU_DisposeW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_commonNameW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern void CkCsrU_putCommonNameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_companyW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern void CkCsrU_putCompanyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_companyDivisionW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern void CkCsrU_putCompanyDivisionW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_countryW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern void CkCsrU_putCountryW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_debugLogFilePathW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern void CkCsrU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_emailAddressW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern void CkCsrU_putEmailAddressW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_lastErrorHtmlW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_lastErrorTextW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_lastErrorXmlW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern int CkCsrU_getLastMethodSuccessW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern void CkCsrU_putLastMethodSuccessW(IntPtr objHandle, int newVal);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_localityW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern void CkCsrU_putLocalityW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_stateW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern void CkCsrU_putStateW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern int CkCsrU_getVerboseLoggingW(IntPtr objHandle);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern void CkCsrU_putVerboseLoggingW(IntPtr objHandle, int newVal);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_versionW(IntPtr objHandle);

	/// <summary>
	/// jprivKey and jcsrData are native handles taken from other wrappers through getImpl; a
	/// nonzero int result means success.
	/// </summary>
	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern int CkCsrU_GenCsrBdW(IntPtr objHandle, IntPtr jprivKey, IntPtr jcsrData);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_genCsrPemW(IntPtr objHandle, IntPtr jprivKey);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern IntPtr CkCsrU_getSubjectFieldW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string oid);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern int CkCsrU_LoadCsrPemW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string csrPemStr);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern int CkCsrU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string path);

	[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
	static extern int CkCsrU_SetSubjectFieldW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string oid, [MarshalAs(UnmanagedType.LPWStr)]string value, [MarshalAs(UnmanagedType.LPWStr)]string asnType);


	// Constructor
	public Csr()
	{
		// Creates a fresh native object that this wrapper alone owns and later releases.
		m_pObj = CkCsrU_CreateW();
		m_needDisposal = true;
	}

	// Internal method used to dispose of unmanaged resources
	protected override void disposeUnmanaged()
	{
		// Checking and resetting the flag together makes disposal idempotent: if it runs from an
		// explicit dispose and again from the finalizer, only the first call releases the handle.
		if (m_needDisposal) {
			m_needDisposal = false;
			// m_pObj is zeroed before the native release, so any later member call passes
			// IntPtr.Zero rather than a freed handle.
			IntPtr tmp = m_pObj;
			m_pObj = IntPtr.Zero;
			CkCsrU_DisposeW(tmp);
		}
	}

	// Destructor
	~Csr()
	{
		// The finalizer path relies on the flag inside disposeUnmanaged, so it releases nothing if
		// disposal already happened.
		disposeUnmanaged();
	}


	/// <summary>
	/// Exposes the raw handle so other wrappers can hand this object to native calls, the way
	/// GenCsrBd uses privKey.getImpl(); it returns IntPtr.Zero after disposal.
	/// </summary>
	public IntPtr getImpl()
	{
		return m_pObj;
	}

	public string CommonName
	{
		get { return ckFromUni(CkCsrU_commonNameW(m_pObj)); }
		set { CkCsrU_putCommonNameW(m_pObj, value); }
	}

	public string Company
	{
		get { return ckFromUni(CkCsrU_companyW(m_pObj)); }
		set { CkCsrU_putCompanyW(m_pObj, value); }
	}

	public string CompanyDivision
	{
		get { return ckFromUni(CkCsrU_companyDivisionW(m_pObj)); }
		set { CkCsrU_putCompanyDivisionW(m_pObj, value); }
	}

	public string Country
	{
		get { return ckFromUni(CkCsrU_countryW(m_pObj)); }
		set { CkCsrU_putCountryW(m_pObj, value); }
	}

	public string DebugLogFilePath
	{
		get { return ckFromUni(CkCsrU_debugLogFilePathW(m_pObj)); }
		set { CkCsrU_putDebugLogFilePathW(m_pObj, value); }
	}

	public string EmailAddress
	{
		get { return ckFromUni(CkCsrU_emailAddressW(m_pObj)); }
		set { CkCsrU_putEmailAddressW(m_pObj, value); }
	}

	/// <summary>
	/// The three LastError properties are read-only; they have no setter import.
	/// </summary>
	public string LastErrorHtml
	{
		get { return ckFromUni(CkCsrU_lastErrorHtmlW(m_pObj)); }
	}

	public string LastErrorText
	{
		get { return ckFromUni(CkCsrU_lastErrorTextW(m_pObj)); }
	}

	public string LastErrorXml
	{
		get { return ckFromUni(CkCsrU_lastErrorXmlW(m_pObj)); }
	}

	/// <summary>
	/// Native int mapping: 0 reads as false and any other value as true, so 2 or -1 both give true;
	/// the setter writes exactly 1 or 0.
	/// </summary>
	public bool LastMethodSuccess
	{
		get { return ((CkCsrU_getLastMethodSuccessW(m_pObj) == 0) ? false : true); }
		set { CkCsrU_putLastMethodSuccessW(m_pObj, (value == true) ? 1 : 0); }
	}

	public string Locality
	{
		get { return ckFromUni(CkCsrU_localityW(m_pObj)); }
		set { CkCsrU_putLocalityW(m_pObj, value); }
	}

	public string State
	{
		get { return ckFromUni(CkCsrU_stateW(m_pObj)); }
		set { CkCsrU_putStateW(m_pObj, value); }
	}

	public bool VerboseLogging
	{
		get { return ((CkCsrU_getVerboseLoggingW(m_pObj) == 0) ? false : true); }
		set { CkCsrU_putVerboseLoggingW(m_pObj, (value == true) ? 1 : 0); }
	}

	public string Version
	{
		get { return ckFromUni(CkCsrU_versionW(m_pObj)); }
	}

	/// <summary>
	/// Null arguments become IntPtr.Zero rather than throwing in managed code, leaving the native
	/// side to handle them; a nonzero return maps to true.
	/// </summary>
	public bool GenCsrBd(PrivateKey privKey, BinData csrData)
	{
		int bRetVal = CkCsrU_GenCsrBdW(m_pObj, (privKey == null) ? IntPtr.Zero : privKey.getImpl(), (csrData == null) ? IntPtr.Zero : csrData.getImpl());
		return ((bRetVal == 0) ? false : true);
	}

	public string GenCsrPem(PrivateKey privKey)
	{
		// Uses the same null-to-IntPtr.Zero mapping as GenCsrBd; the returned native wide string
		// is converted by ckFromUni.
		IntPtr retStr = CkCsrU_genCsrPemW(m_pObj, (privKey == null) ? IntPtr.Zero : privKey.getImpl());
		return ckFromUni(retStr);
	}

	public string GetSubjectField(string oid)
	{
		// oid is passed unchanged as a wide string, and the result is converted like the property
		// getters.
		IntPtr retStr = CkCsrU_getSubjectFieldW(m_pObj, oid);
		return ckFromUni(retStr);
	}

	public bool LoadCsrPem(string csrPemStr)
	{
		// The PEM text is marshalled as a wide string; a nonzero native result maps to true.
		int bRetVal = CkCsrU_LoadCsrPemW(m_pObj, csrPemStr);
		return ((bRetVal == 0) ? false : true);
	}

	public bool SaveLastError(string path)
	{
		// path is passed unchanged to the native call; success is a nonzero return.
		int bRetVal = CkCsrU_SaveLastErrorW(m_pObj, path);
		return ((bRetVal == 0) ? false : true);
	}

	public bool SetSubjectField(string oid, string value, string asnType)
	{
		// oid, value and asnType are each passed unchanged as wide strings; a nonzero native
		// result maps to true.
		int bRetVal = CkCsrU_SetSubjectFieldW(m_pObj, oid, value, asnType);
		return ((bRetVal == 0) ? false : true);
	}

}

}
