/*
 * Exposes a native object through a managed class: the properties and most methods forward to a
 * P/Invoke entry point, pass m_pObj as the first argument, and convert the result. Integer flags
 * coming back become bool by testing for nonzero, and bool arguments go out as 1 or 0. String
 * results arrive as pointers that ckFromUni turns into managed strings. Async methods wrap a
 * returned native handle in a Task, or return null when that handle is zero. The handle is created
 * or adopted by a constructor and released once through disposeUnmanaged, and callback delegates
 * handed to it are kept in fields for the life of the object.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat
{
	public class Mht : CkObject
	{

/// <summary>
/// Each entry point binds by name to the native library, which the runtime resolves on the first
/// call of that entry point, so a missing library raises DllNotFoundException at that call rather
/// than when the class loads. CharSet.Unicode makes string arguments marshal as UTF-16.
/// </summary>
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_Create2W(int bCallbackOwned);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_DisposeW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getAbortCurrentW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putAbortCurrentW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_baseUrlW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putBaseUrlW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getConnectTimeoutW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putConnectTimeoutW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_debugHtmlAfterW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putDebugHtmlAfterW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_debugHtmlBeforeW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putDebugHtmlBeforeW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_debugLogFilePathW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putDebugLogFilePathW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getDebugTagCleaningW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putDebugTagCleaningW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getEmbedImagesW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putEmbedImagesW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getEmbedLocalOnlyW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putEmbedLocalOnlyW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getFetchFromCacheW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putFetchFromCacheW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getHeartbeatMsW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putHeartbeatMsW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getIgnoreMustRevalidateW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putIgnoreMustRevalidateW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getIgnoreNoCacheW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putIgnoreNoCacheW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_lastErrorHtmlW(IntPtr pObj);
/// <summary>
/// Like the other string getters here, this has no matching put entry point, so LastErrorText is
/// read-only on the managed side.
/// </summary>
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_lastErrorTextW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_lastErrorXmlW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getLastMethodSuccessW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putLastMethodSuccessW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getNoScriptsW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putNoScriptsW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getNtlmAuthW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putNtlmAuthW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getNumCacheLevelsW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putNumCacheLevelsW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getNumCacheRootsW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getPreferIpv6W(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putPreferIpv6W(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getPreferMHTScriptsW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putPreferMHTScriptsW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_proxyW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putProxyW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_proxyLoginW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putProxyLoginW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_proxyPasswordW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putProxyPasswordW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getReadTimeoutW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putReadTimeoutW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getRequireSslCertVerifyW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putRequireSslCertVerifyW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_socksHostnameW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putSocksHostnameW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_socksPasswordW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putSocksPasswordW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getSocksPortW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putSocksPortW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_socksUsernameW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putSocksUsernameW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getSocksVersionW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putSocksVersionW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getUnpackDirectW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putUnpackDirectW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getUnpackUseRelPathsW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putUnpackUseRelPathsW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getUpdateCacheW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putUpdateCacheW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getUseCidsW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putUseCidsW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getUseFilenameW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putUseFilenameW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getUseIEProxyW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putUseIEProxyW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getUseInlineW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putUseInlineW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_getVerboseLoggingW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putVerboseLoggingW(IntPtr pObj, int newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_versionW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_webSiteLoginW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putWebSiteLoginW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_webSiteLoginDomainW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putWebSiteLoginDomainW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_webSitePasswordW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_putWebSitePasswordW(IntPtr pObj, string newVal);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_AddCacheRootW(IntPtr pObj, string dir);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_AddCustomHeaderW(IntPtr pObj, string name, string value);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_AddExternalStyleSheetW(IntPtr pObj, string url);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_ClearCustomHeadersW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_ExcludeImagesMatchingW(IntPtr pObj, string pattern);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_GetAndSaveEMLW(IntPtr pObj, string url_or_htmlFilepath, string emlPath);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_GetAndSaveEMLAsyncW(IntPtr pObj, string url_or_htmlFilepath, string emlPath);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_GetAndSaveMHTW(IntPtr pObj, string url_or_htmlFilepath, string mhtPath);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_GetAndSaveMHTAsyncW(IntPtr pObj, string url_or_htmlFilepath, string mhtPath);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_GetAndZipEMLW(IntPtr pObj, string url_or_htmlFilepath, string zipEntryFilename, string zipFilename);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_GetAndZipEMLAsyncW(IntPtr pObj, string url_or_htmlFilepath, string zipEntryFilename, string zipFilename);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_GetAndZipMHTW(IntPtr pObj, string url_or_htmlFilepath, string zipEntryFilename, string zipFilename);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_GetAndZipMHTAsyncW(IntPtr pObj, string url_or_htmlFilepath, string zipEntryFilename, string zipFilename);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_getCacheRootW(IntPtr pObj, int index);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_getEMLW(IntPtr pObj, string url_or_htmlFilepath);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_GetEMLAsyncW(IntPtr pObj, string url_or_htmlFilepath);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_getMHTW(IntPtr pObj, string url_or_htmlFilepath);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_GetMHTAsyncW(IntPtr pObj, string url_or_htmlFilepath);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_htmlToEMLW(IntPtr pObj, string htmlText);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_HtmlToEMLAsyncW(IntPtr pObj, string htmlText);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_HtmlToEMLFileW(IntPtr pObj, string html, string emlFilename);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_HtmlToEMLFileAsyncW(IntPtr pObj, string html, string emlFilename);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_htmlToMHTW(IntPtr pObj, string htmlText);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_HtmlToMHTAsyncW(IntPtr pObj, string htmlText);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_HtmlToMHTFileW(IntPtr pObj, string html, string mhtFilename);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern IntPtr CkMhtU_HtmlToMHTFileAsyncW(IntPtr pObj, string html, string mhtFilename);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_IsUnlockedW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_RemoveCustomHeaderW(IntPtr pObj, string name);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_RestoreDefaultsW(IntPtr pObj);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_SaveLastErrorW(IntPtr pObj, string path);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_UnlockComponentW(IntPtr pObj, string unlockCode);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_UnpackMHTW(IntPtr pObj, string mhtFilename, string unpackDir, string htmlFilename, string partsSubDir);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern int CkMhtU_UnpackMHTStringW(IntPtr pObj, string mhtString, string unpackDir, string htmlFilename, string partsSubDir);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
static extern void CkMhtU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

		/// <summary>
		/// True while this object still has to release m_pObj; disposeUnmanaged clears it first, so
		/// the native dispose call happens at most once.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Native handle passed as the first argument to every entry point; set to IntPtr.Zero once
		/// the object is disposed.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// These five fields hold the registered callbacks so the garbage collector cannot reclaim
		/// a delegate while native code may still call through its marshalled pointer.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;
		/// <summary>
		/// Creates a fresh native object that this instance owns and will release.
		/// </summary>
		public Mht()
		{
			m_pObj = CkMhtU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing handle and takes ownership of it, because m_needDisposal is set to
		/// true. The caller must not release p separately or wrap the same handle in a second Mht,
		/// or it would be disposed twice.
		/// </summary>
		public Mht(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the native object once. On the first call m_needDisposal goes true to false and
		/// DisposeW runs; on a later call, such as the finalizer after an explicit dispose, the
		/// flag is already false and nothing happens.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				// Cleared before the native call, so if DisposeW throws, later calls still skip it
				// rather than retrying on the same handle.
				m_needDisposal = false;
				// Copying to tmp lets m_pObj be zeroed before disposal, so from then on the field
				// never holds a handle that is being or has been released.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkMhtU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Finalizer path: if the object was never disposed, the native handle is released here, on
		/// the finalizer thread.
		/// </summary>
		~Mht()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Hands out the raw handle without transferring ownership; a copy taken earlier keeps the
		/// old value after disposal, while this call then returns IntPtr.Zero.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}
		/// <summary>
		/// Registers the delegate with the native object first and then stores it. Replacing a
		/// callback drops the only managed reference to the previous delegate, which is fine once
		/// the native side has been given the new one.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{ CkMhtU_setFnAbortCheckW(m_pObj,  callbackObj);
			// Keeping this reference is what keeps the marshalled function pointer usable for as
			// long as this Mht instance lives.
			m_abortCheckCb = callbackObj;
		}

		/// <summary>
		/// Same registration order as setAbortCheckCb: native registration first, then the field
		/// keeps the delegate reachable.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{ CkMhtU_setFnPercentDoneW(m_pObj,  callbackObj);
			m_percentDoneCb = callbackObj;
		}

		/// <summary>
		/// Same pattern; the stored delegate receives name and value strings marshalled from wide
		/// native strings.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{ CkMhtU_setFnProgressInfoW(m_pObj,  callbackObj);
			m_progressInfoCb = callbackObj;
		}

		/// <summary>
		/// Same pattern for the delegate that receives an integer task id.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{ CkMhtU_setFnTaskIdCompletedW(m_pObj,  callbackObj);
			m_taskIdCompletedCb = callbackObj;
		}

		/// <summary>
		/// Same pattern for the delegate that receives a single string.
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{ CkMhtU_setFnTextDataW(m_pObj,  callbackObj);
			m_textDataCb = callbackObj;
		}

		/// <summary>
		/// abort is an out parameter marshalled as a 4-byte Win32 BOOL, so the handler must assign
		/// it before returning, as C# requires.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// pctDone is marshalled as a 32-bit int; abort follows the same out BOOL rule as
		/// AbortCheck.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		/// <summary>
		/// Both arguments arrive as null-terminated UTF-16 strings converted to managed strings for
		/// the call.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);
		/// <summary>
		/// The task id is a plain int with no explicit marshalling attribute.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);
		/// <summary>
		/// data arrives as a UTF-16 native string converted to a managed string.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]string data);
		/// <summary>
		/// The bool pattern used by the properties below: a native value of 0 reads as false and
		/// any nonzero value, for example 1 or 2, reads as true; assigning true writes 1 and false
		/// writes 0.
		/// </summary>
		public bool AbortCurrent {
			get { return CkMhtU_getAbortCurrentW(m_pObj) != 0; }
			set { CkMhtU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The string pattern used below: the getter converts the returned pointer through
		/// ckFromUni, and the setter passes the managed string as UTF-16.
		/// </summary>
		public string BaseUrl {
			get { return ckFromUni(CkMhtU_baseUrlW(m_pObj)); }
			set { CkMhtU_putBaseUrlW(m_pObj, value); }
		}

		/// <summary>
		/// The int is passed through unchanged; no range check or unit conversion happens on the
		/// managed side.
		/// </summary>
		public int ConnectTimeout {
			get { return CkMhtU_getConnectTimeoutW(m_pObj); }
			set { CkMhtU_putConnectTimeoutW(m_pObj, value); }
		}

		public string DebugHtmlAfter {
			get { return ckFromUni(CkMhtU_debugHtmlAfterW(m_pObj)); }
			set { CkMhtU_putDebugHtmlAfterW(m_pObj, value); }
		}

		public string DebugHtmlBefore {
			get { return ckFromUni(CkMhtU_debugHtmlBeforeW(m_pObj)); }
			set { CkMhtU_putDebugHtmlBeforeW(m_pObj, value); }
		}

		public string DebugLogFilePath {
			get { return ckFromUni(CkMhtU_debugLogFilePathW(m_pObj)); }
			set { CkMhtU_putDebugLogFilePathW(m_pObj, value); }
		}

		public bool DebugTagCleaning {
			get { return CkMhtU_getDebugTagCleaningW(m_pObj) != 0; }
			set { CkMhtU_putDebugTagCleaningW(m_pObj, value ? 1 : 0); }
		}

		public bool EmbedImages {
			get { return CkMhtU_getEmbedImagesW(m_pObj) != 0; }
			set { CkMhtU_putEmbedImagesW(m_pObj, value ? 1 : 0); }
		}

		public bool EmbedLocalOnly {
			get { return CkMhtU_getEmbedLocalOnlyW(m_pObj) != 0; }
			set { CkMhtU_putEmbedLocalOnlyW(m_pObj, value ? 1 : 0); }
		}

		public bool FetchFromCache {
			get { return CkMhtU_getFetchFromCacheW(m_pObj) != 0; }
			set { CkMhtU_putFetchFromCacheW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Passed through unchanged in both directions, with no validation here.
		/// </summary>
		public int HeartbeatMs {
			get { return CkMhtU_getHeartbeatMsW(m_pObj); }
			set { CkMhtU_putHeartbeatMsW(m_pObj, value); }
		}

		public bool IgnoreMustRevalidate {
			get { return CkMhtU_getIgnoreMustRevalidateW(m_pObj) != 0; }
			set { CkMhtU_putIgnoreMustRevalidateW(m_pObj, value ? 1 : 0); }
		}

		public bool IgnoreNoCache {
			get { return CkMhtU_getIgnoreNoCacheW(m_pObj) != 0; }
			set { CkMhtU_putIgnoreNoCacheW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Read-only: only a get accessor exists, matching the absence of a put entry point.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkMhtU_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			get { return ckFromUni(CkMhtU_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			get { return ckFromUni(CkMhtU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Unlike the error text properties, this status can also be written, with true sent as 1
		/// and false as 0.
		/// </summary>
		public bool LastMethodSuccess {
			get { return CkMhtU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkMhtU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		public bool NoScripts {
			get { return CkMhtU_getNoScriptsW(m_pObj) != 0; }
			set { CkMhtU_putNoScriptsW(m_pObj, value ? 1 : 0); }
		}

		public bool NtlmAuth {
			get { return CkMhtU_getNtlmAuthW(m_pObj) != 0; }
			set { CkMhtU_putNtlmAuthW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Passed through unchanged; any limits on the value are left to the native side.
		/// </summary>
		public int NumCacheLevels {
			get { return CkMhtU_getNumCacheLevelsW(m_pObj); }
			set { CkMhtU_putNumCacheLevelsW(m_pObj, value); }
		}

		/// <summary>
		/// Read-only count, with no setter.
		/// </summary>
		public int NumCacheRoots {
			get { return CkMhtU_getNumCacheRootsW(m_pObj); }
		}

		public bool PreferIpv6 {
			get { return CkMhtU_getPreferIpv6W(m_pObj) != 0; }
			set { CkMhtU_putPreferIpv6W(m_pObj, value ? 1 : 0); }
		}

		public bool PreferMHTScripts {
			get { return CkMhtU_getPreferMHTScriptsW(m_pObj) != 0; }
			set { CkMhtU_putPreferMHTScriptsW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The getter returns whatever string the native object currently holds, converted by
		/// ckFromUni.
		/// </summary>
		public string Proxy {
			get { return ckFromUni(CkMhtU_proxyW(m_pObj)); }
			set { CkMhtU_putProxyW(m_pObj, value); }
		}

		public string ProxyLogin {
			get { return ckFromUni(CkMhtU_proxyLoginW(m_pObj)); }
			set { CkMhtU_putProxyLoginW(m_pObj, value); }
		}

		public string ProxyPassword {
			get { return ckFromUni(CkMhtU_proxyPasswordW(m_pObj)); }
			set { CkMhtU_putProxyPasswordW(m_pObj, value); }
		}

		/// <summary>
		/// Passed through unchanged, like ConnectTimeout.
		/// </summary>
		public int ReadTimeout {
			get { return CkMhtU_getReadTimeoutW(m_pObj); }
			set { CkMhtU_putReadTimeoutW(m_pObj, value); }
		}

		public bool RequireSslCertVerify {
			get { return CkMhtU_getRequireSslCertVerifyW(m_pObj) != 0; }
			set { CkMhtU_putRequireSslCertVerifyW(m_pObj, value ? 1 : 0); }
		}

		public string SocksHostname {
			get { return ckFromUni(CkMhtU_socksHostnameW(m_pObj)); }
			set { CkMhtU_putSocksHostnameW(m_pObj, value); }
		}

		public string SocksPassword {
			get { return ckFromUni(CkMhtU_socksPasswordW(m_pObj)); }
			set { CkMhtU_putSocksPasswordW(m_pObj, value); }
		}

		/// <summary>
		/// The port is an int passed as given, with no range check here.
		/// </summary>
		public int SocksPort {
			get { return CkMhtU_getSocksPortW(m_pObj); }
			set { CkMhtU_putSocksPortW(m_pObj, value); }
		}

		public string SocksUsername {
			get { return ckFromUni(CkMhtU_socksUsernameW(m_pObj)); }
			set { CkMhtU_putSocksUsernameW(m_pObj, value); }
		}

		/// <summary>
		/// Passed through unchanged; this wrapper does not restrict which values are accepted.
		/// </summary>
		public int SocksVersion {
			get { return CkMhtU_getSocksVersionW(m_pObj); }
			set { CkMhtU_putSocksVersionW(m_pObj, value); }
		}

		public bool UnpackDirect {
			get { return CkMhtU_getUnpackDirectW(m_pObj) != 0; }
			set { CkMhtU_putUnpackDirectW(m_pObj, value ? 1 : 0); }
		}

		public bool UnpackUseRelPaths {
			get { return CkMhtU_getUnpackUseRelPathsW(m_pObj) != 0; }
			set { CkMhtU_putUnpackUseRelPathsW(m_pObj, value ? 1 : 0); }
		}

		public bool UpdateCache {
			get { return CkMhtU_getUpdateCacheW(m_pObj) != 0; }
			set { CkMhtU_putUpdateCacheW(m_pObj, value ? 1 : 0); }
		}

		public bool UseCids {
			get { return CkMhtU_getUseCidsW(m_pObj) != 0; }
			set { CkMhtU_putUseCidsW(m_pObj, value ? 1 : 0); }
		}

		public bool UseFilename {
			get { return CkMhtU_getUseFilenameW(m_pObj) != 0; }
			set { CkMhtU_putUseFilenameW(m_pObj, value ? 1 : 0); }
		}

		public bool UseIEProxy {
			get { return CkMhtU_getUseIEProxyW(m_pObj) != 0; }
			set { CkMhtU_putUseIEProxyW(m_pObj, value ? 1 : 0); }
		}

		public bool UseInline {
			get { return CkMhtU_getUseInlineW(m_pObj) != 0; }
			set { CkMhtU_putUseInlineW(m_pObj, value ? 1 : 0); }
		}

		public bool VerboseLogging {
			get { return CkMhtU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkMhtU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// Read-only string.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkMhtU_versionW(m_pObj)); }
		}

		public string WebSiteLogin {
			get { return ckFromUni(CkMhtU_webSiteLoginW(m_pObj)); }
			set { CkMhtU_putWebSiteLoginW(m_pObj, value); }
		}

		public string WebSiteLoginDomain {
			get { return ckFromUni(CkMhtU_webSiteLoginDomainW(m_pObj)); }
			set { CkMhtU_putWebSiteLoginDomainW(m_pObj, value); }
		}

		public string WebSitePassword {
			get { return ckFromUni(CkMhtU_webSitePasswordW(m_pObj)); }
			set { CkMhtU_putWebSitePasswordW(m_pObj, value); }
		}

		/// <summary>
		/// Void wrapper, so the caller gets no result from this call.
		/// </summary>
		public void AddCacheRoot(string dir)
		{
			CkMhtU_AddCacheRootW(m_pObj, dir);
		}

		/// <summary>
		/// Both strings are forwarded as given; like the other void wrappers, it returns nothing.
		/// </summary>
		public void AddCustomHeader(string name, string value)
		{
			CkMhtU_AddCustomHeaderW(m_pObj, name, value);
		}

		public void AddExternalStyleSheet(string url)
		{
			CkMhtU_AddExternalStyleSheetW(m_pObj, url);
		}

		public void ClearCustomHeaders()
		{
			CkMhtU_ClearCustomHeadersW(m_pObj);
		}

		/// <summary>
		/// The pattern string is forwarded unchanged, with no parsing or validation on the managed
		/// side.
		/// </summary>
		public void ExcludeImagesMatching(string pattern)
		{
			CkMhtU_ExcludeImagesMatchingW(m_pObj, pattern);
		}

		/// <summary>
		/// Maps the native int status to bool: 0 gives false and any other value, for example 1,
		/// gives true.
		/// </summary>
		public bool GetAndSaveEML(string url_or_htmlFilepath, string emlPath)
		{
			int retVal = CkMhtU_GetAndSaveEMLW(m_pObj, url_or_htmlFilepath, emlPath);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Returns null when the native call yields a zero handle, so callers must check for null
		/// before using the Task.
		/// </summary>
		public Task GetAndSaveEMLAsync(string url_or_htmlFilepath, string emlPath)
		{
			IntPtr tmp = CkMhtU_GetAndSaveEMLAsyncW(m_pObj, url_or_htmlFilepath, emlPath);
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Task(tmp);
		}

		/// <summary>
		/// Same status mapping as GetAndSaveEML.
		/// </summary>
		public bool GetAndSaveMHT(string url_or_htmlFilepath, string mhtPath)
		{
			int retVal = CkMhtU_GetAndSaveMHTW(m_pObj, url_or_htmlFilepath, mhtPath);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Same null-on-zero-handle rule as the other Async wrappers.
		/// </summary>
		public Task GetAndSaveMHTAsync(string url_or_htmlFilepath, string mhtPath)
		{
			IntPtr tmp = CkMhtU_GetAndSaveMHTAsyncW(m_pObj, url_or_htmlFilepath, mhtPath);
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Task(tmp);
		}

		/// <summary>
		/// Three strings are passed in order, and the compiler cannot catch a swap of two string
		/// arguments, so the caller must keep the order.
		/// </summary>
		public bool GetAndZipEML(string url_or_htmlFilepath, string zipEntryFilename, string zipFilename)
		{
			int retVal = CkMhtU_GetAndZipEMLW(m_pObj, url_or_htmlFilepath, zipEntryFilename, zipFilename);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Null on a zero handle; otherwise the handle is wrapped in a new Task.
		/// </summary>
		public Task GetAndZipEMLAsync(string url_or_htmlFilepath, string zipEntryFilename, string zipFilename)
		{
			IntPtr tmp = CkMhtU_GetAndZipEMLAsyncW(m_pObj, url_or_htmlFilepath, zipEntryFilename, zipFilename);
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Task(tmp);
		}

		/// <summary>
		/// Same argument order and status mapping as GetAndZipEML.
		/// </summary>
		public bool GetAndZipMHT(string url_or_htmlFilepath, string zipEntryFilename, string zipFilename)
		{
			int retVal = CkMhtU_GetAndZipMHTW(m_pObj, url_or_htmlFilepath, zipEntryFilename, zipFilename);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Same null check as the other Async wrappers.
		/// </summary>
		public Task GetAndZipMHTAsync(string url_or_htmlFilepath, string zipEntryFilename, string zipFilename)
		{
			IntPtr tmp = CkMhtU_GetAndZipMHTAsyncW(m_pObj, url_or_htmlFilepath, zipEntryFilename, zipFilename);
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Task(tmp);
		}

		/// <summary>
		/// The index reaches the native call unchecked, so any validation and out-of-range
		/// behaviour belong to the native side.
		/// </summary>
		public string GetCacheRoot(int index)
		{
			IntPtr tmp = CkMhtU_getCacheRootW(m_pObj, index);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Returns the converted native string directly; no bool status is returned alongside it.
		/// </summary>
		public string GetEML(string url_or_htmlFilepath)
		{
			IntPtr tmp = CkMhtU_getEMLW(m_pObj, url_or_htmlFilepath);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Null when the native call returns a zero handle.
		/// </summary>
		public Task GetEMLAsync(string url_or_htmlFilepath)
		{
			IntPtr tmp = CkMhtU_GetEMLAsyncW(m_pObj, url_or_htmlFilepath);
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Task(tmp);
		}

		/// <summary>
		/// Same conversion path as GetEML, through ckFromUni.
		/// </summary>
		public string GetMHT(string url_or_htmlFilepath)
		{
			IntPtr tmp = CkMhtU_getMHTW(m_pObj, url_or_htmlFilepath);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Null on a zero handle, otherwise a Task around it.
		/// </summary>
		public Task GetMHTAsync(string url_or_htmlFilepath)
		{
			IntPtr tmp = CkMhtU_GetMHTAsyncW(m_pObj, url_or_htmlFilepath);
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Task(tmp);
		}

		/// <summary>
		/// The whole HTML text is marshalled as one UTF-16 string, and the result comes back
		/// through ckFromUni.
		/// </summary>
		public string HtmlToEML(string htmlText)
		{
			IntPtr tmp = CkMhtU_htmlToEMLW(m_pObj, htmlText);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Null on a zero handle.
		/// </summary>
		public Task HtmlToEMLAsync(string htmlText)
		{
			IntPtr tmp = CkMhtU_HtmlToEMLAsyncW(m_pObj, htmlText);
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Task(tmp);
		}

		/// <summary>
		/// Maps the native status to bool, with 0 giving false.
		/// </summary>
		public bool HtmlToEMLFile(string html, string emlFilename)
		{
			int retVal = CkMhtU_HtmlToEMLFileW(m_pObj, html, emlFilename);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Null on a zero handle.
		/// </summary>
		public Task HtmlToEMLFileAsync(string html, string emlFilename)
		{
			IntPtr tmp = CkMhtU_HtmlToEMLFileAsyncW(m_pObj, html, emlFilename);
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Task(tmp);
		}

		/// <summary>
		/// Same conversion path as HtmlToEML.
		/// </summary>
		public string HtmlToMHT(string htmlText)
		{
			IntPtr tmp = CkMhtU_htmlToMHTW(m_pObj, htmlText);
			return ckFromUni(tmp);
		}

		/// <summary>
		/// Null on a zero handle.
		/// </summary>
		public Task HtmlToMHTAsync(string htmlText)
		{
			IntPtr tmp = CkMhtU_HtmlToMHTAsyncW(m_pObj, htmlText);
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Task(tmp);
		}

		/// <summary>
		/// 0 from the native call gives false; any other value gives true.
		/// </summary>
		public bool HtmlToMHTFile(string html, string mhtFilename)
		{
			int retVal = CkMhtU_HtmlToMHTFileW(m_pObj, html, mhtFilename);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Null on a zero handle.
		/// </summary>
		public Task HtmlToMHTFileAsync(string html, string mhtFilename)
		{
			IntPtr tmp = CkMhtU_HtmlToMHTFileAsyncW(m_pObj, html, mhtFilename);
			if (tmp == IntPtr.Zero) {
				return null;
			}
			return new Task(tmp);
		}

		/// <summary>
		/// Maps the native int to bool with the same zero test as the other status wrappers.
		/// </summary>
		public bool IsUnlocked()
		{
			int retVal = CkMhtU_IsUnlockedW(m_pObj);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Void wrapper: the name is forwarded, and nothing reports whether a header was removed.
		/// </summary>
		public void RemoveCustomHeader(string name)
		{
			CkMhtU_RemoveCustomHeaderW(m_pObj, name);
		}

		/// <summary>
		/// Void wrapper with no arguments beyond the handle.
		/// </summary>
		public void RestoreDefaults()
		{
			CkMhtU_RestoreDefaultsW(m_pObj);
		}

		/// <summary>
		/// The path is forwarded unchanged; 0 from the native side becomes false.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int retVal = CkMhtU_SaveLastErrorW(m_pObj, path);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Returns false only when the native call returns 0.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			int retVal = CkMhtU_UnlockComponentW(m_pObj, unlockCode);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The four string arguments are forwarded in this order, and the compiler cannot detect
		/// two of them being swapped, so callers must keep the order.
		/// </summary>
		public bool UnpackMHT(string mhtFilename, string unpackDir, string htmlFilename, string partsSubDir)
		{
			int retVal = CkMhtU_UnpackMHTW(m_pObj, mhtFilename, unpackDir, htmlFilename, partsSubDir);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Same argument layout and status mapping as UnpackMHT, except that the first argument is
		/// the string content passed in directly.
		/// </summary>
		public bool UnpackMHTString(string mhtString, string unpackDir, string htmlFilename, string partsSubDir)
		{
			int retVal = CkMhtU_UnpackMHTStringW(m_pObj, mhtString, unpackDir, htmlFilename, partsSubDir);
			return (retVal == 0) ? false : true;
		}
	}
}
