/*
 * Wraps one native OAuth2 object that is reached through an opaque handle. Every property and
 * method forwards to an export of the chilkatMono-9_5_0 library and passes that handle as the
 * first argument. Strings come back as UTF-16 pointers and are turned into managed strings by
 * ckFromUni, and booleans cross the boundary as ints where 0 means false. Each callback delegate
 * is kept in a field and also registered with native code. disposeUnmanaged releases the handle at
 * most once, and both the finalizer and any other caller of it share that guard.
 */
using System;
using System.Runtime.InteropServices;
#pragma warning disable 0219, 0414
namespace Chilkat {
	/// <summary>
	/// Holds no OAuth2 state of its own. Each getter reads live from the native object, so a value
	/// can change between reads after Monitor, RefreshAccessToken or their async forms run.
	/// </summary>
	public class OAuth2 : CkObject  {
		/// <summary>
		/// True while this wrapper still owns m_pObj and must release it. Both constructors set it,
		/// and disposeUnmanaged clears it before calling native dispose, so a second call does
		/// nothing.
		/// </summary>
		private bool m_needDisposal; 
		/// <summary>
		/// Native handle passed to every export. It becomes IntPtr.Zero after disposal, so any
		/// later property or method call hands a zero handle to native code.
		/// </summary>
		private IntPtr m_pObj;
		/// <summary>
		/// The five delegate fields keep the registered callbacks reachable from this object.
		/// Native code holds only a function pointer that the marshaler made from the delegate, and
		/// that pointer is usable only while the delegate is not collected.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		private PercentDone m_percentDoneCb;
		private ProgressInfo m_progressInfoCb;
		private TaskIdCompleted m_taskIdCompletedCb;
		private TextData m_textDataCb;
		#region DllImports
		/// <summary>
		/// CharSet.Unicode makes string arguments marshal as UTF-16, which matches the W-suffixed
		/// exports and the LPWStr callback parameters below.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_Create2W(int bCallbackOwned);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_DisposeW(IntPtr pObj);

		/// <summary>
		/// The getter returns IntPtr instead of string, so the marshaler does not take over or free
		/// the returned buffer; ckFromUni copies it into a managed string.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_accessTokenW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putAccessTokenW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_accessTokenResponseW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_getAuthFlowStateW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_authorizationEndpointW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putAuthorizationEndpointW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_clientIdW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putClientIdW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_clientSecretW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putClientSecretW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_getCodeChallengeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putCodeChallengeW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_codeChallengeMethodW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putCodeChallengeMethodW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putDebugLogFilePathW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_failureInfoW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_lastErrorHtmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_lastErrorTextW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_lastErrorXmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_getListenPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putListenPortW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_getListenPortRangeEndW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putListenPortRangeEndW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_localHostW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putLocalHostW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_redirectAllowHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putRedirectAllowHtmlW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_redirectDenyHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putRedirectDenyHtmlW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_refreshTokenW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putRefreshTokenW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_resourceW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putResourceW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_scopeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putScopeW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_tokenEndpointW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putTokenEndpointW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_tokenTypeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putTokenTypeW(IntPtr pObj, string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_versionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_CancelW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_getRedirectRequestParamW(IntPtr pObj, string paramName);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_MonitorW(IntPtr pObj);

		/// <summary>
		/// Returns a native task handle, or IntPtr.Zero, which MonitorAsync turns into null.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_MonitorAsyncW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_RefreshAccessTokenW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_RefreshAccessTokenAsyncW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_SaveLastErrorW(IntPtr pObj, string path);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_SleepMsW(IntPtr pObj, int millisec);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth2U_startAuthW(IntPtr pObj);

		/// <summary>
		/// Takes the raw handle of a socket wrapper, obtained through its getImpl, rather than a
		/// managed object.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkOAuth2U_UseConnectionW(IntPtr pObj, IntPtr sock);

		/// <summary>
		/// The delegate is marshaled to a function pointer at call time; the matching setter also
		/// stores the delegate in a field so that pointer stays usable.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth2U_setFnTextDataW(IntPtr pObj, TextData delegateFn);
		#endregion

		/// <summary>
		/// Creates a new native object and marks it as owned, so disposal will release it.
		/// </summary>
		public OAuth2()
		{
			m_pObj = CkOAuth2U_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native pointer and also takes ownership of it: disposeUnmanaged will
		/// release it, so the pointer must not be released elsewhere as well. No check is made
		/// here, so IntPtr.Zero is accepted as is.
		/// </summary>
		public OAuth2(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Clears the ownership flag and zeroes the field before calling native dispose. Because of
		/// that order, a repeated call, for example an explicit one followed by the finalizer,
		/// finds the flag false and skips the release.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) 
			{
				m_needDisposal = false;
				// Copies the handle so the field can be zeroed first and the native object freed
				// through the copy.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkOAuth2U_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Runs when the object is collected without an earlier disposal; because of the flag, it
		/// releases the handle only if nothing else has.
		/// </summary>
		~OAuth2()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Exposes the raw handle so other wrappers can pass this object to native calls. It is
		/// valid only until disposal, after which it returns IntPtr.Zero.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// Stores the delegate before registering it so the field reference exists by the time
		/// native code can invoke it. Replacing the callback overwrites the field, and the old
		/// delegate becomes collectible.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkOAuth2U_setFnAbortCheckW(m_pObj, callbackObj);
		}

		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkOAuth2U_setFnPercentDoneW(m_pObj, callbackObj);
		}

		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkOAuth2U_setFnProgressInfoW(m_pObj, callbackObj);
		}

		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkOAuth2U_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkOAuth2U_setFnTextDataW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Writable, so a token saved from an earlier session can be set directly. Reading goes to
		/// the native object each time.
		/// </summary>
		public string AccessToken {
			get { return ckFromUni(CkOAuth2U_accessTokenW(m_pObj)); }
			set { CkOAuth2U_putAccessTokenW(m_pObj, value); }
		}

		/// <summary>
		/// Read-only: there is no setter export, and the value is only read from the native object.
		/// </summary>
		public string AccessTokenResponse {
			get { return ckFromUni(CkOAuth2U_accessTokenResponseW(m_pObj)); }
		}

		/// <summary>
		/// Raw integer state from native code, read fresh on each access so it can be polled while
		/// an async Monitor runs.
		/// </summary>
		public int AuthFlowState {
			get { return CkOAuth2U_getAuthFlowStateW(m_pObj); }
		}

		public string AuthorizationEndpoint {
			get { return ckFromUni(CkOAuth2U_authorizationEndpointW(m_pObj)); }
			set { CkOAuth2U_putAuthorizationEndpointW(m_pObj, value); }
		}

		public string ClientId {
			get { return ckFromUni(CkOAuth2U_clientIdW(m_pObj)); }
			set { CkOAuth2U_putClientIdW(m_pObj, value); }
		}

		public string ClientSecret {
			get { return ckFromUni(CkOAuth2U_clientSecretW(m_pObj)); }
			set { CkOAuth2U_putClientSecretW(m_pObj, value); }
		}

		/// <summary>
		/// Maps true to 1 and false to 0 when writing; reading treats any nonzero value as true.
		/// </summary>
		public bool CodeChallenge {
			get { return (CkOAuth2U_getCodeChallengeW(m_pObj) != 0); }
			set { CkOAuth2U_putCodeChallengeW(m_pObj, value ? 1 : 0); }
		}

		public string CodeChallengeMethod {
			get { return ckFromUni(CkOAuth2U_codeChallengeMethodW(m_pObj)); }
			set { CkOAuth2U_putCodeChallengeMethodW(m_pObj, value); }
		}

		public string DebugLogFilePath {
			get { return ckFromUni(CkOAuth2U_debugLogFilePathW(m_pObj)); }
			set { CkOAuth2U_putDebugLogFilePathW(m_pObj, value); }
		}

		public string FailureInfo {
			get { return ckFromUni(CkOAuth2U_failureInfoW(m_pObj)); }
		}

		public string LastErrorHtml {
			get { return ckFromUni(CkOAuth2U_lastErrorHtmlW(m_pObj)); }
		}

		public string LastErrorText {
			get { return ckFromUni(CkOAuth2U_lastErrorTextW(m_pObj)); }
		}

		public string LastErrorXml {
			get { return ckFromUni(CkOAuth2U_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Settable as well as readable, and stored in the native object like the other flags.
		/// </summary>
		public bool LastMethodSuccess {
			get { return (CkOAuth2U_getLastMethodSuccessW(m_pObj) != 0); }
			set { CkOAuth2U_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}

		/// <summary>
		/// The port is passed through with no range check here; validation, if any, happens in
		/// native code.
		/// </summary>
		public int ListenPort {
			get { return CkOAuth2U_getListenPortW(m_pObj); }
			set { CkOAuth2U_putListenPortW(m_pObj, value); }
		}

		/// <summary>
		/// Plain int pass-through like ListenPort. No ordering between the two values is enforced
		/// in this wrapper.
		/// </summary>
		public int ListenPortRangeEnd {
			get { return CkOAuth2U_getListenPortRangeEndW(m_pObj); }
			set { CkOAuth2U_putListenPortRangeEndW(m_pObj, value); }
		}

		public string LocalHost {
			get { return ckFromUni(CkOAuth2U_localHostW(m_pObj)); }
			set { CkOAuth2U_putLocalHostW(m_pObj, value); }
		}

		public string RedirectAllowHtml {
			get { return ckFromUni(CkOAuth2U_redirectAllowHtmlW(m_pObj)); }
			set { CkOAuth2U_putRedirectAllowHtmlW(m_pObj, value); }
		}

		public string RedirectDenyHtml {
			get { return ckFromUni(CkOAuth2U_redirectDenyHtmlW(m_pObj)); }
			set { CkOAuth2U_putRedirectDenyHtmlW(m_pObj, value); }
		}

		public string RefreshToken {
			get { return ckFromUni(CkOAuth2U_refreshTokenW(m_pObj)); }
			set { CkOAuth2U_putRefreshTokenW(m_pObj, value); }
		}

		public string Resource {
			get { return ckFromUni(CkOAuth2U_resourceW(m_pObj)); }
			set { CkOAuth2U_putResourceW(m_pObj, value); }
		}

		public string Scope {
			get { return ckFromUni(CkOAuth2U_scopeW(m_pObj)); }
			set { CkOAuth2U_putScopeW(m_pObj, value); }
		}

		public string TokenEndpoint {
			get { return ckFromUni(CkOAuth2U_tokenEndpointW(m_pObj)); }
			set { CkOAuth2U_putTokenEndpointW(m_pObj, value); }
		}

		public string TokenType {
			get { return ckFromUni(CkOAuth2U_tokenTypeW(m_pObj)); }
			set { CkOAuth2U_putTokenTypeW(m_pObj, value); }
		}

		public bool VerboseLogging {
			get { return (CkOAuth2U_getVerboseLoggingW(m_pObj) != 0); }
			set { CkOAuth2U_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		public string Version {
			get { return ckFromUni(CkOAuth2U_versionW(m_pObj)); }
		}


		/// <summary>
		/// MarshalAs Bool maps to a 4-byte Win32 BOOL; the out parameter lets the callback write an
		/// abort flag back to native code.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)]out bool abort);

		/// <summary>
		/// The percent arrives as a 32-bit int, and abort is returned the same way as in
		/// AbortCheck.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)]int pctDone, [MarshalAs(UnmanagedType.Bool)]out bool abort);

		/// <summary>
		/// Both strings arrive as null-terminated UTF-16 pointers, and the marshaler copies them
		/// into managed strings for the call.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string value);

		/// <summary>
		/// The task id uses default int marshaling, so it is a plain 32-bit value.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);

		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]string data);

		
		// method: bool Cancel()
		public bool Cancel()
		{
			
			// Native success is an int; any nonzero value maps to true.
			int retVal = CkOAuth2U_CancelW(m_pObj);
			return (retVal == 0) ? false : true;
		}

		
		// method: string GetRedirectRequestParam(string paramName)
		public string GetRedirectRequestParam(string paramName)
		{
			
			// The parameter name is passed as UTF-16; the returned pointer is copied by ckFromUni.
			IntPtr retUtf16 = CkOAuth2U_getRedirectRequestParamW(m_pObj, paramName);
			return ckFromUni(retUtf16);
		}

		
		// method: bool Monitor()
		public bool Monitor()
		{
			
			// Synchronous form: the call returns only when the native Monitor call returns, and
			// any nonzero result is treated as success.
			int retVal = CkOAuth2U_MonitorW(m_pObj);
			return (retVal == 0) ? false : true;
		}

		
		// method: Task MonitorAsync()
		public Task MonitorAsync()
		{
			// Native code returns a task handle; a zero handle yields null instead of a wrapper,
			// so callers must check for null before using the Task.
			IntPtr retObj = CkOAuth2U_MonitorAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; }
		    return new Task(retObj);
		}

		
		// method: bool RefreshAccessToken()
		public bool RefreshAccessToken()
		{
			
			// Blocking refresh; nonzero means success. The outcome is then read through properties
			// such as AccessToken and LastErrorText.
			int retVal = CkOAuth2U_RefreshAccessTokenW(m_pObj);
			return (retVal == 0) ? false : true;
		}

		
		// method: Task RefreshAccessTokenAsync()
		public Task RefreshAccessTokenAsync()
		{
			// Same null-on-zero rule as MonitorAsync: a Task object is built around the handle
			// only when native code returned one.
			IntPtr retObj = CkOAuth2U_RefreshAccessTokenAsyncW(m_pObj);
			if (retObj == IntPtr.Zero) { return null; }
		    return new Task(retObj);
		}

		
		// method: bool SaveLastError(string path)
		public bool SaveLastError(string path)
		{
			
			// The path string goes to native code as UTF-16, and the int result maps to bool as in
			// the other methods.
			int retVal = CkOAuth2U_SaveLastErrorW(m_pObj, path);
			return (retVal == 0) ? false : true;
		}

		
		// method: void SleepMs(int millisec)
		public void SleepMs(int millisec)
		{
			
			// The millisecond count is passed unchanged; no negative or zero check is done here.
			CkOAuth2U_SleepMsW(m_pObj, millisec);
		}

		
		// method: string StartAuth()
		public string StartAuth()
		{
			
			// Returns a string built by ckFromUni from the native UTF-16 result.
			IntPtr retUtf16 = CkOAuth2U_startAuthW(m_pObj);
			return ckFromUni(retUtf16);
		}

		
		// method: bool UseConnection(Socket sock)
		public bool UseConnection(Socket sock)
		{
			
			// A null socket is sent as IntPtr.Zero instead of calling getImpl on null, so this
			// line raises no NullReferenceException and native code receives a zero handle.
			int retVal = CkOAuth2U_UseConnectionW(m_pObj, (sock == null) ? System.IntPtr.Zero : sock.getImpl());
			return (retVal == 0) ? false : true;
		}
	}
}
