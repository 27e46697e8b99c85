namespace Chilkat
{ //  BEGIN NAMESPACE
#if !NOTHING
using System;
using System.Runtime.InteropServices;

/// <summary>
/// FTP client with support for active and passive connection; TLS/SSL explicit and
/// implicit; and local and remote sync
/// </summary>
public partial class Ftp2 : CkObject
{
    /// <summary>
    /// Called periodically to give the application the chance to abort the current operation.
    /// </summary>
    public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
    /// <summary>
    /// Called prior to downloading a file.
    /// </summary>
    public delegate void BeginDownloadFile([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);
    /// <summary>
    /// Called prior to uploading a local file.
    /// </summary>
    public delegate void BeginUploadFile([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);
    /// <summary>
    /// Called periodically during a download to give the download rate and the total cumulative bytes downloaded.
    /// </summary>
    public delegate void DownloadRate([MarshalAs(UnmanagedType.I8)] long byteCount, [MarshalAs(UnmanagedType.U4)] uint bytesPerSec);
    /// <summary>
    /// Called after downloading a file.
    /// </summary>
    public delegate void EndDownloadFile([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long byteCount);
    /// <summary>
    /// Called after uploading a local file.
    /// </summary>
    public delegate void EndUploadFile([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long byteCount);
    /// <summary>
    /// Called periodically during an operation to give the percent done.
    /// </summary>
    public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
    /// <summary>
    /// Called to provide progress name/value info.
    /// </summary>
    public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
    /// <summary>
    /// Called when an async task completes and includes the ID of the task.
    /// </summary>
    public delegate void TaskIdCompleted(int taskId);
    /// <summary>
    /// Called with text data received from the server.
    /// </summary>
    public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
    /// <summary>
    /// Called periodically during an upload to give the upload rate and the total cumulative bytes uploaded.
    /// </summary>
    public delegate void UploadRate([MarshalAs(UnmanagedType.I8)] long byteCount, [MarshalAs(UnmanagedType.U4)] uint bytesPerSec);
    /// <summary>
    /// Called before deleting a directory from the remote server.
    /// </summary>
    public delegate void VerifyDeleteDir([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);
    /// <summary>
    /// Called before deleting a file from the remote server.
    /// </summary>
    public delegate void VerifyDeleteFile([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);
    /// <summary>
    /// Called before downloading a directory tree.
    /// </summary>
    public delegate void VerifyDownloadDir([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);
    /// <summary>
    /// Called before uploading a directory tree.
    /// </summary>
    public delegate void VerifyUploadDir([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.Bool)] out bool skip);


	public Ftp2()
	{
		m_pObj = CkFtp2U_Create2W(1);
		m_needDisposal = true;
	}

	public Ftp2(IntPtr p)
	{
		m_pObj = p;
		m_needDisposal = true;
	}

	~Ftp2()
	{
		disposeUnmanaged();
	}

	protected override void disposeUnmanaged()
	{
		if (m_needDisposal) {
			m_needDisposal = false;
			IntPtr tmp = m_pObj;
			m_pObj = IntPtr.Zero;
			CkFtp2U_DisposeW(tmp);
		}
	}

	public IntPtr getImpl()
	{
		return m_pObj;
	}

	/// <summary>
	/// The domain name or IP address of the FTP server.
	/// </summary>
	public string Hostname
	{
		get { return ckFromUni(CkFtp2U_hostnameW(m_pObj)); }
		set { CkFtp2U_putHostnameW(m_pObj, value); }
	}

	/// <summary>
	/// The port of the FTP server (21 by default).
	/// </summary>
	public int Port
	{
		get { return CkFtp2U_getPortW(m_pObj); }
		set { CkFtp2U_putPortW(m_pObj, value); }
	}

	/// <summary>
	/// The login name.
	/// </summary>
	public string Username
	{
		get { return ckFromUni(CkFtp2U_usernameW(m_pObj)); }
		set { CkFtp2U_putUsernameW(m_pObj, value); }
	}

	/// <summary>
	/// The login password.
	/// </summary>
	public string Password
	{
		get { return ckFromUni(CkFtp2U_passwordW(m_pObj)); }
		set { CkFtp2U_putPasswordW(m_pObj, value); }
	}

	/// <summary>
	/// Information about the last method call.
	/// </summary>
	public string LastErrorText
	{
		get { return ckFromUni(CkFtp2U_lastErrorTextW(m_pObj)); }
	}

	/// <summary>
	/// True if the last method call succeeded.
	/// </summary>
	public bool LastMethodSuccess
	{
		get { return CkFtp2U_getLastMethodSuccessW(m_pObj) != 0; }
		set { CkFtp2U_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
	}

	/// <summary>
	/// Connects to the FTP server and logs in.
	/// </summary>
	/// <returns>Returns <c>true</c> for succcess, <c>false</c> for failure.</returns>
	public bool Connect()
	{
		int retV_ = CkFtp2U_ConnectW(m_pObj);
		return (retV_ == 0) ? false : true;
	}

	/// <summary>
	/// Closes the connection to the FTP server.
	/// </summary>
	/// <returns>Returns <c>true</c> for succcess, <c>false</c> for failure.</returns>
	public bool Disconnect()
	{
		int retV_ = CkFtp2U_DisconnectW(m_pObj);
		return (retV_ == 0) ? false : true;
	}


	/// <summary>
	/// Begins an asynchronous task to call SyncLocalDir. Returns NULL if failure, otherwise returns a task that is already running.
    /// <para><b>LocalRoot</b>: The local directory to be synchronized with the remote.
    /// </para>
    /// <para><b>Mode</b>: Determines whether files are uploaded, downloaded, or both depending on the timestamps of files that exist on both the local and remote host.
    /// 	<table class="qartable" border="0" cellpadding="0" cellspacing="0">
    /// 		<tr>
    /// 			<td class="qcode">0</td>
    /// 			<td class="qdesc">File movement based on timestamps - both upload and download are performed depending on which is newer</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qcode">1</td>
    /// 			<td class="qdesc">Forced download - all files are downloaded except if a download is not necessary because the local file already exists with an identical timestamp and file size.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qcode">2</td>
    /// 			<td class="qdesc">Forced upload - all files are uploaded except if the upload is not necessary because the remote file already exists with an identical timestamp and file size.</td>
    /// 		</tr>
    /// 	</table>
    /// </para>
    /// </summary>
	/// <returns>Returns a <see cref="Chilkat.Task"/> object that is already running if success, otherwise NULL on failure.</returns>
	public Task SyncLocalDirAsync(string localRoot, int mode)
	{
		IntPtr retV_ = CkFtp2U_SyncLocalDirAsyncW(m_pObj, localRoot, mode);
		if (retV_ == System.IntPtr.Zero) { return null; }
		return new Task(retV_);
	}


	/// <summary>
	/// Synchronizes a local directory tree against the current remote FTP tree.
    /// <para><b>LocalRoot</b>: The local directory to be compared against the remote FTP tree. </para>
    /// <para><b>Mode</b>: The direction of how to sync. The allowable values are:
    /// 	<table class="qartable" border="0" cellpadding="0" cellspacing="0">
    /// 		<tr>
    /// 			<td class="qname">0</td>
    /// 			<td class="qdesc">Remote &lt;-&gt; Local - Uploads and downloads.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qname">1</td>
    /// 			<td class="qdesc">Remote --&gt; Local - Downloads only.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qname">2</td>
    /// 			<td class="qdesc">Local --&gt; Remote - Uploads only.</td>
    /// 		</tr>
    /// 	</table>
    /// </para>
    /// </summary>
	/// <returns>Returns <c>true</c> for succcess, <c>false</c> for failure.</returns>
	public bool SyncLocalTree(string localRoot, int mode)
	{
		int retV_ = CkFtp2U_SyncLocalTreeW(m_pObj, localRoot, mode);
		return (retV_ == 0) ? false : true;
	}


	/// <summary>
	/// Begins an asynchronous task to call SyncLocalTree. Returns NULL if failure, otherwise returns a task that is already running.
    /// <para><b>LocalRoot</b>: The local directory to be compared against the remote FTP tree. </para>
    /// <para><b>Mode</b>: The direction of how to sync related to the current remote FTP directory.The allowable values are:
    /// 	<table class="qartable" border="0" cellpadding="0" cellspacing="0">
    /// 		<tr>
    /// 			<td class="qname">0</td>
    /// 			<td class="qdesc">Remote &lt;-&gt; Local - Uploads and downloads.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qname">1</td>
    /// 			<td class="qdesc">Remote --&gt; Local - Downloads only.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qname">2</td>
    /// 			<td class="qdesc">Local --&gt; Remote - Uploads only.</td>
    /// 		</tr>
    /// 	</table>
    /// </para>
    /// </summary>
	/// <returns>Returns a <see cref="Chilkat.Task"/> object that is already running if success, otherwise NULL on failure.</returns>
	public Task SyncLocalTreeAsync(string localRoot, int mode)
	{
		IntPtr retV_ = CkFtp2U_SyncLocalTreeAsyncW(m_pObj, localRoot, mode);
		if (retV_ == System.IntPtr.Zero) { return null; }
		return new Task(retV_);
	}


	/// <summary>
	/// Synchronizes the remote FTP tree against a specified local directory tree.
    /// <para><b>LocalRoot</b>: The local directory to be compared against the remote FTP tree. </para>
    ///  <para><b>Mode</b>: The direction of how to sync related to the current remote FTP directory. The allowable values are:
    /// 	<table class="qartable" border="0" cellpadding="0" cellspacing="0">
    /// 		<tr>
    /// 			<td class="qname">0</td>
    /// 			<td class="qdesc">Remote &lt;-&gt; Local - Uploads and downloads.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qname">1</td>
    /// 			<td class="qdesc">Remote --&gt; Local - Downloads only.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qname">2</td>
    /// 			<td class="qdesc">Local --&gt; Remote - Uploads only.</td>
    /// 		</tr>
    /// 	</table>
    /// </para>
    /// </summary>
	/// <returns>Returns <c>true</c> for succcess, <c>false</c> for failure.</returns>
	public bool SyncRemoteTree(string localRoot, int mode)
	{
		int retV_ = CkFtp2U_SyncRemoteTreeW(m_pObj, localRoot, mode);
		return (retV_ == 0) ? false : true;
	}


	/// <summary>
	/// Begins an asynchronous task to call SyncRemoteTree. Returns NULL if failure, otherwise returns a task that is already running.
    /// <para><b>LocalRoot</b>: The local directory to be compared against the remote FTP tree. </para>
    /// <para><b>Mode</b>: The direction of how to sync related to the current remote FTP directory.The allowable values are:
    /// 	<table class="qartable" border="0" cellpadding="0" cellspacing="0">
    /// 		<tr>
    /// 			<td class="qname">0</td>
    /// 			<td class="qdesc">Remote &lt;-&gt; Local - Uploads and downloads.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qname">1</td>
    /// 			<td class="qdesc">Remote --&gt; Local - Downloads only.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qname">2</td>
    /// 			<td class="qdesc">Local --&gt; Remote - Uploads only.</td>
    /// 		</tr>
    /// 	</table>
    /// </para>
    /// </summary>
	/// <returns>Returns a <see cref="Chilkat.Task"/> object that is already running if success, otherwise NULL on failure.</returns>
	public Task SyncRemoteTreeAsync(string localRoot, int mode)
	{
		IntPtr retV_ = CkFtp2U_SyncRemoteTreeAsyncW(m_pObj, localRoot, mode);
		if (retV_ == System.IntPtr.Zero) { return null; }
		return new Task(retV_);
	}


	/// <summary>
	/// This is the same as SyncRemoteTree, except it provides the option to not descend into sub-directories.
    /// <para><b>LocalRoot</b>: The local directory to be compared against the remote FTP tree. </para>
    /// <para><b>Mode</b>: The direction of how to sync related to the current remote FTP directory. The allowable values are:
    /// 	<table class="qartable" border="0" cellpadding="0" cellspacing="0">
    /// 		<tr>
    /// 			<td class="qname">0</td>
    /// 			<td class="qdesc">Remote &lt;-&gt; Local - Uploads and downloads.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qname">1</td>
    /// 			<td class="qdesc">Remote --&gt; Local - Downloads only.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qname">2</td>
    /// 			<td class="qdesc">Local --&gt; Remote - Uploads only.</td>
    /// 		</tr>
    /// 	</table>
    /// </para>
    /// <para><b>BDescend</b>: Determines whether or not the entire directory tree is syncd recursively.
    /// The default (when calling SyncRemoteTree) is TRUE.</para>
    /// <para><b>BPreviewOnly</b>: If TRUE, then SyncRemoteTree2 results in the same log/callbacks as it would if this flag was
    /// FALSE, but no actual upload/download or delete was done.</para>
    /// </summary>
	/// <returns>Returns <c>true</c> for succcess, <c>false</c> for failure.</returns>
	public bool SyncRemoteTree2(string localDirPath, int mode, bool bDescend, bool bPreviewOnly)
	{
		int retV_ = CkFtp2U_SyncRemoteTree2W(m_pObj, localDirPath, mode, ((bDescend == true)?1:0), ((bPreviewOnly == true)?1:0));
		return (retV_ == 0) ? false : true;
	}


	/// <summary>
	/// Begins an asynchronous task to call SyncRemoteTree2. Returns NULL if failure, otherwise returns a task that is already running.
    /// <para><b>LocalRoot</b>: The local directory to be compared against the remote FTP tree. </para>
    /// <para><b>Mode</b>: The direction of how to sync related to the current remote FTP directory. The allowable values are:
    /// 	<table class="qartable" border="0" cellpadding="0" cellspacing="0">
    /// 		<tr>
    /// 			<td class="qname">0</td>
    /// 			<td class="qdesc">Remote &lt;-&gt; Local - Uploads and downloads.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qname">1</td>
    /// 			<td class="qdesc">Remote --&gt; Local - Downloads only.</td>
    /// 		</tr>
    /// 		<tr>
    /// 			<td class="qname">2</td>
    /// 			<td class="qdesc">Local --&gt; Remote - Uploads only.</td>
    /// 		</tr>
    /// 	</table>
    /// </para>
    /// <para><b>BDescend</b>: Determines whether or not the entire directory tree is syncd recursively.
    /// The default (when calling SyncRemoteTree) is TRUE.</para>
    /// <para><b>BPreviewOnly</b>: If TRUE, then SyncRemoteTree2 results in the same log/callbacks as it would if this flag was
    /// FALSE, but no actual upload/download or delete was done.</para>
    /// </summary>
	/// <returns>Returns a <see cref="Chilkat.Task"/> object that is already running if success, otherwise NULL on failure.</returns>
	public Task SyncRemoteTree2Async(string localDirPath, int mode, bool bDescend, bool bPreviewOnly)
	{
		IntPtr retV_ = CkFtp2U_SyncRemoteTree2AsyncW(m_pObj, localDirPath, mode, ((bDescend == true)?1:0), ((bPreviewOnly == true)?1:0));
		if (retV_ == System.IntPtr.Zero) { return null; }
		return new Task(retV_);
	}


	/// <summary>
	/// Returns operating system type of the FTP server.
	/// </summary>
	public string Syst()
	{
		IntPtr retV_ = CkFtp2U_systW(m_pObj);
		return ckFromUni(retV_);
	}


	/// <summary>
	/// Begins an asynchronous task to call Syst. Returns NULL if failure, otherwise returns a task that is already running.
    /// </summary>
	/// <returns>Returns a <see cref="Chilkat.Task"/> object that is already running if success, otherwise NULL on failure.</returns>
	public Task SystAsync()
	{
		IntPtr retV_ = CkFtp2U_SystAsyncW(m_pObj);
		if (retV_ == System.IntPtr.Zero) { return null; }
		return new Task(retV_);
	}



	/// <summary>
	/// Unlocks the component.
    /// <para><b>UnlockCode</b>: An alphanumeric unlock code.</para>
    /// </summary>
	/// <returns>Returns <c>true</c> for succcess, <c>false</c> for failure.</returns>
	public bool UnlockComponent(string unlockCode)
	{
		int retV_ = CkFtp2U_UnlockComponentW(m_pObj, unlockCode);
		return (retV_ == 0) ? false : true;
	}

}
#endif
} //  END NAMESPACE
