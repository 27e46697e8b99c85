using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// A SOCKS 4/5 Proxy. Includes support for authenticated SOCKS5.
	/// </summary>
	public class SocksProxy : CkObject {
		private bool m_needDisposal;
		private IntPtr m_pObj;
		private Chilkat.SocksProxy.AbortCheck m_abortCheckCb;
		private Chilkat.SocksProxy.ProgressInfo m_progressInfoCb;

		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_Create2W", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_Create2W(int bCallbackOwned);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_DisposeW", CharSet = CharSet.Unicode)]
        private static extern void CkSocksProxyU_DisposeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_getAllowUnauthenticatedSocks5W", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_getAllowUnauthenticatedSocks5W(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_putAllowUnauthenticatedSocks5W", CharSet = CharSet.Unicode)]
        private static extern void CkSocksProxyU_putAllowUnauthenticatedSocks5W(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_getAuthenticatedSocks5W", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_getAuthenticatedSocks5W(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_clientIpW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_clientIpW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_getClientPortW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_getClientPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_getConnectionPendingW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_getConnectionPendingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        private static extern void CkSocksProxyU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_lastErrorTextW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_lastErrorXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_listenBindIpAddressW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_listenBindIpAddressW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_putListenBindIpAddressW", CharSet = CharSet.Unicode)]
        private static extern void CkSocksProxyU_putListenBindIpAddressW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_loginW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_loginW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_outboundBindIpAddressW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_outboundBindIpAddressW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_putOutboundBindIpAddressW", CharSet = CharSet.Unicode)]
        private static extern void CkSocksProxyU_putOutboundBindIpAddressW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_getOutboundBindPortW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_getOutboundBindPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_putOutboundBindPortW", CharSet = CharSet.Unicode)]
        private static extern void CkSocksProxyU_putOutboundBindPortW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_passwordW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_passwordW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_serverIpW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_serverIpW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_getServerPortW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_getServerPortW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_getSocksVersionW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_getSocksVersionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        private static extern void CkSocksProxyU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_versionW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_versionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_AllowConnectionW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_AllowConnectionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_getTunnelsXmlW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkSocksProxyU_getTunnelsXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_InitializeW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_InitializeW(IntPtr pObj, int port);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_ProceedSocks5W", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_ProceedSocks5W(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_RejectConnectionW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_RejectConnectionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_StopAllTunnelsW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_StopAllTunnelsW(IntPtr pObj, int maxWaitMs);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_UnlockComponentW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_UnlockComponentW(IntPtr pObj, string unlockCode);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_WaitForConnectionW", CharSet = CharSet.Unicode)]
        private static extern int CkSocksProxyU_WaitForConnectionW(IntPtr pObj, int maxWaitMs);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_setFnAbortCheckW", CharSet = CharSet.Unicode)]
        private static extern void CkSocksProxyU_setFnAbortCheckW(IntPtr pObj, Chilkat.SocksProxy.AbortCheck delegateFn);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkSocksProxyU_setFnProgressInfoW", CharSet = CharSet.Unicode)]
        private static extern void CkSocksProxyU_setFnProgressInfoW(IntPtr pObj, Chilkat.SocksProxy.ProgressInfo delegateFn);

		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

		
		public SocksProxy() {
			m_pObj = CkSocksProxyU_Create2W(1);
			m_needDisposal = true;
			
		}

		public SocksProxy(IntPtr p) {
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
		    if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
			    CkSocksProxyU_DisposeW(tmp);
			}
		}

		~SocksProxy()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// For internal use.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// Registers a callback for asynchronous operations. The function will
		/// be called periodically so that the calling application can
		/// determine if the asynchronous operation should be aborted. (Not
		/// always the case. Look at the synchronous method options to see if
		/// the callback is pertinent.)
		/// </summary>
		public void setAbortCheckCb(Chilkat.SocksProxy.AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkSocksProxyU_setFnAbortCheckW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Registers a callback to provide continuous progress information.
		/// </summary>
		public void setProgressInfoCb(Chilkat.SocksProxy.ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkSocksProxyU_setFnProgressInfoW(m_pObj,callbackObj);
		}

		/// <summary>
		/// When true, clients may omit specifying the login/password during SOCKS5
		/// authentication.
		/// </summary>
		public bool AllowUnauthenticatedSocks5 {
			get {
				return CkSocksProxyU_getAllowUnauthenticatedSocks5W(m_pObj) != 0;
			}
			set {
				CkSocksProxyU_putAllowUnauthenticatedSocks5W(m_pObj,value?1:0);
			}
		}

		/// <summary>
		/// The value for authenticated Socks5 connections.
		/// </summary>
		public bool AuthenticatedSocks5 {
			get {
				return CkSocksProxyU_getAuthenticatedSocks5W(m_pObj) != 0;
			}
		}

		/// <summary>
		/// The client's IP address for the current connection.
		/// </summary>
		public string ClientIp {
			get {
				return ckFromUni(CkSocksProxyU_clientIpW(m_pObj));
			}
		}

		/// <summary>
		/// The client's IP port for the current connection.
		/// </summary>
		public int ClientPort {
			get {
				return CkSocksProxyU_getClientPortW(m_pObj);
			}
		}

		/// <summary>
		/// Indicates whether a connection has been established. After
		/// listening for a connection, the application should periodically
		/// check this property to determine when a client has connected.
		/// </summary>
		public bool ConnectionPending {
			get {
				return CkSocksProxyU_getConnectionPendingW(m_pObj) != 0;
			}
		}

		/// <summary>
		/// The path of the log file where all SocksProxy activity will be logged
		/// when <b>VerboseLogging</b> is enabled.
		/// </summary>
		public string DebugLogFilePath {
			get {
				return ckFromUni(CkSocksProxyU_debugLogFilePathW(m_pObj));
			}
			set {
				CkSocksProxyU_putDebugLogFilePathW(m_pObj,value);
			}
		}

		/// <summary>
		/// May contain an HTML representation of a failed method call.
		/// </summary>
		public string LastErrorHtml {
			get {
				return ckFromUni(CkSocksProxyU_lastErrorHtmlW(m_pObj));
			}
		}

		/// <summary>
		/// May contain a text representation of a failed method call.
		/// </summary>
		public string LastErrorText {
			get {
				return ckFromUni(CkSocksProxyU_lastErrorTextW(m_pObj));
			}
		}

		/// <summary>
		/// May contain an XML representation of a failed method call.
		/// </summary>
		public string LastErrorXml {
			get {
				return ckFromUni(CkSocksProxyU_lastErrorXmlW(m_pObj));
			}
		}

		/// <summary>
		/// The bind IP address for the listen socket. Typically left empty, but can be set
		/// for non-default local IP address binding. (empty = "0.0.0.0")
		/// </summary>
		public string ListenBindIpAddress {
			get {
				return ckFromUni(CkSocksProxyU_listenBindIpAddressW(m_pObj));
			}
			set {
				CkSocksProxyU_putListenBindIpAddressW(m_pObj,value);
			}
		}

		/// <summary>
		/// The username the client provided during SOCKS5 authentication.
		/// </summary>
		public string Login {
			get {
				return ckFromUni(CkSocksProxyU_loginW(m_pObj));
			}
		}

		/// <summary>
		/// The preferred outgoing bind address to use when connecting to a remote
		/// server on behalf of a proxy client. May be an IP address or a domain name.
		/// If empty, then the default outbound bind address is used.
		/// </summary>
		public string OutboundBindIpAddress {
			get {
				return ckFromUni(CkSocksProxyU_outboundBindIpAddressW(m_pObj));
			}
			set {
				CkSocksProxyU_putOutboundBindIpAddressW(m_pObj,value);
			}
		}

		/// <summary>
		/// The preferred outgoing bind port to use when connecting to a remote
		/// server on behalf of a proxy client. If 0, then the system chooses
		/// the local port number automatically.
		/// </summary>
		public int OutboundBindPort {
			get {
				return CkSocksProxyU_getOutboundBindPortW(m_pObj);
			}
			set {
				CkSocksProxyU_putOutboundBindPortW(m_pObj,value);
			}
		}

		/// <summary>
		/// The password the client provided during SOCKS5 authentication.
		/// </summary>
		public string Password {
			get {
				return ckFromUni(CkSocksProxyU_passwordW(m_pObj));
			}
		}

		/// <summary>
		/// An IP address or hostname of the server to which the client desires to
		/// connect. This is the address received by the proxy and the proxy may
		/// examine it to determine whether it should allow or reject the connection.
		/// </summary>
		public string ServerIp {
			get {
				return ckFromUni(CkSocksProxyU_serverIpW(m_pObj));
			}
		}

		/// <summary>
		/// The port of the server to which the client desires to connect.
		/// </summary>
		public int ServerPort {
			get {
				return CkSocksProxyU_getServerPortW(m_pObj);
			}
		}

		/// <summary>
		/// The client's Socks protocol version: 4 or 5.
		/// </summary>
		public int SocksVersion {
			get {
				return CkSocksProxyU_getSocksVersionW(m_pObj);
			}
		}

		/// <summary>
		/// When true, the SocksProxy object is put into a verbose logging mode and all
		/// method calls are logged to the file described below by <b>DebugLogFilePath</b>.
		/// </summary>
		public bool VerboseLogging {
			get {
				return CkSocksProxyU_getVerboseLoggingW(m_pObj) != 0;
			}
			set {
				CkSocksProxyU_putVerboseLoggingW(m_pObj,value?1:0);
			}
		}

		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get {
				return ckFromUni(CkSocksProxyU_versionW(m_pObj));
			}
		}

		/// <summary>
		/// Allows the connection requested by the client.
		/// </summary>
		public bool AllowConnection()
		{
			int methodResult = CkSocksProxyU_AllowConnectionW(m_pObj);
			return (methodResult != 0);
		}

		/// <summary>
		/// Returns an XML document that describes the tunnels.
		/// </summary>
		public string GetTunnelsXml()
		{
			IntPtr ptr = CkSocksProxyU_getTunnelsXmlW(m_pObj);
			return ckFromUni(ptr);

		}

		/// <summary>
		/// Begins listening for incoming SOCKS proxy connections on a specific port.
		/// </summary>
		public bool Initialize(int port)
		{
			int methodResult = CkSocksProxyU_InitializeW(m_pObj,port);
			return (methodResult != 0);
		}

		/// <summary>
		/// Proceeds with the SOCKS5 handshake for the current connection.
		/// </summary>
		public bool ProceedSocks5()
		{
			int methodResult = CkSocksProxyU_ProceedSocks5W(m_pObj);
			return (methodResult != 0);
		}

		/// <summary>
		/// Rejects the connection requested by the client.
		/// </summary>
		public bool RejectConnection()
		{
			int methodResult = CkSocksProxyU_RejectConnectionW(m_pObj);
			return (methodResult != 0);
		}

		/// <summary>
		/// Saves the value of LastErrorText to a file.
		/// </summary>
		public bool SaveLastError(string path)
		{
			int methodResult = CkSocksProxyU_SaveLastErrorW(m_pObj,path);
			return (methodResult != 0);
		}

		/// <summary>
		/// Stops all running tunnels, waiting at most maxWaitMs milliseconds
		/// for them to exit.
		/// </summary>
		public bool StopAllTunnels(int maxWaitMs)
		{
			int methodResult = CkSocksProxyU_StopAllTunnelsW(m_pObj,maxWaitMs);
			return (methodResult != 0);
		}

		/// <summary>
		/// Unlocks the component allowing for the full functionality to be used.
		/// </summary>
		public bool UnlockComponent(string unlockCode)
		{
			int methodResult = CkSocksProxyU_UnlockComponentW(m_pObj,unlockCode);
			return (methodResult != 0);
		}

		/// <summary>
		/// Allows the proxy to wait until a connection from a client has occurred.
		/// </summary>
		public bool WaitForConnection(int maxWaitMs)
		{
			int methodResult = CkSocksProxyU_WaitForConnectionW(m_pObj,maxWaitMs);
			return (methodResult != 0);
		}
	}
}
