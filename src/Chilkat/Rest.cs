/*
 * Wraps a native REST client object in a managed class: the constructor gets a handle from the
 * native library, and nearly every property and method passes that handle and its arguments to a
 * matching P/Invoke export, then converts the result. Booleans cross the boundary as 0/1 Int32
 * values. Strings go out as UTF-16 pointers and come back as pointers handed to
 * CkObject.ckFromUni. Other wrapper objects travel as their getImpl handle, or as IntPtr.Zero when
 * null. The connect, disconnect, request-sending and response-reading methods each have an Async
 * twin that wraps the returned native task pointer in a Chilkat.Task, or returns null when that
 * pointer is zero. Callback delegates are kept in fields while native code holds them, and
 * disposeUnmanaged releases the handle at most once, whether it runs explicitly or from the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
 
namespace Chilkat {
	/// <summary>
	/// Derives from CkObject, which supplies the static helpers used throughout (ckFromUni,
	/// newCkByteData, ckFromBytes, ckToBytes, disposeCkByteData) and declares the disposeUnmanaged
	/// hook that is overridden below.
	/// </summary>
	public class Rest : Chilkat.CkObject {
		// ***** Private Members *****
		bool m_needDisposal;
		/// <summary>
		/// Native handle passed as the first argument to the exports. disposeUnmanaged sets it to
		/// IntPtr.Zero, and no wrapper below checks it, so a call made after disposal hands a zero
		/// handle to the native side.
		/// </summary>
		IntPtr m_pObj;
		/// <summary>
		/// These five fields hold the delegates last given to the set...Cb methods. The marshaller
		/// gives native code only a function pointer built from each delegate. Without a managed
		/// reference, the garbage collector could reclaim a delegate while that pointer is still
		/// registered, so these fields keep each one reachable for as long as this Rest object is.
		/// </summary>
		AbortCheck m_abortCheckCb;
		PercentDone m_percentDoneCb;
		ProgressInfo m_progressInfoCb;
		TaskIdCompleted m_taskIdCompletedCb;
		TextData m_textDataCb;
		/// <summary>
		/// Creates the native object and returns its handle. CharSet.Unicode on these imports makes
		/// undecorated string parameters marshal as UTF-16, which matches the explicit LPWStr
		/// attributes used on most of them.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_Create2W(
		    Int32 bCallbackOwned);
		/// <summary>
		/// Releases the native object. Only disposeUnmanaged calls it, and only after the managed
		/// field has already been cleared.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_DisposeW(IntPtr handle);
		/// <summary>
		/// Boolean properties are read and written through Int32 exports. The wrappers treat any
		/// nonzero value as true and write exactly 1 or 0.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_getAllowHeaderFoldingW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_putAllowHeaderFoldingW(IntPtr objHandle, Int32 newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_getAllowHeaderQBW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_putAllowHeaderQBW(IntPtr objHandle, Int32 newVal);
		/// <summary>
		/// String getters return a raw pointer, not a string. The property converts it with
		/// CkObject.ckFromUni before the caller sees it.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_authorizationW(IntPtr objHandle);

		/// <summary>
		/// String setters take the value as a UTF-16 pointer that the marshaller keeps valid only
		/// for the duration of the call. A null managed string arrives as a null pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_putAuthorizationW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		/// <summary>
		/// Has no matching put export, so ConnectFailReason is read-only in the wrapper.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_getConnectFailReasonW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_debugLogFilePathW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		/// <summary>
		/// Timeout and interval values are plain Int32 in both directions, with no unit conversion
		/// or range check on the managed side.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_getHeartbeatMsW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_putHeartbeatMsW(IntPtr objHandle, Int32 newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_hostW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_putHostW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_getIdleTimeoutMsW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_putIdleTimeoutMsW(IntPtr objHandle, Int32 newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_lastErrorHtmlW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_lastErrorTextW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_lastErrorXmlW(IntPtr objHandle);
		/// <summary>
		/// Unlike the other status getters, this flag also has a put export, so callers can reset
		/// it.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_getLastMethodSuccessW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_putLastMethodSuccessW(IntPtr objHandle, Int32 newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_lastRequestHeaderW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_lastRequestStartLineW(IntPtr objHandle);
		/// <summary>
		/// The count returned here sets how many indices ResponseHdrName and ResponseHdrValue are
		/// meant to be called with.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_getNumResponseHeadersW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_partSelectorW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_putPartSelectorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_getPercentDoneOnSendW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_putPercentDoneOnSendW(IntPtr objHandle, Int32 newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_responseHeaderW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_getResponseStatusCodeW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_responseStatusTextW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_getStreamNonChunkedW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_putStreamNonChunkedW(IntPtr objHandle, Int32 newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_getVerboseLoggingW(IntPtr objHandle);

		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_putVerboseLoggingW(IntPtr objHandle, Int32 newVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_versionW(IntPtr objHandle);
		/// <summary>
		/// Exports that report success return Int32. Their wrappers turn the value into bool by
		/// comparing it with zero.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_AddHeaderW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_AddMwsSignatureW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string domain, [MarshalAs(UnmanagedType.LPWStr)] string mwsSecretKey);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_AddQueryParamW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_AddQueryParamsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string queryString);


		/// <summary>
		/// The value argument is the handle of a Chilkat.StringBuilder, not text. The wrapper
		/// passes IntPtr.Zero when the builder is null.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_AddQueryParamSbW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name, IntPtr value);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_ClearAllHeadersW(IntPtr objHandle);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_ClearAllPartsW(IntPtr objHandle);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_ClearAllQueryParamsW(IntPtr objHandle);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_ClearAuthW(IntPtr objHandle);


		/// <summary>
		/// Unlike the other Clear exports, this one returns nothing, so its wrapper has no result
		/// to report.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_ClearResponseBodyStreamW(IntPtr objHandle);


		/// <summary>
		/// The port is passed unchanged, and the tls and autoReconnect booleans are sent as 1 or 0.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_ConnectW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string hostname, Int32 port, Int32 tls, Int32 autoReconnect);


		/// <summary>
		/// Async exports return a pointer to a native task object in place of the operation's
		/// result. Each wrapper maps a zero pointer to null.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_ConnectAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string hostname, Int32 port, Int32 tls, Int32 autoReconnect);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_DisconnectW(IntPtr objHandle, Int32 maxWaitMs);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_DisconnectAsyncW(IntPtr objHandle, Int32 maxWaitMs);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_FullRequestBdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr binData, IntPtr responseBody);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_FullRequestBdAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr binData, IntPtr responseBody);


		/// <summary>
		/// The binary-body exports receive the pointer of a native byte-data holder made by
		/// CkObject.newCkByteData and filled by ckFromBytes, never a managed array directly. The
		/// lowercase fullRequest exports return a string pointer, not a flag.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_fullRequestBinaryW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr bodyBytes);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_FullRequestBinaryAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr bodyBytes);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_fullRequestFormUrlEncodedW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_FullRequestFormUrlEncodedAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_fullRequestMultipartW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_FullRequestMultipartAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_fullRequestNoBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_FullRequestNoBodyAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_FullRequestNoBodyBdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr binData);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_FullRequestNoBodyBdAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr binData);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_FullRequestNoBodySbW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr sb);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_FullRequestNoBodySbAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr sb);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_FullRequestSbW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr requestBody, IntPtr responseBody);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_FullRequestSbAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr requestBody, IntPtr responseBody);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_fullRequestStreamW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr stream);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_FullRequestStreamAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr stream);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_fullRequestStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_FullRequestStringAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);


		/// <summary>
		/// Response-reading exports that take a BinData or StringBuilder handle report success as
		/// Int32 and receive the body through that object.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_ReadRespBdW(IntPtr objHandle, IntPtr responseBody);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_ReadRespBdAsyncW(IntPtr objHandle, IntPtr responseBody);


		/// <summary>
		/// Writes the body into the byte-data holder passed as pRetVal. The wrapper creates that
		/// holder before the call and disposes it afterwards.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_ReadRespBodyBinaryW(IntPtr objHandle, IntPtr pRetVal);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_ReadRespBodyBinaryAsyncW(IntPtr objHandle);


		/// <summary>
		/// autoSetStreamCharset crosses as Int32, 1 or 0, like the other boolean arguments.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_ReadRespBodyStreamW(IntPtr objHandle, IntPtr stream, Int32 autoSetStreamCharset);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_ReadRespBodyStreamAsyncW(IntPtr objHandle, IntPtr stream, Int32 autoSetStreamCharset);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_readRespBodyStringW(IntPtr objHandle);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_ReadRespBodyStringAsyncW(IntPtr objHandle);


		/// <summary>
		/// Returns an Int32 that the wrapper hands back unchanged, not collapsed to a bool like
		/// most other Int32 results here.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_ReadResponseHeaderW(IntPtr objHandle);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_ReadResponseHeaderAsyncW(IntPtr objHandle);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_ReadRespSbW(IntPtr objHandle, IntPtr responseBody);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_ReadRespSbAsyncW(IntPtr objHandle, IntPtr responseBody);


		/// <summary>
		/// Returns the handle of a native URL object, or zero, which the wrapper maps to null.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_RedirectUrlW(IntPtr objHandle);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_RemoveHeaderW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_RemoveQueryParamW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_responseHdrByNameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string name);


		/// <summary>
		/// Takes a raw Int32 index. No bounds check happens on the managed side before the call.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_responseHdrNameW(IntPtr objHandle, Int32 index);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern IntPtr CkRestU_responseHdrValueW(IntPtr objHandle, Int32 index);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string path);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_SendReqBdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr body);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_SendReqBdAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr body);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_SendReqBinaryBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr body);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_SendReqBinaryBodyAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr body);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_SendReqFormUrlEncodedW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_SendReqFormUrlEncodedAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_SendReqMultipartW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_SendReqMultipartAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_SendReqNoBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_SendReqNoBodyAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_SendReqSbW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr bodySb);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_SendReqSbAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr bodySb);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_SendReqStreamBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr stream);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_SendReqStreamBodyAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, IntPtr stream);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_SendReqStringBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern IntPtr CkRestU_SendReqStringBodyAsyncW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string httpVerb, [MarshalAs(UnmanagedType.LPWStr)] string uriPath, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);


		/// <summary>
		/// Each SetAuth export takes the handle of a separate provider wrapper. Basic
		/// authentication alone takes its credentials as two strings.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_SetAuthAwsW(IntPtr objHandle, IntPtr authProvider);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_SetAuthAzureADW(IntPtr objHandle, IntPtr authProvider);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_SetAuthAzureSasW(IntPtr objHandle, IntPtr authProvider);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_SetAuthAzureStorageW(IntPtr objHandle, IntPtr authProvider);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_SetAuthBasicW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string username, [MarshalAs(UnmanagedType.LPWStr)] string password);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_SetAuthGoogleW(IntPtr objHandle, IntPtr authProvider);


		/// <summary>
		/// useQueryParams is the only extra option among the SetAuth exports and is sent as 1 or 0.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_SetAuthOAuth1W(IntPtr objHandle, IntPtr authProvider, Int32 useQueryParams);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_SetAuthOAuth2W(IntPtr objHandle, IntPtr authProvider);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_SetMultipartBodyBdW(IntPtr objHandle, IntPtr bodyData);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_SetMultipartBodyBinaryW(IntPtr objHandle, IntPtr bodyData);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_SetMultipartBodySbW(IntPtr objHandle, IntPtr bodySb);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern Int32 CkRestU_SetMultipartBodyStreamW(IntPtr objHandle, IntPtr stream);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_SetMultipartBodyStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] string bodyText);


		/// <summary>
		/// Takes the expected status as a plain Int32, the charset flag as 1 or 0, and the
		/// destination stream by handle.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_SetResponseBodyStreamW(IntPtr objHandle, Int32 expectedStatus, Int32 autoSetStreamCharset, IntPtr responseStream);


		/// <summary>
		/// Accepts a Chilkat.Socket handle in place of connecting through ConnectW.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]

		static extern Int32 CkRestU_UseConnectionW(IntPtr objHandle, IntPtr connection, Int32 autoReconnect);


		/// <summary>
		/// The setFn exports receive delegates. The marshaller turns each one into an unmanaged
		/// function pointer that stays valid only while the delegate itself stays alive, which is
		/// why the set...Cb methods also store it in a field.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_setFnAbortCheckW(IntPtr objHandle, AbortCheck delegateFn);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_setFnPercentDoneW(IntPtr objHandle, PercentDone delegateFn);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_setFnProgressInfoW(IntPtr objHandle, ProgressInfo delegateFn);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_setFnTaskIdCompletedW(IntPtr objHandle, TaskIdCompleted delegateFn);


		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		static extern void CkRestU_setFnTextDataW(IntPtr objHandle, TextData delegateFn);


		// ***** Public Interface *****

		public Rest()
		{
			// Passes 1 for bCallbackOwned. The new handle belongs to this object, so
			// m_needDisposal is set and disposeUnmanaged will release it.
			m_pObj = CkRestU_Create2W(1);
			m_needDisposal = true;
			}

		/// <summary>
		/// Adopts a handle created elsewhere and marks it for disposal, so this object will call
		/// CkRestU_DisposeW on it. Wrapping the same handle in two Rest objects would release it
		/// twice, and passing IntPtr.Zero gives an object whose calls all send a zero handle.
		/// </summary>
		public Rest(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
			}

		/// <summary>
		/// Clears the flag first, so only the first call does any work. For example, after an
		/// explicit dispose the flag is false and the later finalizer call falls straight through.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied and the field zeroed before the native release, so once
				// disposal has started the object no longer refers to the released native object.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkRestU_DisposeW(tmp);
				}
			}
		/// <summary>
		/// Runs when the object is collected without an earlier disposeUnmanaged. Because of the
		/// flag check, an earlier disposal turns this into a no-op.
		/// </summary>
		~Rest()
		{
			disposeUnmanaged();
			}

		/// <summary>
		/// Exposes the raw handle in the same way the other wrappers' getImpl results are passed
		/// into this class's exports. The handle stays owned by this object and reads as
		/// IntPtr.Zero after disposal.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
			}

		/// <summary>
		/// Stores the delegate before registering it, so this object references it from the moment
		/// native code can reach it. A null argument is stored and forwarded as it is, and a later
		/// call replaces both the field and the registration.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkRestU_setFnAbortCheckW(m_pObj, callbackObj);
			}
		/// <summary>
		/// Same store-then-register order as setAbortCheckCb, applied to the percent-done callback.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkRestU_setFnPercentDoneW(m_pObj, callbackObj);
			}
		/// <summary>
		/// Same pattern, applied to the ProgressInfo callback, whose two string arguments arrive as
		/// managed strings.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkRestU_setFnProgressInfoW(m_pObj, callbackObj);
			}
		/// <summary>
		/// Same pattern, applied to the callback that receives a task id as a plain int.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkRestU_setFnTaskIdCompletedW(m_pObj, callbackObj);
			}
		/// <summary>
		/// Same pattern, applied to the TextData callback.
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkRestU_setFnTextDataW(m_pObj, callbackObj);
			}
		/// <summary>
		/// Setting true writes 1 and setting false writes 0. Reading maps any nonzero native value,
		/// for example 2, to true.
		/// </summary>
		public bool AllowHeaderFolding {
			get { return (CkRestU_getAllowHeaderFoldingW(m_pObj) != 0); }
			set { CkRestU_putAllowHeaderFoldingW(m_pObj, value ? (int)1 : (int)0); }
			}
		public bool AllowHeaderQB {
			get { return (CkRestU_getAllowHeaderQBW(m_pObj) != 0); }
			set { CkRestU_putAllowHeaderQBW(m_pObj, value ? (int)1 : (int)0); }
			}
		/// <summary>
		/// Reads convert the returned pointer through ckFromUni, and writes marshal the string as
		/// UTF-16. A null value is sent as a null pointer.
		/// </summary>
		public string Authorization {
			get { return CkObject.ckFromUni(CkRestU_authorizationW(m_pObj)); }
			set { CkRestU_putAuthorizationW(m_pObj, value); }
			}
		/// <summary>
		/// Passed through unchanged. The wrapper gives no meaning to particular numbers.
		/// </summary>
		public int ConnectFailReason {
			get { return CkRestU_getConnectFailReasonW(m_pObj); }
			}
		public string DebugLogFilePath {
			get { return CkObject.ckFromUni(CkRestU_debugLogFilePathW(m_pObj)); }
			set { CkRestU_putDebugLogFilePathW(m_pObj, value); }
			}
		/// <summary>
		/// Stored and read as a raw int, so a negative or zero value reaches the native side as it
		/// is.
		/// </summary>
		public int HeartbeatMs {
			get { return CkRestU_getHeartbeatMsW(m_pObj); }
			set { CkRestU_putHeartbeatMsW(m_pObj, value); }
			}
		public string Host {
			get { return CkObject.ckFromUni(CkRestU_hostW(m_pObj)); }
			set { CkRestU_putHostW(m_pObj, value); }
			}
		public int IdleTimeoutMs {
			get { return CkRestU_getIdleTimeoutMsW(m_pObj); }
			set { CkRestU_putIdleTimeoutMsW(m_pObj, value); }
			}
		/// <summary>
		/// LastErrorHtml, LastErrorText and LastErrorXml are read-only and are re-read from the
		/// native object on every access, not cached.
		/// </summary>
		public string LastErrorHtml {
			get { return CkObject.ckFromUni(CkRestU_lastErrorHtmlW(m_pObj)); }
			}
		public string LastErrorText {
			get { return CkObject.ckFromUni(CkRestU_lastErrorTextW(m_pObj)); }
			}
		public string LastErrorXml {
			get { return CkObject.ckFromUni(CkRestU_lastErrorXmlW(m_pObj)); }
			}
		/// <summary>
		/// Read as nonzero-is-true and written as 1 or 0, like the other boolean properties.
		/// </summary>
		public bool LastMethodSuccess {
			get { return (CkRestU_getLastMethodSuccessW(m_pObj) != 0); }
			set { CkRestU_putLastMethodSuccessW(m_pObj, value ? (int)1 : (int)0); }
			}
		/// <summary>
		/// LastRequestHeader and LastRequestStartLine are fetched fresh from the native object on
		/// each get.
		/// </summary>
		public string LastRequestHeader {
			get { return CkObject.ckFromUni(CkRestU_lastRequestHeaderW(m_pObj)); }
			}
		public string LastRequestStartLine {
			get { return CkObject.ckFromUni(CkRestU_lastRequestStartLineW(m_pObj)); }
			}
		/// <summary>
		/// Use this count to bound the index given to ResponseHdrName and ResponseHdrValue. Those
		/// methods do no range check of their own.
		/// </summary>
		public int NumResponseHeaders {
			get { return CkRestU_getNumResponseHeadersW(m_pObj); }
			}
		public string PartSelector {
			get { return CkObject.ckFromUni(CkRestU_partSelectorW(m_pObj)); }
			set { CkRestU_putPartSelectorW(m_pObj, value); }
			}
		public bool PercentDoneOnSend {
			get { return (CkRestU_getPercentDoneOnSendW(m_pObj) != 0); }
			set { CkRestU_putPercentDoneOnSendW(m_pObj, value ? (int)1 : (int)0); }
			}
		/// <summary>
		/// Read-only properties describing the response are fetched from the native object on every
		/// access.
		/// </summary>
		public string ResponseHeader {
			get { return CkObject.ckFromUni(CkRestU_responseHeaderW(m_pObj)); }
			}
		/// <summary>
		/// The status code comes back as a plain int with no mapping.
		/// </summary>
		public int ResponseStatusCode {
			get { return CkRestU_getResponseStatusCodeW(m_pObj); }
			}
		public string ResponseStatusText {
			get { return CkObject.ckFromUni(CkRestU_responseStatusTextW(m_pObj)); }
			}
		/// <summary>
		/// StreamNonChunked and VerboseLogging follow the same 0/1 mapping as the other boolean
		/// properties.
		/// </summary>
		public bool StreamNonChunked {
			get { return (CkRestU_getStreamNonChunkedW(m_pObj) != 0); }
			set { CkRestU_putStreamNonChunkedW(m_pObj, value ? (int)1 : (int)0); }
			}
		public bool VerboseLogging {
			get { return (CkRestU_getVerboseLoggingW(m_pObj) != 0); }
			set { CkRestU_putVerboseLoggingW(m_pObj, value ? (int)1 : (int)0); }
			}
		/// <summary>
		/// Read-only, and converted from the returned pointer like the other string getters.
		/// </summary>
		public string Version {
			get { return CkObject.ckFromUni(CkRestU_versionW(m_pObj)); }
			}
		/// <summary>
		/// Both strings are marshalled as UTF-16, with null sent as a null pointer. The native
		/// Int32 result becomes true for any nonzero value.
		/// </summary>
		public bool AddHeader(string name, string value)
		{
			Int32 retVal = CkRestU_AddHeaderW(m_pObj, name, value);
			return (retVal != 0);
			}
		/// <summary>
		/// Forwards the four strings in the same order as its parameters and reports only the
		/// native success flag.
		/// </summary>
		public bool AddMwsSignature(string httpVerb, string uriPath, string domain, string mwsSecretKey)
		{
			Int32 retVal = CkRestU_AddMwsSignatureW(m_pObj, httpVerb, uriPath, domain, mwsSecretKey);
			return (retVal != 0);
			}
		public bool AddQueryParam(string name, string value)
		{
			Int32 retVal = CkRestU_AddQueryParamW(m_pObj, name, value);
			return (retVal != 0);
			}
		/// <summary>
		/// Passes the whole query string through unchanged. Any parsing or splitting happens on the
		/// native side, not here.
		/// </summary>
		public bool AddQueryParams(string queryString)
		{
			Int32 retVal = CkRestU_AddQueryParamsW(m_pObj, queryString);
			return (retVal != 0);
			}
		/// <summary>
		/// A null StringBuilder is sent as IntPtr.Zero, and otherwise its own native handle is
		/// sent.
		/// </summary>
		public bool AddQueryParamSb(string name, Chilkat.StringBuilder value)
		{
			Int32 retVal = CkRestU_AddQueryParamSbW(m_pObj, name, value == null ? IntPtr.Zero : value.getImpl());
			return (retVal != 0);
			}
		/// <summary>
		/// The Clear methods take no arguments beyond the handle and report the native flag as a
		/// bool.
		/// </summary>
		public bool ClearAllHeaders()
		{
			Int32 retVal = CkRestU_ClearAllHeadersW(m_pObj);
			return (retVal != 0);
			}
		public bool ClearAllParts()
		{
			Int32 retVal = CkRestU_ClearAllPartsW(m_pObj);
			return (retVal != 0);
			}
		public bool ClearAllQueryParams()
		{
			Int32 retVal = CkRestU_ClearAllQueryParamsW(m_pObj);
			return (retVal != 0);
			}
		public bool ClearAuth()
		{
			Int32 retVal = CkRestU_ClearAuthW(m_pObj);
			return (retVal != 0);
			}
		/// <summary>
		/// Returns nothing because the export is void, so failure cannot be seen from this call.
		/// </summary>
		public void ClearResponseBodyStream()
		{
			CkRestU_ClearResponseBodyStreamW(m_pObj);
			}
		/// <summary>
		/// Booleans go out as 1 or 0 and the port is unchanged, so Connect("h", 443, true, false)
		/// sends 443, 1 and 0.
		/// </summary>
		public bool Connect(string hostname, int port, bool tls, bool autoReconnect)
		{
			Int32 retVal = CkRestU_ConnectW(m_pObj, hostname, port, tls ? 1 : 0, autoReconnect ? 1 : 0);
			return (retVal != 0);
			}
		/// <summary>
		/// Same arguments as Connect, but it returns the wrapped native task, or null when the
		/// export returns a zero pointer.
		/// </summary>
		public Chilkat.Task ConnectAsync(string hostname, int port, bool tls, bool autoReconnect)
		{
			IntPtr retVal = CkRestU_ConnectAsyncW(m_pObj, hostname, port, tls ? 1 : 0, autoReconnect ? 1 : 0);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// maxWaitMs is forwarded without validation.
		/// </summary>
		public bool Disconnect(int maxWaitMs)
		{
			Int32 retVal = CkRestU_DisconnectW(m_pObj, maxWaitMs);
			return (retVal != 0);
			}
		public Chilkat.Task DisconnectAsync(int maxWaitMs)
		{
			IntPtr retVal = CkRestU_DisconnectAsyncW(m_pObj, maxWaitMs);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Either BinData or StringBuilder may be null, and each null is sent as IntPtr.Zero. The
		/// result is the native success flag.
		/// </summary>
		public bool FullRequestBd(string httpVerb, string uriPath, Chilkat.BinData binData, Chilkat.StringBuilder responseBody)
		{
			Int32 retVal = CkRestU_FullRequestBdW(m_pObj, httpVerb, uriPath, binData == null ? IntPtr.Zero : binData.getImpl(), responseBody == null ? IntPtr.Zero : responseBody.getImpl());
			return (retVal != 0);
			}
		public Chilkat.Task FullRequestBdAsync(string httpVerb, string uriPath, Chilkat.BinData binData, Chilkat.StringBuilder responseBody)
		{
			IntPtr retVal = CkRestU_FullRequestBdAsyncW(m_pObj, httpVerb, uriPath, binData == null ? IntPtr.Zero : binData.getImpl(), responseBody == null ? IntPtr.Zero : responseBody.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Turns the byte array into a native byte-data holder for the call. newCkByteData creates
		/// the holder, and ckFromBytes fills it and returns a separate pointer that must be freed
		/// with Marshal.FreeHGlobal. Both are released only after the export returns, because the
		/// native side reads the body through the holder during the call.
		/// </summary>
		public string FullRequestBinary(string httpVerb, string uriPath, byte[] bodyBytes)
		{
			IntPtr inArg0 = Chilkat.CkObject.newCkByteData();
			IntPtr in_arg0 = Chilkat.CkObject.ckFromBytes(bodyBytes, inArg0);
			IntPtr retVal = CkRestU_fullRequestBinaryW(m_pObj, httpVerb, uriPath, inArg0);
			// The free is guarded, so a zero pointer from ckFromBytes is skipped and only the
			// holder is disposed.
			if (in_arg0 != IntPtr.Zero) Marshal.FreeHGlobal(in_arg0);
			Chilkat.CkObject.disposeCkByteData(inArg0);
			// Unlike the Bd and Sb variants, which report a flag, this one returns the response as
			// a string converted from the native pointer.
			return CkObject.ckFromUni(retVal);
			}
		/// <summary>
		/// Builds and releases the byte-data holder in the same order as FullRequestBinary. The
		/// cleanup runs before the task pointer is checked, so it happens even when null is
		/// returned.
		/// </summary>
		public Chilkat.Task FullRequestBinaryAsync(string httpVerb, string uriPath, byte[] bodyBytes)
		{
			IntPtr inArg0 = Chilkat.CkObject.newCkByteData();
			IntPtr in_arg0 = Chilkat.CkObject.ckFromBytes(bodyBytes, inArg0);
			IntPtr retVal = CkRestU_FullRequestBinaryAsyncW(m_pObj, httpVerb, uriPath, inArg0);
			if (in_arg0 != IntPtr.Zero) Marshal.FreeHGlobal(in_arg0);
			Chilkat.CkObject.disposeCkByteData(inArg0);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Takes only the verb and path, and returns the string converted from the native result
		/// pointer.
		/// </summary>
		public string FullRequestFormUrlEncoded(string httpVerb, string uriPath)
		{
			IntPtr retVal = CkRestU_fullRequestFormUrlEncodedW(m_pObj, httpVerb, uriPath);
			return CkObject.ckFromUni(retVal);
			}
		public Chilkat.Task FullRequestFormUrlEncodedAsync(string httpVerb, string uriPath)
		{
			IntPtr retVal = CkRestU_FullRequestFormUrlEncodedAsyncW(m_pObj, httpVerb, uriPath);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Same shape as FullRequestFormUrlEncoded: verb and path in, string out.
		/// </summary>
		public string FullRequestMultipart(string httpVerb, string uriPath)
		{
			IntPtr retVal = CkRestU_fullRequestMultipartW(m_pObj, httpVerb, uriPath);
			return CkObject.ckFromUni(retVal);
			}
		public Chilkat.Task FullRequestMultipartAsync(string httpVerb, string uriPath)
		{
			IntPtr retVal = CkRestU_FullRequestMultipartAsyncW(m_pObj, httpVerb, uriPath);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Sends verb and path only, and converts the returned pointer to a string.
		/// </summary>
		public string FullRequestNoBody(string httpVerb, string uriPath)
		{
			IntPtr retVal = CkRestU_fullRequestNoBodyW(m_pObj, httpVerb, uriPath);
			return CkObject.ckFromUni(retVal);
			}
		public Chilkat.Task FullRequestNoBodyAsync(string httpVerb, string uriPath)
		{
			IntPtr retVal = CkRestU_FullRequestNoBodyAsyncW(m_pObj, httpVerb, uriPath);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// binData is passed by handle, or IntPtr.Zero when null, and the only result is the native
		/// success flag.
		/// </summary>
		public bool FullRequestNoBodyBd(string httpVerb, string uriPath, Chilkat.BinData binData)
		{
			Int32 retVal = CkRestU_FullRequestNoBodyBdW(m_pObj, httpVerb, uriPath, binData == null ? IntPtr.Zero : binData.getImpl());
			return (retVal != 0);
			}
		public Chilkat.Task FullRequestNoBodyBdAsync(string httpVerb, string uriPath, Chilkat.BinData binData)
		{
			IntPtr retVal = CkRestU_FullRequestNoBodyBdAsyncW(m_pObj, httpVerb, uriPath, binData == null ? IntPtr.Zero : binData.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Same as FullRequestNoBodyBd, but with a StringBuilder handle in place of the BinData
		/// one.
		/// </summary>
		public bool FullRequestNoBodySb(string httpVerb, string uriPath, Chilkat.StringBuilder sb)
		{
			Int32 retVal = CkRestU_FullRequestNoBodySbW(m_pObj, httpVerb, uriPath, sb == null ? IntPtr.Zero : sb.getImpl());
			return (retVal != 0);
			}
		public Chilkat.Task FullRequestNoBodySbAsync(string httpVerb, string uriPath, Chilkat.StringBuilder sb)
		{
			IntPtr retVal = CkRestU_FullRequestNoBodySbAsyncW(m_pObj, httpVerb, uriPath, sb == null ? IntPtr.Zero : sb.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// requestBody and responseBody are converted independently, so either may be null and is
		/// then sent as IntPtr.Zero.
		/// </summary>
		public bool FullRequestSb(string httpVerb, string uriPath, Chilkat.StringBuilder requestBody, Chilkat.StringBuilder responseBody)
		{
			Int32 retVal = CkRestU_FullRequestSbW(m_pObj, httpVerb, uriPath, requestBody == null ? IntPtr.Zero : requestBody.getImpl(), responseBody == null ? IntPtr.Zero : responseBody.getImpl());
			return (retVal != 0);
			}
		public Chilkat.Task FullRequestSbAsync(string httpVerb, string uriPath, Chilkat.StringBuilder requestBody, Chilkat.StringBuilder responseBody)
		{
			IntPtr retVal = CkRestU_FullRequestSbAsyncW(m_pObj, httpVerb, uriPath, requestBody == null ? IntPtr.Zero : requestBody.getImpl(), responseBody == null ? IntPtr.Zero : responseBody.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// The stream is passed by handle and the result comes back as a string, as in the other
		/// lowercase-export variants.
		/// </summary>
		public string FullRequestStream(string httpVerb, string uriPath, Chilkat.Stream stream)
		{
			IntPtr retVal = CkRestU_fullRequestStreamW(m_pObj, httpVerb, uriPath, stream == null ? IntPtr.Zero : stream.getImpl());
			return CkObject.ckFromUni(retVal);
			}
		public Chilkat.Task FullRequestStreamAsync(string httpVerb, string uriPath, Chilkat.Stream stream)
		{
			IntPtr retVal = CkRestU_FullRequestStreamAsyncW(m_pObj, httpVerb, uriPath, stream == null ? IntPtr.Zero : stream.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// bodyText is marshalled as UTF-16 for the duration of the call, and the returned pointer
		/// is converted to a string.
		/// </summary>
		public string FullRequestString(string httpVerb, string uriPath, string bodyText)
		{
			IntPtr retVal = CkRestU_fullRequestStringW(m_pObj, httpVerb, uriPath, bodyText);
			return CkObject.ckFromUni(retVal);
			}
		public Chilkat.Task FullRequestStringAsync(string httpVerb, string uriPath, string bodyText)
		{
			IntPtr retVal = CkRestU_FullRequestStringAsyncW(m_pObj, httpVerb, uriPath, bodyText);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// The BinData handle, or zero for null, goes to the export, and the result is the native
		/// flag.
		/// </summary>
		public bool ReadRespBd(Chilkat.BinData responseBody)
		{
			Int32 retVal = CkRestU_ReadRespBdW(m_pObj, responseBody == null ? IntPtr.Zero : responseBody.getImpl());
			return (retVal != 0);
			}
		public Chilkat.Task ReadRespBdAsync(Chilkat.BinData responseBody)
		{
			IntPtr retVal = CkRestU_ReadRespBdAsyncW(m_pObj, responseBody == null ? IntPtr.Zero : responseBody.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Makes a fresh byte-data holder, lets the export write into it, turns its contents into a
		/// managed array with ckToBytes, and disposes the holder before returning that array.
		/// </summary>
		public byte[] ReadRespBodyBinary()
		{
			IntPtr outArg0 = Chilkat.CkObject.newCkByteData();
			Int32 retVal = CkRestU_ReadRespBodyBinaryW(m_pObj, outArg0);
			byte[] out0 = Chilkat.CkObject.ckToBytes(outArg0);
			Chilkat.CkObject.disposeCkByteData(outArg0);
			return out0;
			}
		public Chilkat.Task ReadRespBodyBinaryAsync()
		{
			IntPtr retVal = CkRestU_ReadRespBodyBinaryAsyncW(m_pObj);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// autoSetStreamCharset crosses as 1 or 0, and the stream as its handle or zero.
		/// </summary>
		public bool ReadRespBodyStream(Chilkat.Stream stream, bool autoSetStreamCharset)
		{
			Int32 retVal = CkRestU_ReadRespBodyStreamW(m_pObj, stream == null ? IntPtr.Zero : stream.getImpl(), autoSetStreamCharset ? 1 : 0);
			return (retVal != 0);
			}
		public Chilkat.Task ReadRespBodyStreamAsync(Chilkat.Stream stream, bool autoSetStreamCharset)
		{
			IntPtr retVal = CkRestU_ReadRespBodyStreamAsyncW(m_pObj, stream == null ? IntPtr.Zero : stream.getImpl(), autoSetStreamCharset ? 1 : 0);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Returns the body as a string converted from the pointer the export returns.
		/// </summary>
		public string ReadRespBodyString()
		{
			IntPtr retVal = CkRestU_readRespBodyStringW(m_pObj);
			return CkObject.ckFromUni(retVal);
			}
		public Chilkat.Task ReadRespBodyStringAsync()
		{
			IntPtr retVal = CkRestU_ReadRespBodyStringAsyncW(m_pObj);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Returns the native Int32 unchanged, unlike most methods here, which reduce their result
		/// to bool.
		/// </summary>
		public int ReadResponseHeader()
		{
			int retVal = CkRestU_ReadResponseHeaderW(m_pObj);
			return retVal;
			}
		public Chilkat.Task ReadResponseHeaderAsync()
		{
			IntPtr retVal = CkRestU_ReadResponseHeaderAsyncW(m_pObj);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Same pattern as ReadRespBd, with a StringBuilder handle.
		/// </summary>
		public bool ReadRespSb(Chilkat.StringBuilder responseBody)
		{
			Int32 retVal = CkRestU_ReadRespSbW(m_pObj, responseBody == null ? IntPtr.Zero : responseBody.getImpl());
			return (retVal != 0);
			}
		public Chilkat.Task ReadRespSbAsync(Chilkat.StringBuilder responseBody)
		{
			IntPtr retVal = CkRestU_ReadRespSbAsyncW(m_pObj, responseBody == null ? IntPtr.Zero : responseBody.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Wraps the returned handle in a new Chilkat.Url, or returns null when the export returns
		/// zero.
		/// </summary>
		public Chilkat.Url RedirectUrl()
		{
			IntPtr retVal = CkRestU_RedirectUrlW(m_pObj);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Url(retVal);
			}
		/// <summary>
		/// The name is passed as UTF-16, and the result is the native flag.
		/// </summary>
		public bool RemoveHeader(string name)
		{
			Int32 retVal = CkRestU_RemoveHeaderW(m_pObj, name);
			return (retVal != 0);
			}
		public bool RemoveQueryParam(string name)
		{
			Int32 retVal = CkRestU_RemoveQueryParamW(m_pObj, name);
			return (retVal != 0);
			}
		/// <summary>
		/// Looks up a header by name and returns the converted string from the native pointer.
		/// </summary>
		public string ResponseHdrByName(string name)
		{
			IntPtr retVal = CkRestU_responseHdrByNameW(m_pObj, name);
			return CkObject.ckFromUni(retVal);
			}
		/// <summary>
		/// The index is passed unchanged, and NumResponseHeaders gives the count it should stay
		/// within.
		/// </summary>
		public string ResponseHdrName(int index)
		{
			IntPtr retVal = CkRestU_responseHdrNameW(m_pObj, index);
			return CkObject.ckFromUni(retVal);
			}
		/// <summary>
		/// Pairs with ResponseHdrName: the same index selects the value of the same header.
		/// </summary>
		public string ResponseHdrValue(int index)
		{
			IntPtr retVal = CkRestU_responseHdrValueW(m_pObj, index);
			return CkObject.ckFromUni(retVal);
			}
		/// <summary>
		/// The path string is forwarded as it is, and the result is the native success flag.
		/// </summary>
		public bool SaveLastError(string path)
		{
			Int32 retVal = CkRestU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
			}
		/// <summary>
		/// Returns only a success flag. No response data comes back through this call, unlike the
		/// FullRequest methods.
		/// </summary>
		public bool SendReqBd(string httpVerb, string uriPath, Chilkat.BinData body)
		{
			Int32 retVal = CkRestU_SendReqBdW(m_pObj, httpVerb, uriPath, body == null ? IntPtr.Zero : body.getImpl());
			return (retVal != 0);
			}
		public Chilkat.Task SendReqBdAsync(string httpVerb, string uriPath, Chilkat.BinData body)
		{
			IntPtr retVal = CkRestU_SendReqBdAsyncW(m_pObj, httpVerb, uriPath, body == null ? IntPtr.Zero : body.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Uses the same holder pattern as FullRequestBinary, here named inArg1. The holder and its
		/// HGlobal pointer are freed after the export returns and before the flag is converted.
		/// </summary>
		public bool SendReqBinaryBody(string httpVerb, string uriPath, byte[] body)
		{
			IntPtr inArg1 = Chilkat.CkObject.newCkByteData();
			IntPtr in_arg1 = Chilkat.CkObject.ckFromBytes(body, inArg1);
			Int32 retVal = CkRestU_SendReqBinaryBodyW(m_pObj, httpVerb, uriPath, inArg1);
			if (in_arg1 != IntPtr.Zero) Marshal.FreeHGlobal(in_arg1);
			Chilkat.CkObject.disposeCkByteData(inArg1);
			return (retVal != 0);
			}
		/// <summary>
		/// Frees the byte-data holder right after the export returns, then maps a zero task pointer
		/// to null.
		/// </summary>
		public Chilkat.Task SendReqBinaryBodyAsync(string httpVerb, string uriPath, byte[] body)
		{
			IntPtr inArg1 = Chilkat.CkObject.newCkByteData();
			IntPtr in_arg1 = Chilkat.CkObject.ckFromBytes(body, inArg1);
			IntPtr retVal = CkRestU_SendReqBinaryBodyAsyncW(m_pObj, httpVerb, uriPath, inArg1);
			if (in_arg1 != IntPtr.Zero) Marshal.FreeHGlobal(in_arg1);
			Chilkat.CkObject.disposeCkByteData(inArg1);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Sends verb and path only and returns the native flag.
		/// </summary>
		public bool SendReqFormUrlEncoded(string httpVerb, string uriPath)
		{
			Int32 retVal = CkRestU_SendReqFormUrlEncodedW(m_pObj, httpVerb, uriPath);
			return (retVal != 0);
			}
		public Chilkat.Task SendReqFormUrlEncodedAsync(string httpVerb, string uriPath)
		{
			IntPtr retVal = CkRestU_SendReqFormUrlEncodedAsyncW(m_pObj, httpVerb, uriPath);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Same shape as SendReqFormUrlEncoded.
		/// </summary>
		public bool SendReqMultipart(string httpVerb, string uriPath)
		{
			Int32 retVal = CkRestU_SendReqMultipartW(m_pObj, httpVerb, uriPath);
			return (retVal != 0);
			}
		public Chilkat.Task SendReqMultipartAsync(string httpVerb, string uriPath)
		{
			IntPtr retVal = CkRestU_SendReqMultipartAsyncW(m_pObj, httpVerb, uriPath);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Same shape: verb and path in, flag out.
		/// </summary>
		public bool SendReqNoBody(string httpVerb, string uriPath)
		{
			Int32 retVal = CkRestU_SendReqNoBodyW(m_pObj, httpVerb, uriPath);
			return (retVal != 0);
			}
		public Chilkat.Task SendReqNoBodyAsync(string httpVerb, string uriPath)
		{
			IntPtr retVal = CkRestU_SendReqNoBodyAsyncW(m_pObj, httpVerb, uriPath);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// The body StringBuilder is passed by handle, or as IntPtr.Zero when null.
		/// </summary>
		public bool SendReqSb(string httpVerb, string uriPath, Chilkat.StringBuilder bodySb)
		{
			Int32 retVal = CkRestU_SendReqSbW(m_pObj, httpVerb, uriPath, bodySb == null ? IntPtr.Zero : bodySb.getImpl());
			return (retVal != 0);
			}
		public Chilkat.Task SendReqSbAsync(string httpVerb, string uriPath, Chilkat.StringBuilder bodySb)
		{
			IntPtr retVal = CkRestU_SendReqSbAsyncW(m_pObj, httpVerb, uriPath, bodySb == null ? IntPtr.Zero : bodySb.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// The stream is passed by handle, and null becomes IntPtr.Zero.
		/// </summary>
		public bool SendReqStreamBody(string httpVerb, string uriPath, Chilkat.Stream stream)
		{
			Int32 retVal = CkRestU_SendReqStreamBodyW(m_pObj, httpVerb, uriPath, stream == null ? IntPtr.Zero : stream.getImpl());
			return (retVal != 0);
			}
		public Chilkat.Task SendReqStreamBodyAsync(string httpVerb, string uriPath, Chilkat.Stream stream)
		{
			IntPtr retVal = CkRestU_SendReqStreamBodyAsyncW(m_pObj, httpVerb, uriPath, stream == null ? IntPtr.Zero : stream.getImpl());
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// bodyText is marshalled as UTF-16, with null sent as a null pointer.
		/// </summary>
		public bool SendReqStringBody(string httpVerb, string uriPath, string bodyText)
		{
			Int32 retVal = CkRestU_SendReqStringBodyW(m_pObj, httpVerb, uriPath, bodyText);
			return (retVal != 0);
			}
		public Chilkat.Task SendReqStringBodyAsync(string httpVerb, string uriPath, string bodyText)
		{
			IntPtr retVal = CkRestU_SendReqStringBodyAsyncW(m_pObj, httpVerb, uriPath, bodyText);
			if (retVal == IntPtr.Zero) {
				return null;
				}
			return new Chilkat.Task(retVal);
			}
		/// <summary>
		/// Each SetAuth wrapper sends the provider's handle, or IntPtr.Zero for null, and reports
		/// the native flag.
		/// </summary>
		public bool SetAuthAws(Chilkat.AuthAws authProvider)
		{
			Int32 retVal = CkRestU_SetAuthAwsW(m_pObj, authProvider == null ? IntPtr.Zero : authProvider.getImpl());
			return (retVal != 0);
			}
		public bool SetAuthAzureAD(Chilkat.AuthAzureAD authProvider)
		{
			Int32 retVal = CkRestU_SetAuthAzureADW(m_pObj, authProvider == null ? IntPtr.Zero : authProvider.getImpl());
			return (retVal != 0);
			}
		public bool SetAuthAzureSas(Chilkat.AuthAzureSAS authProvider)
		{
			Int32 retVal = CkRestU_SetAuthAzureSasW(m_pObj, authProvider == null ? IntPtr.Zero : authProvider.getImpl());
			return (retVal != 0);
			}
		public bool SetAuthAzureStorage(Chilkat.AuthAzureStorage authProvider)
		{
			Int32 retVal = CkRestU_SetAuthAzureStorageW(m_pObj, authProvider == null ? IntPtr.Zero : authProvider.getImpl());
			return (retVal != 0);
			}
		/// <summary>
		/// Both credentials are marshalled as UTF-16 strings for the duration of the call.
		/// </summary>
		public bool SetAuthBasic(string username, string password)
		{
			Int32 retVal = CkRestU_SetAuthBasicW(m_pObj, username, password);
			return (retVal != 0);
			}
		public bool SetAuthGoogle(Chilkat.AuthGoogle authProvider)
		{
			Int32 retVal = CkRestU_SetAuthGoogleW(m_pObj, authProvider == null ? IntPtr.Zero : authProvider.getImpl());
			return (retVal != 0);
			}
		/// <summary>
		/// useQueryParams is sent as 1 or 0 after the provider handle.
		/// </summary>
		public bool SetAuthOAuth1(Chilkat.OAuth1 authProvider, bool useQueryParams)
		{
			Int32 retVal = CkRestU_SetAuthOAuth1W(m_pObj, authProvider == null ? IntPtr.Zero : authProvider.getImpl(), useQueryParams ? 1 : 0);
			return (retVal != 0);
			}
		public bool SetAuthOAuth2(Chilkat.OAuth2 authProvider)
		{
			Int32 retVal = CkRestU_SetAuthOAuth2W(m_pObj, authProvider == null ? IntPtr.Zero : authProvider.getImpl());
			return (retVal != 0);
			}
		/// <summary>
		/// The BinData handle, or zero for null, is forwarded, and the flag is returned.
		/// </summary>
		public bool SetMultipartBodyBd(Chilkat.BinData bodyData)
		{
			Int32 retVal = CkRestU_SetMultipartBodyBdW(m_pObj, bodyData == null ? IntPtr.Zero : bodyData.getImpl());
			return (retVal != 0);
			}
		/// <summary>
		/// Same holder pattern as FullRequestBinary: create, fill from bodyData, call, free the
		/// HGlobal pointer if nonzero, dispose the holder, then return the flag.
		/// </summary>
		public bool SetMultipartBodyBinary(byte[] bodyData)
		{
			IntPtr inArg0 = Chilkat.CkObject.newCkByteData();
			IntPtr in_arg0 = Chilkat.CkObject.ckFromBytes(bodyData, inArg0);
			Int32 retVal = CkRestU_SetMultipartBodyBinaryW(m_pObj, inArg0);
			if (in_arg0 != IntPtr.Zero) Marshal.FreeHGlobal(in_arg0);
			Chilkat.CkObject.disposeCkByteData(inArg0);
			return (retVal != 0);
			}
		public bool SetMultipartBodySb(Chilkat.StringBuilder bodySb)
		{
			Int32 retVal = CkRestU_SetMultipartBodySbW(m_pObj, bodySb == null ? IntPtr.Zero : bodySb.getImpl());
			return (retVal != 0);
			}
		public bool SetMultipartBodyStream(Chilkat.Stream stream)
		{
			Int32 retVal = CkRestU_SetMultipartBodyStreamW(m_pObj, stream == null ? IntPtr.Zero : stream.getImpl());
			return (retVal != 0);
			}
		/// <summary>
		/// bodyText is marshalled as UTF-16, and the native flag is returned as a bool.
		/// </summary>
		public bool SetMultipartBodyString(string bodyText)
		{
			Int32 retVal = CkRestU_SetMultipartBodyStringW(m_pObj, bodyText);
			return (retVal != 0);
			}
		/// <summary>
		/// expectedStatus goes through as a raw int, autoSetStreamCharset as 1 or 0, and the stream
		/// as its handle, or zero when null.
		/// </summary>
		public bool SetResponseBodyStream(int expectedStatus, bool autoSetStreamCharset, Chilkat.Stream responseStream)
		{
			Int32 retVal = CkRestU_SetResponseBodyStreamW(m_pObj, expectedStatus, autoSetStreamCharset ? 1 : 0, responseStream == null ? IntPtr.Zero : responseStream.getImpl());
			return (retVal != 0);
			}
		/// <summary>
		/// The socket is passed by handle, or zero when null, and autoReconnect is sent as 1 or 0.
		/// </summary>
		public bool UseConnection(Chilkat.Socket connection, bool autoReconnect)
		{
			Int32 retVal = CkRestU_UseConnectionW(m_pObj, connection == null ? IntPtr.Zero : connection.getImpl(), autoReconnect ? 1 : 0);
			return (retVal != 0);
			}

		/// <summary>
		/// The out parameter is marshalled as a 4-byte BOOL, so native code reads zero as false and
		/// nonzero as true.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// pctDone arrives as a 4-byte integer, and abort is returned as a 4-byte BOOL like in
		/// AbortCheck.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] Int32 pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Both arguments are built into managed strings from UTF-16 pointers supplied by native
		/// code.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		/// <summary>
		/// taskId uses default int marshalling, with no MarshalAs attribute.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);
		/// <summary>
		/// data is built into a managed string from a UTF-16 pointer for each call.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

		}

	}
