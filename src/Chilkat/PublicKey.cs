/*
 * Wraps a native public-key object that lives behind the handle in m_pObj, which a constructor
 * either creates or adopts and disposeUnmanaged releases once. Every property and method passes
 * that handle to a matching native export and converts the result. Strings come back as native
 * pointers turned into managed strings by ckFromUni, and integer results are mapped to bool as
 * nonzero meaning true. Byte arrays cross the boundary through a temporary byte-data container
 * that each call allocates and disposes itself. The Load methods fill the native object with a
 * key, and the Get and Save methods read or write whatever key that object currently holds.
 */
namespace Chilkat {
using System;
using System.Runtime.InteropServices;

public class PublicKey : CkObject {

	/// <summary>
	/// True while this instance still owns m_pObj and must release it; disposeUnmanaged clears it
	/// so the native release runs at most once.
	/// </summary>
	private bool m_needDisposal;
	/// <summary>
	/// Handle to the native key object that every export in this class receives as its first
	/// argument; it becomes IntPtr.Zero after disposal.
	/// </summary>
	private IntPtr m_pObj;

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_CreateW();
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkPublicKeyU_DisposeW(IntPtr handle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_debugLogFilePathW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkPublicKeyU_putDebugLogFilePathW(IntPtr objHandle, string newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_getKeySizeW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_keyTypeW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_lastErrorHtmlW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_lastErrorTextW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_lastErrorXmlW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_getLastMethodSuccessW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkPublicKeyU_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_getVerboseLoggingW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkPublicKeyU_putVerboseLoggingW(IntPtr objHandle, int newPropVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_versionW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_GetDerW(IntPtr objHandle, int preferPkcs1, IntPtr outBytes);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_getEncodedW(IntPtr objHandle, int preferPkcs1, string encoding);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_getJwkW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_getJwkThumbprintW(IntPtr objHandle, string hashAlg);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_GetOpenSslDerW(IntPtr objHandle, IntPtr outBytes);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_getOpenSslPemW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_getPemW(IntPtr objHandle, int preferPkcs1);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_getPkcs1ENCW(IntPtr objHandle, string encoding);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_getPkcs8ENCW(IntPtr objHandle, string encoding);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_GetRsaDerW(IntPtr objHandle, IntPtr outBytes);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkPublicKeyU_getXmlW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadBase64W(IntPtr objHandle, string keyStr);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadFromBinaryW(IntPtr objHandle, IntPtr keyBytes);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadFromFileW(IntPtr objHandle, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadFromStringW(IntPtr objHandle, string keyString);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadOpenSslDerW(IntPtr objHandle, IntPtr data);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadOpenSslDerFileW(IntPtr objHandle, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadOpenSslPemW(IntPtr objHandle, string str);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadOpenSslPemFileW(IntPtr objHandle, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadPkcs1PemW(IntPtr objHandle, string str);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadRsaDerW(IntPtr objHandle, IntPtr data);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadRsaDerFileW(IntPtr objHandle, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadXmlW(IntPtr objHandle, string xml);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_LoadXmlFileW(IntPtr objHandle, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_SaveDerFileW(IntPtr objHandle, int preferPkcs1, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_SaveLastErrorW(IntPtr objHandle, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_SaveOpenSslDerFileW(IntPtr objHandle, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_SaveOpenSslPemFileW(IntPtr objHandle, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_SavePemFileW(IntPtr objHandle, int preferPkcs1, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_SaveRsaDerFileW(IntPtr objHandle, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkPublicKeyU_SaveXmlFileW(IntPtr objHandle, string path);

	/// <summary>
	/// Creates a fresh native object and takes ownership of it, so disposal will release it.
	/// </summary>
	public PublicKey()
	{
	    m_pObj = CkPublicKeyU_CreateW();
	    m_needDisposal = true;
	}

	/// <summary>
	/// Adopts an existing native handle and also marks it for release, so this wrapper owns pObj
	/// from now on; the caller must not release the same handle itself.
	/// </summary>
	public PublicKey(IntPtr pObj)
	{
	    m_pObj = pObj;
	    m_needDisposal = true;
	}

	/// <summary>
	/// Clears the flag and zeroes the stored handle before calling the native release, so a second
	/// call (for example from the finalizer after an explicit dispose) finds m_needDisposal false
	/// and does nothing instead of releasing the same handle twice.
	/// </summary>
	protected override void disposeUnmanaged() 
	{		
	    if (m_needDisposal) {
			m_needDisposal = false;
			// The handle is copied to a local so m_pObj can be zeroed first while the original
			// value is still passed to the native release.
			IntPtr tempVal = m_pObj;
			m_pObj = IntPtr.Zero;
			CkPublicKeyU_DisposeW(tempVal);
			
		    }
	}

	 ~PublicKey()
	{
		// Chances are the C# runtime will not call our overridden
		// disposeUnmanaged method.  If so, our C++ implementation object
		// will not be deleted, causing a native memory leak.
		disposeUnmanaged();
	} 

	/// <summary>
	/// Exposes the raw handle without transferring ownership; this wrapper still releases it on
	/// disposal, so the returned value must not be used after that.
	/// </summary>
	public IntPtr getImpl()
	{
	    return m_pObj;
	}

	public string DebugLogFilePath {
	    // Reads return a native string pointer converted by ckFromUni, and writes pass the managed
	    // string directly, which the declaration marshals as Unicode.
	    get { return ckFromUni(CkPublicKeyU_debugLogFilePathW(m_pObj)); }
	    set { CkPublicKeyU_putDebugLogFilePathW(m_pObj, value); }
	}

	// Read-only property
	public int KeySize {
	    // Returned straight from the native object with no conversion; its value depends on the
	    // key currently loaded.
	    get { return CkPublicKeyU_getKeySizeW(m_pObj); }
	}

	// Read-only property
	public string KeyType {
	    get { return ckFromUni(CkPublicKeyU_keyTypeW(m_pObj)); }
	}

	// Read-only property
	public string LastErrorHtml {
	    get { return ckFromUni(CkPublicKeyU_lastErrorHtmlW(m_pObj)); }
	}

	// Read-only property
	public string LastErrorText {
	    get { return ckFromUni(CkPublicKeyU_lastErrorTextW(m_pObj)); }
	}

	// Read-only property
	public string LastErrorXml {
	    get { return ckFromUni(CkPublicKeyU_lastErrorXmlW(m_pObj)); }
	}

	public bool LastMethodSuccess {
	    // The native side reports an int, so 0 maps to false and any other value, such as 1 or 2,
	    // maps to true.
	    get { return ((CkPublicKeyU_getLastMethodSuccessW(m_pObj)) != 0) ? true : false; }
	    // The setter sends true as 1 and false as 0.
	    set { CkPublicKeyU_putLastMethodSuccessW(m_pObj, ( value ? 1 : 0 )); }
	}

	public bool VerboseLogging {
	    // Same int-to-bool mapping as LastMethodSuccess: nonzero reads as true, and the setter
	    // writes 1 or 0.
	    get { return ((CkPublicKeyU_getVerboseLoggingW(m_pObj)) != 0) ? true : false; }
	    set { CkPublicKeyU_putVerboseLoggingW(m_pObj, ( value ? 1 : 0 )); }
	}

	// Read-only property
	public string Version {
	    get { return ckFromUni(CkPublicKeyU_versionW(m_pObj)); }
	}

	

	// Method to call GetDer
	public byte[] GetDer(bool preferPkcs1)
	{
		// Allocates a native byte-data container for the export to fill; it must be disposed after
		// its bytes are copied out, or it leaks.
		IntPtr bData = newCkByteData();
		// preferPkcs1 is sent as 1 for true and 0 for false; the int the export returns is not
		// checked, so the bytes are copied whatever it reports.
		CkPublicKeyU_GetDerW(m_pObj,(preferPkcs1 == false ? 0 : 1),bData);
		// Copies the container's contents into a managed array before the container is released on
		// the next line.
		byte[] outBytes = ckToBytes(bData);
		disposeCkByteData(bData);
		return outBytes;
	}
	    
		
	
	public string GetEncoded(bool preferPkcs1, string encoding)
	{
	    // preferPkcs1 becomes 1 or 0, and encoding is passed through unchanged as a Unicode
	    // string; the returned native pointer is converted by ckFromUni.
	    IntPtr ptr = CkPublicKeyU_getEncodedW(m_pObj,(preferPkcs1 == false ? 0 : 1),encoding);
	    return ckFromUni(ptr);
	}


	public string GetJwk()
	{
	    IntPtr ptr = CkPublicKeyU_getJwkW(m_pObj);
	    return ckFromUni(ptr);
	}


	// Method to call GetJwkThumbprint
	public string GetJwkThumbprint(string hashAlg)
	{
		
	    // hashAlg is passed through as given; the thumbprint string comes back as a native pointer
	    // converted by ckFromUni.
	    IntPtr ptr = CkPublicKeyU_getJwkThumbprintW(m_pObj,hashAlg);
	    return ckFromUni(ptr);
	}

	

	// Method to call GetOpenSslDer
	public byte[] GetOpenSslDer()
	{
		// Same allocate, fill, copy and dispose sequence as GetDer, without the preferPkcs1 flag.
		IntPtr bData = newCkByteData();
		CkPublicKeyU_GetOpenSslDerW(m_pObj,bData);
		byte[] outBytes = ckToBytes(bData);
		disposeCkByteData(bData);
		return outBytes;
	}
	    
		
	
	public string GetOpenSslPem()
	{
	    IntPtr ptr = CkPublicKeyU_getOpenSslPemW(m_pObj);
	    return ckFromUni(ptr);
	}


	public string GetPem(bool preferPkcs1)
	{
	    // true is sent as 1 and false as 0; the PEM text comes back through ckFromUni.
	    IntPtr ptr = CkPublicKeyU_getPemW(m_pObj,(preferPkcs1 == false ? 0 : 1));
	    return ckFromUni(ptr);
	}


	public string GetPkcs1ENC(string encoding)
	{
	    // encoding is forwarded unchanged; only the native call decides how the output text is
	    // encoded.
	    IntPtr ptr = CkPublicKeyU_getPkcs1ENCW(m_pObj,encoding);
	    return ckFromUni(ptr);
	}


	public string GetPkcs8ENC(string encoding)
	{
	    IntPtr ptr = CkPublicKeyU_getPkcs8ENCW(m_pObj,encoding);
	    return ckFromUni(ptr);
	}


	// Method to call GetRsaDer
	public byte[] GetRsaDer()
	{
		// Same container pattern as GetDer: allocate, let the export fill it, copy it out, then
		// dispose it.
		IntPtr bData = newCkByteData();
		CkPublicKeyU_GetRsaDerW(m_pObj,bData);
		byte[] outBytes = ckToBytes(bData);
		disposeCkByteData(bData);
		return outBytes;
	}
	    
		
	
	public string GetXml()
	{
	    IntPtr ptr = CkPublicKeyU_getXmlW(m_pObj);
	    return ckFromUni(ptr);
	}


	// Method to call LoadBase64
	public bool LoadBase64(string keyStr)
	{
		
	    // The native int result becomes the return value, with 0 giving false and any other value
	    // giving true.
	    int retval = CkPublicKeyU_LoadBase64W(m_pObj,keyStr);
	    return (retval != 0);
	}

	

	// Method to call LoadFromBinary
	public bool LoadFromBinary(byte[] keyBytes)
	{
		// A byte-data container carries the caller's bytes into the native call.
		IntPtr bData = newCkByteData();
		// ckFromBytes loads keyBytes into bData and may return a separately allocated block, which
		// has to stay alive until the native call below has read it.
		IntPtr ptrIntPtrBytes = ckFromBytes(keyBytes,bData);
		
	    int retval = CkPublicKeyU_LoadFromBinaryW(m_pObj,bData);
		// The block is freed only when ckFromBytes returned one, and only after the native load,
		// because freeing it earlier would leave bData pointing at released memory.
		if (ptrIntPtrBytes != IntPtr.Zero) {
			Marshal.FreeHGlobal(ptrIntPtrBytes);
		}
		// The container is disposed last, after both the native call and the freeing of the block.
		disposeCkByteData(bData);
	    return (retval != 0);
	}

	

	// Method to call LoadFromFile
	public bool LoadFromFile(string path)
	{
		
	    // path goes to the native side unchanged, so any file access happens there; 0 from the
	    // export gives false.
	    int retval = CkPublicKeyU_LoadFromFileW(m_pObj,path);
	    return (retval != 0);
	}

	

	// Method to call LoadFromString
	public bool LoadFromString(string keyString)
	{
		
	    int retval = CkPublicKeyU_LoadFromStringW(m_pObj,keyString);
	    return (retval != 0);
	}

	

	// Method to call LoadOpenSslDer
	public bool LoadOpenSslDer(byte[] data)
	{
		IntPtr bData = newCkByteData();
		// Same marshaling as LoadFromBinary: the block returned by ckFromBytes must outlive the
		// native call.
		IntPtr ptrIntPtrBytes = ckFromBytes(data,bData);
		
	    int retval = CkPublicKeyU_LoadOpenSslDerW(m_pObj,bData);
		// Released only when nonzero and only after the native load has finished reading the
		// bytes.
		if (ptrIntPtrBytes != IntPtr.Zero) {
			Marshal.FreeHGlobal(ptrIntPtrBytes);
		}
		disposeCkByteData(bData);
	    return (retval != 0);
	}

	

	// Method to call LoadOpenSslDerFile
	public bool LoadOpenSslDerFile(string path)
	{
		
	    int retval = CkPublicKeyU_LoadOpenSslDerFileW(m_pObj,path);
	    return (retval != 0);
	}

	

	// Method to call LoadOpenSslPem
	public bool LoadOpenSslPem(string str)
	{
		
	    int retval = CkPublicKeyU_LoadOpenSslPemW(m_pObj,str);
	    return (retval != 0);
	}

	

	// Method to call LoadOpenSslPemFile
	public bool LoadOpenSslPemFile(string path)
	{
		
	    int retval = CkPublicKeyU_LoadOpenSslPemFileW(m_pObj,path);
	    return (retval != 0);
	}

	

	// Method to call LoadPkcs1Pem
	public bool LoadPkcs1Pem(string str)
	{
		
	    int retval = CkPublicKeyU_LoadPkcs1PemW(m_pObj,str);
	    return (retval != 0);
	}

	

	// Method to call LoadRsaDer
	public bool LoadRsaDer(byte[] data)
	{
		IntPtr bData = newCkByteData();
		// Same byte marshaling as LoadFromBinary, so the same release order applies below.
		IntPtr ptrIntPtrBytes = ckFromBytes(data,bData);
		
	    int retval = CkPublicKeyU_LoadRsaDerW(m_pObj,bData);
		// Freed after LoadRsaDer has run, then the container is disposed, matching the other
		// byte-array loaders.
		if (ptrIntPtrBytes != IntPtr.Zero) {
			Marshal.FreeHGlobal(ptrIntPtrBytes);
		}
		disposeCkByteData(bData);
	    return (retval != 0);
	}

	

	// Method to call LoadRsaDerFile
	public bool LoadRsaDerFile(string path)
	{
		
	    int retval = CkPublicKeyU_LoadRsaDerFileW(m_pObj,path);
	    return (retval != 0);
	}

	

	// Method to call LoadXml
	public bool LoadXml(string xml)
	{
		
	    int retval = CkPublicKeyU_LoadXmlW(m_pObj,xml);
	    return (retval != 0);
	}

	

	// Method to call LoadXmlFile
	public bool LoadXmlFile(string path)
	{
		
	    int retval = CkPublicKeyU_LoadXmlFileW(m_pObj,path);
	    return (retval != 0);
	}

	

	// Method to call SaveDerFile
	public bool SaveDerFile(bool preferPkcs1, string path)
	{
		
	    // preferPkcs1 becomes 1 or 0 before the call; the file is written by the native side, and
	    // a 0 result gives false.
	    int retval = CkPublicKeyU_SaveDerFileW(m_pObj,(preferPkcs1 == false ? 0 : 1),path);
	    return (retval != 0);
	}

	

	// Method to call SaveLastError
	public bool SaveLastError(string path)
	{
		
	    // Writes the native object's last-error information to path; a 0 result gives false.
	    int retval = CkPublicKeyU_SaveLastErrorW(m_pObj,path);
	    return (retval != 0);
	}

	

	// Method to call SaveOpenSslDerFile
	public bool SaveOpenSslDerFile(string path)
	{
		
	    int retval = CkPublicKeyU_SaveOpenSslDerFileW(m_pObj,path);
	    return (retval != 0);
	}

	

	// Method to call SaveOpenSslPemFile
	public bool SaveOpenSslPemFile(string path)
	{
		
	    int retval = CkPublicKeyU_SaveOpenSslPemFileW(m_pObj,path);
	    return (retval != 0);
	}

	

	// Method to call SavePemFile
	public bool SavePemFile(bool preferPkcs1, string path)
	{
		
	    // Same flag mapping as SaveDerFile: true is sent as 1 and false as 0.
	    int retval = CkPublicKeyU_SavePemFileW(m_pObj,(preferPkcs1 == false ? 0 : 1),path);
	    return (retval != 0);
	}

	

	// Method to call SaveRsaDerFile
	public bool SaveRsaDerFile(string path)
	{
		
	    int retval = CkPublicKeyU_SaveRsaDerFileW(m_pObj,path);
	    return (retval != 0);
	}

	

	// Method to call SaveXmlFile
	public bool SaveXmlFile(string path)
	{
		
	    // Like every Save method here, success is reported only through the returned int, where
	    // nonzero maps to true.
	    int retval = CkPublicKeyU_SaveXmlFileW(m_pObj,path);
	    return (retval != 0);
	}

	

    
 
}

}
