using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Chilkat {

	/// <summary>
	/// CLASS: Stream
	/// </summary>
	public class Stream : CkObject
	{
        
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_Create2W(int bCallbackOwned);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_DisposeW(IntPtr pObj);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getAbortCurrentW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putAbortCurrentW(IntPtr pObj, int newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getCanReadW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getCanWriteW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getDataAvailableW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_debugLogFilePathW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getDefaultChunkSizeW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putDefaultChunkSizeW(IntPtr pObj, int newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getEndOfStreamW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getIsWriteClosedW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_lastErrorHtmlW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_lastErrorTextW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_lastErrorXmlW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern long CkStreamU_getLengthW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putLengthW(IntPtr pObj, long newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getLength32W(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putLength32W(IntPtr pObj, int newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern long CkStreamU_getNumReceivedW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern long CkStreamU_getNumSentW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getReadFailReasonW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getReadTimeoutMsW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putReadTimeoutMsW(IntPtr pObj, int newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_sinkFileW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putSinkFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_sourceFileW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putSourceFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getSourceFilePartW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putSourceFilePartW(IntPtr pObj, int newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getSourceFilePartSizeW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putSourceFilePartSizeW(IntPtr pObj, int newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getStringBomW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putStringBomW(IntPtr pObj, int newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_stringCharsetW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putStringCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getVerboseLoggingW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_versionW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getWriteFailReasonW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_getWriteTimeoutMsW(IntPtr pObj);
		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_putWriteTimeoutMsW(IntPtr pObj, int newVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_ReadBdW(IntPtr pObj, IntPtr binData);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_ReadBdAsyncW(IntPtr pObj, IntPtr binData);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_ReadBytesW(IntPtr pObj, IntPtr pRetVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_ReadBytesAsyncW(IntPtr pObj);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_readBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encoding);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_ReadBytesENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encoding);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_ReadNBytesW(IntPtr pObj, int numBytes, IntPtr pRetVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_ReadNBytesAsyncW(IntPtr pObj, int numBytes);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_readNBytesENCW(IntPtr pObj, int numBytes, [MarshalAs(UnmanagedType.LPWStr)]string encoding);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_ReadNBytesENCAsyncW(IntPtr pObj, int numBytes, [MarshalAs(UnmanagedType.LPWStr)]string encoding);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_ReadSbW(IntPtr pObj, IntPtr sb);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_ReadSbAsyncW(IntPtr pObj, IntPtr sb);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_readStringW(IntPtr pObj);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_ReadStringAsyncW(IntPtr pObj);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_readToCRLFW(IntPtr pObj);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_ReadToCRLFAsyncW(IntPtr pObj);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_readUntilMatchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string matchStr);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_ReadUntilMatchAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string matchStr);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_ResetW(IntPtr pObj);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_RunStreamW(IntPtr pObj);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_RunStreamAsyncW(IntPtr pObj);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_SetSinkStreamW(IntPtr pObj, IntPtr strm);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_SetSourceBytesW(IntPtr pObj, IntPtr sourceData);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_SetSourceStreamW(IntPtr pObj, IntPtr strm);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_SetSourceStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string srcStr, [MarshalAs(UnmanagedType.LPWStr)]string charset);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_WriteBdW(IntPtr pObj, IntPtr binData);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_WriteBdAsyncW(IntPtr pObj, IntPtr binData);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_WriteByteW(IntPtr pObj, int byteVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_WriteByteAsyncW(IntPtr pObj, int byteVal);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_WriteBytesW(IntPtr pObj, IntPtr byteData);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_WriteBytesAsyncW(IntPtr pObj, IntPtr byteData);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_WriteBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string byteData, [MarshalAs(UnmanagedType.LPWStr)]string encoding);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_WriteBytesENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string byteData, [MarshalAs(UnmanagedType.LPWStr)]string encoding);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_WriteCloseW(IntPtr pObj);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_WriteSbW(IntPtr pObj, IntPtr sb);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_WriteSbAsyncW(IntPtr pObj, IntPtr sb);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkStreamU_WriteStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkStreamU_WriteStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);

		[DllImport ("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStreamU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

		private bool m_needDisposal;
		private IntPtr m_pObj;
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;

		/// <summary>
		/// Default constructor
		/// </summary>
		public Stream()
		{
			m_pObj = CkStreamU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Construct a managed object around an unmanaged C++ object.
		/// The calling code should never call this method.
		/// </summary>
		/// <param name="p">A pointer to an unmanaged C++ object.</param>
		public Stream(System.IntPtr p) {
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Called by the base class
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkStreamU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Object destructor
		/// </summary>
		~Stream()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// For internal use
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// Callback for instantaneous abort check.
		/// <param name="callbackObj">A callback object for instantaneous abort check.</param> 
		/// </summary>		
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkStreamU_setFnAbortCheckW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Callback to report the abort check percent progress.
		/// <param name="callbackObj">A callback object to report the abort check percent progress.</param> 
		/// </summary>		
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkStreamU_setFnPercentDoneW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Called when progress occurs for a transfer to this stream.
		/// <param name="callbackObj">A callback object for progress occurs for a transfer to this stream.</param> 
		/// </summary>		
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkStreamU_setFnProgressInfoW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Called when a background task completes.
		/// <param name="callbackObj">A callback object for background task completes.</param> 
		/// </summary>		
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkStreamU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Called to deliver text data.
		/// <param name="callbackObj">A callback object that receives text data.</param> 
		/// </summary>		
		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkStreamU_setFnTextDataW(m_pObj, callbackObj);
		}

		
		/// <summary>
		/// Indicates if the current streaming operation should be immediately aborted. This property is typically
		/// checked by the callback method during streaming. (For example, see the CkStream.PercentDone callback
		/// method in C++ or AbortCheck in Java.)
		/// </summary>
		public bool AbortCurrent {
			get { return CkStreamU_getAbortCurrentW(m_pObj) != 0; }
			set { CkStreamU_putAbortCurrentW(m_pObj,value?1:0); }
		}


		/// <summary>
		/// True if this stream was opened in a mode that allows reading. Set to true
		/// when calling SetSourceFile, SetSourceBytes, or SetSourceStream (assuming those streams are readable,
		/// of course).
		/// </summary>
		public bool CanRead {
			get { return CkStreamU_getCanReadW(m_pObj) != 0; }
		}


		/// <summary>
		/// True if this stream was opened in a mode that allows writing. True when the sink type is set to a file, bytes,
		/// stream,or sbs. Set to false when calling WriteClose to close the write-end of the stream.
		/// </summary>
		public bool CanWrite {
			get { return CkStreamU_getCanWriteW(m_pObj) != 0; }
		}


		/// <summary>
		/// Indicates if data is currently available for immediate reading. (This property is only meaningful for sources
		/// backed by a socket.
		/// </summary>
		public bool DataAvailable {
			get { return CkStreamU_getDataAvailableW(m_pObj) != 0; }
		}


		/// <summary>
		/// The absolute path of the LogFile. If not empty, this file will contain a log of
		/// all communications. This can be useful for reporting problems to Chilkat support and for
		/// debugging purposes.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkStreamU_debugLogFilePathW(m_pObj)); }
			set { CkStreamU_putDebugLogFilePathW(m_pObj,value); }
		}


		/// <summary>
		/// DefaultChunkSize is the amount of data read from the source on each iteration of the
		/// RunStream method and sent to the sink.
		/// </summary>
		public int DefaultChunkSize {
			get { return CkStreamU_getDefaultChunkSizeW(m_pObj); }
			set { CkStreamU_putDefaultChunkSizeW(m_pObj,value); }
		}


		/// <summary>
		/// Indicates that the end of the source stream was reached (occurs when the RunStream method wasn't able to
		/// fill the chunk buffer with DefaultChunkSize bytes). If EndOfStream is true,
		/// then RunStream will no longer read from the source stream.
		/// </summary>
		public bool EndOfStream {
			get { return CkStreamU_getEndOfStreamW(m_pObj) != 0; }
		}


		/// <summary>
		/// True if WriteClose has been called on this stream and the stream's output buffer has been flushed to
		/// the socket.
		/// </summary>
		public bool IsWriteClosed {
			get { return CkStreamU_getIsWriteClosedW(m_pObj) != 0; }
		}


		/// <summary>
		/// A previous call to a method or property returned an error. The LastErrorHtml property
		/// contains html from the last action or property get/set.
		/// If the error resulted from making an HTTP or HTTPS request, the
		/// LastErrorHtml property contains the raw html received back from the server.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkStreamU_lastErrorHtmlW(m_pObj)); }
		}


		/// <summary>
		/// A previous call to a method or property returned an error. The LastErrorText property
		/// contains a plain-text description of what occurred.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkStreamU_lastErrorTextW(m_pObj)); }
		}


		/// <summary>
		/// A previous call to a method or property returned an error. The LastErrorXml property
		/// contains XML with detailed information about what occurred.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkStreamU_lastErrorXmlW(m_pObj)); }
		}


		/// <summary>
		/// Indicates the outcome of the last called method or property. Indicates success or failure.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkStreamU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkStreamU_putLastMethodSuccessW(m_pObj,value?1:0); }
		}


		/// <summary>
		/// If the sink is a file, socket, or SBs, this property will always be zero. If the sink is bytes or a stream,
		/// then Length contains the exact number of bytes received during the streaming operation that succeeded.
		/// </summary>
		public long Length {
			get { return CkStreamU_getLengthW(m_pObj); }
			set { CkStreamU_putLengthW(m_pObj,value); }
		}


		public int Length32 {
			get { return CkStreamU_getLength32W(m_pObj); }
			set { CkStreamU_putLength32W(m_pObj,value); }
		}


		/// <summary>
		/// The total number of bytes received from the source since the last call to RunStream.
		/// </summary>
		public long NumReceived {
			get { return CkStreamU_getNumReceivedW(m_pObj); }
		}


		/// <summary>
		/// The total number of data bytes sent to the sink since the last call to RunStream.
		/// </summary>
		public long NumSent {
			get { return CkStreamU_getNumSentW(m_pObj); }
		}


		public int ReadFailReason {
			get { return CkStreamU_getReadFailReasonW(m_pObj); }
		}


		/// <summary>
		/// The maximum number of milliseconds to wait without receiving any new incoming data.
		/// If this amount of time passes with no additional data received, RunStream will fail.
		/// Note: Read timeouts have no effect until the first time data is received. For example, if the source
		/// is a socket, and no data is ever received, then the call to RunStream won't fail until after connect and
		/// receive response timeout is reached.
		/// The default value is 1000 ms.
		/// </summary>
		public int ReadTimeoutMs {
			get { return CkStreamU_getReadTimeoutMsW(m_pObj); }
			set { CkStreamU_putReadTimeoutMsW(m_pObj,value); }
		}


		/// <summary>
		/// If the sink type is "file", this is the filename to be created. The directory part of the path (if specified)
		/// must already exist.
		/// </summary>
		public string SinkFile {
			get { return ckFromUni(CkStreamU_sinkFileW(m_pObj)); }
			set { CkStreamU_putSinkFileW(m_pObj,value); }
		}


		/// <summary>
		/// If the source type is "file", this is the filename to be streamed.
		/// </summary>
		public string SourceFile {
			get { return ckFromUni(CkStreamU_sourceFileW(m_pObj)); }
			set { CkStreamU_putSourceFileW(m_pObj,value); }
		}


		/// <summary>
		/// If the the source is a file, then setting the SourceFilePart enables an alternative way of
		/// streaming a file. If SourceFilePart is greater than 0, it can be set to indicate the part of the file to stream,
		/// in conjunction with the SourceFilePartSize. The SourceFilePart can be set to 1, 2, 3, 4, ... and so on, where for
		/// each increment, the starting byte offset in the file is (SourceFilePartSize * (SourceFilePart - 1)). The last
		/// part of a file could be cut off if the full part size exceeds the end of the file.
		/// </summary>
		public int SourceFilePart {
			get { return CkStreamU_getSourceFilePartW(m_pObj); }
			set { CkStreamU_putSourceFilePartW(m_pObj,value); }
		}


		/// <summary>
		/// If the source is a file, then setting the SourceFilePartSize enables an alternative way of
		/// streaming a file. If SourceFilePartSize is greater than 0, it can be set to indicate the source file part size, in
		/// conjunction with the SourceFilePart. The SourceFilePart can be set to 1, 2, 3, 4,... and so on, where for
		/// each increment, the starting byte offset in the file is (SourceFilePartSize * (SourceFilePart - 1)). The last
		/// part of a file could be cut off if the full part size exceeds the end of the file.
		/// </summary>
		public int SourceFilePartSize {
			get { return CkStreamU_getSourceFilePartSizeW(m_pObj); }
			set { CkStreamU_putSourceFilePartSizeW(m_pObj,value); }
		}


		/// <summary>
		/// If the source is a a string, then StringBom will be true if the string began with a BOM (byte-order mark), or false if no BOM was
		/// encountered. If the ReadString method is called before the source string and charset are otherwise set,
		/// then stringCharset will first be set by detecting the charset of the byte order mark (which may
		/// be either utf-8, utf-16, utf-32, as well as big- or little-endian versions of the utf-16 and utf-32). If the string
		/// has no BOM, then the charset is assumed to be utf-8.
		/// </summary>
		public bool StringBom {
			get { return CkStreamU_getStringBomW(m_pObj) != 0; }
			set { CkStreamU_putStringBomW(m_pObj,value?1:0); }
		}


		/// <summary>
		/// If either the stream source type is "string" or the stream sink type is "string", then these property
		/// contains the charset to use for char to byte conversion of the source, and the charcter set to convert to when
		/// assembling the sink string, respectively. The default value is "utf-8", but any charset can be used.
		/// </summary>
		public string StringCharset {
			get { return ckFromUni(CkStreamU_stringCharsetW(m_pObj)); }
			set { CkStreamU_putStringCharsetW(m_pObj,value); }
		}


		/// <summary>
		/// If true, then the contents of LastErrorText (or LastErrorXml, or LastErrorHtml) may contain more verbose information.
		/// </summary>
		public bool VerboseLogging {
			get { return CkStreamU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkStreamU_putVerboseLoggingW(m_pObj,value?1:0); }
		}


		/// <summary>
		/// Version of the component/library, such as "5.0.0"
		/// </summary>
		public string Version {
			get { return ckFromUni(CkStreamU_versionW(m_pObj)); }
		}


		public int WriteFailReason {
			get { return CkStreamU_getWriteFailReasonW(m_pObj); }
		}


		/// <summary>
		/// The maximum number of milliseconds to wait while sending outgoing data.
		/// If this amount of time passes without being able to successfully write all the
		/// outgoing data, RunStream will fail.
		/// The default value is 2 minutes (2 * 60 * 1000 milliseconds).
		/// </summary>
		public int WriteTimeoutMs {
			get { return CkStreamU_getWriteTimeoutMsW(m_pObj); }
			set { CkStreamU_putWriteTimeoutMsW(m_pObj,value); }
		}


		/// <summary>
		/// Reads data from the stream into the binary data object.
		/// </summary>
		public bool ReadBd(Chilkat.BinData binData)
		{
			int retval = CkStreamU_ReadBdW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl());
			return (retval != 0);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call ReadBd asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <param name="binData">The parameter to the original ReadBd method above.</param>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task ReadBdAsync(Chilkat.BinData binData)
		{
			IntPtr retval = CkStreamU_ReadBdAsyncW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl());
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Reads data from the stream and returns it as a byte array.
		/// </summary>
		public byte[] ReadBytes()
		{
			IntPtr pRetVal = newCkByteData();
			CkStreamU_ReadBytesW(m_pObj, pRetVal);
			byte[] outBytes = ckToBytes(pRetVal);
			disposeCkByteData(pRetVal);
			return outBytes;
		}

		/// <summary>
		/// Create a new Chilkat.Task object to call ReadBytes asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task ReadBytesAsync()
		{
			IntPtr retval = CkStreamU_ReadBytesAsyncW(m_pObj);
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Converts the bytes to an encoded string according to encoding.
		/// </summary>
		public string ReadBytesENC(string encoding)
		{
			IntPtr retval = CkStreamU_readBytesENCW(m_pObj, encoding);
			return ckFromUni(retval);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call ReadBytesENC asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <param name="encoding">The parameter to the original ReadBytesENC method above.</param>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task ReadBytesENCAsync(string encoding)
		{
			IntPtr retval = CkStreamU_ReadBytesENCAsyncW(m_pObj, encoding);
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Reads exactly numBytes from the stream and returns them as a byte array.
		/// </summary>
		public byte[] ReadNBytes(int numBytes)
		{
			IntPtr pRetVal = newCkByteData();
			CkStreamU_ReadNBytesW(m_pObj, numBytes, pRetVal);
			byte[] outBytes = ckToBytes(pRetVal);
			disposeCkByteData(pRetVal);
			return outBytes;
		}

		/// <summary>
		/// Create a new Chilkat.Task object to call ReadNBytes asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <param name="numBytes">The parameter to the original ReadNBytes method above.</param>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task ReadNBytesAsync(int numBytes)
		{
			IntPtr retval = CkStreamU_ReadNBytesAsyncW(m_pObj, numBytes);
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Reads exactly numBytes into the CkByteData object, and then
		/// converts the bytes to an encoded string according to encoding.
		/// </summary>
		public string ReadNBytesENC(int numBytes, string encoding)
		{
			IntPtr retval = CkStreamU_readNBytesENCW(m_pObj, numBytes, encoding);
			return ckFromUni(retval);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call ReadNBytesENC asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <param name="numBytes">The parameter to the original ReadNBytesENC method above.</param>
		/// <param name="encoding">The parameter to the original ReadNBytesENC method above.</param>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task ReadNBytesENCAsync(int numBytes, string encoding)
		{
			IntPtr retval = CkStreamU_ReadNBytesENCAsyncW(m_pObj, numBytes, encoding);
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Reads data from the stream into the Chilkat.StringBuilder object.
		/// </summary>
		public bool ReadSb(Chilkat.StringBuilder sb)
		{
			int retval = CkStreamU_ReadSbW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl());
			return (retval != 0);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call ReadSb asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <param name="sb">The parameter to the original ReadSb method above.</param>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task ReadSbAsync(Chilkat.StringBuilder sb)
		{
			IntPtr retval = CkStreamU_ReadSbAsyncW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl());
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Reads all remaining bytes from the Stream object and then converts
		/// those bytes to a string according to StringCharset.
		/// </summary>
		public string ReadString()
		{
			IntPtr retval = CkStreamU_readStringW(m_pObj);
			return ckFromUni(retval);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call ReadString asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task ReadStringAsync()
		{
			IntPtr retval = CkStreamU_ReadStringAsyncW(m_pObj);
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Reads data up to and including the first CRLF sequence encountered.
		/// Returns all of the data read up to the CRLF.
		/// This method is interesting when working with protocols, such as SMTP, that are line based. It allows you
		/// to read a single line at a time.
		/// </summary>
		public string ReadToCRLF()
		{
			IntPtr retval = CkStreamU_readToCRLFW(m_pObj);
			return ckFromUni(retval);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call ReadToCRLF asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task ReadToCRLFAsync()
		{
			IntPtr retval = CkStreamU_ReadToCRLFAsyncW(m_pObj);
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Reads until the end of the stream or until a matchStr is found. If matchStr is found, it is discarded. The
		/// matchStr can be multi-char, and the method still works (that is, reading stops after the multi-char matchStr is found). The method can
		/// be used to read from the stream until a boundary string is encountered.
		/// </summary>
		public string ReadUntilMatch(string matchStr)
		{
			IntPtr retval = CkStreamU_readUntilMatchW(m_pObj, matchStr);
			return ckFromUni(retval);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call ReadUntilMatch asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <param name="matchStr">The parameter to the original ReadUntilMatch method above.</param>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task ReadUntilMatchAsync(string matchStr)
		{
			IntPtr retval = CkStreamU_ReadUntilMatchAsyncW(m_pObj, matchStr);
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Re-opens a file source so that RunStream can be called a subsequent time.
		/// </summary>
		public void Reset()
		{
			CkStreamU_ResetW(m_pObj);
		}


		/// <summary>
		/// Executes the streaming operation.
		/// </summary>
		public bool RunStream()
		{
			int retval = CkStreamU_RunStreamW(m_pObj);
			return (retval != 0);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call RunStream asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task RunStreamAsync()
		{
			IntPtr retval = CkStreamU_RunStreamAsyncW(m_pObj);
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// This method is the same as the LastErrorText property except you provide the file path where the
		/// contents should be saved. This method is provided for scripting languages.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retval = CkStreamU_SaveLastErrorW(m_pObj, path);
			return (retval != 0);
		}


		/// <summary>
		/// Set the sink to be another Stream object.
		/// </summary>
		public bool SetSinkStream(Chilkat.Stream strm)
		{
			int retval = CkStreamU_SetSinkStreamW(m_pObj, strm == null ? IntPtr.Zero : strm.getImpl());
			return (retval != 0);
		}


		/// <summary>
		/// Sets the source of the stream to a copy of sourceData.
		/// </summary>
		public bool SetSourceBytes(byte[] sourceData)
		{
			IntPtr tmp4 = newCkByteData();
			IntPtr ckPtr5 = ckFromBytes(sourceData, tmp4);
			int retval = CkStreamU_SetSourceBytesW(m_pObj, tmp4);
			if (ckPtr5 != IntPtr.Zero) {
				Marshal.FreeHGlobal(ckPtr5);
			}
			disposeCkByteData(tmp4);
			return (retval != 0);
		}


		/// <summary>
		/// Set the stream's source to the contents of another Stream object.
		/// </summary>
		public bool SetSourceStream(Chilkat.Stream strm)
		{
			int retval = CkStreamU_SetSourceStreamW(m_pObj, strm == null ? IntPtr.Zero : strm.getImpl());
			return (retval != 0);
		}


		/// <summary>
		/// Sets the source of the stream to be a string.
		/// The charset specifies the encoding to use when converting the string to bytes.
		/// </summary>
		public bool SetSourceString(string srcStr, string charset)
		{
			int retval = CkStreamU_SetSourceStringW(m_pObj, srcStr, charset);
			return (retval != 0);
		}


		/// <summary>
		/// Writes the contents of the binary data object to the output.
		/// </summary>
		public bool WriteBd(Chilkat.BinData binData)
		{
			int retval = CkStreamU_WriteBdW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl());
			return (retval != 0);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call WriteBd asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <param name="binData">The parameter to the original WriteBd method above.</param>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task WriteBdAsync(Chilkat.BinData binData)
		{
			IntPtr retval = CkStreamU_WriteBdAsyncW(m_pObj, binData == null ? IntPtr.Zero : binData.getImpl());
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Writes a single byte to the output.
		/// </summary>
		public bool WriteByte(int byteVal)
		{
			int retval = CkStreamU_WriteByteW(m_pObj, byteVal);
			return (retval != 0);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call WriteByte asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <param name="byteVal">The parameter to the original WriteByte method above.</param>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task WriteByteAsync(int byteVal)
		{
			IntPtr retval = CkStreamU_WriteByteAsyncW(m_pObj, byteVal);
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Writes all of the bytes in byteData to the output.
		/// </summary>
		public bool WriteBytes(byte[] byteData)
		{
			IntPtr tmp5 = newCkByteData();
			IntPtr ckPtr6 = ckFromBytes(byteData, tmp5);
			int retval = CkStreamU_WriteBytesW(m_pObj, tmp5);
			if (ckPtr6 != IntPtr.Zero) {
				Marshal.FreeHGlobal(ckPtr6);
			}
			disposeCkByteData(tmp5);
			return (retval != 0);
		}

		/// <summary>
		/// Create a new Chilkat.Task object to call WriteBytes asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <param name="byteData">The parameter to the original WriteBytes method above.</param>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task WriteBytesAsync(byte[] byteData)
		{
			IntPtr tmp5 = newCkByteData();
			IntPtr ckPtr6 = ckFromBytes(byteData, tmp5);
			IntPtr retval = CkStreamU_WriteBytesAsyncW(m_pObj, tmp5);
			if (ckPtr6 != IntPtr.Zero) {
				Marshal.FreeHGlobal(ckPtr6);
			}
			disposeCkByteData(tmp5);
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Decodes a string to binary bytes according to encoding and then sends the bytes to the output.
		/// </summary>
		public bool WriteBytesENC(string byteData, string encoding)
		{
			int retval = CkStreamU_WriteBytesENCW(m_pObj, byteData, encoding);
			return (retval != 0);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call WriteBytesENC asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <param name="byteData">The parameter to the original WriteBytesENC method above.</param>
		/// <param name="encoding">The parameter to the original WriteBytesENC method above.</param>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task WriteBytesENCAsync(string byteData, string encoding)
		{
			IntPtr retval = CkStreamU_WriteBytesENCAsyncW(m_pObj, byteData, encoding);
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Signals that all data has been written and closes the write-end of the stream.
		/// </summary>
		public bool WriteClose()
		{
			int retval = CkStreamU_WriteCloseW(m_pObj);
			return (retval != 0);
		}


		/// <summary>
		/// Writes the string contained in the Chilkat.StringBuilder to the output. The string is converted to bytes
		/// according to StringCharset.
		/// </summary>
		public bool WriteSb(Chilkat.StringBuilder sb)
		{
			int retval = CkStreamU_WriteSbW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl());
			return (retval != 0);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call WriteSb asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <param name="sb">The parameter to the original WriteSb method above.</param>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task WriteSbAsync(Chilkat.StringBuilder sb)
		{
			IntPtr retval = CkStreamU_WriteSbAsyncW(m_pObj, sb == null ? IntPtr.Zero : sb.getImpl());
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}
		

		/// <summary>
		/// Writes the string to the output. The string is converted to bytes according to StringCharset.
		/// </summary>
		public bool WriteString(string str)
		{
			int retval = CkStreamU_WriteStringW(m_pObj, str);
			return (retval != 0);
		}


		/// <summary>
		/// Create a new Chilkat.Task object to call WriteString asynchronously.
		/// <para>Calling Task.Run will initiate the call.</para>
        /// <para>The Task.Finish method is called to get the return value of the original method.</para>
		/// </summary>
		/// <param name="str">The parameter to the original WriteString method above.</param>
		/// <returns>A Chilkat.Task object initiate or query the status of the async task.</returns>
		public Task WriteStringAsync(string str)
		{
			IntPtr retval = CkStreamU_WriteStringAsyncW(m_pObj, str);
			if (retval == IntPtr.Zero) {
				return null;
			}
			return new Chilkat.Task(retval);
		}


		/// <summary>
		/// Callback signature for the instantaneous abort check.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

		/// <summary>
		/// Callback signature for percent-done progress reporting.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

		/// <summary>
		/// Callback signature for name/value progress information.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

		/// <summary>
		/// Callback signature for background task completion.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);

		/// <summary>
		/// Callback signature for delivering text data.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);
		
	}
}
