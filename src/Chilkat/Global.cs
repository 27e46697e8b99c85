#pragma warning disable 1591

namespace Chilkat
{ //  BEGIN NAMESPACE
#if !NOTHING
using System;
using System.Runtime.InteropServices;

/// <summary>
///  One-time use methods and properties for enabling/disabling Global logging, version info,
///             changing the DNS default caching behavior, cleanup, etc.
/// </summary>
[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")]
public class Global : CkObject
{

	private bool m_needDisposal;
	private System.IntPtr m_pObj;

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkGlobalU_CreateW();
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkGlobalU_DisposeW(IntPtr handle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_getAnsiCodePageW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkGlobalU_putAnsiCodePageW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkGlobalU_debugLogFilePathW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkGlobalU_putDebugLogFilePathW(IntPtr pObj, string newVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_getDefaultNtlmVersionW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkGlobalU_putDefaultNtlmVersionW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_getDefaultUtf8W(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkGlobalU_putDefaultUtf8W(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_getDnsTimeToLiveW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkGlobalU_putDnsTimeToLiveW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_getEnableDnsCachingW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkGlobalU_putEnableDnsCachingW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkGlobalU_lastErrorHtmlW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkGlobalU_lastErrorTextW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkGlobalU_lastErrorXmlW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkGlobalU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_getMaxThreadsW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkGlobalU_putMaxThreadsW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkGlobalU_threadPoolLogPathW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkGlobalU_putThreadPoolLogPathW(IntPtr pObj, string newVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_getUnlockStatusW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_getVerboseLoggingW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkGlobalU_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkGlobalU_versionW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_DnsClearCacheW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_FinalizeThreadPoolW(IntPtr pObj);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_SaveLastErrorW(IntPtr pObj, string path);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkGlobalU_UnlockBundleW(IntPtr pObj, string bundleUnlockCode);

	public Global()
	{
		m_pObj = CkGlobalU_CreateW();
		m_needDisposal = true;
	}

	public Global(System.IntPtr p)
	{
		m_pObj = p;
		m_needDisposal = true;
	}

	protected override void disposeUnmanaged()
	{
		if (m_needDisposal)
		{
		    m_needDisposal = false;
			System.IntPtr tmp = m_pObj;
			m_pObj = System.IntPtr.Zero;
			CkGlobalU_DisposeW(tmp);
		}
	}

	~Global()
	{
		disposeUnmanaged();
	}

	public System.IntPtr getImpl()
	{
		return m_pObj;
	}

	/// <summary>
	/// The ANSI code page used for char to Unicode conversions.
	/// </summary>
	public int AnsiCodePage {
		get { return CkGlobalU_getAnsiCodePageW(m_pObj); }
		set { CkGlobalU_putAnsiCodePageW(m_pObj, value); }
	}


	/// <summary>
	/// File path of logfile to write debug information to. Global debug logging is disabled if
    /// empty.
	/// </summary>
	public string DebugLogFilePath {
		get { return ckFromUni(CkGlobalU_debugLogFilePathW(m_pObj)); }
		set { CkGlobalU_putDebugLogFilePathW(m_pObj, value); }
	}


	/// <summary>
	/// The version of NTLM to use by default, if NtlmAuth is TRUE, but the DefaultNtlmVersion was
    /// never explicitly set. Valid values are 1 or 2.
    /// </summary>
	public int DefaultNtlmVersion {
		get { return CkGlobalU_getDefaultNtlmVersionW(m_pObj); }
		set { CkGlobalU_putDefaultNtlmVersionW(m_pObj, value); }
	}


	/// <summary>
	/// The default value of the Utf8 property for all instances of Json, Xml, XmlDSig, Csv, and
    /// StringArray classes.
    /// </summary>
	public bool DefaultUtf8 {
		get { return (CkGlobalU_getDefaultUtf8W(m_pObj) != 0); }
		set { CkGlobalU_putDefaultUtf8W(m_pObj, (value) ? 1 : 0); }
	}


	/// <summary>
	/// Sets the number of seconds that the component will cache DNS lookup entries.
    /// </summary>
	public int DnsTimeToLive {
		get { return CkGlobalU_getDnsTimeToLiveW(m_pObj); }
		set { CkGlobalU_putDnsTimeToLiveW(m_pObj, value); }
	}


	/// <summary>
	/// Enables or disables the DNS caching within the component's process. When enabled,
    /// the component caches DNS lookups for up to DnsTimeToLive seconds.
    /// </summary>
	public bool EnableDnsCaching {
		get { return (CkGlobalU_getEnableDnsCachingW(m_pObj) != 0); }
		set { CkGlobalU_putEnableDnsCachingW(m_pObj, (value) ? 1 : 0); }
	}


	/// <summary>
	/// HTML for debugging in case of a failed method call.
	/// </summary>
	public string LastErrorHtml {
		get { return ckFromUni(CkGlobalU_lastErrorHtmlW(m_pObj)); }
	}

	/// <summary>
	/// Plain-text for debugging in case of a failed method call.
	/// </summary>
	public string LastErrorText {
		get { return ckFromUni(CkGlobalU_lastErrorTextW(m_pObj)); }
	}

	/// <summary>
	/// XML for debugging in case of a failed method call.
	/// </summary>
	public string LastErrorXml {
		get { return ckFromUni(CkGlobalU_lastErrorXmlW(m_pObj)); }
	}


	/// <summary>
	/// Debugging property -- will be set to TRUE or FALSE depending on whether or not the method
    /// succeeded, given each method's specific implementation.
    /// </summary>
	public bool LastMethodSuccess {
		get { return (CkGlobalU_getLastMethodSuccessW(m_pObj) != 0); }
		set { CkGlobalU_putLastMethodSuccessW(m_pObj, (value) ? 1 : 0); }
	}


	/// <summary>
	/// The maximum number of background threads allowed in the thread pool for supporting async
    /// method calls.
    /// </summary>
	public int MaxThreads {
		get { return CkGlobalU_getMaxThreadsW(m_pObj); }
		set { CkGlobalU_putMaxThreadsW(m_pObj, value); }
	}


	/// <summary>
	/// File path of logfile to write debug information to about the thread pool and background tasks. 
    /// Thread pool debug logging is disabled if empty.
    /// </summary>
	public string ThreadPoolLogPath {
		get { return ckFromUni(CkGlobalU_threadPoolLogPathW(m_pObj)); }
		set { CkGlobalU_putThreadPoolLogPathW(m_pObj, value); }
	}


	/// <summary>
	/// Indicates the unlock status.
    /// </summary>
	public int UnlockStatus {
		get { return CkGlobalU_getUnlockStatusW(m_pObj); }
	}


	/// <summary>
	/// TRUE for writing verbose debug information in the LastErrorText when calling methods, FALSE for non-verbose logging.
	/// </summary>
	public bool VerboseLogging {
		get { return (CkGlobalU_getVerboseLoggingW(m_pObj) != 0); }
		set { CkGlobalU_putVerboseLoggingW(m_pObj, (value) ? 1 : 0); }
	}


	/// <summary>
	/// Chilkat version number (in string form)
	/// </summary>
	public string Version {
		get { return ckFromUni(CkGlobalU_versionW(m_pObj)); }
	}



	/// <summary>
	/// Clears the DNS cache.
    /// </summary>
	/// <returns>Returns <c>true</c> for success, <c>false</c> for failure.</returns>
	public bool DnsClearCache()
	{
		
	    int retVal = CkGlobalU_DnsClearCacheW(m_pObj);
        return (retVal == 0)?false:true;
		
	}


	/// <summary>
	/// Shuts down the background threads used for asynchronous operations.
	/// </summary>
	/// <returns>Returns <c>true</c> for success, <c>false</c> for failure.</returns>
	public bool FinalizeThreadPool()
	{
		
	    int retVal = CkGlobalU_FinalizeThreadPoolW(m_pObj);
        return (retVal == 0)?false:true;
		
	}

	/// <summary>
	/// Saves the last-error information to a file.
    /// <para><b>path</b>: The path of the file to save.
    /// </para>
	/// </summary>
	/// <returns>Returns <c>true</c> for success, <c>false</c> for failure.</returns>
	public bool SaveLastError(string path)
	{
		
	    int retVal = CkGlobalU_SaveLastErrorW(m_pObj, path);
        return (retVal == 0)?false:true;
		
	}


	/// <summary>
	/// Unlocks the component bundle.
    /// <para><b>bundleUnlockCode</b>: The bundle unlock code.</para>
    /// </summary>
	/// <returns>Returns <c>true</c> for success, <c>false</c> for failure.</returns>
	public bool UnlockBundle(string bundleUnlockCode)
	{
		
	    int retVal = CkGlobalU_UnlockBundleW(m_pObj, bundleUnlockCode);
        return (retVal == 0)?false:true;
		
	}

}
#endif
} //  END NAMESPACE
