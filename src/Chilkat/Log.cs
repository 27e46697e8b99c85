using System;
using System.Runtime.InteropServices;
 
namespace Chilkat {
	public class Log : CkObject
	{
 
		private bool m_needDisposal;
		private IntPtr m_pObj;
 
		/// <summary>
		/// CharSet.Unicode marshals string arguments as UTF-16, matching the W entry points.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_CreateW",
		           CharSet=CharSet.Unicode)]
 
		static extern private IntPtr CkLogU_CreateW();

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_DisposeW",
		           CharSet=CharSet.Unicode)]
 
		static extern private void CkLogU_DisposeW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_debugLogFilePathW",
		           CharSet=CharSet.Unicode)]
		static extern private IntPtr CkLogU_debugLogFilePathW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_putDebugLogFilePathW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_putDebugLogFilePathW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_lastErrorHtmlW",
		           CharSet=CharSet.Unicode)]
		static extern private IntPtr CkLogU_lastErrorHtmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_lastErrorTextW",
		           CharSet=CharSet.Unicode)]
		static extern private IntPtr CkLogU_lastErrorTextW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_lastErrorXmlW",
		           CharSet=CharSet.Unicode)]
		static extern private IntPtr CkLogU_lastErrorXmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_getLastMethodSuccessW",
		           CharSet=CharSet.Unicode)]
		static extern private int CkLogU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_putLastMethodSuccessW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_getVerboseLoggingW",
		           CharSet=CharSet.Unicode)]
		static extern private int CkLogU_getVerboseLoggingW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_putVerboseLoggingW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_versionW",
		           CharSet=CharSet.Unicode)]
		static extern private IntPtr CkLogU_versionW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_ClearW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_ClearW(IntPtr pObj, string initialTag);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_EnterContextW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_EnterContextW(IntPtr pObj, string tag);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_LeaveContextW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_LeaveContextW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_LogDataW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_LogDataW(IntPtr pObj, string tag, string message);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_LogDataBase64W",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_LogDataBase64W(IntPtr pObj, string tag, IntPtr data);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_LogDataHexW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_LogDataHexW(IntPtr pObj, string tag, IntPtr data);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_LogDataMaxW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_LogDataMaxW(IntPtr pObj, string tag, string message, int maxNumChars);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_LogDateTimeW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_LogDateTimeW(IntPtr pObj, string tag, int gmt);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_LogErrorW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_LogErrorW(IntPtr pObj, string message);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_LogInfoW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_LogInfoW(IntPtr pObj, string message);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_LogIntW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_LogIntW(IntPtr pObj, string tag, int value);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_LogInt64W",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_LogInt64W(IntPtr pObj, string tag, Int64 value);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_LogTimestampW",
		           CharSet=CharSet.Unicode)]
		static extern private void CkLogU_LogTimestampW(IntPtr pObj, string tag);

		[DllImport("chilkatMono-9_5_0", 
		           EntryPoint="CkLogU_SaveLastErrorW",
		           CharSet=CharSet.Unicode)]
		static extern private int CkLogU_SaveLastErrorW(IntPtr pObj, string path);

		protected override void disposeUnmanaged()
		{
		    // Only a handle this wrapper owns is released; afterwards m_pObj is IntPtr.Zero, and
		    // any later member call passes that zero handle to the native side.
		    if (m_needDisposal) {
		        m_needDisposal = false;
		        // Flag and field are cleared before the native call, so a second call, such as the
		        // finalizer running after an explicit dispose, finds nothing to free and never
		        // disposes the same handle twice.
		        IntPtr tempPtr = m_pObj;
		        m_pObj = IntPtr.Zero;
		        CkLogU_DisposeW(tempPtr);
		    }
		}
 
		/// <summary>
		/// Releases the native object when the wrapper was never disposed explicitly; the flag
		/// checked in disposeUnmanaged makes this do nothing otherwise.
		/// </summary>
		~Log()
		{
			disposeUnmanaged();
		}
 
		/// <summary>
		/// Returns the native object handle.
		/// </summary>
		public IntPtr getImpl()
		{
		    // Returns IntPtr.Zero once the object has been disposed.
		    return m_pObj;
		}
 
		public Log()
		{
		    this.m_pObj = CkLogU_CreateW();
		    this.m_needDisposal = true;
		}
		
		/// <summary>
		/// Takes ownership of impl: m_needDisposal is set, so this wrapper will dispose the handle,
		/// and no other owner may release it as well.
		/// </summary>
		public Log(IntPtr impl)
		{
		    this.m_pObj = impl;
		    this.m_needDisposal = true;
		}
 
		/// <summary>
		/// Path of the debug log file.
		/// </summary>
		public string DebugLogFilePath
		{
		    get { return ckFromUni(CkLogU_debugLogFilePathW(m_pObj)); }
		    set { CkLogU_putDebugLogFilePathW(m_pObj,value); }
		}
 
		/// <summary>
		/// The LastErrorText but in HTML format.
		/// </summary>
		public string LastErrorHtml {
		    get { return ckFromUni(CkLogU_lastErrorHtmlW(m_pObj)); }
		}
 
		/// <summary>
		/// Information about the last method call.
		/// </summary>
		public string LastErrorText {
		    get { return ckFromUni(CkLogU_lastErrorTextW(m_pObj)); }
		}
 
		/// <summary>
		/// Contains the last error in XML format.
		/// </summary>
		public string LastErrorXml {
		    get { return ckFromUni(CkLogU_lastErrorXmlW(m_pObj)); }
		}
 
		/// <summary>
		/// This is True if the last method called was successful.
		/// </summary>
		public bool LastMethodSuccess
		{
		    // The native side exchanges booleans as int; any nonzero value reads as true, and true
		    // is written as 1, false as 0.
		    get { return (CkLogU_getLastMethodSuccessW(m_pObj) != 0); }
		    set { CkLogU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}
 
		/// <summary>
		/// Enables or disables verbose logging.
		/// </summary>
		public bool VerboseLogging
		{
		    get { return (CkLogU_getVerboseLoggingW(m_pObj) != 0); }
		    set { CkLogU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}
 
		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
		    get { return ckFromUni(CkLogU_versionW(m_pObj)); }
		}
 
 
		/// <summary>
		/// Clears the log and associates the supplied tag with the initial context.
		/// </summary>
		public void Clear(string initialTag)
		{
			CkLogU_ClearW(m_pObj, initialTag);
		}
 
		/// <summary>
		/// Enter a new context, associating the context with a tag.
		/// </summary>
		public void EnterContext(string tag)
		{
			CkLogU_EnterContextW(m_pObj, tag);
		}
 
		/// <summary>
		/// Leave the current context.
		/// </summary>
		public void LeaveContext()
		{
			CkLogU_LeaveContextW(m_pObj);
		}
 
		/// <summary>
		/// Records data to the log.
		/// </summary>
		public void LogData(string tag, string message)
		{
			CkLogU_LogDataW(m_pObj, tag, message);
		}
 
		/// <summary>
		/// Records binary data as BASE64 to the log.
		/// </summary>
		public void LogDataBase64(string tag, byte[] data)
		{
			IntPtr datap = newCkByteData();
			IntPtr memp = ckFromBytes(data,datap);
			CkLogU_LogDataBase64W(m_pObj, tag, datap);
			// The native call reads the bytes through datap, so the buffer is freed only after it
			// returns; when ckFromBytes returns IntPtr.Zero there is nothing to free.
			if (memp != IntPtr.Zero) Marshal.FreeHGlobal(memp);
			// datap is disposed last, after the memory it referred to has been released.
			disposeCkByteData(datap);
		}
 
		/// <summary>
		/// Records binary data in HEX format to the log.
		/// </summary>
		public void LogDataHex(string tag, byte[] data)
		{
			IntPtr datap = newCkByteData();
			IntPtr memp = ckFromBytes(data,datap);
			CkLogU_LogDataHexW(m_pObj, tag, datap);
			// Same order as LogDataBase64: free the buffer after the native call returns, then
			// dispose datap.
			if (memp != IntPtr.Zero) Marshal.FreeHGlobal(memp);
			disposeCkByteData(datap);
		}
 
		/// <summary>
		/// Records data to the log, limited to a maximum number of characters.
		/// </summary>
		public void LogDataMax(string tag, string message, int maxNumChars)
		{
			CkLogU_LogDataMaxW(m_pObj, tag, message, maxNumChars);
		}
 
		/// <summary>
		/// Records a date/time to the log.
		/// </summary>
		public void LogDateTime(string tag, bool gmt)
		{
			// The native flag is an int: 1 for GMT, 0 otherwise.
			CkLogU_LogDateTimeW(m_pObj, tag, (gmt ==true) ? 1 : 0);
		}
 
		/// <summary>
		/// Records an error message to the log.
		/// </summary>
		public void LogError(string message)
		{
			CkLogU_LogErrorW(m_pObj, message);
		}
 
		/// <summary>
		/// Records an info message to the log.
		/// </summary>
		public void LogInfo(string message)
		{
			CkLogU_LogInfoW(m_pObj, message);
		}
 
		/// <summary>
		/// Records an integer value to the log.
		/// </summary>
		public void LogInt(string tag, int value)
		{
			CkLogU_LogIntW(m_pObj, tag, value);
		}
 
		/// <summary>
		/// Records an 64-bit integer value to the log.
		/// </summary>
		public void LogInt64(string tag, Int64 value)
		{
			CkLogU_LogInt64W(m_pObj, tag, value);
		}
 
		/// <summary>
		/// Records a timestamp to the log with the given tag.
		/// </summary>
		public void LogTimestamp(string tag)
		{
			CkLogU_LogTimestampW(m_pObj, tag);
		}
 
		/// <summary>
		/// Saves the LastErrorText information to a file.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retval = CkLogU_SaveLastErrorW(m_pObj, path);
		    // A nonzero native result means the file was saved; zero maps to false.
		    return (retval == 0) ? false : true;
		}
	}
}
