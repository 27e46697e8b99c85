namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	public class Compression : Chilkat.CkObject
	{
        bool m_needDisposal;
		IntPtr m_pObj;
		AbortCheck m_abortCheckCb;
		PercentDone m_percentDoneCb;
		ProgressInfo m_progressInfoCb;
		TaskIdCompleted m_taskIdCompletedCb;
		TextData m_textDataCb;

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_Create2W(int bCallbackOwned);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_DisposeW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_algorithmW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_putAlgorithmW(IntPtr pObj, string newVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_charsetW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_putCharsetW(IntPtr pObj, string newVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_debugLogFilePathW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_putDebugLogFilePathW(IntPtr pObj, string newVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_encodingModeW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_putEncodingModeW(IntPtr pObj, string newVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_getHeartbeatMsW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_putHeartbeatMsW(IntPtr pObj, int newVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_lastErrorHtmlW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_lastErrorTextW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_lastErrorXmlW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_getVerboseLoggingW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_versionW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_BeginCompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_BeginCompressBytesAsyncW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_beginCompressBytesENCW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_BeginCompressBytesENCAsyncW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_BeginCompressStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_BeginCompressStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_beginCompressStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_BeginCompressStringENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_BeginDecompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_BeginDecompressBytesAsyncW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_BeginDecompressBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_BeginDecompressBytesENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_beginDecompressStringW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_BeginDecompressStringAsyncW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_beginDecompressStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_BeginDecompressStringENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_CompressBdW(IntPtr pObj, IntPtr binData);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_CompressBdAsyncW(IntPtr pObj, IntPtr binData);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_CompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_CompressBytesAsyncW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_compressBytesENCW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_CompressBytesENCAsyncW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_CompressFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string srcPath, [MarshalAs(UnmanagedType.LPWStr)] string destPath);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_CompressFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string srcPath, [MarshalAs(UnmanagedType.LPWStr)] string destPath);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_CompressStreamW(IntPtr pObj, IntPtr strm);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_CompressStreamAsyncW(IntPtr pObj, IntPtr strm);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_CompressStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_CompressStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_compressStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_CompressStringENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_DecompressBdW(IntPtr pObj, IntPtr binData);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_DecompressBdAsyncW(IntPtr pObj, IntPtr binData);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_DecompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_DecompressBytesAsyncW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_DecompressBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedCompressedData, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_DecompressBytesENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedCompressedData);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_DecompressFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string srcPath, [MarshalAs(UnmanagedType.LPWStr)] string destPath);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_DecompressFileAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string srcPath, [MarshalAs(UnmanagedType.LPWStr)] string destPath);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_DecompressStreamW(IntPtr pObj, IntPtr strm);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_DecompressStreamAsyncW(IntPtr pObj, IntPtr strm);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_decompressStringW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_DecompressStringAsyncW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_decompressStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedCompressedData);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_DecompressStringENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string encodedCompressedData);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_EndCompressBytesW(IntPtr pObj, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_EndCompressBytesAsyncW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_endCompressBytesENCW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_EndCompressBytesENCAsyncW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_EndCompressStringW(IntPtr pObj, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_EndCompressStringAsyncW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_endCompressStringENCW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_EndCompressStringENCAsyncW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_EndDecompressBytesW(IntPtr pObj, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_EndDecompressBytesAsyncW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_EndDecompressBytesENCW(IntPtr pObj, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_EndDecompressBytesENCAsyncW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_endDecompressStringW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_EndDecompressStringAsyncW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_endDecompressStringENCW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_EndDecompressStringENCAsyncW(IntPtr pObj);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_MoreCompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_MoreCompressBytesAsyncW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_moreCompressBytesENCW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_MoreCompressBytesENCAsyncW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_MoreCompressStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_MoreCompressStringAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_moreCompressStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_MoreCompressStringENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_MoreDecompressBytesW(IntPtr pObj, IntPtr data, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_MoreDecompressBytesAsyncW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_MoreDecompressBytesENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr pRetVal);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_MoreDecompressBytesENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_moreDecompressStringW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_MoreDecompressStringAsyncW(IntPtr pObj, IntPtr data);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_moreDecompressStringENCW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern IntPtr CkCompressionU_MoreDecompressStringENCAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string path);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern int CkCompressionU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)] string unlockCode);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_setFnAbortCheckW(IntPtr pObj, Chilkat.Compression.AbortCheck delegateFn);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_setFnPercentDoneW(IntPtr pObj, Chilkat.Compression.PercentDone delegateFn);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_setFnProgressInfoW(IntPtr pObj, Chilkat.Compression.ProgressInfo delegateFn);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_setFnTaskIdCompletedW(IntPtr pObj, Chilkat.Compression.TaskIdCompleted delegateFn);

		[DllImport ( "chilkatMono-9_5_0", CharSet = CharSet.Unicode )]
		static extern void CkCompressionU_setFnTextDataW(IntPtr pObj, Chilkat.Compression.TextData delegateFn);

		// ------------------ Constructor and Disposal ---------------
		public Compression()
		{
			m_pObj = CkCompressionU_Create2W(1);
		    m_needDisposal = true;
		}

		public Compression(IntPtr p)
		{
			m_pObj = p;
		    m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
		    if (m_needDisposal)
            {
                m_needDisposal = false;
                IntPtr globLockpObj = m_pObj;
                m_pObj = IntPtr.Zero;
                CkCompressionU_DisposeW(globLockpObj);
            }
		}
        
        ~Compression()
		{
		    disposeUnmanaged();
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
		public string Algorithm {
			get { return ckFromUni(CkCompressionU_algorithmW(m_pObj)); }
			set { CkCompressionU_putAlgorithmW(m_pObj,value); }
		}
		public string Charset {
			get { return ckFromUni(CkCompressionU_charsetW(m_pObj)); }
			set { CkCompressionU_putCharsetW(m_pObj,value); }
		}

		public string DebugLogFilePath {
			get { return ckFromUni(CkCompressionU_debugLogFilePathW(m_pObj)); }
			set { CkCompressionU_putDebugLogFilePathW(m_pObj,value); }
		}

		//! <summary>
		//! Controls how the compressed or decompressed data is encoded to a string.
		//! </summary>
		public string EncodingMode {
			get { return ckFromUni(CkCompressionU_encodingModeW(m_pObj)); }
			set { CkCompressionU_putEncodingModeW(m_pObj,value); }
		}

		public int HeartbeatMs {
			get { return CkCompressionU_getHeartbeatMsW(m_pObj); }
			set { CkCompressionU_putHeartbeatMsW(m_pObj,value); }
		}

		//! <summary>
		//! When the last method call fails, this property can be examined for information about the failure, in HTML form.
		//! </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkCompressionU_lastErrorHtmlW(m_pObj)); }
		}

		//! <summary>
		//! When the last method call fails, this property can be examined for information about the reason for the failure.
		//! </summary>
		public string LastErrorText {
			get { return ckFromUni(CkCompressionU_lastErrorTextW(m_pObj)); }
		}

		//! <summary>
		//! When the last method call fails, this property can be examined for information about the failure, in XML form.
		//! </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkCompressionU_lastErrorXmlW(m_pObj)); }
		}

		public bool LastMethodSuccess {
			get { return CkCompressionU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkCompressionU_putLastMethodSuccessW(m_pObj,value?1:0); }
		}

		public bool VerboseLogging {
			get { return CkCompressionU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkCompressionU_putVerboseLoggingW(m_pObj,value?1:0); }
		}

		//! <summary>
		//! Version of the component/library.
		//! </summary>
		public string Version {
			get { return ckFromUni(CkCompressionU_versionW(m_pObj)); }
		}

		//! <summary>
		//! Begins incremental compression of the input bytes. This may be followed by more calls to the MoreCompressBytes method,
		//! and finally EndCompressBytes. Useful for streaming cases where all data to be compressed is not available at
		//! once. The return value is the beginning portion of the compressed data. This value must be appended to any
		//! subsequent compressed output chunks, and finally the value returned by EndCompressBytes may be appended.
		//! </summary>
		public byte[] BeginCompressBytes(byte[] data)
		{
			IntPtr d0 = newCkByteData();
			IntPtr d1 = newCkByteData();
            IntPtr weakRef1 = ckFromBytes(data,d1);

			CkCompressionU_BeginCompressBytesW(m_pObj,d1,d0);
            if (weakRef1 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef1);
            }

			disposeCkByteData(d1);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the BeginCompressBytes method with the arguments provided.
		//! </summary>
		public Task BeginCompressBytesAsync(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retObj = CkCompressionU_BeginCompressBytesAsyncW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Begins incremental compression of the input bytes. This may be followed by more calls to the MoreCompressBytesENC
		//! method, and finally EndCompressBytesENC. Useful for streaming cases where all data to be compressed is not
		//! available at once. The return value is the beginning portion of the compressed data. This value must be appended
		//! to any subsequent compressed output chunks, and finally the value returned by EndCompressBytesENC may be
		//! appended.
		//! </summary>
		public string BeginCompressBytesENC(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retStr = CkCompressionU_beginCompressBytesENCW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the BeginCompressBytesENC method with the arguments provided.
		//! </summary>
		public Task BeginCompressBytesENCAsync(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retObj = CkCompressionU_BeginCompressBytesENCAsyncW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Begins incremental compression of the input string. This may be followed by more calls to the MoreCompressString
		//! method, and finally EndCompressBytes or EndCompressString. Useful for streaming cases where all data to be
		//! compressed is not available at once. The return value is the beginning portion of the compressed data. This
		//! value must be appended to any subsequent compressed output chunks, and finally the value returned by
		//! EndCompressBytes or EndCompressString may be appended.
		//! </summary>
		public byte[] BeginCompressString(string str)
		{
			IntPtr d0 = newCkByteData();

			CkCompressionU_BeginCompressStringW(m_pObj,str,d0);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the BeginCompressString method with the arguments provided.
		//! </summary>
		public Task BeginCompressStringAsync(string str)
		{
			IntPtr retObj = CkCompressionU_BeginCompressStringAsyncW(m_pObj,str);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Begins incremental compression of the input string. This may be followed by more calls to the MoreCompressStringENC
		//! method, and finally EndCompressStringENC. Useful for streaming cases where all data to be compressed is not
		//! available at once. The return value is the beginning portion of the compressed data. This value must be appended
		//! to any subsequent compressed output chunks, and finally the value returned by EndCompressStringENC may be
		//! appended.
		//! </summary>
		public string BeginCompressStringENC(string str)
		{
			IntPtr retStr = CkCompressionU_beginCompressStringENCW(m_pObj,str);
			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the BeginCompressStringENC method with the arguments provided.
		//! </summary>
		public Task BeginCompressStringENCAsync(string str)
		{
			IntPtr retObj = CkCompressionU_BeginCompressStringENCAsyncW(m_pObj,str);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Begins incremental decompression of the input bytes. This may be followed by more calls to the MoreDecompressBytes
		//! method, and finally EndDecompressBytes. Useful for streaming cases where all compressed data is not available
		//! at once. The return value is the beginning portion of the uncompressed data. This value must be appended to any
		//! subsequent uncompressed output chunks, and finally the value returned by EndDecompressBytes may be appended.
		//! </summary>
		public byte[] BeginDecompressBytes(byte[] data)
		{
			IntPtr d0 = newCkByteData();
			IntPtr d1 = newCkByteData();
            IntPtr weakRef1 = ckFromBytes(data,d1);

			CkCompressionU_BeginDecompressBytesW(m_pObj,d1,d0);
            if (weakRef1 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef1);
            }

			disposeCkByteData(d1);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the BeginDecompressBytes method with the arguments provided.
		//! </summary>
		public Task BeginDecompressBytesAsync(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retObj = CkCompressionU_BeginDecompressBytesAsyncW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Begins incremental decompression of the input string. This may be followed by more calls to the
		//! MoreDecompressBytesENC method, and finally EndDecompressBytesENC. Useful for streaming cases where all
		//! compressed data is not available at once. The return value is the beginning portion of the uncompressed data.
		//! This value must be appended to any subsequent uncompressed output chunks, and finally the value returned by
		//! EndDecompressBytesENC may be appended.
		//! </summary>
		public byte[] BeginDecompressBytesENC(string str)
		{
			IntPtr d0 = newCkByteData();

			CkCompressionU_BeginDecompressBytesENCW(m_pObj,str,d0);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the BeginDecompressBytesENC method with the arguments provided.
		//! </summary>
		public Task BeginDecompressBytesENCAsync(string str)
		{
			IntPtr retObj = CkCompressionU_BeginDecompressBytesENCAsyncW(m_pObj,str);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Begins incremental decompression of a string. This may be followed by more calls to the MoreDecompressString
		//! method, and finally EndDecompressString. Useful for streaming cases where all compressed data is not available
		//! at once. The return value is the beginning portion of the uncompressed data. This value must be appended to any
		//! subsequent uncompressed output chunks, and finally the value returned by EndDecompressString may be appended.
		//! </summary>
		public string BeginDecompressString(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retStr = CkCompressionU_beginDecompressStringW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the BeginDecompressString method with the arguments provided.
		//! </summary>
		public Task BeginDecompressStringAsync(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retObj = CkCompressionU_BeginDecompressStringAsyncW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Begins incremental decompression of a string. This may be followed by more calls to the
		//! MoreDecompressStringENC method, and finally EndDecompressStringENC. Useful for streaming cases where all
		//! compressed data is not available at once. The return value is the beginning portion of the uncompressed data.
		//! This value must be appended to any subsequent uncompressed output chunks, and finally the value returned by
		//! EndDecompressStringENC may be appended.
		//! </summary>
		public string BeginDecompressStringENC(string str)
		{
			IntPtr retStr = CkCompressionU_beginDecompressStringENCW(m_pObj,str);
			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the BeginDecompressStringENC method with the arguments provided.
		//! </summary>
		public Task BeginDecompressStringENCAsync(string str)
		{
			IntPtr retObj = CkCompressionU_BeginDecompressStringENCAsyncW(m_pObj,str);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Compresses the contents of binData based on the Algorithm property. Upon success, the contents of binData will
		//! contain the compressed data.
		//! </summary>
		public bool CompressBd(Chilkat.BinData binData)
		{
			int result = CkCompressionU_CompressBdW(m_pObj,binData == null ? IntPtr.Zero : binData.getImpl());
			return (result == 0) ? false : true;
		}

		//! <summary>
		//! Create to an asynchronous task to call the CompressBd method with the arguments provided.
		//! </summary>
		public Task CompressBdAsync(Chilkat.BinData binData)
		{
			IntPtr retObj = CkCompressionU_CompressBdAsyncW(m_pObj,binData == null ? IntPtr.Zero : binData.getImpl());
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Compresses the input bytes based on the Algorithm property.
		//! </summary>
		public byte[] CompressBytes(byte[] data)
		{
			IntPtr d0 = newCkByteData();
			IntPtr d1 = newCkByteData();
            IntPtr weakRef1 = ckFromBytes(data,d1);

			CkCompressionU_CompressBytesW(m_pObj,d1,d0);
            if (weakRef1 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef1);
            }

			disposeCkByteData(d1);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the CompressBytes method with the arguments provided.
		//! </summary>
		public Task CompressBytesAsync(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retObj = CkCompressionU_CompressBytesAsyncW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Compresses the input bytes and returns the compressed output encoded as specified by EncodingMode.
		//! </summary>
		public string CompressBytesENC(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retStr = CkCompressionU_compressBytesENCW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the CompressBytesENC method with the arguments provided.
		//! </summary>
		public Task CompressBytesENCAsync(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retObj = CkCompressionU_CompressBytesENCAsyncW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Compresses the contents of srcPath based on the Algorithm property and saves the compressed data to destPath.
		//! </summary>
		public bool CompressFile(string srcPath, string destPath)
		{
			int result = CkCompressionU_CompressFileW(m_pObj,srcPath,destPath);
			return (result == 0) ? false : true;
		}

		//! <summary>
		//! Create to an asynchronous task to call the CompressFile method with the arguments provided.
		//! </summary>
		public Task CompressFileAsync(string srcPath, string destPath)
		{
			IntPtr retObj = CkCompressionU_CompressFileAsyncW(m_pObj,srcPath,destPath);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Compress a stream based on the Algorithm property.
		//! </summary>
		public bool CompressStream(Chilkat.Stream strm)
		{
			int result = CkCompressionU_CompressStreamW(m_pObj,strm == null ? IntPtr.Zero : strm.getImpl());
			return (result == 0) ? false : true;
		}

		//! <summary>
		//! Create to an asynchronous task to call the CompressStream method with the arguments provided.
		//! </summary>
		public Task CompressStreamAsync(Chilkat.Stream strm)
		{
			IntPtr retObj = CkCompressionU_CompressStreamAsyncW(m_pObj,strm == null ? IntPtr.Zero : strm.getImpl());
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Compresses the input string based on the Algorithm property.
		//! </summary>
		public byte[] CompressString(string str)
		{
			IntPtr d0 = newCkByteData();

			CkCompressionU_CompressStringW(m_pObj,str,d0);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the CompressString method with the arguments provided.
		//! </summary>
		public Task CompressStringAsync(string str)
		{
			IntPtr retObj = CkCompressionU_CompressStringAsyncW(m_pObj,str);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Compresses the input string based on the Algorithm property, and then encodes the resulting bytes in the
		//! encoding specified by EncodingMode.
		//! </summary>
		public string CompressStringENC(string str)
		{
			IntPtr retStr = CkCompressionU_compressStringENCW(m_pObj,str);
			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the CompressStringENC method with the arguments provided.
		//! </summary>
		public Task CompressStringENCAsync(string str)
		{
			IntPtr retObj = CkCompressionU_CompressStringENCAsyncW(m_pObj,str);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Decompresses the contents of binData based on the Algorithm property. Upon success, the contents of binData will
		//! contain the decompressed data. The Algorithm property must be set to the algorithm originally used to compress
		//! the data.
		//! </summary>
		public bool DecompressBd(Chilkat.BinData binData)
		{
			int result = CkCompressionU_DecompressBdW(m_pObj,binData == null ? IntPtr.Zero : binData.getImpl());
			return (result == 0) ? false : true;
		}

		//! <summary>
		//! Create to an asynchronous task to call the DecompressBd method with the arguments provided.
		//! </summary>
		public Task DecompressBdAsync(Chilkat.BinData binData)
		{
			IntPtr retObj = CkCompressionU_DecompressBdAsyncW(m_pObj,binData == null ? IntPtr.Zero : binData.getImpl());
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Decompresses the input data based on the Algorithm property. The Algorithm property must be set to the algorithm
		//! originally used to compress the data.
		//! </summary>
		public byte[] DecompressBytes(byte[] data)
		{
			IntPtr d0 = newCkByteData();
			IntPtr d1 = newCkByteData();
            IntPtr weakRef1 = ckFromBytes(data,d1);

			CkCompressionU_DecompressBytesW(m_pObj,d1,d0);
            if (weakRef1 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef1);
            }

			disposeCkByteData(d1);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the DecompressBytes method with the arguments provided.
		//! </summary>
		public Task DecompressBytesAsync(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retObj = CkCompressionU_DecompressBytesAsyncW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Decompresses the encoded input data based on the Algorithm property. The Algorithm property must be set to the
		//! algorithm originally used to compress the data.
		//! </summary>
		public byte[] DecompressBytesENC(string encodedCompressedData)
		{
			IntPtr d0 = newCkByteData();

			CkCompressionU_DecompressBytesENCW(m_pObj,encodedCompressedData,d0);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the DecompressBytesENC method with the arguments provided.
		//! </summary>
		public Task DecompressBytesENCAsync(string encodedCompressedData)
		{
			IntPtr retObj = CkCompressionU_DecompressBytesENCAsyncW(m_pObj,encodedCompressedData);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Decompresses the file srcPath and saves the decompressed data to file destPath. The Algorithm property must be
		//! set to the algorithm originally used to compress the file.
		//! </summary>
		public bool DecompressFile(string srcPath, string destPath)
		{
			int result = CkCompressionU_DecompressFileW(m_pObj,srcPath,destPath);
			return (result == 0) ? false : true;
		}

		//! <summary>
		//! Create to an asynchronous task to call the DecompressFile method with the arguments provided.
		//! </summary>
		public Task DecompressFileAsync(string srcPath, string destPath)
		{
			IntPtr retObj = CkCompressionU_DecompressFileAsyncW(m_pObj,srcPath,destPath);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Decompresses the contents of strm based on the Algorithm property. The Algorithm property must be set to the
		//! algorithm originally used to compress the data.
		//! </summary>
		public bool DecompressStream(Chilkat.Stream strm)
		{
			int result = CkCompressionU_DecompressStreamW(m_pObj,strm == null ? IntPtr.Zero : strm.getImpl());
			return (result == 0) ? false : true;
		}

		//! <summary>
		//! Create to an asynchronous task to call the DecompressStream method with the arguments provided.
		//! </summary>
		public Task DecompressStreamAsync(Chilkat.Stream strm)
		{
			IntPtr retObj = CkCompressionU_DecompressStreamAsyncW(m_pObj,strm == null ? IntPtr.Zero : strm.getImpl());
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Decompresses the input data based on the Algorithm property. The resulting decompressed bytes are further decoded
		//! according to the Charset property and returned.
		//! 
		//! The Algorithm property must be set to the algorithm originally used to compress the data.
		//! </summary>
		public string DecompressString(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retStr = CkCompressionU_decompressStringW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the DecompressString method with the arguments provided.
		//! </summary>
		public Task DecompressStringAsync(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retObj = CkCompressionU_DecompressStringAsyncW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Decompresses the input string based on the Algorithm property. The resulting decompressed bytes are further
		//! decoded according to the Charset property and returned.
		//! 
		//! The Algorithm property must be set to the algorithm originally used to compress the data.
		//! 
		//! The encoding of encodedCompressedData must be specified in the EncodingMode property.
		//! </summary>
		public string DecompressStringENC(string encodedCompressedData)
		{
			IntPtr retStr = CkCompressionU_decompressStringENCW(m_pObj,encodedCompressedData);
			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the DecompressStringENC method with the arguments provided.
		//! </summary>
		public Task DecompressStringENCAsync(string encodedCompressedData)
		{
			IntPtr retObj = CkCompressionU_DecompressStringENCAsyncW(m_pObj,encodedCompressedData);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Called to finalize the incremental compression begun by calling BeginCompressBytes and possibly followed by calls
		//! to MoreCompressBytes. The return value is the ending portion of the compressed data.
		//! </summary>
		public byte[] EndCompressBytes()
		{
			IntPtr d0 = newCkByteData();

			CkCompressionU_EndCompressBytesW(m_pObj,d0);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the EndCompressBytes method with the arguments provided.
		//! </summary>
		public Task EndCompressBytesAsync()
		{
			IntPtr retObj = CkCompressionU_EndCompressBytesAsyncW(m_pObj);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Called to finalize the incremental compression begun by calling BeginCompressBytesENC and possibly followed by
		//! calls to MoreCompressBytesENC. The return value is the ending portion of the compressed data.
		//! </summary>
		public string EndCompressBytesENC()
		{
			IntPtr retStr = CkCompressionU_endCompressBytesENCW(m_pObj);
			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the EndCompressBytesENC method with the arguments provided.
		//! </summary>
		public Task EndCompressBytesENCAsync()
		{
			IntPtr retObj = CkCompressionU_EndCompressBytesENCAsyncW(m_pObj);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Called to finalize the incremental compression begun by calling BeginCompressString and possibly followed by calls
		//! to MoreCompressString. The return value is the ending portion of the compressed data.
		//! </summary>
		public byte[] EndCompressString()
		{
			IntPtr d0 = newCkByteData();

			CkCompressionU_EndCompressStringW(m_pObj,d0);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the EndCompressString method with the arguments provided.
		//! </summary>
		public Task EndCompressStringAsync()
		{
			IntPtr retObj = CkCompressionU_EndCompressStringAsyncW(m_pObj);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Called to finalize the incremental compression begun by calling BeginCompressStringENC and possibly followed by
		//! calls to MoreCompressStringENC. The return value is the ending portion of the compressed data.
		//! </summary>
		public string EndCompressStringENC()
		{
			IntPtr retStr = CkCompressionU_endCompressStringENCW(m_pObj);
			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the EndCompressStringENC method with the arguments provided.
		//! </summary>
		public Task EndCompressStringENCAsync()
		{
			IntPtr retObj = CkCompressionU_EndCompressStringENCAsyncW(m_pObj);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Called to finalize the incremental decompression begun by calling BeginDecompressBytes and possibly followed by
		//! calls to MoreDecompressBytes. The return value is the ending portion of the uncompressed data.
		//! </summary>
		public byte[] EndDecompressBytes()
		{
			IntPtr d0 = newCkByteData();

			CkCompressionU_EndDecompressBytesW(m_pObj,d0);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the EndDecompressBytes method with the arguments provided.
		//! </summary>
		public Task EndDecompressBytesAsync()
		{
			IntPtr retObj = CkCompressionU_EndDecompressBytesAsyncW(m_pObj);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Called to finalize the incremental decompression begun by calling BeginDecompressBytesENC and possibly followed by
		//! calls to MoreDecompressBytesENC. The return value is the ending portion of the uncompressed data.
		//! </summary>
		public byte[] EndDecompressBytesENC()
		{
			IntPtr d0 = newCkByteData();

			CkCompressionU_EndDecompressBytesENCW(m_pObj,d0);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the EndDecompressBytesENC method with the arguments provided.
		//! </summary>
		public Task EndDecompressBytesENCAsync()
		{
			IntPtr retObj = CkCompressionU_EndDecompressBytesENCAsyncW(m_pObj);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Called to finalize the incremental decompression begun by calling BeginDecompressString and possibly followed by
		//! calls to MoreDecompressString. The return value is the ending portion of the uncompressed data.
		//! </summary>
		public string EndDecompressString()
		{
			IntPtr retStr = CkCompressionU_endDecompressStringW(m_pObj);
			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the EndDecompressString method with the arguments provided.
		//! </summary>
		public Task EndDecompressStringAsync()
		{
			IntPtr retObj = CkCompressionU_EndDecompressStringAsyncW(m_pObj);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Called to finalize the incremental decompression begun by calling BeginDecompressStringENC and possibly followed
		//! by calls to MoreDecompressStringENC. The return value is the ending portion of the uncompressed data.
		//! </summary>
		public string EndDecompressStringENC()
		{
			IntPtr retStr = CkCompressionU_endDecompressStringENCW(m_pObj);
			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the EndDecompressStringENC method with the arguments provided.
		//! </summary>
		public Task EndDecompressStringENCAsync()
		{
			IntPtr retObj = CkCompressionU_EndDecompressStringENCAsyncW(m_pObj);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Continues incremental compression of the input bytes. May be called after a previous call to BeginCompressBytes or
		//! MoreCompressBytes. Useful for streaming cases where all data to be compressed is not available at once. The
		//! return value is the portion of compressed data corresponding to the data bytes given in the call, and must be
		//! appended to any subsequent compressed output chunks that follow, and finally the value returned by
		//! EndCompressBytes may be appended.
		//! </summary>
		public byte[] MoreCompressBytes(byte[] data)
		{
			IntPtr d0 = newCkByteData();
			IntPtr d1 = newCkByteData();
            IntPtr weakRef1 = ckFromBytes(data,d1);

			CkCompressionU_MoreCompressBytesW(m_pObj,d1,d0);
            if (weakRef1 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef1);
            }

			disposeCkByteData(d1);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the MoreCompressBytes method with the arguments provided.
		//! </summary>
		public Task MoreCompressBytesAsync(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retObj = CkCompressionU_MoreCompressBytesAsyncW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Continues incremental compression of the input bytes. May be called after a previous call to BeginCompressBytesENC
		//! or MoreCompressBytesENC. Useful for streaming cases where all data to be compressed is not available at once.
		//! The return value is the portion of compressed data corresponding to the data bytes given in the call, and must
		//! be appended to any subsequent compressed output chunks that follow, and finally the value returned by
		//! EndCompressBytesENC may be appended.
		//! </summary>
		public string MoreCompressBytesENC(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retStr = CkCompressionU_moreCompressBytesENCW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the MoreCompressBytesENC method with the arguments provided.
		//! </summary>
		public Task MoreCompressBytesENCAsync(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retObj = CkCompressionU_MoreCompressBytesENCAsyncW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Continues incremental compression of the input string. May be called after a previous call to BeginCompressString
		//! or MoreCompressString. Useful for streaming cases where all data to be compressed is not available at once. The
		//! return value is the portion of compressed data corresponding to the string given in the call, and must be
		//! appended to any subsequent compressed output chunks that follow, and finally the value returned by
		//! EndCompressString may be appended.
		//! </summary>
		public byte[] MoreCompressString(string str)
		{
			IntPtr d0 = newCkByteData();

			CkCompressionU_MoreCompressStringW(m_pObj,str,d0);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the MoreCompressString method with the arguments provided.
		//! </summary>
		public Task MoreCompressStringAsync(string str)
		{
			IntPtr retObj = CkCompressionU_MoreCompressStringAsyncW(m_pObj,str);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Continues incremental compression of the input string. May be called after a previous call to
		//! BeginCompressStringENC or MoreCompressStringENC. Useful for streaming cases where all data to be compressed is
		//! not available at once. The return value is the portion of compressed data corresponding to the string given in
		//! the call, and must be appended to any subsequent compressed output chunks that follow, and finally the value
		//! returned by EndCompressStringENC may be appended.
		//! </summary>
		public string MoreCompressStringENC(string str)
		{
			IntPtr retStr = CkCompressionU_moreCompressStringENCW(m_pObj,str);
			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the MoreCompressStringENC method with the arguments provided.
		//! </summary>
		public Task MoreCompressStringENCAsync(string str)
		{
			IntPtr retObj = CkCompressionU_MoreCompressStringENCAsyncW(m_pObj,str);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Continues incremental decompression of the input bytes. May be called after a previous call to
		//! BeginDecompressBytes or MoreDecompressBytes. Useful for streaming cases where all compressed data is not
		//! available at once. The return value is the portion of uncompressed data corresponding to the data bytes given
		//! in the call, and must be appended to any subsequent uncompressed output chunks that follow, and finally the
		//! value returned by EndDecompressBytes may be appended.
		//! </summary>
		public byte[] MoreDecompressBytes(byte[] data)
		{
			IntPtr d0 = newCkByteData();
			IntPtr d1 = newCkByteData();
            IntPtr weakRef1 = ckFromBytes(data,d1);

			CkCompressionU_MoreDecompressBytesW(m_pObj,d1,d0);
            if (weakRef1 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef1);
            }

			disposeCkByteData(d1);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the MoreDecompressBytes method with the arguments provided.
		//! </summary>
		public Task MoreDecompressBytesAsync(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retObj = CkCompressionU_MoreDecompressBytesAsyncW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Continues incremental decompression of the input bytes. May be called after a previous call to
		//! BeginDecompressBytesENC or MoreDecompressBytesENC. Useful for streaming cases where all compressed data is not
		//! available at once. The return value is the portion of uncompressed data corresponding to the data bytes given
		//! in the call, and must be appended to any subsequent uncompressed output chunks that follow, and finally the
		//! value returned by EndDecompressBytesENC may be appended.
		//! </summary>
		public byte[] MoreDecompressBytesENC(string str)
		{
			IntPtr d0 = newCkByteData();

			CkCompressionU_MoreDecompressBytesENCW(m_pObj,str,d0);

			byte[] result = ckToBytes(d0);
			disposeCkByteData(d0);
			return result;
		}

		//! <summary>
		//! Create to an asynchronous task to call the MoreDecompressBytesENC method with the arguments provided.
		//! </summary>
		public Task MoreDecompressBytesENCAsync(string str)
		{
			IntPtr retObj = CkCompressionU_MoreDecompressBytesENCAsyncW(m_pObj,str);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Continues the incremental decompression of a string. May be called after a  previous call to
		//! BeginDecompressString  or  MoreDecompressString. Useful for streaming cases where all compressed data is not
		//! available at once. The return value is the portion of  decompressed data corresponding to the data bytes given
		//! in the call, and must be appended to any subsequent uncompressed output chunks that follow, and finally the
		//! value returned by  EndDecompressString  may be appended.
		//! </summary>
		public string MoreDecompressString(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retStr = CkCompressionU_moreDecompressStringW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the MoreDecompressString method with the arguments provided.
		//! </summary>
		public Task MoreDecompressStringAsync(byte[] data)
		{
			IntPtr d0 = newCkByteData();
            IntPtr weakRef0 = ckFromBytes(data,d0);

			IntPtr retObj = CkCompressionU_MoreDecompressStringAsyncW(m_pObj,d0);
            if (weakRef0 != IntPtr.Zero) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(weakRef0);
            }
			disposeCkByteData(d0);

			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Continues the incremental decompression of a string. May be called after a  previous call to
		//! BeginDecompressStringENC  or  MoreDecompressStringENC. Useful for streaming cases where all compressed data is
		//! not available at once. The return value is the portion of  decompressed data corresponding to the data bytes
		//! given in the call, and must be appended to any subsequent uncompressed output chunks that follow, and finally
		//! the value returned by EndDecompressStringENC may be appended.
		//! </summary>
		public string MoreDecompressStringENC(string str)
		{
			IntPtr retStr = CkCompressionU_moreDecompressStringENCW(m_pObj,str);
			return ckFromUni(retStr);
		}

		//! <summary>
		//! Create to an asynchronous task to call the MoreDecompressStringENC method with the arguments provided.
		//! </summary>
		public Task MoreDecompressStringENCAsync(string str)
		{
			IntPtr retObj = CkCompressionU_MoreDecompressStringENCAsyncW(m_pObj,str);
			return (retObj == IntPtr.Zero) ? null : new Task(retObj);
		}

		//! <summary>
		//! Saves the last error information to the file at path.
		//! </summary>
		public bool SaveLastError(string path)
		{
			int result = CkCompressionU_SaveLastErrorW(m_pObj,path);
			return (result == 0) ? false : true;
		}

		//! <summary>
		//! Unlocks the component allowing for the full functionality to be used.
		//! </summary>
		public bool UnlockComponent(string unlockCode)
		{
			int result = CkCompressionU_UnlockComponentW(m_pObj,unlockCode);
			return (result == 0) ? false : true;
		}

		// Callbacks

		//! <summary>
		//! Called periodically during long-running operations. Setting abort to true aborts the operation.
		//! </summary>
		public delegate void AbortCheck( [MarshalAs(UnmanagedType.Bool)] out bool abort);

		//! <summary>
		//! Periodically called by long-running methods such as CompressFile and DecompressFile to indicate what percentage
		//! of the work has been completed. Setting abort to true aborts the operation.
		//! </summary>
		public delegate void PercentDone( int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

		//! <summary>
		//! Called when the component passes an arbitrary name/value pair, useful for logging or progress monitoring. Each
		//! call identifies a name and a string containing its value.
		//! </summary>
		public delegate void ProgressInfo( [MarshalAs(UnmanagedType.LPWStr)] string name,  [MarshalAs(UnmanagedType.LPWStr)] string value);

		//! <summary>
		//! Called when each asynchronous task completes. The taskId is the same taskId as returned by the async method that
		//! started the background task.
		//! </summary>
		public delegate void TaskIdCompleted( int taskId);

		public delegate void TextData( [MarshalAs(UnmanagedType.LPWStr)] string data);

		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkCompressionU_setFnAbortCheckW(m_pObj,callbackObj);
		}

		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkCompressionU_setFnPercentDoneW(m_pObj,callbackObj);
		}

		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkCompressionU_setFnProgressInfoW(m_pObj,callbackObj);
		}

		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkCompressionU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}

		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkCompressionU_setFnTextDataW(m_pObj,callbackObj);
		}
	}
}
