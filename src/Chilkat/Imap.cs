/*
 * Wraps a native object, created by CkImapU_Create2W and released by CkImapU_DisposeW, in a
 * managed class whose properties and methods each forward the stored handle m_pObj to one P/Invoke
 * entry point. Booleans cross the boundary as ints: 1 or 0 going in, with any nonzero value read
 * back as true. Strings go in as UTF-16 pointers and come back as native pointers that the
 * inherited ckFromUni turns into managed strings. Other wrapper objects (Email, MessageSet, Cert
 * and so on) are passed by their getImpl handles, and null becomes IntPtr.Zero. Many operations
 * have an Async twin that returns a Task around a native task handle, or null when that handle is
 * zero. disposeUnmanaged releases the native object once, and the callback setters store their
 * delegates in fields so those delegates stay reachable while native code holds pointers to them.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {

	/// <summary>
	/// CLASS: Imap
	/// </summary>
	public class Imap  : CkObject
	{
        /// <summary>
        /// Creates the native instance that every other entry point in this list works on through
        /// its first argument, pObj. The parameterless constructor calls it with 1 for
        /// bCallbackOwned and keeps the returned handle in m_pObj.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_Create2W(int bCallbackOwned);
        /// <summary>
        /// Releases the native instance behind a handle. Only disposeUnmanaged calls it, and that
        /// method zeroes m_pObj first, so later calls on this object pass IntPtr.Zero instead of
        /// the released handle.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_DisposeW(IntPtr pObj);
        /// <summary>
        /// Flag properties use a get/put pair of entry points that exchange an int. The wrapper
        /// writes 1 or 0 and treats any nonzero value it reads as true. CharSet.Unicode on every
        /// import makes string parameters cross as UTF-16.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getAbortCurrentW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putAbortCurrentW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getAppendSeenW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putAppendSeenW(IntPtr pObj, int newVal);
        /// <summary>
        /// Read-only values like this one have only a get entry point declared, so the matching
        /// managed property has no setter and can change only through native operations.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getAppendUidW(IntPtr pObj);
        /// <summary>
        /// String getters return IntPtr instead of string, so the interop marshaller does not take
        /// ownership of the returned text or free it. The property converts the pointer with the
        /// inherited ckFromUni helper on every read.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_authMethodW(IntPtr pObj);
        /// <summary>
        /// String setters marshal the managed value explicitly as LPWStr, a null-terminated UTF-16
        /// pointer that is valid only for the duration of the call. A null managed string crosses
        /// as a null pointer.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putAuthMethodW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_authzIdW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putAuthzIdW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getAutoDownloadAttachmentsW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putAutoDownloadAttachmentsW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getAutoFixW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putAutoFixW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_clientIpAddressW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putClientIpAddressW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        /// <summary>
        /// ConnectedToHost has a getter only. The text it returns comes from the native object's
        /// state, not from any field on the managed side.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_connectedToHostW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getConnectTimeoutW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putConnectTimeoutW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_debugLogFilePathW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_domainW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getHeartbeatMsW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putHeartbeatMsW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_httpProxyAuthMethodW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putHttpProxyAuthMethodW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_httpProxyDomainW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putHttpProxyDomainW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_httpProxyHostnameW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putHttpProxyHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_httpProxyPasswordW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putHttpProxyPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getHttpProxyPortW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putHttpProxyPortW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_httpProxyUsernameW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putHttpProxyUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getKeepSessionLogW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putKeepSessionLogW(IntPtr pObj, int newVal);
        /// <summary>
        /// The string-valued Last... getters (appended MIME, command, error text in three formats,
        /// intermediate response, response and response code) all lack a put entry point. They are
        /// queried afresh on each read, so each reflects whatever the native object holds at that
        /// moment.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_lastAppendedMimeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_lastCommandW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_lastErrorTextW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_lastErrorXmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_lastIntermediateResponseW(IntPtr pObj);
        /// <summary>
        /// LastMethodSuccess is the only Last... value with a put entry point, so callers can reset
        /// it as well as read it.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_lastResponseW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_lastResponseCodeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_loggedInUserW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getNumMessagesW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getPeekModeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putPeekModeW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getPercentDoneScaleW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putPercentDoneScaleW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getPortW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putPortW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getPreferIpv6W(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putPreferIpv6W(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getReadTimeoutW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putReadTimeoutW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getRequireSslCertVerifyW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putRequireSslCertVerifyW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_searchCharsetW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSearchCharsetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_selectedMailboxW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getSendBufferSizeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSendBufferSizeW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_separatorCharW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSeparatorCharW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_sessionLogW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_socksHostnameW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSocksHostnameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_socksPasswordW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSocksPasswordW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getSocksPortW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSocksPortW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_socksUsernameW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSocksUsernameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getSocksVersionW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSocksVersionW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getSoRcvBufW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSoRcvBufW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getSoSndBufW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSoSndBufW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getSslW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSslW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_sslAllowedCiphersW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSslAllowedCiphersW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_sslProtocolW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putSslProtocolW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getSslServerCertVerifiedW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getStartTlsW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putStartTlsW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_tlsCipherSuiteW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_tlsPinSetW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putTlsPinSetW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_tlsVersionW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getUidNextW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getUidValidityW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_versionW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_AddPfxSourceDataW(IntPtr pObj, IntPtr pfxBytes, [MarshalAs(UnmanagedType.LPWStr)]string pfxPassword);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_AddPfxSourceFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string pfxFilePath, [MarshalAs(UnmanagedType.LPWStr)]string pfxPassword);
        /// <summary>
        /// Operations that refer to another wrapper object, here an email, take that object's
        /// native handle as an IntPtr. The managed method supplies getImpl() or IntPtr.Zero for a
        /// null argument.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_AppendMailW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox, IntPtr email);
        /// <summary>
        /// Each ...AsyncW import returns a handle to a native task object instead of the
        /// operation's result. The managed Async method wraps a nonzero handle in Task and maps a
        /// zero handle to null.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_AppendMailAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox, IntPtr email);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_AppendMimeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox, [MarshalAs(UnmanagedType.LPWStr)]string mimeText);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_AppendMimeAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox, [MarshalAs(UnmanagedType.LPWStr)]string mimeText);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_AppendMimeWithDateStrW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox, [MarshalAs(UnmanagedType.LPWStr)]string mimeText, [MarshalAs(UnmanagedType.LPWStr)]string internalDateStr);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_AppendMimeWithDateStrAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox, [MarshalAs(UnmanagedType.LPWStr)]string mimeText, [MarshalAs(UnmanagedType.LPWStr)]string internalDateStr);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_AppendMimeWithFlagsW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox, [MarshalAs(UnmanagedType.LPWStr)]string mimeText, /* BOOL */ int seen, /* BOOL */ int flagged, /* BOOL */ int answered, /* BOOL */ int draft);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_AppendMimeWithFlagsAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox, [MarshalAs(UnmanagedType.LPWStr)]string mimeText, /* BOOL */ int seen, /* BOOL */ int flagged, /* BOOL */ int answered, /* BOOL */ int draft);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_AppendMimeWithFlagsSbW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox, IntPtr sbMime, /* BOOL */ int seen, /* BOOL */ int flagged, /* BOOL */ int answered, /* BOOL */ int draft);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_AppendMimeWithFlagsSbAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox, IntPtr sbMime, /* BOOL */ int seen, /* BOOL */ int flagged, /* BOOL */ int answered, /* BOOL */ int draft);
        /// <summary>
        /// Synchronous string-returning operations such as this one use a lowercase-led entry name
        /// (capabilityW, fetchFlagsW, getQuotaW, idleCheckW and others) and return a native string
        /// pointer. Their Async twins keep the capitalized name and return a task handle.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_capabilityW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_CapabilityAsyncW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_CheckConnectionW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_CheckForNewEmailW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_CheckForNewEmailAsyncW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkImapU_ClearSessionLogW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_CloseMailboxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_CloseMailboxAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_ConnectW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string domainName);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_ConnectAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string domainName);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_CopyW(IntPtr pObj, int msgId, /* BOOL */ int bUid, [MarshalAs(UnmanagedType.LPWStr)]string copyToMailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_CopyAsyncW(IntPtr pObj, int msgId, /* BOOL */ int bUid, [MarshalAs(UnmanagedType.LPWStr)]string copyToMailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_CopyMultipleW(IntPtr pObj, IntPtr messageSet, [MarshalAs(UnmanagedType.LPWStr)]string copyToMailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_CopyMultipleAsyncW(IntPtr pObj, IntPtr messageSet, [MarshalAs(UnmanagedType.LPWStr)]string copyToMailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_CopySequenceW(IntPtr pObj, int startSeqNum, int count, [MarshalAs(UnmanagedType.LPWStr)]string copyToMailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_CopySequenceAsyncW(IntPtr pObj, int startSeqNum, int count, [MarshalAs(UnmanagedType.LPWStr)]string copyToMailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_CreateMailboxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_CreateMailboxAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_DeleteMailboxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_DeleteMailboxAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_DisconnectW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_DisconnectAsyncW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_ExamineMailboxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_ExamineMailboxAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_ExpungeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_ExpungeAsyncW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_ExpungeAndCloseW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_ExpungeAndCloseAsyncW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_FetchAttachmentW(IntPtr pObj, IntPtr emailObject, int attachmentIndex, [MarshalAs(UnmanagedType.LPWStr)]string saveToPath);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchAttachmentAsyncW(IntPtr pObj, IntPtr emailObject, int attachmentIndex, [MarshalAs(UnmanagedType.LPWStr)]string saveToPath);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_FetchAttachmentBdW(IntPtr pObj, IntPtr email, int attachmentIndex, IntPtr binData);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchAttachmentBdAsyncW(IntPtr pObj, IntPtr email, int attachmentIndex, IntPtr binData);
        /// <summary>
        /// The synchronous form writes its bytes into a caller-supplied byte-data holder passed as
        /// pRetVal, alongside a BOOL result. The Async import that follows takes no output holder
        /// at all, only the email handle and index.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_FetchAttachmentBytesW(IntPtr pObj, IntPtr email, int attachIndex, IntPtr pRetVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchAttachmentBytesAsyncW(IntPtr pObj, IntPtr email, int attachIndex);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_FetchAttachmentSbW(IntPtr pObj, IntPtr email, int attachmentIndex, [MarshalAs(UnmanagedType.LPWStr)]string charset, IntPtr sb);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchAttachmentSbAsyncW(IntPtr pObj, IntPtr email, int attachmentIndex, [MarshalAs(UnmanagedType.LPWStr)]string charset, IntPtr sb);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_fetchAttachmentStringW(IntPtr pObj, IntPtr emailObject, int attachmentIndex, [MarshalAs(UnmanagedType.LPWStr)]string charset);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchAttachmentStringAsyncW(IntPtr pObj, IntPtr emailObject, int attachmentIndex, [MarshalAs(UnmanagedType.LPWStr)]string charset);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchBundleW(IntPtr pObj, IntPtr messageSet);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchBundleAsyncW(IntPtr pObj, IntPtr messageSet);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchBundleAsMimeW(IntPtr pObj, IntPtr messageSet);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchBundleAsMimeAsyncW(IntPtr pObj, IntPtr messageSet);
        /// <summary>
        /// FetchChunk takes a sequence range as two ints plus two message-set handles, failedSet
        /// and fetchedSet. The managed wrapper supplies IntPtr.Zero independently for whichever of
        /// them the caller leaves null.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchChunkW(IntPtr pObj, int startSeqNum, int count, IntPtr failedSet, IntPtr fetchedSet);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchChunkAsyncW(IntPtr pObj, int startSeqNum, int count, IntPtr failedSet, IntPtr fetchedSet);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_fetchFlagsW(IntPtr pObj, int msgId, /* BOOL */ int bUid);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchFlagsAsyncW(IntPtr pObj, int msgId, /* BOOL */ int bUid);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchHeadersW(IntPtr pObj, IntPtr messageSet);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchHeadersAsyncW(IntPtr pObj, IntPtr messageSet);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSequenceW(IntPtr pObj, int startSeqNum, int numMessages);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSequenceAsyncW(IntPtr pObj, int startSeqNum, int numMessages);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSequenceAsMimeW(IntPtr pObj, int startSeqNum, int numMessages);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSequenceAsMimeAsyncW(IntPtr pObj, int startSeqNum, int numMessages);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSequenceHeadersW(IntPtr pObj, int startSeqNum, int numMessages);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSequenceHeadersAsyncW(IntPtr pObj, int startSeqNum, int numMessages);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSingleW(IntPtr pObj, int msgId, /* BOOL */ int bUid);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSingleAsyncW(IntPtr pObj, int msgId, /* BOOL */ int bUid);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_fetchSingleAsMimeW(IntPtr pObj, int msgId, /* BOOL */ int bUid);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSingleAsMimeAsyncW(IntPtr pObj, int msgId, /* BOOL */ int bUid);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_FetchSingleAsMimeSbW(IntPtr pObj, int msgId, /* BOOL */ int bUid, IntPtr sbMime);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSingleAsMimeSbAsyncW(IntPtr pObj, int msgId, /* BOOL */ int bUid, IntPtr sbMime);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSingleHeaderW(IntPtr pObj, int msgId, /* BOOL */ int bUid);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSingleHeaderAsyncW(IntPtr pObj, int msgId, /* BOOL */ int bUid);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_fetchSingleHeaderAsMimeW(IntPtr pObj, int msgId, /* BOOL */ int bUID);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_FetchSingleHeaderAsMimeAsyncW(IntPtr pObj, int msgId, /* BOOL */ int bUID);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_GetAllUidsW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_GetAllUidsAsyncW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_getMailAttachFilenameW(IntPtr pObj, IntPtr email, int attachIndex);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_GetMailAttachSizeW(IntPtr pObj, IntPtr email, int attachIndex);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_getMailboxStatusW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_GetMailboxStatusAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_GetMailFlagW(IntPtr pObj, IntPtr email, [MarshalAs(UnmanagedType.LPWStr)]string flagName);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_GetMailNumAttachW(IntPtr pObj, IntPtr email);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkImapU_GetMailSizeW(IntPtr pObj, IntPtr email);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_getQuotaW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string quotaRoot);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_GetQuotaAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string quotaRoot);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_getQuotaRootW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailboxName);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_GetQuotaRootAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailboxName);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_GetSslServerCertW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_HasCapabilityW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string capabilityResponse);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_idleCheckW(IntPtr pObj, int timeoutMs);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_IdleCheckAsyncW(IntPtr pObj, int timeoutMs);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_IdleDoneW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_IdleDoneAsyncW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_IdleStartW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_IdleStartAsyncW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_IsConnectedW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_IsLoggedInW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_IsUnlockedW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_ListMailboxesW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string reference, [MarshalAs(UnmanagedType.LPWStr)]string wildcardedMailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_ListMailboxesAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string reference, [MarshalAs(UnmanagedType.LPWStr)]string wildcardedMailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_ListSubscribedW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string reference, [MarshalAs(UnmanagedType.LPWStr)]string wildcardedMailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_ListSubscribedAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string reference, [MarshalAs(UnmanagedType.LPWStr)]string wildcardedMailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_LoginW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string loginName, [MarshalAs(UnmanagedType.LPWStr)]string password);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_LoginAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string loginName, [MarshalAs(UnmanagedType.LPWStr)]string password);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_LogoutW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_LogoutAsyncW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_MoveMessagesW(IntPtr pObj, IntPtr messageSet, [MarshalAs(UnmanagedType.LPWStr)]string destFolder);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_MoveMessagesAsyncW(IntPtr pObj, IntPtr messageSet, [MarshalAs(UnmanagedType.LPWStr)]string destFolder);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_NoopW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_NoopAsyncW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_RefetchMailFlagsW(IntPtr pObj, IntPtr email);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_RefetchMailFlagsAsyncW(IntPtr pObj, IntPtr email);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_RenameMailboxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string fromMailbox, [MarshalAs(UnmanagedType.LPWStr)]string toMailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_RenameMailboxAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string fromMailbox, [MarshalAs(UnmanagedType.LPWStr)]string toMailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SearchW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string criteria, /* BOOL */ int bUid);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SearchAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string criteria, /* BOOL */ int bUid);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SelectMailboxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SelectMailboxAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_sendRawCommandW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string cmd);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SendRawCommandAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string cmd);
        /// <summary>
        /// The B and C raw-command variants return bytes through a pRetVal byte-data holder instead
        /// of a string pointer. The C form also takes its command as a byte-data handle rather than
        /// as UTF-16 text.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SendRawCommandBW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string cmd, IntPtr pRetVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SendRawCommandBAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string cmd);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SendRawCommandCW(IntPtr pObj, IntPtr cmd, IntPtr pRetVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SendRawCommandCAsyncW(IntPtr pObj, IntPtr cmd);
        /// <summary>
        /// The certificate, key and client-certificate setters in this group have no Async imports.
        /// They take native handles or strings and report success only as a BOOL int.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SetDecryptCertW(IntPtr pObj, IntPtr cert);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SetDecryptCert2W(IntPtr pObj, IntPtr cert, IntPtr key);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SetFlagW(IntPtr pObj, int msgId, /* BOOL */ int bUid, [MarshalAs(UnmanagedType.LPWStr)]string flagName, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SetFlagAsyncW(IntPtr pObj, int msgId, /* BOOL */ int bUid, [MarshalAs(UnmanagedType.LPWStr)]string flagName, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SetFlagsW(IntPtr pObj, IntPtr messageSet, [MarshalAs(UnmanagedType.LPWStr)]string flagName, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SetFlagsAsyncW(IntPtr pObj, IntPtr messageSet, [MarshalAs(UnmanagedType.LPWStr)]string flagName, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SetMailFlagW(IntPtr pObj, IntPtr email, [MarshalAs(UnmanagedType.LPWStr)]string flagName, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SetMailFlagAsyncW(IntPtr pObj, IntPtr email, [MarshalAs(UnmanagedType.LPWStr)]string flagName, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SetQuotaW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string quotaRoot, [MarshalAs(UnmanagedType.LPWStr)]string resource, int quota);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SetQuotaAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string quotaRoot, [MarshalAs(UnmanagedType.LPWStr)]string resource, int quota);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SetSslClientCertW(IntPtr pObj, IntPtr cert);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SetSslClientCertPemW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string pemDataOrFilename, [MarshalAs(UnmanagedType.LPWStr)]string pemPassword);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SetSslClientCertPfxW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string pfxFilename, [MarshalAs(UnmanagedType.LPWStr)]string pfxPassword);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SshAuthenticatePkW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string sshLogin, IntPtr privateKey);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SshAuthenticatePkAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string sshLogin, IntPtr privateKey);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SshAuthenticatePwW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string sshLogin, [MarshalAs(UnmanagedType.LPWStr)]string sshPassword);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SshAuthenticatePwAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string sshLogin, [MarshalAs(UnmanagedType.LPWStr)]string sshPassword);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SshCloseTunnelW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SshCloseTunnelAsyncW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SshOpenTunnelW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string sshHostname, int sshPort);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SshOpenTunnelAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string sshHostname, int sshPort);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_StoreFlagsW(IntPtr pObj, int msgId, /* BOOL */ int bUid, [MarshalAs(UnmanagedType.LPWStr)]string flagNames, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_StoreFlagsAsyncW(IntPtr pObj, int msgId, /* BOOL */ int bUid, [MarshalAs(UnmanagedType.LPWStr)]string flagNames, int value);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_SubscribeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_SubscribeAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        /// <summary>
        /// UnlockComponent has no Async import. Its unlockCode string is forwarded as UTF-16 with
        /// no processing in the wrapper.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string unlockCode);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_UnsubscribeW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkImapU_UnsubscribeAsyncW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string mailbox);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_UseCertVaultW(IntPtr pObj, IntPtr vault);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_UseSshW(IntPtr pObj, IntPtr ssh);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern /* BOOL */ int CkImapU_UseSshTunnelW(IntPtr pObj, IntPtr tunnel);

        /// <summary>
        /// Callback registration entry points take managed delegates, which the interop layer turns
        /// into native function pointers. Such a pointer does not keep its delegate alive, so each
        /// managed setter also stores the delegate in a field of this object.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkImapU_setFnTextDataW(IntPtr pObj, TextData delegateFn);

		/// <summary>
		/// Set to true by both constructors and cleared by disposeUnmanaged before the native
		/// release. Any repeated call to disposeUnmanaged, including the one from the finalizer,
		/// therefore finds it false and does nothing.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Native handle passed as pObj to every entry point. It becomes IntPtr.Zero once
		/// disposeUnmanaged runs, and getImpl returns it unchanged for code that needs the raw
		/// handle.
		/// </summary>
		private System.IntPtr m_pObj;
		/// <summary>
		/// Each of these five fields holds the delegate last passed to its setter. The reference
		/// ties the delegate's lifetime to this Imap object, so the garbage collector cannot
		/// reclaim it while the native side may still call through the function pointer made from
		/// it.
		/// </summary>
		private Imap.AbortCheck m_abortCheckCb;
		private Imap.PercentDone m_percentDoneCb;
		private Imap.ProgressInfo m_progressInfoCb;
		private Imap.TaskIdCompleted m_taskIdCompletedCb;
		private Imap.TextData m_textDataCb;
		//  Constructor
		public Imap()
		{ 
			// Passes 1 for bCallbackOwned. The returned handle is owned by this object from here
			// on and is released through disposeUnmanaged.
			m_pObj = CkImapU_Create2W(1);
			m_needDisposal = true;
		}

		/// <summary>
		/// Adopts an existing native handle and marks it for disposal, so this object will later
		/// release it with CkImapU_DisposeW. The same handle must not also be released by another
		/// owner, or it would be disposed twice.
		/// </summary>
		public Imap(System.IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}

		/// <summary>
		/// Releases the native instance at most once per object. The flag is cleared and the field
		/// zeroed before CkImapU_DisposeW runs, so a second call finds m_needDisposal false and
		/// returns without touching any handle.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal == true) {
				m_needDisposal = false;
				// The handle is copied to a local so that the field can be zeroed before the
				// native release. Properties or methods used afterwards then pass IntPtr.Zero
				// rather than a handle that has already been released.
				System.IntPtr tmp = m_pObj;
				m_pObj = System.IntPtr.Zero;
				CkImapU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// The finalizer calls the same release path, so an Imap that is never disposed still frees
		/// its native instance when it is collected. If disposeUnmanaged has already run, the
		/// cleared flag makes this call a no-op.
		/// </summary>
		~Imap()
		{ disposeUnmanaged(); }

		/// <summary>
		/// Returns the raw native handle, the same value this class passes as pObj. The handle
		/// stays owned by this object, and after disposal this method returns IntPtr.Zero.
		/// </summary>
		public System.IntPtr getImpl()
		{
			return m_pObj;
		}


		/// <summary>
		/// Stores the delegate before registering it, so it stays reachable for as long as this
		/// Imap does while native code holds only a function pointer. Calling again overwrites the
		/// field and registers the new delegate; the previous one is then no longer referenced from
		/// here.
		/// </summary>
		public void setAbortCheckCb(Imap.AbortCheck callbackObj) {
			m_abortCheckCb = callbackObj;
			CkImapU_setFnAbortCheckW(m_pObj,callbackObj);
		}

		/// <summary>
		/// The PercentDone delegate is kept in m_percentDoneCb for the same lifetime reason. Its
		/// handler receives an int percentage and must assign the out abort flag on every call.
		/// </summary>
		public void setPercentDoneCb(Imap.PercentDone callbackObj) {
			m_percentDoneCb = callbackObj;
			CkImapU_setFnPercentDoneW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Keeps the ProgressInfo delegate alive in its field, then registers it. Handlers receive
		/// name and value as two separate strings.
		/// </summary>
		public void setProgressInfoCb(Imap.ProgressInfo callbackObj) {
			m_progressInfoCb = callbackObj;
			CkImapU_setFnProgressInfoW(m_pObj,callbackObj);
		}

		/// <summary>
		/// The TaskIdCompleted delegate may be invoked after this setter returns, for example while
		/// a Task from an Async method is running. The stored field is what keeps it valid until
		/// then.
		/// </summary>
		public void setTaskIdCompletedCb(Imap.TaskIdCompleted callbackObj) {
			m_taskIdCompletedCb = callbackObj;
			CkImapU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Same store-then-register order for TextData. Passing null stores null and registers a
		/// null delegate, which the marshaller sends as a null function pointer.
		/// </summary>
		public void setTextDataCb(Imap.TextData callbackObj) {
			m_textDataCb = callbackObj;
			CkImapU_setFnTextDataW(m_pObj,callbackObj);
		}
	
		////////////////////////
		// Properties
		////////////////////////

        public bool AbortCurrent {
            // Any nonzero int from the native getter reads as true. For example, a stored 1 and a
            // stored 2 both give true, and only 0 gives false.
            get { return (0 != CkImapU_getAbortCurrentW(m_pObj)); }
            // The setter writes exactly 1 for true and 0 for false, so values written from managed
            // code never take any other int.
            set { CkImapU_putAbortCurrentW(m_pObj, value ? 1 : 0); }
        }

        public bool AppendSeen {
            get { return (0 != CkImapU_getAppendSeenW(m_pObj)); }
            set { CkImapU_putAppendSeenW(m_pObj, value ? 1 : 0); }
        }

        // read-only
        public int AppendUid {
            // No setter exists because no put entry point is declared. Each read queries the
            // native object again, so the value can differ between two reads if operations run in
            // between.
            get { return CkImapU_getAppendUidW(m_pObj); }
        }

        public string AuthMethod {
            // Each read converts a fresh native string pointer with ckFromUni. Nothing is cached
            // on the managed side, so two reads return separate string objects and can differ if
            // the native state changed between them.
            get { return ckFromUni(CkImapU_authMethodW(m_pObj)); }
            // The value crosses as an LPWStr pointer that is valid only during this call. The
            // wrapper does no trimming, case folding or validation.
            set { CkImapU_putAuthMethodW(m_pObj,value); }
        }

        public string AuthzId {
            get { return ckFromUni(CkImapU_authzIdW(m_pObj)); }
            set { CkImapU_putAuthzIdW(m_pObj,value); }
        }

        public bool AutoDownloadAttachments {
            get { return (0 != CkImapU_getAutoDownloadAttachmentsW(m_pObj)); }
            set { CkImapU_putAutoDownloadAttachmentsW(m_pObj, value ? 1 : 0); }
        }

        public bool AutoFix {
            get { return (0 != CkImapU_getAutoFixW(m_pObj)); }
            set { CkImapU_putAutoFixW(m_pObj, value ? 1 : 0); }
        }

        public string ClientIpAddress {
            get { return ckFromUni(CkImapU_clientIpAddressW(m_pObj)); }
            set { CkImapU_putClientIpAddressW(m_pObj,value); }
        }

        // read-only
        public string ConnectedToHost {
            get { return ckFromUni(CkImapU_connectedToHostW(m_pObj)); }
        }

        public int ConnectTimeout {
            // Integer settings pass through with no range check in the wrapper. A negative or zero
            // value reaches the native setter exactly as given, for example -5 arrives as -5.
            get { return CkImapU_getConnectTimeoutW(m_pObj); }
            set { CkImapU_putConnectTimeoutW(m_pObj,value); }
        }

        public string DebugLogFilePath {
            // Only the path text is forwarded. Whether or when the native side opens a file at
            // that path is not decided in this wrapper.
            get { return ckFromUni(CkImapU_debugLogFilePathW(m_pObj)); }
            set { CkImapU_putDebugLogFilePathW(m_pObj,value); }
        }

        public string Domain {
            get { return ckFromUni(CkImapU_domainW(m_pObj)); }
            set { CkImapU_putDomainW(m_pObj,value); }
        }

        public int HeartbeatMs {
            get { return CkImapU_getHeartbeatMsW(m_pObj); }
            set { CkImapU_putHeartbeatMsW(m_pObj,value); }
        }

        public string HttpProxyAuthMethod {
            get { return ckFromUni(CkImapU_httpProxyAuthMethodW(m_pObj)); }
            set { CkImapU_putHttpProxyAuthMethodW(m_pObj,value); }
        }

        public string HttpProxyDomain {
            get { return ckFromUni(CkImapU_httpProxyDomainW(m_pObj)); }
            set { CkImapU_putHttpProxyDomainW(m_pObj,value); }
        }

        public string HttpProxyHostname {
            get { return ckFromUni(CkImapU_httpProxyHostnameW(m_pObj)); }
            set { CkImapU_putHttpProxyHostnameW(m_pObj,value); }
        }

        public string HttpProxyPassword {
            // Returns the stored proxy password as a managed string, converted by ckFromUni like
            // every other string getter.
            get { return ckFromUni(CkImapU_httpProxyPasswordW(m_pObj)); }
            set { CkImapU_putHttpProxyPasswordW(m_pObj,value); }
        }

        public int HttpProxyPort {
            get { return CkImapU_getHttpProxyPortW(m_pObj); }
            set { CkImapU_putHttpProxyPortW(m_pObj,value); }
        }

        public string HttpProxyUsername {
            get { return ckFromUni(CkImapU_httpProxyUsernameW(m_pObj)); }
            set { CkImapU_putHttpProxyUsernameW(m_pObj,value); }
        }

        public bool KeepSessionLog {
            // The flag is written as 1 or 0 through its put entry point. The text it governs is
            // read back separately through the read-only SessionLog property.
            get { return (0 != CkImapU_getKeepSessionLogW(m_pObj)); }
            set { CkImapU_putKeepSessionLogW(m_pObj, value ? 1 : 0); }
        }

        // read-only
        public string LastAppendedMime {
            get { return ckFromUni(CkImapU_lastAppendedMimeW(m_pObj)); }
        }

        // read-only
        public string LastCommand {
            get { return ckFromUni(CkImapU_lastCommandW(m_pObj)); }
        }

        // read-only
        public string LastErrorHtml {
            get { return ckFromUni(CkImapU_lastErrorHtmlW(m_pObj)); }
        }

        // read-only
        public string LastErrorText {
            get { return ckFromUni(CkImapU_lastErrorTextW(m_pObj)); }
        }

        // read-only
        public string LastErrorXml {
            get { return ckFromUni(CkImapU_lastErrorXmlW(m_pObj)); }
        }

        // read-only
        public string LastIntermediateResponse {
            get { return ckFromUni(CkImapU_lastIntermediateResponseW(m_pObj)); }
        }

        public bool LastMethodSuccess {
            // Unlike the other Last... members, this one is writable. Setting it sends 1 or 0
            // through the put entry point, and reading it uses the usual nonzero test.
            get { return (0 != CkImapU_getLastMethodSuccessW(m_pObj)); }
            set { CkImapU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        // read-only
        public string LastResponse {
            get { return ckFromUni(CkImapU_lastResponseW(m_pObj)); }
        }

        // read-only
        public string LastResponseCode {
            get { return ckFromUni(CkImapU_lastResponseCodeW(m_pObj)); }
        }

        // read-only
        public string LoggedInUser {
            get { return ckFromUni(CkImapU_loggedInUserW(m_pObj)); }
        }

        // read-only
        public int NumMessages {
            // The read-only count is returned from native state as an unchanged int, including
            // zero, with no adjustment by the wrapper.
            get { return CkImapU_getNumMessagesW(m_pObj); }
        }

        public bool PeekMode {
            get { return (0 != CkImapU_getPeekModeW(m_pObj)); }
            set { CkImapU_putPeekModeW(m_pObj, value ? 1 : 0); }
        }

        public int PercentDoneScale {
            // Forwarded unchanged in both directions. The wrapper does not relate this value to
            // the pctDone argument of the PercentDone delegate.
            get { return CkImapU_getPercentDoneScaleW(m_pObj); }
            set { CkImapU_putPercentDoneScaleW(m_pObj,value); }
        }

        public int Port {
            get { return CkImapU_getPortW(m_pObj); }
            set { CkImapU_putPortW(m_pObj,value); }
        }

        public bool PreferIpv6 {
            get { return (0 != CkImapU_getPreferIpv6W(m_pObj)); }
            set { CkImapU_putPreferIpv6W(m_pObj, value ? 1 : 0); }
        }

        public int ReadTimeout {
            get { return CkImapU_getReadTimeoutW(m_pObj); }
            set { CkImapU_putReadTimeoutW(m_pObj,value); }
        }

        public bool RequireSslCertVerify {
            get { return (0 != CkImapU_getRequireSslCertVerifyW(m_pObj)); }
            set { CkImapU_putRequireSslCertVerifyW(m_pObj, value ? 1 : 0); }
        }

        public string SearchCharset {
            get { return ckFromUni(CkImapU_searchCharsetW(m_pObj)); }
            set { CkImapU_putSearchCharsetW(m_pObj,value); }
        }

        // read-only
        public string SelectedMailbox {
            // Read-only text from native state. It has no put entry point, so managed code cannot
            // assign it directly.
            get { return ckFromUni(CkImapU_selectedMailboxW(m_pObj)); }
        }

        public int SendBufferSize {
            get { return CkImapU_getSendBufferSizeW(m_pObj); }
            set { CkImapU_putSendBufferSizeW(m_pObj,value); }
        }

        public string SeparatorChar {
            // SeparatorChar is exposed as a string rather than a char. The wrapper does not check
            // that the assigned value is exactly one character long.
            get { return ckFromUni(CkImapU_separatorCharW(m_pObj)); }
            set { CkImapU_putSeparatorCharW(m_pObj,value); }
        }

        // read-only
        public string SessionLog {
            get { return ckFromUni(CkImapU_sessionLogW(m_pObj)); }
        }

        public string SocksHostname {
            get { return ckFromUni(CkImapU_socksHostnameW(m_pObj)); }
            set { CkImapU_putSocksHostnameW(m_pObj,value); }
        }

        public string SocksPassword {
            get { return ckFromUni(CkImapU_socksPasswordW(m_pObj)); }
            set { CkImapU_putSocksPasswordW(m_pObj,value); }
        }

        public int SocksPort {
            get { return CkImapU_getSocksPortW(m_pObj); }
            set { CkImapU_putSocksPortW(m_pObj,value); }
        }

        public string SocksUsername {
            get { return ckFromUni(CkImapU_socksUsernameW(m_pObj)); }
            set { CkImapU_putSocksUsernameW(m_pObj,value); }
        }

        public int SocksVersion {
            get { return CkImapU_getSocksVersionW(m_pObj); }
            set { CkImapU_putSocksVersionW(m_pObj,value); }
        }

        public int SoRcvBuf {
            get { return CkImapU_getSoRcvBufW(m_pObj); }
            set { CkImapU_putSoRcvBufW(m_pObj,value); }
        }

        public int SoSndBuf {
            get { return CkImapU_getSoSndBufW(m_pObj); }
            set { CkImapU_putSoSndBufW(m_pObj,value); }
        }

        public bool Ssl {
            // Written as 1 or 0 and read with the nonzero test, the same marshaling as every other
            // bool property here.
            get { return (0 != CkImapU_getSslW(m_pObj)); }
            set { CkImapU_putSslW(m_pObj, value ? 1 : 0); }
        }

        public string SslAllowedCiphers {
            get { return ckFromUni(CkImapU_sslAllowedCiphersW(m_pObj)); }
            set { CkImapU_putSslAllowedCiphersW(m_pObj,value); }
        }

        public string SslProtocol {
            get { return ckFromUni(CkImapU_sslProtocolW(m_pObj)); }
            set { CkImapU_putSslProtocolW(m_pObj,value); }
        }

        // read-only
        public bool SslServerCertVerified {
            // Read-only, so only native operations change it. The getter applies the same nonzero
            // test that the writable flags use.
            get { return (0 != CkImapU_getSslServerCertVerifiedW(m_pObj)); }
        }

        public bool StartTls {
            get { return (0 != CkImapU_getStartTlsW(m_pObj)); }
            set { CkImapU_putStartTlsW(m_pObj, value ? 1 : 0); }
        }

        // read-only
        public string TlsCipherSuite {
            get { return ckFromUni(CkImapU_tlsCipherSuiteW(m_pObj)); }
        }

        public string TlsPinSet {
            // The pin-set string is forwarded as given in both directions, with no parsing on the
            // managed side.
            get { return ckFromUni(CkImapU_tlsPinSetW(m_pObj)); }
            set { CkImapU_putTlsPinSetW(m_pObj,value); }
        }

        // read-only
        public string TlsVersion {
            get { return ckFromUni(CkImapU_tlsVersionW(m_pObj)); }
        }

        // read-only
        public int UidNext {
            // Both UidNext and UidValidity are read-only ints returned unchanged from the native
            // object.
            get { return CkImapU_getUidNextW(m_pObj); }
        }

        // read-only
        public int UidValidity {
            get { return CkImapU_getUidValidityW(m_pObj); }
        }

        public bool VerboseLogging {
            get { return (0 != CkImapU_getVerboseLoggingW(m_pObj)); }
            set { CkImapU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        // read-only
        public string Version {
            // Read on demand from the native object through ckFromUni. There is no setter.
            get { return ckFromUni(CkImapU_versionW(m_pObj)); }
        }


		////////////////////////
		// Methods
		////////////////////////

        public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword) {
            // Creates an empty native byte-data holder that will carry the PFX bytes into the
            // native call.
            IntPtr bytes0 = newCkByteData();
            // ckFromBytes loads pfxBytes into the holder and returns a separate pointer. When that
            // pointer is nonzero it is freed with Marshal.FreeHGlobal, but only after the native
            // call has used the holder.
            IntPtr bytes1 = ckFromBytes(pfxBytes, bytes0);
            int retVal = CkImapU_AddPfxSourceDataW(m_pObj, bytes0, pfxPassword);
            // Resources are released in a fixed order after the call returns: the HGlobal pointer
            // first, then the holder itself. Freeing either one before the call would hand native
            // code a released buffer.
            if (bytes1 != IntPtr.Zero) { Marshal.FreeHGlobal(bytes1); }
            disposeCkByteData(bytes0);
            // The method has no early return between allocation and cleanup. Both releases
            // therefore run on every path that does not throw, and only then is the BOOL
            // converted.
            return (0 != retVal);
        }

        public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword) {
            // The path and password go straight through as UTF-16 strings. This wrapper does no
            // file access of its own.
            int retVal = CkImapU_AddPfxSourceFileW(m_pObj, pfxFilePath, pfxPassword);
            return (0 != retVal);
        }

        public bool AppendMail(string mailbox, Email email) {
            // A null email becomes IntPtr.Zero instead of throwing a NullReferenceException in the
            // wrapper. The mailbox name is forwarded as given.
            int retVal = CkImapU_AppendMailW(m_pObj, mailbox, (email == null) ? IntPtr.Zero : email.getImpl());
            return (0 != retVal);
        }

        public Task AppendMailAsync(string mailbox, Email email) {
            // Starts the operation natively and receives a task handle, not the append result.
            IntPtr retObj = CkImapU_AppendMailAsyncW(m_pObj, mailbox, (email == null) ? IntPtr.Zero : email.getImpl());
            // A zero handle means no task object was produced. Returning null rather than a Task
            // around IntPtr.Zero means callers must null-check before using the result.
            if (retObj == IntPtr.Zero) { return null; }
            // Task resolves to the Chilkat namespace's Task class, not
            // System.Threading.Tasks.Task, because only System and System.Runtime.InteropServices
            // are imported.
            return new Task(retObj);
        }

        public bool AppendMime(string mailbox, string mimeText) {
            // mailbox and mimeText are both passed as UTF-16 strings. The wrapper does not parse
            // the MIME text.
            int retVal = CkImapU_AppendMimeW(m_pObj, mailbox, mimeText);
            return (0 != retVal);
        }

        public Task AppendMimeAsync(string mailbox, string mimeText) {
            IntPtr retObj = CkImapU_AppendMimeAsyncW(m_pObj, mailbox, mimeText);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool AppendMimeWithDateStr(string mailbox, string mimeText, string internalDateStr) {
            // internalDateStr is forwarded as text with no parsing or format check in the wrapper.
            int retVal = CkImapU_AppendMimeWithDateStrW(m_pObj, mailbox, mimeText, internalDateStr);
            return (0 != retVal);
        }

        public Task AppendMimeWithDateStrAsync(string mailbox, string mimeText, string internalDateStr) {
            IntPtr retObj = CkImapU_AppendMimeWithDateStrAsyncW(m_pObj, mailbox, mimeText, internalDateStr);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool AppendMimeWithFlags(string mailbox, string mimeText, bool seen, bool flagged, bool answered, bool draft) {
            // Each bool is mapped to 1 or 0 in parameter order. For example, seen=true,
            // flagged=false, answered=false, draft=true sends 1, 0, 0, 1.
            int retVal = CkImapU_AppendMimeWithFlagsW(m_pObj, mailbox, mimeText, ((seen) ? 1 : 0), ((flagged) ? 1 : 0), ((answered) ? 1 : 0), ((draft) ? 1 : 0));
            return (0 != retVal);
        }

        public Task AppendMimeWithFlagsAsync(string mailbox, string mimeText, bool seen, bool flagged, bool answered, bool draft) {
            IntPtr retObj = CkImapU_AppendMimeWithFlagsAsyncW(m_pObj, mailbox, mimeText, ((seen) ? 1 : 0), ((flagged) ? 1 : 0), ((answered) ? 1 : 0), ((draft) ? 1 : 0));
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool AppendMimeWithFlagsSb(string mailbox, StringBuilder sbMime, bool seen, bool flagged, bool answered, bool draft) {
            // StringBuilder here is the Chilkat wrapper with getImpl, not
            // System.Text.StringBuilder, which is not imported. The MIME content is passed by its
            // native handle instead of as a string argument.
            int retVal = CkImapU_AppendMimeWithFlagsSbW(m_pObj, mailbox, (sbMime == null) ? IntPtr.Zero : sbMime.getImpl(), ((seen) ? 1 : 0), ((flagged) ? 1 : 0), ((answered) ? 1 : 0), ((draft) ? 1 : 0));
            return (0 != retVal);
        }

        public Task AppendMimeWithFlagsSbAsync(string mailbox, StringBuilder sbMime, bool seen, bool flagged, bool answered, bool draft) {
            // The same argument mapping as AppendMimeWithFlagsSb, but the result is a task handle,
            // with null returned for zero.
            IntPtr retObj = CkImapU_AppendMimeWithFlagsSbAsyncW(m_pObj, mailbox, (sbMime == null) ? IntPtr.Zero : sbMime.getImpl(), ((seen) ? 1 : 0), ((flagged) ? 1 : 0), ((answered) ? 1 : 0), ((draft) ? 1 : 0));
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public string Capability() {
            // Unlike the object-returning methods, this one has no zero-handle test. The native
            // pointer goes straight to ckFromUni.
            IntPtr retStr = CkImapU_capabilityW(m_pObj);
            return ckFromUni(retStr);
        }

        public Task CapabilityAsync() {
            // The Async twin returns a Task rather than the capability text itself.
            IntPtr retObj = CkImapU_CapabilityAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool CheckConnection() {
            // There is no Async twin. The native BOOL becomes the bool result.
            int retVal = CkImapU_CheckConnectionW(m_pObj);
            return (0 != retVal);
        }

        public MessageSet CheckForNewEmail() {
            // Returns a MessageSet wrapping the native set, or null when the native call yields a
            // zero handle.
            IntPtr retObj = CkImapU_CheckForNewEmailW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new MessageSet(retObj);
        }

        public Task CheckForNewEmailAsync() {
            IntPtr retObj = CkImapU_CheckForNewEmailAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public void ClearSessionLog() {
            // Void call with no result value, so this method gives the caller no success
            // indication.
            CkImapU_ClearSessionLogW(m_pObj);
        }

        public bool CloseMailbox(string mailbox) {
            // The mailbox name is forwarded and the BOOL result converted. No managed state
            // changes here; SelectedMailbox is always read from the native object.
            int retVal = CkImapU_CloseMailboxW(m_pObj, mailbox);
            return (0 != retVal);
        }

        public Task CloseMailboxAsync(string mailbox) {
            IntPtr retObj = CkImapU_CloseMailboxAsyncW(m_pObj, mailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool Connect(string domainName) {
            // Only the host name is passed as an argument. Other connection settings reach the
            // native side solely through the property setters, which write into the same native
            // object identified by m_pObj.
            int retVal = CkImapU_ConnectW(m_pObj, domainName);
            return (0 != retVal);
        }

        public Task ConnectAsync(string domainName) {
            // Returns a Task for the native connect operation, or null when no task handle comes
            // back.
            IntPtr retObj = CkImapU_ConnectAsyncW(m_pObj, domainName);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool Copy(int msgId, bool bUid, string copyToMailbox) {
            // msgId is forwarded unchanged with no range check. bUid becomes 1 or 0.
            int retVal = CkImapU_CopyW(m_pObj, msgId, ((bUid) ? 1 : 0), copyToMailbox);
            return (0 != retVal);
        }

        public Task CopyAsync(int msgId, bool bUid, string copyToMailbox) {
            IntPtr retObj = CkImapU_CopyAsyncW(m_pObj, msgId, ((bUid) ? 1 : 0), copyToMailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool CopyMultiple(MessageSet messageSet, string copyToMailbox) {
            // A null MessageSet becomes IntPtr.Zero. The set is passed by handle, so the native
            // call sees its contents as they stand at the moment of the call.
            int retVal = CkImapU_CopyMultipleW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl(), copyToMailbox);
            return (0 != retVal);
        }

        public Task CopyMultipleAsync(MessageSet messageSet, string copyToMailbox) {
            IntPtr retObj = CkImapU_CopyMultipleAsyncW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl(), copyToMailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool CopySequence(int startSeqNum, int count, string copyToMailbox) {
            // startSeqNum and count are forwarded as given. The wrapper neither checks that count
            // is positive nor computes the end of the range.
            int retVal = CkImapU_CopySequenceW(m_pObj, startSeqNum, count, copyToMailbox);
            return (0 != retVal);
        }

        public Task CopySequenceAsync(int startSeqNum, int count, string copyToMailbox) {
            IntPtr retObj = CkImapU_CopySequenceAsyncW(m_pObj, startSeqNum, count, copyToMailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool CreateMailbox(string mailbox) {
            // A single mailbox name is forwarded, and the BOOL result becomes the return value.
            int retVal = CkImapU_CreateMailboxW(m_pObj, mailbox);
            return (0 != retVal);
        }

        public Task CreateMailboxAsync(string mailbox) {
            IntPtr retObj = CkImapU_CreateMailboxAsyncW(m_pObj, mailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool DeleteMailbox(string mailbox) {
            // The same shape as CreateMailbox, with no confirmation or existence check on the
            // managed side.
            int retVal = CkImapU_DeleteMailboxW(m_pObj, mailbox);
            return (0 != retVal);
        }

        public Task DeleteMailboxAsync(string mailbox) {
            IntPtr retObj = CkImapU_DeleteMailboxAsyncW(m_pObj, mailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool Disconnect() {
            // Takes no arguments beyond the handle. The object stays usable, and m_pObj is not
            // changed by this call.
            int retVal = CkImapU_DisconnectW(m_pObj);
            return (0 != retVal);
        }

        public Task DisconnectAsync() {
            IntPtr retObj = CkImapU_DisconnectAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool ExamineMailbox(string mailbox) {
            // The same marshaling as SelectMailbox: one mailbox string in, one BOOL out.
            int retVal = CkImapU_ExamineMailboxW(m_pObj, mailbox);
            return (0 != retVal);
        }

        public Task ExamineMailboxAsync(string mailbox) {
            IntPtr retObj = CkImapU_ExamineMailboxAsyncW(m_pObj, mailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool Expunge() {
            // No arguments beyond the handle. The result is the native BOOL as bool.
            int retVal = CkImapU_ExpungeW(m_pObj);
            return (0 != retVal);
        }

        public Task ExpungeAsync() {
            IntPtr retObj = CkImapU_ExpungeAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool ExpungeAndClose() {
            // A single native call; the wrapper does not call Expunge and CloseMailbox separately.
            int retVal = CkImapU_ExpungeAndCloseW(m_pObj);
            return (0 != retVal);
        }

        public Task ExpungeAndCloseAsync() {
            IntPtr retObj = CkImapU_ExpungeAndCloseAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool FetchAttachment(Email emailObject, int attachmentIndex, string saveToPath) {
            // The attachment is identified by the email handle plus attachmentIndex, which is not
            // checked here against GetMailNumAttach. saveToPath is forwarded as text.
            int retVal = CkImapU_FetchAttachmentW(m_pObj, (emailObject == null) ? IntPtr.Zero : emailObject.getImpl(), attachmentIndex, saveToPath);
            return (0 != retVal);
        }

        public Task FetchAttachmentAsync(Email emailObject, int attachmentIndex, string saveToPath) {
            IntPtr retObj = CkImapU_FetchAttachmentAsyncW(m_pObj, (emailObject == null) ? IntPtr.Zero : emailObject.getImpl(), attachmentIndex, saveToPath);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool FetchAttachmentBd(Email email, int attachmentIndex, BinData binData) {
            // Both the email and the BinData destination are passed by handle. A null for either
            // becomes IntPtr.Zero independently of the other.
            int retVal = CkImapU_FetchAttachmentBdW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachmentIndex, (binData == null) ? IntPtr.Zero : binData.getImpl());
            return (0 != retVal);
        }

        public Task FetchAttachmentBdAsync(Email email, int attachmentIndex, BinData binData) {
            IntPtr retObj = CkImapU_FetchAttachmentBdAsyncW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachmentIndex, (binData == null) ? IntPtr.Zero : binData.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public byte[] FetchAttachmentBytes(Email email, int attachIndex) {
            // Allocates an empty holder for the native call to fill. Its bytes are read out with
            // ckToBytes before disposeCkByteData releases it.
            IntPtr bytes0 = newCkByteData();
            CkImapU_FetchAttachmentBytesW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachIndex, bytes0);
            // Conversion has to come before disposal, because the returned array is built from the
            // holder's contents and the holder is gone afterwards.
            byte[] retBytes = ckToBytes(bytes0);
            disposeCkByteData(bytes0);
            return retBytes;
        }

        public Task FetchAttachmentBytesAsync(Email email, int attachIndex) {
            // The async form passes no output holder; only the email handle and the index go in.
            IntPtr retObj = CkImapU_FetchAttachmentBytesAsyncW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachIndex);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool FetchAttachmentSb(Email email, int attachmentIndex, string charset, StringBuilder sb) {
            // charset and a destination StringBuilder handle are passed together. The return value
            // is only the BOOL result, while the caller's StringBuilder is handed over by handle.
            int retVal = CkImapU_FetchAttachmentSbW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachmentIndex, charset, (sb == null) ? IntPtr.Zero : sb.getImpl());
            return (0 != retVal);
        }

        public Task FetchAttachmentSbAsync(Email email, int attachmentIndex, string charset, StringBuilder sb) {
            IntPtr retObj = CkImapU_FetchAttachmentSbAsyncW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachmentIndex, charset, (sb == null) ? IntPtr.Zero : sb.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public string FetchAttachmentString(Email emailObject, int attachmentIndex, string charset) {
            // charset is forwarded as given, and the native string pointer is converted without a
            // zero check.
            IntPtr retStr = CkImapU_fetchAttachmentStringW(m_pObj, (emailObject == null) ? IntPtr.Zero : emailObject.getImpl(), attachmentIndex, charset);
            return ckFromUni(retStr);
        }

        public Task FetchAttachmentStringAsync(Email emailObject, int attachmentIndex, string charset) {
            IntPtr retObj = CkImapU_FetchAttachmentStringAsyncW(m_pObj, (emailObject == null) ? IntPtr.Zero : emailObject.getImpl(), attachmentIndex, charset);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public EmailBundle FetchBundle(MessageSet messageSet) {
            // Returns an EmailBundle around the native bundle handle, or null for a zero handle.
            // The MessageSet goes in by its own handle.
            IntPtr retObj = CkImapU_FetchBundleW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new EmailBundle(retObj);
        }

        public Task FetchBundleAsync(MessageSet messageSet) {
            IntPtr retObj = CkImapU_FetchBundleAsyncW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public StringArray FetchBundleAsMime(MessageSet messageSet) {
            // Returns a StringArray wrapper instead of an EmailBundle; otherwise the marshaling
            // matches FetchBundle.
            IntPtr retObj = CkImapU_FetchBundleAsMimeW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new StringArray(retObj);
        }

        public Task FetchBundleAsMimeAsync(MessageSet messageSet) {
            IntPtr retObj = CkImapU_FetchBundleAsMimeAsyncW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public EmailBundle FetchChunk(int startSeqNum, int count, MessageSet failedSet, MessageSet fetchedSet) {
            // The range goes in as two ints, and each MessageSet is mapped on its own. For
            // example, failedSet=null with a non-null fetchedSet sends IntPtr.Zero and that set's
            // handle.
            IntPtr retObj = CkImapU_FetchChunkW(m_pObj, startSeqNum, count, (failedSet == null) ? IntPtr.Zero : failedSet.getImpl(), (fetchedSet == null) ? IntPtr.Zero : fetchedSet.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new EmailBundle(retObj);
        }

        public Task FetchChunkAsync(int startSeqNum, int count, MessageSet failedSet, MessageSet fetchedSet) {
            IntPtr retObj = CkImapU_FetchChunkAsyncW(m_pObj, startSeqNum, count, (failedSet == null) ? IntPtr.Zero : failedSet.getImpl(), (fetchedSet == null) ? IntPtr.Zero : fetchedSet.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public string FetchFlags(int msgId, bool bUid) {
            // bUid becomes 1 or 0, and the flags come back as a single native string converted by
            // ckFromUni.
            IntPtr retStr = CkImapU_fetchFlagsW(m_pObj, msgId, ((bUid) ? 1 : 0));
            return ckFromUni(retStr);
        }

        public Task FetchFlagsAsync(int msgId, bool bUid) {
            IntPtr retObj = CkImapU_FetchFlagsAsyncW(m_pObj, msgId, ((bUid) ? 1 : 0));
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public EmailBundle FetchHeaders(MessageSet messageSet) {
            // Same handle mapping and null result rule as FetchBundle, with its own native entry
            // point.
            IntPtr retObj = CkImapU_FetchHeadersW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new EmailBundle(retObj);
        }

        public Task FetchHeadersAsync(MessageSet messageSet) {
            IntPtr retObj = CkImapU_FetchHeadersAsyncW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public EmailBundle FetchSequence(int startSeqNum, int numMessages) {
            // startSeqNum and numMessages pass through unchanged. For example, 1 and 10 are sent
            // as 1 and 10, with no check against NumMessages.
            IntPtr retObj = CkImapU_FetchSequenceW(m_pObj, startSeqNum, numMessages);
            if (retObj == IntPtr.Zero) { return null; }
            return new EmailBundle(retObj);
        }

        public Task FetchSequenceAsync(int startSeqNum, int numMessages) {
            IntPtr retObj = CkImapU_FetchSequenceAsyncW(m_pObj, startSeqNum, numMessages);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public StringArray FetchSequenceAsMime(int startSeqNum, int numMessages) {
            // The same range arguments as FetchSequence, but the result is wrapped as a
            // StringArray.
            IntPtr retObj = CkImapU_FetchSequenceAsMimeW(m_pObj, startSeqNum, numMessages);
            if (retObj == IntPtr.Zero) { return null; }
            return new StringArray(retObj);
        }

        public Task FetchSequenceAsMimeAsync(int startSeqNum, int numMessages) {
            IntPtr retObj = CkImapU_FetchSequenceAsMimeAsyncW(m_pObj, startSeqNum, numMessages);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public EmailBundle FetchSequenceHeaders(int startSeqNum, int numMessages) {
            // The same range arguments as FetchSequence, again returning an EmailBundle or null.
            IntPtr retObj = CkImapU_FetchSequenceHeadersW(m_pObj, startSeqNum, numMessages);
            if (retObj == IntPtr.Zero) { return null; }
            return new EmailBundle(retObj);
        }

        public Task FetchSequenceHeadersAsync(int startSeqNum, int numMessages) {
            IntPtr retObj = CkImapU_FetchSequenceHeadersAsyncW(m_pObj, startSeqNum, numMessages);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public Email FetchSingle(int msgId, bool bUid) {
            // Wraps a single native Email or returns null for a zero handle. bUid becomes 1 or 0.
            IntPtr retObj = CkImapU_FetchSingleW(m_pObj, msgId, ((bUid) ? 1 : 0));
            if (retObj == IntPtr.Zero) { return null; }
            return new Email(retObj);
        }

        public Task FetchSingleAsync(int msgId, bool bUid) {
            IntPtr retObj = CkImapU_FetchSingleAsyncW(m_pObj, msgId, ((bUid) ? 1 : 0));
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public string FetchSingleAsMime(int msgId, bool bUid) {
            // Returns text rather than an Email object, converted from the native pointer with no
            // zero-handle branch.
            IntPtr retStr = CkImapU_fetchSingleAsMimeW(m_pObj, msgId, ((bUid) ? 1 : 0));
            return ckFromUni(retStr);
        }

        public Task FetchSingleAsMimeAsync(int msgId, bool bUid) {
            IntPtr retObj = CkImapU_FetchSingleAsMimeAsyncW(m_pObj, msgId, ((bUid) ? 1 : 0));
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool FetchSingleAsMimeSb(int msgId, bool bUid, StringBuilder sbMime) {
            // The result is only a BOOL. The message content goes into the caller's sbMime by
            // handle instead of being returned.
            int retVal = CkImapU_FetchSingleAsMimeSbW(m_pObj, msgId, ((bUid) ? 1 : 0), (sbMime == null) ? IntPtr.Zero : sbMime.getImpl());
            return (0 != retVal);
        }

        public Task FetchSingleAsMimeSbAsync(int msgId, bool bUid, StringBuilder sbMime) {
            IntPtr retObj = CkImapU_FetchSingleAsMimeSbAsyncW(m_pObj, msgId, ((bUid) ? 1 : 0), (sbMime == null) ? IntPtr.Zero : sbMime.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public Email FetchSingleHeader(int msgId, bool bUid) {
            // Same shape as FetchSingle, but with its own native entry point and Email result.
            IntPtr retObj = CkImapU_FetchSingleHeaderW(m_pObj, msgId, ((bUid) ? 1 : 0));
            if (retObj == IntPtr.Zero) { return null; }
            return new Email(retObj);
        }

        public Task FetchSingleHeaderAsync(int msgId, bool bUid) {
            IntPtr retObj = CkImapU_FetchSingleHeaderAsyncW(m_pObj, msgId, ((bUid) ? 1 : 0));
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public string FetchSingleHeaderAsMime(int msgId, bool bUID) {
            // The parameter is spelled bUID here but is mapped exactly like bUid elsewhere, to 1
            // or 0.
            IntPtr retStr = CkImapU_fetchSingleHeaderAsMimeW(m_pObj, msgId, ((bUID) ? 1 : 0));
            return ckFromUni(retStr);
        }

        public Task FetchSingleHeaderAsMimeAsync(int msgId, bool bUID) {
            IntPtr retObj = CkImapU_FetchSingleHeaderAsMimeAsyncW(m_pObj, msgId, ((bUID) ? 1 : 0));
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public MessageSet GetAllUids() {
            // Returns a MessageSet wrapper, or null when the native call gives a zero handle.
            IntPtr retObj = CkImapU_GetAllUidsW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new MessageSet(retObj);
        }

        public Task GetAllUidsAsync() {
            IntPtr retObj = CkImapU_GetAllUidsAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public string GetMailAttachFilename(Email email, int attachIndex) {
            // Forwards the email handle and index and converts the native string. No Async twin
            // exists for this accessor.
            IntPtr retStr = CkImapU_getMailAttachFilenameW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachIndex);
            return ckFromUni(retStr);
        }

        public int GetMailAttachSize(Email email, int attachIndex) {
            // The native int is returned as is, so whatever the native side yields for a bad index
            // or a null email reaches the caller unchanged.
            int retVal = CkImapU_GetMailAttachSizeW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), attachIndex);
            return retVal;
        }

        public string GetMailboxStatus(string mailbox) {
            // The mailbox name is forwarded, and the status comes back as a single string
            // converted by ckFromUni.
            IntPtr retStr = CkImapU_getMailboxStatusW(m_pObj, mailbox);
            return ckFromUni(retStr);
        }

        public Task GetMailboxStatusAsync(string mailbox) {
            IntPtr retObj = CkImapU_GetMailboxStatusAsyncW(m_pObj, mailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public int GetMailFlag(Email email, string flagName) {
            // Returns a raw int rather than a bool, so callers see exactly the value the native
            // side produces for that flag name.
            int retVal = CkImapU_GetMailFlagW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), flagName);
            return retVal;
        }

        public int GetMailNumAttach(Email email) {
            // Returns the native int count unchanged. A null email is passed as IntPtr.Zero.
            int retVal = CkImapU_GetMailNumAttachW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl());
            return retVal;
        }

        public int GetMailSize(Email email) {
            // Another direct int pass-through with no Async twin and no conversion in the wrapper.
            int retVal = CkImapU_GetMailSizeW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl());
            return retVal;
        }

        public string GetQuota(string quotaRoot) {
            // quotaRoot is forwarded, and the result is a converted native string.
            IntPtr retStr = CkImapU_getQuotaW(m_pObj, quotaRoot);
            return ckFromUni(retStr);
        }

        public Task GetQuotaAsync(string quotaRoot) {
            IntPtr retObj = CkImapU_GetQuotaAsyncW(m_pObj, quotaRoot);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public string GetQuotaRoot(string mailboxName) {
            // Same shape as GetQuota, keyed by a mailbox name instead of a quota root.
            IntPtr retStr = CkImapU_getQuotaRootW(m_pObj, mailboxName);
            return ckFromUni(retStr);
        }

        public Task GetQuotaRootAsync(string mailboxName) {
            IntPtr retObj = CkImapU_GetQuotaRootAsyncW(m_pObj, mailboxName);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public Cert GetSslServerCert() {
            // Returns a Cert wrapper, or null when the native side supplies no certificate handle.
            IntPtr retObj = CkImapU_GetSslServerCertW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new Cert(retObj);
        }

        public bool HasCapability(string name, string capabilityResponse) {
            // There is no Async twin. Both strings are forwarded as UTF-16 and the BOOL result
            // converted.
            int retVal = CkImapU_HasCapabilityW(m_pObj, name, capabilityResponse);
            return (0 != retVal);
        }

        public string IdleCheck(int timeoutMs) {
            // timeoutMs is forwarded unchanged, and the returned native string pointer is
            // converted with ckFromUni.
            IntPtr retStr = CkImapU_idleCheckW(m_pObj, timeoutMs);
            return ckFromUni(retStr);
        }

        public Task IdleCheckAsync(int timeoutMs) {
            IntPtr retObj = CkImapU_IdleCheckAsyncW(m_pObj, timeoutMs);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool IdleDone() {
            // No arguments beyond the handle. The native BOOL becomes the result.
            int retVal = CkImapU_IdleDoneW(m_pObj);
            return (0 != retVal);
        }

        public Task IdleDoneAsync() {
            IntPtr retObj = CkImapU_IdleDoneAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool IdleStart() {
            // Like IdleDone, a bare BOOL call on the native object.
            int retVal = CkImapU_IdleStartW(m_pObj);
            return (0 != retVal);
        }

        public Task IdleStartAsync() {
            IntPtr retObj = CkImapU_IdleStartAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool IsConnected() {
            // IsConnected, IsLoggedIn and IsUnlocked are direct BOOL queries with no Async twins
            // and no caching on the managed side.
            int retVal = CkImapU_IsConnectedW(m_pObj);
            return (0 != retVal);
        }

        public bool IsLoggedIn() {
            int retVal = CkImapU_IsLoggedInW(m_pObj);
            return (0 != retVal);
        }

        public bool IsUnlocked() {
            int retVal = CkImapU_IsUnlockedW(m_pObj);
            return (0 != retVal);
        }

        public Mailboxes ListMailboxes(string reference, string wildcardedMailbox) {
            // reference and wildcardedMailbox are sent as given; the wrapper interprets no
            // wildcard characters. A zero handle yields null instead of a Mailboxes object.
            IntPtr retObj = CkImapU_ListMailboxesW(m_pObj, reference, wildcardedMailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Mailboxes(retObj);
        }

        public Task ListMailboxesAsync(string reference, string wildcardedMailbox) {
            IntPtr retObj = CkImapU_ListMailboxesAsyncW(m_pObj, reference, wildcardedMailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public Mailboxes ListSubscribed(string reference, string wildcardedMailbox) {
            // Same arguments and null rule as ListMailboxes, through a separate native entry
            // point.
            IntPtr retObj = CkImapU_ListSubscribedW(m_pObj, reference, wildcardedMailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Mailboxes(retObj);
        }

        public Task ListSubscribedAsync(string reference, string wildcardedMailbox) {
            IntPtr retObj = CkImapU_ListSubscribedAsyncW(m_pObj, reference, wildcardedMailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool Login(string loginName, string password) {
            // loginName and password are forwarded as UTF-16 strings, and the BOOL result is
            // converted.
            int retVal = CkImapU_LoginW(m_pObj, loginName, password);
            return (0 != retVal);
        }

        public Task LoginAsync(string loginName, string password) {
            IntPtr retObj = CkImapU_LoginAsyncW(m_pObj, loginName, password);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool Logout() {
            // No arguments beyond the handle. m_pObj is unchanged, so the object remains usable
            // afterwards.
            int retVal = CkImapU_LogoutW(m_pObj);
            return (0 != retVal);
        }

        public Task LogoutAsync() {
            IntPtr retObj = CkImapU_LogoutAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool MoveMessages(MessageSet messageSet, string destFolder) {
            // A null MessageSet becomes IntPtr.Zero, and destFolder is forwarded as given.
            int retVal = CkImapU_MoveMessagesW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl(), destFolder);
            return (0 != retVal);
        }

        public Task MoveMessagesAsync(MessageSet messageSet, string destFolder) {
            IntPtr retObj = CkImapU_MoveMessagesAsyncW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl(), destFolder);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool Noop() {
            // The simplest forwarding shape in the class: handle in, BOOL out.
            int retVal = CkImapU_NoopW(m_pObj);
            return (0 != retVal);
        }

        public Task NoopAsync() {
            IntPtr retObj = CkImapU_NoopAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool RefetchMailFlags(Email email) {
            // The email is passed by handle. The BOOL result reports success, and any changes are
            // made through the email's native object rather than a returned value.
            int retVal = CkImapU_RefetchMailFlagsW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl());
            return (0 != retVal);
        }

        public Task RefetchMailFlagsAsync(Email email) {
            IntPtr retObj = CkImapU_RefetchMailFlagsAsyncW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool RenameMailbox(string fromMailbox, string toMailbox) {
            // Both names are forwarded in order, fromMailbox first and then toMailbox. Swapping
            // the arguments would reverse the rename.
            int retVal = CkImapU_RenameMailboxW(m_pObj, fromMailbox, toMailbox);
            return (0 != retVal);
        }

        public Task RenameMailboxAsync(string fromMailbox, string toMailbox) {
            IntPtr retObj = CkImapU_RenameMailboxAsyncW(m_pObj, fromMailbox, toMailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool SaveLastError(string path) {
            // Only the path is forwarded. The file is not touched on the managed side, and success
            // comes back as a BOOL.
            int retVal = CkImapU_SaveLastErrorW(m_pObj, path);
            return (0 != retVal);
        }

        public MessageSet Search(string criteria, bool bUid) {
            // criteria is passed verbatim and bUid becomes 1 or 0. The result is a MessageSet, or
            // null for a zero handle.
            IntPtr retObj = CkImapU_SearchW(m_pObj, criteria, ((bUid) ? 1 : 0));
            if (retObj == IntPtr.Zero) { return null; }
            return new MessageSet(retObj);
        }

        public Task SearchAsync(string criteria, bool bUid) {
            IntPtr retObj = CkImapU_SearchAsyncW(m_pObj, criteria, ((bUid) ? 1 : 0));
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool SelectMailbox(string mailbox) {
            // One mailbox string in and one BOOL out. SelectedMailbox is read afresh from native
            // state afterwards.
            int retVal = CkImapU_SelectMailboxW(m_pObj, mailbox);
            return (0 != retVal);
        }

        public Task SelectMailboxAsync(string mailbox) {
            IntPtr retObj = CkImapU_SelectMailboxAsyncW(m_pObj, mailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public string SendRawCommand(string cmd) {
            // cmd is forwarded verbatim; the wrapper adds no escaping, tag or line ending.
            IntPtr retStr = CkImapU_sendRawCommandW(m_pObj, cmd);
            return ckFromUni(retStr);
        }

        public Task SendRawCommandAsync(string cmd) {
            IntPtr retObj = CkImapU_SendRawCommandAsyncW(m_pObj, cmd);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public byte[] SendRawCommandB(string cmd) {
            // Follows the same holder pattern as FetchAttachmentBytes: create the holder, let the
            // native call fill it, convert it with ckToBytes, then dispose it.
            IntPtr bytes0 = newCkByteData();
            CkImapU_SendRawCommandBW(m_pObj, cmd, bytes0);
            byte[] retBytes = ckToBytes(bytes0);
            disposeCkByteData(bytes0);
            return retBytes;
        }

        public Task SendRawCommandBAsync(string cmd) {
            IntPtr retObj = CkImapU_SendRawCommandBAsyncW(m_pObj, cmd);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public byte[] SendRawCommandC(byte[] cmd) {
            // Two holders are needed here: bytes0 receives the response, and bytes1 carries the
            // command bytes.
            IntPtr bytes0 = newCkByteData();
            IntPtr bytes1 = newCkByteData();
            // ckFromBytes fills bytes1 from cmd. The pointer it returns, when nonzero, is freed
            // with Marshal.FreeHGlobal once the native call has returned.
            IntPtr bytes2 = ckFromBytes(cmd, bytes1);
            CkImapU_SendRawCommandCW(m_pObj, bytes1, bytes0);
            // Input-side resources are released before the output is converted, since only bytes0
            // is still needed at that point.
            if (bytes2 != IntPtr.Zero) { Marshal.FreeHGlobal(bytes2); }
            disposeCkByteData(bytes1);
            // The output must be converted before bytes0 is disposed, or the array would be built
            // from a released holder.
            byte[] retBytes = ckToBytes(bytes0);
            disposeCkByteData(bytes0);
            return retBytes;
        }

		////////////////////////////////////////////////
		// Asynchronous version of:
		//	public byte[] SendRawCommandC(byte[] cmd)
		////////////////////////////////////////////////
		public Task SendRawCommandCAsync(byte[] cmd)
		{
			// Builds the command holder the same way as SendRawCommandC, except that bytes0 plays
			// the input role here.
			IntPtr bytes0 = newCkByteData();
			IntPtr bytes1 = ckFromBytes(cmd,bytes0);
			IntPtr retObj = CkImapU_SendRawCommandCAsyncW(m_pObj,bytes0);
			if (bytes1 != IntPtr.Zero) { Marshal.FreeHGlobal(bytes1); }
			disposeCkByteData(bytes0);
			// The task handle is tested only after the cleanup lines, so both release steps run
			// whether or not a task was created.
			if (retObj == IntPtr.Zero) { return null; }

			// Fully qualified as Chilkat.Task, the same type that the other Async methods return
			// under the short name.
			return new Chilkat.Task(retObj);
		}


        public bool SetDecryptCert(Cert cert) {
            // Has no Async twin. A null Cert becomes IntPtr.Zero.
            int retVal = CkImapU_SetDecryptCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl());
            return (0 != retVal);
        }

        public bool SetDecryptCert2(Cert cert, PrivateKey key) {
            // cert and key are mapped independently, so a null for one still passes the other's
            // real handle.
            int retVal = CkImapU_SetDecryptCert2W(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl(), (key == null) ? IntPtr.Zero : key.getImpl());
            return (0 != retVal);
        }

        public bool SetFlag(int msgId, bool bUid, string flagName, int value) {
            // value is sent unchanged as an int while bUid is narrowed to 1 or 0. For example,
            // SetFlag(5, true, name, 1) sends 5, 1, name, 1.
            int retVal = CkImapU_SetFlagW(m_pObj, msgId, ((bUid) ? 1 : 0), flagName, value);
            return (0 != retVal);
        }

        public Task SetFlagAsync(int msgId, bool bUid, string flagName, int value) {
            IntPtr retObj = CkImapU_SetFlagAsyncW(m_pObj, msgId, ((bUid) ? 1 : 0), flagName, value);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool SetFlags(MessageSet messageSet, string flagName, int value) {
            // The message set goes by handle, and value is forwarded unchanged as an int.
            int retVal = CkImapU_SetFlagsW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl(), flagName, value);
            return (0 != retVal);
        }

        public Task SetFlagsAsync(MessageSet messageSet, string flagName, int value) {
            IntPtr retObj = CkImapU_SetFlagsAsyncW(m_pObj, (messageSet == null) ? IntPtr.Zero : messageSet.getImpl(), flagName, value);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool SetMailFlag(Email email, string flagName, int value) {
            // Like SetFlags, but targets one Email by its handle instead of a MessageSet.
            int retVal = CkImapU_SetMailFlagW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), flagName, value);
            return (0 != retVal);
        }

        public Task SetMailFlagAsync(Email email, string flagName, int value) {
            IntPtr retObj = CkImapU_SetMailFlagAsyncW(m_pObj, (email == null) ? IntPtr.Zero : email.getImpl(), flagName, value);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool SetQuota(string quotaRoot, string resource, int quota) {
            // quota is an int forwarded unchanged; the wrapper applies no unit conversion or range
            // check.
            int retVal = CkImapU_SetQuotaW(m_pObj, quotaRoot, resource, quota);
            return (0 != retVal);
        }

        public Task SetQuotaAsync(string quotaRoot, string resource, int quota) {
            IntPtr retObj = CkImapU_SetQuotaAsyncW(m_pObj, quotaRoot, resource, quota);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool SetSslClientCert(Cert cert) {
            // A null Cert becomes IntPtr.Zero, and the BOOL result is converted.
            int retVal = CkImapU_SetSslClientCertW(m_pObj, (cert == null) ? IntPtr.Zero : cert.getImpl());
            return (0 != retVal);
        }

        public bool SetSslClientCertPem(string pemDataOrFilename, string pemPassword) {
            // pemDataOrFilename is passed as a single string. The wrapper does not decide whether
            // it holds data or a path.
            int retVal = CkImapU_SetSslClientCertPemW(m_pObj, pemDataOrFilename, pemPassword);
            return (0 != retVal);
        }

        public bool SetSslClientCertPfx(string pfxFilename, string pfxPassword) {
            // The file name and password are forwarded as UTF-16 strings with no file access on
            // the managed side.
            int retVal = CkImapU_SetSslClientCertPfxW(m_pObj, pfxFilename, pfxPassword);
            return (0 != retVal);
        }

        public bool SshAuthenticatePk(string sshLogin, SshKey privateKey) {
            // The SshKey is passed by handle, and null becomes IntPtr.Zero.
            int retVal = CkImapU_SshAuthenticatePkW(m_pObj, sshLogin, (privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
            return (0 != retVal);
        }

        public Task SshAuthenticatePkAsync(string sshLogin, SshKey privateKey) {
            IntPtr retObj = CkImapU_SshAuthenticatePkAsyncW(m_pObj, sshLogin, (privateKey == null) ? IntPtr.Zero : privateKey.getImpl());
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool SshAuthenticatePw(string sshLogin, string sshPassword) {
            // sshLogin and sshPassword are forwarded in that order.
            int retVal = CkImapU_SshAuthenticatePwW(m_pObj, sshLogin, sshPassword);
            return (0 != retVal);
        }

        public Task SshAuthenticatePwAsync(string sshLogin, string sshPassword) {
            IntPtr retObj = CkImapU_SshAuthenticatePwAsyncW(m_pObj, sshLogin, sshPassword);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool SshCloseTunnel() {
            // No arguments beyond the handle, returning the native BOOL.
            int retVal = CkImapU_SshCloseTunnelW(m_pObj);
            return (0 != retVal);
        }

        public Task SshCloseTunnelAsync() {
            IntPtr retObj = CkImapU_SshCloseTunnelAsyncW(m_pObj);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool SshOpenTunnel(string sshHostname, int sshPort) {
            // sshPort is forwarded unchanged, with no range check in the wrapper.
            int retVal = CkImapU_SshOpenTunnelW(m_pObj, sshHostname, sshPort);
            return (0 != retVal);
        }

        public Task SshOpenTunnelAsync(string sshHostname, int sshPort) {
            IntPtr retObj = CkImapU_SshOpenTunnelAsyncW(m_pObj, sshHostname, sshPort);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool StoreFlags(int msgId, bool bUid, string flagNames, int value) {
            // flagNames is a single string forwarded as given, and value is sent unchanged as an
            // int.
            int retVal = CkImapU_StoreFlagsW(m_pObj, msgId, ((bUid) ? 1 : 0), flagNames, value);
            return (0 != retVal);
        }

        public Task StoreFlagsAsync(int msgId, bool bUid, string flagNames, int value) {
            IntPtr retObj = CkImapU_StoreFlagsAsyncW(m_pObj, msgId, ((bUid) ? 1 : 0), flagNames, value);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool Subscribe(string mailbox) {
            // One mailbox string in and one BOOL out, with an Async twin of the usual shape below.
            int retVal = CkImapU_SubscribeW(m_pObj, mailbox);
            return (0 != retVal);
        }

        public Task SubscribeAsync(string mailbox) {
            IntPtr retObj = CkImapU_SubscribeAsyncW(m_pObj, mailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool UnlockComponent(string unlockCode) {
            // unlockCode is forwarded; IsUnlocked reads the resulting state from the native
            // object.
            int retVal = CkImapU_UnlockComponentW(m_pObj, unlockCode);
            return (0 != retVal);
        }

        public bool Unsubscribe(string mailbox) {
            // Mirror of Subscribe: the same argument and the same result conversion.
            int retVal = CkImapU_UnsubscribeW(m_pObj, mailbox);
            return (0 != retVal);
        }

        public Task UnsubscribeAsync(string mailbox) {
            IntPtr retObj = CkImapU_UnsubscribeAsyncW(m_pObj, mailbox);
            if (retObj == IntPtr.Zero) { return null; }
            return new Task(retObj);
        }

        public bool UseCertVault(XmlCertVault vault) {
            // A null vault becomes IntPtr.Zero. Only the vault's handle is passed.
            int retVal = CkImapU_UseCertVaultW(m_pObj, (vault == null) ? IntPtr.Zero : vault.getImpl());
            return (0 != retVal);
        }

        public bool UseSsh(Ssh ssh) {
            // Ssh is passed by handle and has no Async twin.
            int retVal = CkImapU_UseSshW(m_pObj, (ssh == null) ? IntPtr.Zero : ssh.getImpl());
            return (0 != retVal);
        }

        public bool UseSshTunnel(Socket tunnel) {
            // Socket here is the Chilkat Socket wrapper with getImpl, not
            // System.Net.Sockets.Socket, which is not imported.
            int retVal = CkImapU_UseSshTunnelW(m_pObj, (tunnel == null) ? IntPtr.Zero : tunnel.getImpl());
            return (0 != retVal);
        }

        ////////////////////////
        // Callbacks
        ///////////////////////
public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
/// <summary>
/// Native code calls this with a 32-bit percentage and reads abort back as a 4-byte BOOL. As with
/// AbortCheck above, C# requires the out parameter to be assigned on every path of the handler.
/// </summary>
public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
/// <summary>
/// Both arguments arrive as UTF-16 pointers that the marshaller converts to managed strings before
/// the handler runs.
/// </summary>
public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
/// <summary>
/// Receives the task id as a plain int, with no conversion.
/// </summary>
public delegate void TaskIdCompleted(int taskId);
/// <summary>
/// Receives a single UTF-16 text argument, marshaled to a managed string for the handler.
/// </summary>
public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

	}
	
}

#pragma warning restore 1591
