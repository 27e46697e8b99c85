/*
 * Exposes the functions of a native FTP and FTPS library to the Ftp2 class as static P/Invoke
 * imports, and holds the native object handle they act on. CkFtp2U_Create2W produces the handle,
 * which is kept in m_pObj. Every other import takes that handle as its first argument, pObj, and
 * CkFtp2U_DisposeW releases it, so each call is only meaningful between those two. Strings go to
 * native code as UTF-16 because every import uses CharSet.Unicode, while string results come back
 * as raw IntPtr values that the managed side must convert itself. Many operations come as a
 * blocking import returning int and an …AsyncW import returning IntPtr, and a final group of
 * imports registers managed delegates that native code calls back.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 0169, 0219, 1591

namespace Chilkat {
    /// <summary>
    /// Implements FTP over SSL (FTPS) or basic FTP.
    /// </summary>
    public partial class Ftp2 : CkObject {
        /// <summary>
        /// Boolean flag kept alongside the handle in m_pObj. As a field it starts out false. None
        /// of the static imports below can read or change it, because they only ever receive the
        /// handle.
        /// </summary>
        private bool m_needDisposal;
        /// <summary>
        /// Native object handle, IntPtr.Zero until assigned. It is the pObj argument of every
        /// import except CkFtp2U_Create2W, which is the call that produces it. It is meaningful
        /// only between a successful create and the matching CkFtp2U_DisposeW, and nothing at this
        /// layer stops a stale or zero handle from being passed on.
        /// </summary>
        private System.IntPtr m_pObj;

        /// <summary>
        /// Library name shared by every DllImport in this class, so moving to a differently named
        /// native library means changing only this constant. It has to be a const because attribute
        /// arguments must be compile-time constants. At load time the runtime adds
        /// platform-specific prefixes or extensions when it probes for the file.
        /// </summary>
        private const string DllName = "chilkatMono-9_5_0";

        /// <summary>
        /// Returns the new native object's handle, the value that all later imports receive as
        /// pObj. Its only argument is an int rather than a bool, so the caller chooses the exact
        /// integer sent and no bool marshalling rule is involved.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_Create2W(int bCallbackOwned);
        /// <summary>
        /// Releases the native object behind pObj and returns nothing, so any failure cannot be
        /// reported here. Nothing in this declaration prevents a second call with the same handle,
        /// so the caller has to make sure it runs once per handle and that no import uses the
        /// handle afterwards.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_DisposeW(IntPtr pObj);

        //  ------------------------------------------------------------------------
        // Properties
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAbortCurrentW(IntPtr pObj);
        /// <summary>
        /// Properties map to native getter and setter pairs. Number and flag properties use getX
        /// and putX names, while string properties use a lower-camel getter named after the
        /// property (accountW, hostnameW) with putX as the setter. Flags cross the boundary as int,
        /// so converting to and from bool is the managed caller's job.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAbortCurrentW(IntPtr pObj, int newVal);
        /// <summary>
        /// String getters return IntPtr instead of string, so the marshaller neither copies nor
        /// frees the native buffer. The caller must read the UTF-16 text out of the pointer itself,
        /// for example with Marshal.PtrToStringUni.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_accountW(IntPtr pObj);
        /// <summary>
        /// String setters take a managed string, which is marshalled as a null-terminated UTF-16
        /// copy that lives only for the duration of the call. If native code needs the text later,
        /// it has to keep its own copy.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAccountW(IntPtr pObj, string newVal);
        /// <summary>
        /// The end and start of the active port range are separate properties, each with its own
        /// get and put import. Setting one never changes the other, so a range of 50000 to 50100
        /// takes two put calls. Because the type is int, nothing here limits values to the 0 to
        /// 65535 port range.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getActivePortRangeEndW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putActivePortRangeEndW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getActivePortRangeStartW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putActivePortRangeStartW(IntPtr pObj, int newVal);
        /// <summary>
        /// Declared as uint, so values from 0 to 4294967295 can be passed but no negative ones. A
        /// negative int would need an explicit cast, which would reinterpret it, so -1 arrives as
        /// 4294967295.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern uint CkFtp2U_getAllocateSizeW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAllocateSizeW(IntPtr pObj, uint newVal);
        /// <summary>
        /// Like the other flag properties, MLSD permission is read and written as an int. The
        /// managed side decides which integers mean on and off.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAllowMlsdW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAllowMlsdW(IntPtr pObj, int newVal);
        /// <summary>
        /// The 32-bit byte counts are uint and top out at 4294967295, about 4 GiB. The companion
        /// …64W imports return long, so a transfer of 5,000,000,000 bytes can only be read exactly
        /// through the 64-bit form.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern uint CkFtp2U_getAsyncBytesReceivedW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern long CkFtp2U_getAsyncBytesReceived64W(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern uint CkFtp2U_getAsyncBytesSentW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern long CkFtp2U_getAsyncBytesSent64W(IntPtr pObj);
        /// <summary>
        /// AsyncFinished, asyncLog, AsyncPercentDone and AsyncSuccess have no put import, so they
        /// are read-only from managed code. They report on work started elsewhere rather than
        /// configure it.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAsyncFinishedW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_asyncLogW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern uint CkFtp2U_getAsyncPercentDoneW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAsyncSuccessW(IntPtr pObj);
        /// <summary>
        /// AuthSsl and AuthTls are independent flags with separate setters. Turning one on here
        /// does not clear the other, and whatever happens when both are set is decided by the
        /// native library.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAuthSslW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAuthSslW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAuthTlsW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAuthTlsW(IntPtr pObj, int newVal);
        /// <summary>
        /// The Auto… settings from AutoFeat through AutoXcrc are each a separate int flag with its
        /// own get and put pair, and they share no state on the managed side.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAutoFeatW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAutoFeatW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAutoFixW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAutoFixW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAutoGetSizeForProgressW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAutoGetSizeForProgressW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAutoOptsUtf8W(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAutoOptsUtf8W(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAutoSetUseEpsvW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAutoSetUseEpsvW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAutoSystW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAutoSystW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getAutoXcrcW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putAutoXcrcW(IntPtr pObj, int newVal);
        /// <summary>
        /// Download and upload throttles are separate int properties, so limiting one direction
        /// leaves the other unchanged.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getBandwidthThrottleDownW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putBandwidthThrottleDownW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getBandwidthThrottleUpW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putBandwidthThrottleUpW(IntPtr pObj, int newVal);
        /// <summary>
        /// Client IP address follows the string pattern: the getter returns a raw IntPtr and the
        /// setter takes a string that is copied only for the duration of the call.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_clientIpAddressW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putClientIpAddressW(IntPtr pObj, string newVal);
        /// <summary>
        /// Command character set is a string property. The name of the character set is passed as
        /// text, and nothing here checks it against any list.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_commandCharsetW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putCommandCharsetW(IntPtr pObj, string newVal);
        /// <summary>
        /// Read-only: there is no put import. The int code's meanings come from the native library,
        /// not from anything declared here.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getConnectFailReasonW(IntPtr pObj);
        /// <summary>
        /// Connect timeout is a plain int with no range check at this layer, so zero or negative
        /// values pass straight through.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getConnectTimeoutW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putConnectTimeoutW(IntPtr pObj, int newVal);
        /// <summary>
        /// ConnectVerified has only a getter, so it reflects native state and cannot be forced from
        /// managed code.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getConnectVerifiedW(IntPtr pObj);
        /// <summary>
        /// CRLF mode is a numeric setting, not a flag, so any int value can be sent.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getCrlfModeW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putCrlfModeW(IntPtr pObj, int newVal);
        /// <summary>
        /// Data protection is set as a string rather than a number, so its allowed words are
        /// defined natively.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_dataProtectionW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putDataProtectionW(IntPtr pObj, string newVal);
        /// <summary>
        /// The debug log path is passed as UTF-16 text. An empty string is sent as an empty buffer,
        /// not as a null pointer.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_debugLogFilePathW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putDebugLogFilePathW(IntPtr pObj, string newVal);
        /// <summary>
        /// The directory-listing character set is separate from the command character set above, so
        /// each can be set on its own.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_dirListingCharsetW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putDirListingCharsetW(IntPtr pObj, string newVal);
        /// <summary>
        /// Read-only int, so the reported rate cannot exceed 2147483647. There is no 64-bit
        /// companion import for it.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getDownloadTransferRateW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_forcePortIpAddressW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putForcePortIpAddressW(IntPtr pObj, string newVal);
        /// <summary>
        /// Greeting text is read-only, returned as a raw IntPtr with no setter.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_greetingW(IntPtr pObj);
        /// <summary>
        /// HasModeZ is a read-only flag. The related action is the SetModeZ import further down,
        /// which has both blocking and async forms.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getHasModeZW(IntPtr pObj);
        /// <summary>
        /// Heartbeat interval is an int property with both get and put, unchecked at this layer.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getHeartbeatMsW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putHeartbeatMsW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_hostnameW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putHostnameW(IntPtr pObj, string newVal);
        /// <summary>
        /// The HTTP proxy settings are separate imports: auth method, domain, hostname, password,
        /// port and username. Port is an int and the rest are strings, so configuring a proxy takes
        /// one put call per field.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_httpProxyAuthMethodW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putHttpProxyAuthMethodW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_httpProxyDomainW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putHttpProxyDomainW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_httpProxyHostnameW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putHttpProxyHostnameW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_httpProxyPasswordW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putHttpProxyPasswordW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getHttpProxyPortW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putHttpProxyPortW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_httpProxyUsernameW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putHttpProxyUsernameW(IntPtr pObj, string newVal);
        /// <summary>
        /// Idle timeout is an int property, with no unit conversion at this layer.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getIdleTimeoutMsW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putIdleTimeoutMsW(IntPtr pObj, int newVal);
        /// <summary>
        /// IsConnected has no setter: connection state changes only through the connect and
        /// disconnect imports.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getIsConnectedW(IntPtr pObj);
        /// <summary>
        /// KeepSessionLog is writable. The log text itself comes from the read-only sessionLogW
        /// import and is emptied by CkFtp2U_ClearSessionLogW.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getKeepSessionLogW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putKeepSessionLogW(IntPtr pObj, int newVal);
        /// <summary>
        /// Large-file measures are controlled by an int flag with get and put.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getLargeFileMeasuresW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putLargeFileMeasuresW(IntPtr pObj, int newVal);
        /// <summary>
        /// The last error is available in three read-only text forms (lastErrorHtmlW,
        /// lastErrorTextW, lastErrorXmlW), each returned as a raw IntPtr.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_lastErrorHtmlW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_lastErrorTextW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_lastErrorXmlW(IntPtr pObj);
        /// <summary>
        /// Unlike the other result-style properties, LastMethodSuccess also has a put import, so
        /// managed code can overwrite it.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getLastMethodSuccessW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putLastMethodSuccessW(IntPtr pObj, int newVal);
        /// <summary>
        /// The last server reply is read-only string data returned as IntPtr.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_lastReplyW(IntPtr pObj);
        /// <summary>
        /// The list pattern is a writable string property.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_listPatternW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putListPatternW(IntPtr pObj, string newVal);
        /// <summary>
        /// LoginVerified, NumFilesAndDirs and PartialTransfer are getters only. Each returns an
        /// int, with no put import for any of them.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getLoginVerifiedW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getNumFilesAndDirsW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getPartialTransferW(IntPtr pObj);
        /// <summary>
        /// Passive and PassiveUseHostAddr are two independent flags, each with a get and put pair.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getPassiveW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putPassiveW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getPassiveUseHostAddrW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putPassiveUseHostAddrW(IntPtr pObj, int newVal);
        /// <summary>
        /// The password getter returns a raw pointer to native text, and the setter copies the
        /// managed string only for the call.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_passwordW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putPasswordW(IntPtr pObj, string newVal);
        /// <summary>
        /// The percent-done scale is an int property with no bounds check here.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getPercentDoneScaleW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putPercentDoneScaleW(IntPtr pObj, int newVal);
        /// <summary>
        /// Port is an int and is not limited to 0 to 65535 by this declaration.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getPortW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putPortW(IntPtr pObj, int newVal);
        /// <summary>
        /// PreferIpv6 and PreferNlst are independent int flags.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getPreferIpv6W(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putPreferIpv6W(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getPreferNlstW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putPreferNlstW(IntPtr pObj, int newVal);
        /// <summary>
        /// ProgressMonSize exists as an int pair and as a long …64W pair. Values above 2147483647,
        /// such as 3,000,000,000, only fit the 64-bit form.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getProgressMonSizeW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putProgressMonSizeW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern long CkFtp2U_getProgressMonSize64W(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putProgressMonSize64W(IntPtr pObj, long newVal);
        /// <summary>
        /// The general proxy group (proxyHostname, ProxyMethod, proxyPassword, ProxyPort,
        /// proxyUsername) is declared separately from the httpProxy… and socks… groups. ProxyMethod
        /// and ProxyPort are ints and the rest are strings.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_proxyHostnameW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putProxyHostnameW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getProxyMethodW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putProxyMethodW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_proxyPasswordW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putProxyPasswordW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getProxyPortW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putProxyPortW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_proxyUsernameW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putProxyUsernameW(IntPtr pObj, string newVal);
        /// <summary>
        /// The read timeout is a plain int property.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getReadTimeoutW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putReadTimeoutW(IntPtr pObj, int newVal);
        /// <summary>
        /// RequireSslCertVerify is writable, while the result flag SslServerCertVerified further
        /// down has only a getter.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getRequireSslCertVerifyW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putRequireSslCertVerifyW(IntPtr pObj, int newVal);
        /// <summary>
        /// RestartNext is an int flag with both get and put.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getRestartNextW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putRestartNextW(IntPtr pObj, int newVal);
        /// <summary>
        /// The send buffer size here is a separate property from SoRcvBuf and SoSndBuf below, each
        /// with its own int get and put pair.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getSendBufferSizeW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSendBufferSizeW(IntPtr pObj, int newVal);
        /// <summary>
        /// Session log text is read-only. It is cleared through CkFtp2U_ClearSessionLogW, not
        /// through a setter.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_sessionLogW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getSkipFinalReplyW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSkipFinalReplyW(IntPtr pObj, int newVal);
        /// <summary>
        /// The SOCKS group is hostname, password, port, username and version. Hostname, password
        /// and username are strings, while port and version are ints.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_socksHostnameW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSocksHostnameW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_socksPasswordW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSocksPasswordW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getSocksPortW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSocksPortW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_socksUsernameW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSocksUsernameW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getSocksVersionW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSocksVersionW(IntPtr pObj, int newVal);
        /// <summary>
        /// The socket receive and send buffer sizes are separate int properties.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getSoRcvBufW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSoRcvBufW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getSoSndBufW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSoSndBufW(IntPtr pObj, int newVal);
        /// <summary>
        /// Ssl is an int flag set independently of AuthSsl and AuthTls above.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getSslW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSslW(IntPtr pObj, int newVal);
        /// <summary>
        /// The allowed cipher list and the protocol setting are both free-form strings, so their
        /// syntax is checked natively, if at all.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_sslAllowedCiphersW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSslAllowedCiphersW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_sslProtocolW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSslProtocolW(IntPtr pObj, string newVal);
        /// <summary>
        /// Read-only: the server certificate verification result cannot be set from managed code.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getSslServerCertVerifiedW(IntPtr pObj);
        /// <summary>
        /// syncedFiles has both a string getter and a setter, so managed code can replace its
        /// contents.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_syncedFilesW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSyncedFilesW(IntPtr pObj, string newVal);
        /// <summary>
        /// The must-match and must-not-match filters are two independent string properties, each
        /// with get and put.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_syncMustMatchW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSyncMustMatchW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_syncMustNotMatchW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putSyncMustNotMatchW(IntPtr pObj, string newVal);
        /// <summary>
        /// Sync preview text has only a getter.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_syncPreviewW(IntPtr pObj);
        /// <summary>
        /// The negotiated cipher suite and TLS version (tlsVersionW below) are read-only strings,
        /// while the pin set between them is writable.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_tlsCipherSuiteW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_tlsPinSetW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putTlsPinSetW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_tlsVersionW(IntPtr pObj);
        /// <summary>
        /// Read-only int upload rate, the counterpart of the download rate above, with the same
        /// 2147483647 ceiling.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getUploadTransferRateW(IntPtr pObj);
        /// <summary>
        /// UseEpsv is writable directly, and AutoSetUseEpsv above is a separate flag with its own
        /// get and put pair.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getUseEpsvW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putUseEpsvW(IntPtr pObj, int newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_usernameW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putUsernameW(IntPtr pObj, string newVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_getVerboseLoggingW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_putVerboseLoggingW(IntPtr pObj, int newVal);
        /// <summary>
        /// The version text is read-only and returned as IntPtr like the other string getters.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_versionW(IntPtr pObj);

        //  ------------------------------------------------------------------------
        // Methods
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_AppendFileW(IntPtr pObj, string localFilePath, string remoteFilePath);
        /// <summary>
        /// The async form takes the same arguments as the blocking form declared just before it but
        /// returns an IntPtr instead of an int, so no outcome of the operation is marshalled back
        /// at the moment of the call.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_AppendFileAsyncW(IntPtr pObj, string localFilePath, string remoteFilePath);
        /// <summary>
        /// Binary content is passed as an IntPtr, not as byte[], so the marshaller copies nothing.
        /// The caller must supply a handle or pointer that stays valid for the whole call.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_AppendFileFromBinaryDataW(IntPtr pObj, string remoteFilename, IntPtr content);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_AppendFileFromBinaryDataAsyncW(IntPtr pObj, string remoteFilename, IntPtr content);
        /// <summary>
        /// Text data is sent as a UTF-16 string together with a charset name that is also a string.
        /// The second string names the encoding the native side is asked to use, and a mismatch is
        /// not detected at this layer.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_AppendFileFromTextDataW(IntPtr pObj, string remoteFilename, string textData, string charset);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_AppendFileFromTextDataAsyncW(IntPtr pObj, string remoteFilename, string textData, string charset);
        /// <summary>
        /// Returns void, so an abort request cannot report through a return value whether anything
        /// was running.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_AsyncAbortW(IntPtr pObj);
        /// <summary>
        /// The Async…Start imports return int rather than IntPtr, unlike the …AsyncW imports. They
        /// have no separate async form of their own.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_AsyncAppendFileStartW(IntPtr pObj, string localFilename, string remoteFilename);
        /// <summary>
        /// Argument order differs between the Start imports: GetFileStart takes the remote name
        /// first, while AppendFileStart and PutFileStart take the local name first. Swapping them
        /// compiles without error, because all of them are strings.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_AsyncGetFileStartW(IntPtr pObj, string remoteFilename, string localFilename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_AsyncPutFileStartW(IntPtr pObj, string localFilename, string remoteFilename);
        /// <summary>
        /// A remote directory change has a blocking int form and an IntPtr async form, like most
        /// operations that follow.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_ChangeRemoteDirW(IntPtr pObj, string remoteDirPath);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_ChangeRemoteDirAsyncW(IntPtr pObj, string remoteDirPath);
        /// <summary>
        /// Takes no arguments besides the handle, so it acts only on the connection state already
        /// held by the native object.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_CheckConnectionW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_CheckConnectionAsyncW(IntPtr pObj);
        /// <summary>
        /// Clearing the control channel is exposed as a blocking and an async import, both with no
        /// parameters.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_ClearControlChannelW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_ClearControlChannelAsyncW(IntPtr pObj);
        /// <summary>
        /// ClearDirCache and ClearSessionLog return void and have no async forms, so neither can
        /// signal failure through a return value.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_ClearDirCacheW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_ClearSessionLogW(IntPtr pObj);
        /// <summary>
        /// Connect and ConnectOnly are separate imports, each with an async form.
        /// LoginAfterConnectOnly is declared further down, and any required call order among them
        /// is not enforced by these declarations.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_ConnectW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_ConnectAsyncW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_ConnectOnlyW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_ConnectOnlyAsyncW(IntPtr pObj);
        /// <summary>
        /// Upgrading to TLS is an operation on the existing connection held by the handle. It takes
        /// no other argument.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_ConvertToTlsW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_ConvertToTlsAsyncW(IntPtr pObj);
        /// <summary>
        /// Lower-camel method imports such as createPlanW, determineSettingsW, dirTreeXmlW and
        /// featW return IntPtr the way string property getters do, while their async forms keep the
        /// capital letter (CreatePlanAsyncW).
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_createPlanW(IntPtr pObj, string localDir);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_CreatePlanAsyncW(IntPtr pObj, string localDir);
        /// <summary>
        /// Remote directory creation takes a single path string and returns int.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_CreateRemoteDirW(IntPtr pObj, string remoteDirPath);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_CreateRemoteDirAsyncW(IntPtr pObj, string remoteDirPath);
        /// <summary>
        /// A delete by pattern sends the pattern as plain text. Wildcard meaning is left to native
        /// code, and an empty pattern is passed through unchanged.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_DeleteMatchingW(IntPtr pObj, string remotePattern);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_DeleteMatchingAsyncW(IntPtr pObj, string remotePattern);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_DeleteRemoteFileW(IntPtr pObj, string remoteFilePath);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_DeleteRemoteFileAsyncW(IntPtr pObj, string remoteFilePath);
        /// <summary>
        /// DeleteTree takes no path argument, so the tree it acts on comes from state already held
        /// by the native object.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_DeleteTreeW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_DeleteTreeAsyncW(IntPtr pObj);
        /// <summary>
        /// Proxy method detection returns int, which pairs with the int ProxyMethod property above.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_DetermineProxyMethodW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_DetermineProxyMethodAsyncW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_determineSettingsW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_DetermineSettingsAsyncW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_dirTreeXmlW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_DirTreeXmlAsyncW(IntPtr pObj);
        /// <summary>
        /// Disconnect is separate from CkFtp2U_DisposeW: it takes the same handle and returns an
        /// int, whereas disposing returns nothing.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_DisconnectW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_DisconnectAsyncW(IntPtr pObj);
        /// <summary>
        /// A tree download takes only the local root path. The remote side comes from state held by
        /// the native object.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_DownloadTreeW(IntPtr pObj, string localRoot);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_DownloadTreeAsyncW(IntPtr pObj, string localRoot);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_featW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_FeatAsyncW(IntPtr pObj);
        /// <summary>
        /// Per-entry queries come in two addressing forms, by int index and by file name. The index
        /// is passed through unchanged, and nothing here checks it against the count from
        /// CkFtp2U_GetDirCountW.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetCreateDtW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetCreateDtAsyncW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetCreateDtByNameW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetCreateDtByNameAsyncW(IntPtr pObj, string filename);
        /// <summary>
        /// Each timestamp kind (create, last access, last modified) has four imports: a Dt import
        /// by index, a Dt import by name, a string by name and a string by index. The Dt forms
        /// return IntPtr handles, and the Str forms return IntPtr text.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getCreateTimeByNameStrW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetCreateTimeByNameStrAsyncW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getCreateTimeStrW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetCreateTimeStrAsyncW(IntPtr pObj, int index);
        /// <summary>
        /// The current remote directory is returned as IntPtr text, with an async form that returns
        /// an IntPtr instead.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getCurrentRemoteDirW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetCurrentRemoteDirAsyncW(IntPtr pObj);
        /// <summary>
        /// Returns the count as an int, a bound that callers can use for the index-based queries
        /// declared around it.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_GetDirCountW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetDirCountAsyncW(IntPtr pObj);
        /// <summary>
        /// GetFile takes the remote path first and the local path second, the reverse of PutFile.
        /// Both are strings, so a swap compiles silently.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_GetFileW(IntPtr pObj, string remoteFilePath, string localFilePath);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetFileAsyncW(IntPtr pObj, string remoteFilePath, string localFilePath);
        /// <summary>
        /// The destination is another native object passed by IntPtr handle, and it must stay alive
        /// for the whole call.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_GetFileBdW(IntPtr pObj, string remoteFilePath, IntPtr binData);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetFileBdAsyncW(IntPtr pObj, string remoteFilePath, IntPtr binData);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getFilenameW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetFilenameAsyncW(IntPtr pObj, int index);
        /// <summary>
        /// Text is fetched into a native string-builder handle (sb) using the given charset name.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_GetFileSbW(IntPtr pObj, string remoteFilePath, string charset, IntPtr sb);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetFileSbAsyncW(IntPtr pObj, string remoteFilePath, string charset, IntPtr sb);
        /// <summary>
        /// The target stream is passed as a native handle, with the remote path first.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_GetFileToStreamW(IntPtr pObj, string remoteFilePath, IntPtr toStream);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetFileToStreamAsyncW(IntPtr pObj, string remoteFilePath, IntPtr toStream);
        /// <summary>
        /// Group, owner, permissions and permission type are each read by index and returned as
        /// IntPtr text.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getGroupW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetGroupAsyncW(IntPtr pObj, int index);
        /// <summary>
        /// Directory and symbolic-link checks return int flags by index, each with an async
        /// counterpart.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_GetIsDirectoryW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetIsDirectoryAsyncW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_GetIsSymbolicLinkW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetIsSymbolicLinkAsyncW(IntPtr pObj, int index);
        /// <summary>
        /// The last-access Dt import returns an IntPtr handle rather than text, the same as the
        /// create and last-modified Dt imports.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetLastAccessDtW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetLastAccessDtAsyncW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetLastAccessDtByNameW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetLastAccessDtByNameAsyncW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getLastAccessTimeByNameStrW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetLastAccessTimeByNameStrAsyncW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getLastAccessTimeStrW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetLastAccessTimeStrAsyncW(IntPtr pObj, int index);
        /// <summary>
        /// The last-modified queries follow the same four-way pattern as the create-time queries
        /// above.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetLastModDtW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetLastModDtAsyncW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetLastModDtByNameW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetLastModDtByNameAsyncW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getLastModifiedTimeByNameStrW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetLastModifiedTimeByNameStrAsyncW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getLastModifiedTimeStrW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetLastModifiedTimeStrAsyncW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getOwnerW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetOwnerAsyncW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getPermissionsW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetPermissionsAsyncW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getPermTypeW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetPermTypeAsyncW(IntPtr pObj, int index);
        /// <summary>
        /// Unlike its async form, the blocking import writes into an object supplied as pRetVal and
        /// returns int. The async form takes no such argument.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_GetRemoteFileBinaryDataW(IntPtr pObj, string remoteFilename, IntPtr pRetVal);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetRemoteFileBinaryDataAsyncW(IntPtr pObj, string remoteFilename);
        /// <summary>
        /// The …TextC form takes an explicit charset, while getRemoteFileTextDataW below takes only
        /// the file name.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getRemoteFileTextCW(IntPtr pObj, string remoteFilename, string charset);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetRemoteFileTextCAsyncW(IntPtr pObj, string remoteFilename, string charset);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getRemoteFileTextDataW(IntPtr pObj, string remoteFilename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetRemoteFileTextDataAsyncW(IntPtr pObj, string remoteFilename);
        /// <summary>
        /// Returns the size as an int, so sizes above 2147483647 bytes cannot be represented. For a
        /// 3,000,000,000-byte file, only GetSize64W returns the true value.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_GetSizeW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetSizeAsyncW(IntPtr pObj, int index);
        /// <summary>
        /// The 64-bit size import has no async counterpart, and neither does GetSizeByName64W
        /// below.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern long CkFtp2U_GetSize64W(IntPtr pObj, int index);
        /// <summary>
        /// The size by name is an int result, with the same 2147483647-byte ceiling as GetSizeW.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_GetSizeByNameW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetSizeByNameAsyncW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern long CkFtp2U_GetSizeByName64W(IntPtr pObj, string filename);
        /// <summary>
        /// The string size forms (by index and by name) avoid the int ceiling by returning text.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getSizeStrW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetSizeStrAsyncW(IntPtr pObj, int index);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getSizeStrByNameW(IntPtr pObj, string filename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetSizeStrByNameAsyncW(IntPtr pObj, string filename);
        /// <summary>
        /// Takes no arguments besides the handle and has no async form. The returned IntPtr is a
        /// handle that the caller owns.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetSslServerCertW(IntPtr pObj);
        /// <summary>
        /// Text and XML directory listings each take a pattern string and return IntPtr text.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getTextDirListingW(IntPtr pObj, string pattern);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetTextDirListingAsyncW(IntPtr pObj, string pattern);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_getXmlDirListingW(IntPtr pObj, string pattern);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_GetXmlDirListingAsyncW(IntPtr pObj, string pattern);
        /// <summary>
        /// IsUnlocked has no async form and returns an int flag.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_IsUnlockedW(IntPtr pObj);
        /// <summary>
        /// chunkSize is passed as a plain int, and nothing here rejects zero or negative values.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_LargeFileUploadW(IntPtr pObj, string localPath, string remotePath, int chunkSize);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_LargeFileUploadAsyncW(IntPtr pObj, string localPath, string remotePath, int chunkSize);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_LoginAfterConnectOnlyW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_LoginAfterConnectOnlyAsyncW(IntPtr pObj);
        /// <summary>
        /// MGetFiles takes a remote pattern and a local directory, while MPutFiles below takes only
        /// a single pattern.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_MGetFilesW(IntPtr pObj, string remotePattern, string localDir);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_MGetFilesAsyncW(IntPtr pObj, string remotePattern, string localDir);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_MPutFilesW(IntPtr pObj, string pattern);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_MPutFilesAsyncW(IntPtr pObj, string pattern);
        /// <summary>
        /// NLST output is returned as IntPtr text for the given remote directory pattern.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_nlstXmlW(IntPtr pObj, string remoteDirPattern);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_NlstXmlAsyncW(IntPtr pObj, string remoteDirPattern);
        /// <summary>
        /// Noop takes no arguments, and its int result is the only thing reported.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_NoopW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_NoopAsyncW(IntPtr pObj);
        /// <summary>
        /// PutFile takes the local path first and the remote path second.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_PutFileW(IntPtr pObj, string localFilePath, string remoteFilePath);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_PutFileAsyncW(IntPtr pObj, string localFilePath, string remoteFilePath);
        /// <summary>
        /// PutFileBd takes the data handle first and the remote path second, the reverse of
        /// GetFileBd above.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_PutFileBdW(IntPtr pObj, IntPtr binData, string remoteFilePath);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_PutFileBdAsyncW(IntPtr pObj, IntPtr binData, string remoteFilePath);
        /// <summary>
        /// Binary content is again passed by IntPtr handle, which must remain valid until the call
        /// returns.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_PutFileFromBinaryDataW(IntPtr pObj, string remoteFilename, IntPtr content);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_PutFileFromBinaryDataAsyncW(IntPtr pObj, string remoteFilename, IntPtr content);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_PutFileFromTextDataW(IntPtr pObj, string remoteFilename, string textData, string charset);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_PutFileFromTextDataAsyncW(IntPtr pObj, string remoteFilename, string textData, string charset);
        /// <summary>
        /// includeBom is an int flag, and the charset string selects how the builder's text is
        /// encoded before upload.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_PutFileSbW(IntPtr pObj, IntPtr sb, string charset, int includeBom, string remoteFilePath);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_PutFileSbAsyncW(IntPtr pObj, IntPtr sb, string charset, int includeBom, string remoteFilePath);
        /// <summary>
        /// PutPlan takes the plan text and the name of an already-done file, both as strings.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_PutPlanW(IntPtr pObj, string plan, string alreadyDoneFilename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_PutPlanAsyncW(IntPtr pObj, string plan, string alreadyDoneFilename);
        /// <summary>
        /// A tree upload takes only the local directory.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_PutTreeW(IntPtr pObj, string localDir);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_PutTreeAsyncW(IntPtr pObj, string localDir);
        /// <summary>
        /// Quote returns int, while sendCommandW below returns IntPtr text, so choose sendCommandW
        /// when the reply is needed.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_QuoteW(IntPtr pObj, string cmd);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_QuoteAsyncW(IntPtr pObj, string cmd);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_RemoveRemoteDirW(IntPtr pObj, string remoteDirPath);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_RemoveRemoteDirAsyncW(IntPtr pObj, string remoteDirPath);
        /// <summary>
        /// The existing path comes first and the new path second. Both are strings, so reversing
        /// them is not caught at compile time.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_RenameRemoteFileW(IntPtr pObj, string existingRemoteFilePath, string newRemoteFilePath);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_RenameRemoteFileAsyncW(IntPtr pObj, string existingRemoteFilePath, string newRemoteFilePath);
        /// <summary>
        /// Saving the last error takes a file path, returns int and has no async form.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SaveLastErrorW(IntPtr pObj, string path);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_sendCommandW(IntPtr pObj, string cmd);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SendCommandAsyncW(IntPtr pObj, string cmd);
        /// <summary>
        /// Enabling mode Z is an operation, and HasModeZ above is its read-only status.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SetModeZW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SetModeZAsyncW(IntPtr pObj);
        /// <summary>
        /// Returns void, so a badly formed date string cannot be reported through a return value.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_SetOldestDateStrW(IntPtr pObj, string oldestDateTimeStr);
        /// <summary>
        /// SetOption has no async form and takes the option as a single string.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SetOptionW(IntPtr pObj, string option);
        /// <summary>
        /// The date string comes first and the file name second. The Dt form below takes an IntPtr
        /// date handle in the same position.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SetRemoteFileDateTimeStrW(IntPtr pObj, string dateTimeStr, string remoteFilename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SetRemoteFileDateTimeStrAsyncW(IntPtr pObj, string dateTimeStr, string remoteFilename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SetRemoteFileDtW(IntPtr pObj, IntPtr dt, string remoteFilename);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SetRemoteFileDtAsyncW(IntPtr pObj, IntPtr dt, string remoteFilename);
        /// <summary>
        /// Sets a certificate requirement as a name and value pair of strings, and returns void.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_SetSslCertRequirementW(IntPtr pObj, string reqName, string reqValue);
        /// <summary>
        /// Client certificates can be supplied three ways: as a certificate handle, as PEM data or
        /// a PEM file name with a password, or as a PFX file with a password. Each returns int.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SetSslClientCertW(IntPtr pObj, IntPtr cert);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SetSslClientCertPemW(IntPtr pObj, string pemDataOrFilename, string pemPassword);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SetSslClientCertPfxW(IntPtr pObj, string pfxFilename, string pfxPassword);
        /// <summary>
        /// ASCII and binary transfer types are set by separate imports, each with an async form.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SetTypeAsciiW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SetTypeAsciiAsyncW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SetTypeBinaryW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SetTypeBinaryAsyncW(IntPtr pObj);
        /// <summary>
        /// Sends a site command as one string, with the same blocking and async pairing as the
        /// other operations.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SiteW(IntPtr pObj, string siteCommand);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SiteAsyncW(IntPtr pObj, string siteCommand);
        /// <summary>
        /// Returns void and has no async form, so the calling thread waits inside native code for
        /// the requested time.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_SleepMsW(IntPtr pObj, int millisec);
        /// <summary>
        /// stat returns IntPtr text, with an async form.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_statW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_StatAsyncW(IntPtr pObj);
        /// <summary>
        /// Sync operations take a local root path and, except SyncDeleteRemote, an int mode whose
        /// accepted values are not restricted by these declarations.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SyncDeleteRemoteW(IntPtr pObj, string localRoot);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SyncDeleteRemoteAsyncW(IntPtr pObj, string localRoot);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SyncLocalDirW(IntPtr pObj, string localRoot, int mode);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SyncLocalDirAsyncW(IntPtr pObj, string localRoot, int mode);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SyncLocalTreeW(IntPtr pObj, string localRoot, int mode);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SyncLocalTreeAsyncW(IntPtr pObj, string localRoot, int mode);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SyncRemoteTreeW(IntPtr pObj, string localRoot, int mode);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SyncRemoteTreeAsyncW(IntPtr pObj, string localRoot, int mode);
        /// <summary>
        /// bDescend and bPreviewOnly are int flags, so SyncRemoteTree2 is the only sync import that
        /// lets the caller choose between descending and previewing.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_SyncRemoteTree2W(IntPtr pObj, string localDirPath, int mode, int bDescend, int bPreviewOnly);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SyncRemoteTree2AsyncW(IntPtr pObj, string localDirPath, int mode, int bDescend, int bPreviewOnly);
        /// <summary>
        /// syst returns IntPtr text, with an async form.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_systW(IntPtr pObj);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern IntPtr CkFtp2U_SystAsyncW(IntPtr pObj);
        /// <summary>
        /// Takes the unlock code as a string and returns int. There is no async form.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern int CkFtp2U_UnlockComponentW(IntPtr pObj, string unlockCode);

        //  ------------------------------------------------------------------------
        // Callbacks
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnAbortCheckW(IntPtr pObj, Ftp2.AbortCheck delegateFn);
        /// <summary>
        /// Each setFn import hands a managed delegate to native code as a function pointer. That
        /// pointer does not keep the delegate alive, so the managed side must hold a reference to
        /// every delegate passed here for as long as native code may call it. Otherwise the garbage
        /// collector can reclaim it and a later callback fails.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnBeginDownloadFileW(IntPtr pObj, Ftp2.BeginDownloadFile delegateFn);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnBeginUploadFileW(IntPtr pObj, Ftp2.BeginUploadFile delegateFn);
        /// <summary>
        /// DownloadRate and UploadRate are registered separately, so each direction needs its own
        /// delegate.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnDownloadRateW(IntPtr pObj, Ftp2.DownloadRate delegateFn);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnEndDownloadFileW(IntPtr pObj, Ftp2.EndDownloadFile delegateFn);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnEndUploadFileW(IntPtr pObj, Ftp2.EndUploadFile delegateFn);
        /// <summary>
        /// PercentDone and ProgressInfo are separate delegate types, each registered through its
        /// own import.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnPercentDoneW(IntPtr pObj, Ftp2.PercentDone delegateFn);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnProgressInfoW(IntPtr pObj, Ftp2.ProgressInfo delegateFn);
        /// <summary>
        /// The task-completion delegate is registered like the others and needs the same lifetime
        /// rule.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnTaskIdCompletedW(IntPtr pObj, Ftp2.TaskIdCompleted delegateFn);
        /// <summary>
        /// TextData has its own delegate type, Ftp2.TextData.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnTextDataW(IntPtr pObj, Ftp2.TextData delegateFn);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnUploadRateW(IntPtr pObj, Ftp2.UploadRate delegateFn);
        /// <summary>
        /// The Verify… imports register four delegate types: VerifyDeleteDir, VerifyDeleteFile,
        /// VerifyDownloadDir and VerifyUploadDir. Each is stored separately on the native side, so
        /// setting one leaves the others unchanged.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnVerifyDeleteDirW(IntPtr pObj, Ftp2.VerifyDeleteDir delegateFn);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnVerifyDeleteFileW(IntPtr pObj, Ftp2.VerifyDeleteFile delegateFn);
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnVerifyDownloadDirW(IntPtr pObj, Ftp2.VerifyDownloadDir delegateFn);
        /// <summary>
        /// The last registration import, which is subject to the same delegate lifetime rule as the
        /// ones above.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Unicode)]
        private static extern void CkFtp2U_setFnVerifyUploadDirW(IntPtr pObj, Ftp2.VerifyUploadDir delegateFn);
    }
}
