// Stand-in for the vendor's native library chilkatMono-9_5_0: class Imap, its exports; the session is in ImapClient.cs.
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace ChilkatMono;

static unsafe class ImapApi
{
    static Renci.SshNet.AuthenticationMethod SshKeyAuth(string login, IntPtr key)
    {
        var k = N.Ref<SshKeyObj>(key);
        if (k?.Key == null || !k.IsPrivate) throw new ArgumentException("the SSH key holds no private key");
        var pem = new MemoryStream(Encoding.ASCII.GetBytes(k.Key.ExportPkcs8PrivateKeyPem()));
        return new Renci.SshNet.PrivateKeyAuthenticationMethod(login, new Renci.SshNet.PrivateKeyFile(pem));
    }

    [UnmanagedCallersOnly(EntryPoint = "CkImapU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new ImapObj());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getAbortCurrentW")] static int getAbortCurrent(IntPtr p) => N.Base(p).AbortCurrent ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putAbortCurrentW")] static void putAbortCurrent(IntPtr p, int v) => N.Base(p).AbortCurrent = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IsUnlockedW")] static int IsUnlocked(IntPtr p) => 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getAppendSeenW")] static int getAppendSeen(IntPtr p) => N.Obj<ImapObj>(p).AppendSeen ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putAppendSeenW")] static void putAppendSeen(IntPtr p, int v) => N.Obj<ImapObj>(p).AppendSeen = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getAppendUidW")] static int getAppendUid(IntPtr p) => N.Obj<ImapObj>(p).AppendUid;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_authMethodW")] static IntPtr authMethod(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).AuthMethod);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putAuthMethodW")] static void putAuthMethod(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).AuthMethod = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_authzIdW")] static IntPtr authzId(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).AuthzId);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putAuthzIdW")] static void putAuthzId(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).AuthzId = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getAutoDownloadAttachmentsW")] static int getAutoDownloadAttachments(IntPtr p) => N.Obj<ImapObj>(p).AutoDownloadAttachments ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putAutoDownloadAttachmentsW")] static void putAutoDownloadAttachments(IntPtr p, int v) => N.Obj<ImapObj>(p).AutoDownloadAttachments = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getAutoFixW")] static int getAutoFix(IntPtr p) => N.Obj<ImapObj>(p).AutoFix ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putAutoFixW")] static void putAutoFix(IntPtr p, int v) => N.Obj<ImapObj>(p).AutoFix = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_clientIpAddressW")] static IntPtr clientIpAddress(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).ClientIpAddress);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putClientIpAddressW")] static void putClientIpAddress(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).ClientIpAddress = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_connectedToHostW")] static IntPtr connectedToHost(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).ConnectedToHost);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getConnectTimeoutW")] static int getConnectTimeout(IntPtr p) => N.Obj<ImapObj>(p).ConnectTimeout;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putConnectTimeoutW")] static void putConnectTimeout(IntPtr p, int v) => N.Obj<ImapObj>(p).ConnectTimeout = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_domainW")] static IntPtr domain(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).Domain);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putDomainW")] static void putDomain(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).Domain = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_httpProxyAuthMethodW")] static IntPtr httpProxyAuthMethod(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).HttpProxyAuthMethod);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHttpProxyAuthMethodW")] static void putHttpProxyAuthMethod(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).HttpProxyAuthMethod = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_httpProxyDomainW")] static IntPtr httpProxyDomain(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).HttpProxyDomain);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHttpProxyDomainW")] static void putHttpProxyDomain(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).HttpProxyDomain = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_httpProxyHostnameW")] static IntPtr httpProxyHostname(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).HttpProxyHostname);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHttpProxyHostnameW")] static void putHttpProxyHostname(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).HttpProxyHostname = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_httpProxyPasswordW")] static IntPtr httpProxyPassword(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).HttpProxyPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHttpProxyPasswordW")] static void putHttpProxyPassword(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).HttpProxyPassword = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getHttpProxyPortW")] static int getHttpProxyPort(IntPtr p) => N.Obj<ImapObj>(p).HttpProxyPort;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHttpProxyPortW")] static void putHttpProxyPort(IntPtr p, int v) => N.Obj<ImapObj>(p).HttpProxyPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_httpProxyUsernameW")] static IntPtr httpProxyUsername(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).HttpProxyUsername);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putHttpProxyUsernameW")] static void putHttpProxyUsername(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).HttpProxyUsername = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getKeepSessionLogW")] static int getKeepSessionLog(IntPtr p) => N.Obj<ImapObj>(p).KeepSessionLog ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putKeepSessionLogW")] static void putKeepSessionLog(IntPtr p, int v) => N.Obj<ImapObj>(p).KeepSessionLog = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastAppendedMimeW")] static IntPtr lastAppendedMime(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).LastAppendedMime);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastCommandW")] static IntPtr lastCommand(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).LastCommand);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastIntermediateResponseW")] static IntPtr lastIntermediateResponse(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).LastIntermediateResponse);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastResponseW")] static IntPtr lastResponse(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).LastResponse);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_lastResponseCodeW")] static IntPtr lastResponseCode(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).LastResponseCode);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_loggedInUserW")] static IntPtr loggedInUser(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).LoggedInUser);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getNumMessagesW")] static int getNumMessages(IntPtr p) => N.Obj<ImapObj>(p).NumMessages;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getPeekModeW")] static int getPeekMode(IntPtr p) => N.Obj<ImapObj>(p).PeekMode ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putPeekModeW")] static void putPeekMode(IntPtr p, int v) => N.Obj<ImapObj>(p).PeekMode = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getPercentDoneScaleW")] static int getPercentDoneScale(IntPtr p) => N.Obj<ImapObj>(p).PercentDoneScale;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putPercentDoneScaleW")] static void putPercentDoneScale(IntPtr p, int v) => N.Obj<ImapObj>(p).PercentDoneScale = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getPortW")] static int getPort(IntPtr p) => N.Obj<ImapObj>(p).Port;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putPortW")] static void putPort(IntPtr p, int v) => N.Obj<ImapObj>(p).Port = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getPreferIpv6W")] static int getPreferIpv6(IntPtr p) => N.Obj<ImapObj>(p).PreferIpv6 ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putPreferIpv6W")] static void putPreferIpv6(IntPtr p, int v) => N.Obj<ImapObj>(p).PreferIpv6 = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getReadTimeoutW")] static int getReadTimeout(IntPtr p) => N.Obj<ImapObj>(p).ReadTimeout;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putReadTimeoutW")] static void putReadTimeout(IntPtr p, int v) => N.Obj<ImapObj>(p).ReadTimeout = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getRequireSslCertVerifyW")] static int getRequireSslCertVerify(IntPtr p) => N.Obj<ImapObj>(p).RequireSslCertVerify ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putRequireSslCertVerifyW")] static void putRequireSslCertVerify(IntPtr p, int v) => N.Obj<ImapObj>(p).RequireSslCertVerify = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_searchCharsetW")] static IntPtr searchCharset(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).SearchCharset);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSearchCharsetW")] static void putSearchCharset(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).SearchCharset = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_selectedMailboxW")] static IntPtr selectedMailbox(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).SelectedMailbox);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSendBufferSizeW")] static int getSendBufferSize(IntPtr p) => N.Obj<ImapObj>(p).SendBufferSize;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSendBufferSizeW")] static void putSendBufferSize(IntPtr p, int v) => N.Obj<ImapObj>(p).SendBufferSize = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_separatorCharW")] static IntPtr separatorChar(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).SeparatorChar);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSeparatorCharW")] static void putSeparatorChar(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).SeparatorChar = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_sessionLogW")] static IntPtr sessionLog(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).SessionLog.ToString());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_socksHostnameW")] static IntPtr socksHostname(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).SocksHostname);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSocksHostnameW")] static void putSocksHostname(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).SocksHostname = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_socksPasswordW")] static IntPtr socksPassword(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).SocksPassword);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSocksPasswordW")] static void putSocksPassword(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).SocksPassword = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSocksPortW")] static int getSocksPort(IntPtr p) => N.Obj<ImapObj>(p).SocksPort;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSocksPortW")] static void putSocksPort(IntPtr p, int v) => N.Obj<ImapObj>(p).SocksPort = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_socksUsernameW")] static IntPtr socksUsername(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).SocksUsername);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSocksUsernameW")] static void putSocksUsername(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).SocksUsername = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSocksVersionW")] static int getSocksVersion(IntPtr p) => N.Obj<ImapObj>(p).SocksVersion;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSocksVersionW")] static void putSocksVersion(IntPtr p, int v) => N.Obj<ImapObj>(p).SocksVersion = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSoRcvBufW")] static int getSoRcvBuf(IntPtr p) => N.Obj<ImapObj>(p).SoRcvBuf;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSoRcvBufW")] static void putSoRcvBuf(IntPtr p, int v) => N.Obj<ImapObj>(p).SoRcvBuf = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSoSndBufW")] static int getSoSndBuf(IntPtr p) => N.Obj<ImapObj>(p).SoSndBuf;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSoSndBufW")] static void putSoSndBuf(IntPtr p, int v) => N.Obj<ImapObj>(p).SoSndBuf = v;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSslW")] static int getSsl(IntPtr p) => N.Obj<ImapObj>(p).Ssl ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSslW")] static void putSsl(IntPtr p, int v) => N.Obj<ImapObj>(p).Ssl = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_sslAllowedCiphersW")] static IntPtr sslAllowedCiphers(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).SslAllowedCiphers);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSslAllowedCiphersW")] static void putSslAllowedCiphers(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).SslAllowedCiphers = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_sslProtocolW")] static IntPtr sslProtocol(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).SslProtocol);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putSslProtocolW")] static void putSslProtocol(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).SslProtocol = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getSslServerCertVerifiedW")] static int getSslServerCertVerified(IntPtr p) => N.Obj<ImapObj>(p).SslServerCertVerified ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getStartTlsW")] static int getStartTls(IntPtr p) => N.Obj<ImapObj>(p).StartTls ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putStartTlsW")] static void putStartTls(IntPtr p, int v) => N.Obj<ImapObj>(p).StartTls = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_tlsCipherSuiteW")] static IntPtr tlsCipherSuite(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).TlsCipherSuite);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_tlsPinSetW")] static IntPtr tlsPinSet(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).TlsPinSet);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_putTlsPinSetW")] static void putTlsPinSet(IntPtr p, IntPtr v) => N.Obj<ImapObj>(p).TlsPinSet = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_tlsVersionW")] static IntPtr tlsVersion(IntPtr p) => N.Base(p).Ret(N.Obj<ImapObj>(p).TlsVersion);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getUidNextW")] static int getUidNext(IntPtr p) => N.Obj<ImapObj>(p).UidNext;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getUidValidityW")] static int getUidValidity(IntPtr p) => N.Obj<ImapObj>(p).UidValidity;
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AddPfxSourceDataW")] static int AddPfxSourceData(IntPtr p, IntPtr data, IntPtr password) => N.B<ImapObj>(p, o => o.AddPfx(N.Data(data), N.S(password)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AddPfxSourceFileW")] static int AddPfxSourceFile(IntPtr p, IntPtr path, IntPtr password) => N.B<ImapObj>(p, o => o.AddPfx(File.ReadAllBytes(N.S(path)), N.S(password)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMailW")] static int AppendMail(IntPtr p, IntPtr box, IntPtr email) => N.B<ImapObj>(p, o => o.Append(N.S(box), EmailObj.Write(N.Ref<EmailObj>(email).Message), null, false, false, false, false));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMailAsyncW")] static IntPtr AppendMailAsync(IntPtr p, IntPtr box, IntPtr email) { var b = N.S(box); var e = N.Ref<EmailObj>(email); return N.Async<ImapObj>(p, o => o.Append(b, EmailObj.Write(e.Message), null, false, false, false, false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeW")] static int AppendMime(IntPtr p, IntPtr box, IntPtr mime) => N.B<ImapObj>(p, o => o.Append(N.S(box), Encoding.UTF8.GetBytes(N.S(mime) ?? ""), null, false, false, false, false));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeAsyncW")] static IntPtr AppendMimeAsync(IntPtr p, IntPtr box, IntPtr mime) { var b = N.S(box); var s = N.S(mime) ?? ""; return N.Async<ImapObj>(p, o => o.Append(b, Encoding.UTF8.GetBytes(s), null, false, false, false, false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeWithDateStrW")] static int AppendMimeWithDateStr(IntPtr p, IntPtr box, IntPtr mime, IntPtr date) => N.B<ImapObj>(p, o => o.Append(N.S(box), Encoding.UTF8.GetBytes(N.S(mime) ?? ""), N.S(date), false, false, false, false));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeWithDateStrAsyncW")] static IntPtr AppendMimeWithDateStrAsync(IntPtr p, IntPtr box, IntPtr mime, IntPtr date) { var b = N.S(box); var s = N.S(mime) ?? ""; var d = N.S(date); return N.Async<ImapObj>(p, o => o.Append(b, Encoding.UTF8.GetBytes(s), d, false, false, false, false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeWithFlagsW")] static int AppendMimeWithFlags(IntPtr p, IntPtr box, IntPtr mime, int seen, int flagged, int answered, int draft) => N.B<ImapObj>(p, o => o.Append(N.S(box), Encoding.UTF8.GetBytes(N.S(mime) ?? ""), null, seen != 0, flagged != 0, answered != 0, draft != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeWithFlagsAsyncW")] static IntPtr AppendMimeWithFlagsAsync(IntPtr p, IntPtr box, IntPtr mime, int seen, int flagged, int answered, int draft) { var b = N.S(box); var s = N.S(mime) ?? ""; return N.Async<ImapObj>(p, o => o.Append(b, Encoding.UTF8.GetBytes(s), null, seen != 0, flagged != 0, answered != 0, draft != 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeWithFlagsSbW")] static int AppendMimeWithFlagsSb(IntPtr p, IntPtr box, IntPtr sb, int seen, int flagged, int answered, int draft) => N.B<ImapObj>(p, o => o.Append(N.S(box), Encoding.UTF8.GetBytes(N.Ref<StringBuilderObj>(sb).Text), null, seen != 0, flagged != 0, answered != 0, draft != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_AppendMimeWithFlagsSbAsyncW")] static IntPtr AppendMimeWithFlagsSbAsync(IntPtr p, IntPtr box, IntPtr sb, int seen, int flagged, int answered, int draft) { var b = N.S(box); var s = N.Ref<StringBuilderObj>(sb)?.Text; return N.Async<ImapObj>(p, o => o.Append(b, Encoding.UTF8.GetBytes(s), null, seen != 0, flagged != 0, answered != 0, draft != 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_capabilityW")] static IntPtr capability(IntPtr p) => N.Str<ImapObj>(p, o => o.Capability());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CapabilityAsyncW")] static IntPtr CapabilityAsync(IntPtr p) => N.Async<ImapObj>(p, o => o.Capability());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CheckConnectionW")] static int CheckConnection(IntPtr p) => N.B<ImapObj>(p, o => o.IsConnected && o.Cmd("NOOP") != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CheckForNewEmailW")] static IntPtr CheckForNewEmail(IntPtr p) => N.Out<ImapObj>(p, o => o.CheckForNewEmail());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CheckForNewEmailAsyncW")] static IntPtr CheckForNewEmailAsync(IntPtr p) => N.Async<ImapObj>(p, o => o.CheckForNewEmail());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ClearSessionLogW")] static void ClearSessionLog(IntPtr p) => N.Obj<ImapObj>(p).SessionLog.Clear();
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CloseMailboxW")] static int CloseMailbox(IntPtr p, IntPtr box) => N.B<ImapObj>(p, o => o.CloseMailbox(N.S(box)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CloseMailboxAsyncW")] static IntPtr CloseMailboxAsync(IntPtr p, IntPtr box) { var b = N.S(box); return N.Async<ImapObj>(p, o => o.CloseMailbox(b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ConnectW")] static int Connect(IntPtr p, IntPtr host) => N.B<ImapObj>(p, o => o.Connect(N.S(host)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ConnectAsyncW")] static IntPtr ConnectAsync(IntPtr p, IntPtr host) { var h = N.S(host); return N.Async<ImapObj>(p, o => o.Connect(h)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CopyW")] static int Copy(IntPtr p, int id, int uid, IntPtr box) => N.B<ImapObj>(p, o => o.CopyOrMove("COPY", id.ToString(), uid != 0, N.S(box)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CopyAsyncW")] static IntPtr CopyAsync(IntPtr p, int id, int uid, IntPtr box) { var b = N.S(box); return N.Async<ImapObj>(p, o => o.CopyOrMove("COPY", id.ToString(), uid != 0, b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CopyMultipleW")] static int CopyMultiple(IntPtr p, IntPtr set, IntPtr box) => N.B<ImapObj>(p, o => o.CopyOrMove("COPY", ImapObj.Ids(N.Ref<MessageSetObj>(set)), N.Ref<MessageSetObj>(set).HasUids, N.S(box)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CopyMultipleAsyncW")] static IntPtr CopyMultipleAsync(IntPtr p, IntPtr set, IntPtr box) { var b = N.S(box); var s = N.Ref<MessageSetObj>(set); return N.Async<ImapObj>(p, o => o.CopyOrMove("COPY", ImapObj.Ids(s), s.HasUids, b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CopySequenceW")] static int CopySequence(IntPtr p, int start, int count, IntPtr box) => N.B<ImapObj>(p, o => o.CopyOrMove("COPY", $"{start}:{start + count - 1}", false, N.S(box)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CopySequenceAsyncW")] static IntPtr CopySequenceAsync(IntPtr p, int start, int count, IntPtr box) { var b = N.S(box); return N.Async<ImapObj>(p, o => o.CopyOrMove("COPY", $"{start}:{start + count - 1}", false, b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CreateMailboxW")] static int CreateMailbox(IntPtr p, IntPtr box) => N.B<ImapObj>(p, o => o.Cmd("CREATE " + ImapObj.Q(N.S(box))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_CreateMailboxAsyncW")] static IntPtr CreateMailboxAsync(IntPtr p, IntPtr box) { var b = N.S(box); return N.Async<ImapObj>(p, o => o.Cmd("CREATE " + ImapObj.Q(b)) != null); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_DeleteMailboxW")] static int DeleteMailbox(IntPtr p, IntPtr box) => N.B<ImapObj>(p, o => o.Cmd("DELETE " + ImapObj.Q(N.S(box))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_DeleteMailboxAsyncW")] static IntPtr DeleteMailboxAsync(IntPtr p, IntPtr box) { var b = N.S(box); return N.Async<ImapObj>(p, o => o.Cmd("DELETE " + ImapObj.Q(b)) != null); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_DisconnectW")] static int Disconnect(IntPtr p) => N.B<ImapObj>(p, o => o.Disconnect());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_DisconnectAsyncW")] static IntPtr DisconnectAsync(IntPtr p) => N.Async<ImapObj>(p, o => o.Disconnect());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ExamineMailboxW")] static int ExamineMailbox(IntPtr p, IntPtr box) => N.B<ImapObj>(p, o => o.Select(N.S(box), true));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ExamineMailboxAsyncW")] static IntPtr ExamineMailboxAsync(IntPtr p, IntPtr box) { var b = N.S(box); return N.Async<ImapObj>(p, o => o.Select(b, true)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ExpungeW")] static int Expunge(IntPtr p) => N.B<ImapObj>(p, o => o.Cmd("EXPUNGE") != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ExpungeAsyncW")] static IntPtr ExpungeAsync(IntPtr p) => N.Async<ImapObj>(p, o => o.Cmd("EXPUNGE") != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ExpungeAndCloseW")] static int ExpungeAndClose(IntPtr p) => N.B<ImapObj>(p, o => o.Cmd("EXPUNGE") != null && o.CloseMailbox(o.SelectedMailbox));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ExpungeAndCloseAsyncW")] static IntPtr ExpungeAndCloseAsync(IntPtr p) => N.Async<ImapObj>(p, o => o.Cmd("EXPUNGE") != null && o.CloseMailbox(o.SelectedMailbox));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentW")] static int FetchAttachment(IntPtr p, IntPtr email, int i, IntPtr path) => N.B<ImapObj>(p, o => o.SaveAttachment(N.Ref<EmailObj>(email), i, N.S(path)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentAsyncW")] static IntPtr FetchAttachmentAsync(IntPtr p, IntPtr email, int i, IntPtr path) { var e = N.Ref<EmailObj>(email); var s = N.S(path); return N.Async<ImapObj>(p, o => o.SaveAttachment(e, i, s)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentBdW")] static int FetchAttachmentBd(IntPtr p, IntPtr email, int i, IntPtr bd) => N.B<ImapObj>(p, o => (N.Ref<BinDataObj>(bd).Data = o.Attachment(N.Ref<EmailObj>(email), i)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentBdAsyncW")] static IntPtr FetchAttachmentBdAsync(IntPtr p, IntPtr email, int i, IntPtr bd) { var e = N.Ref<EmailObj>(email); var b = N.Ref<BinDataObj>(bd); return N.Async<ImapObj>(p, o => (b.Data = o.Attachment(e, i)) != null); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentBytesW")] static int FetchAttachmentBytes(IntPtr p, IntPtr email, int i, IntPtr outData) => N.Bytes<ImapObj>(p, outData, o => o.Attachment(N.Ref<EmailObj>(email), i));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentBytesAsyncW")] static IntPtr FetchAttachmentBytesAsync(IntPtr p, IntPtr email, int i) { var e = N.Ref<EmailObj>(email); return N.Async<ImapObj>(p, o => o.Attachment(e, i)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentSbW")] static int FetchAttachmentSb(IntPtr p, IntPtr email, int i, IntPtr charset, IntPtr sb) => N.B<ImapObj>(p, o => (N.Ref<StringBuilderObj>(sb).Text = N.Charset(N.S(charset)).GetString(o.Attachment(N.Ref<EmailObj>(email), i))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentSbAsyncW")] static IntPtr FetchAttachmentSbAsync(IntPtr p, IntPtr email, int i, IntPtr charset, IntPtr sb) { var e = N.Ref<EmailObj>(email); var c = N.S(charset); var s = N.Ref<StringBuilderObj>(sb); return N.Async<ImapObj>(p, o => (s.Text = N.Charset(c).GetString(o.Attachment(e, i))) != null); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_fetchAttachmentStringW")] static IntPtr fetchAttachmentString(IntPtr p, IntPtr email, int i, IntPtr charset) => N.Str<ImapObj>(p, o => N.Charset(N.S(charset)).GetString(o.Attachment(N.Ref<EmailObj>(email), i)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchAttachmentStringAsyncW")] static IntPtr FetchAttachmentStringAsync(IntPtr p, IntPtr email, int i, IntPtr charset) { var e = N.Ref<EmailObj>(email); var c = N.S(charset); return N.Async<ImapObj>(p, o => N.Charset(c).GetString(o.Attachment(e, i))); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchBundleW")] static IntPtr FetchBundle(IntPtr p, IntPtr set) => N.Out<ImapObj>(p, o => new EmailBundleObj().Fill(o.Fetch(ImapObj.Ids(N.Ref<MessageSetObj>(set)), N.Ref<MessageSetObj>(set).HasUids, "BODY")));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchBundleAsyncW")] static IntPtr FetchBundleAsync(IntPtr p, IntPtr set) { var s = N.Ref<MessageSetObj>(set); return N.Async<ImapObj>(p, o => new EmailBundleObj().Fill(o.Fetch(ImapObj.Ids(s), s.HasUids, "BODY"))); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchBundleAsMimeW")] static IntPtr FetchBundleAsMime(IntPtr p, IntPtr set) => N.Out<ImapObj>(p, o => o.Mimes(ImapObj.Ids(N.Ref<MessageSetObj>(set)), N.Ref<MessageSetObj>(set).HasUids));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchBundleAsMimeAsyncW")] static IntPtr FetchBundleAsMimeAsync(IntPtr p, IntPtr set) { var s = N.Ref<MessageSetObj>(set); return N.Async<ImapObj>(p, o => o.Mimes(ImapObj.Ids(s), s.HasUids)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchChunkW")] static IntPtr FetchChunk(IntPtr p, int start, int count, IntPtr failed, IntPtr fetched) => N.Out<ImapObj>(p, o => o.FetchChunk(start, count, N.Ref<MessageSetObj>(failed), N.Ref<MessageSetObj>(fetched)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchChunkAsyncW")] static IntPtr FetchChunkAsync(IntPtr p, int start, int count, IntPtr failed, IntPtr fetched) { var f = N.Ref<MessageSetObj>(failed); var g = N.Ref<MessageSetObj>(fetched); return N.Async<ImapObj>(p, o => o.FetchChunk(start, count, f, g)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_fetchFlagsW")] static IntPtr fetchFlags(IntPtr p, int id, int uid) => N.Str<ImapObj>(p, o => o.FetchFlags(id, uid != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchFlagsAsyncW")] static IntPtr FetchFlagsAsync(IntPtr p, int id, int uid) => N.Async<ImapObj>(p, o => o.FetchFlags(id, uid != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchHeadersW")] static IntPtr FetchHeaders(IntPtr p, IntPtr set) => N.Out<ImapObj>(p, o => new EmailBundleObj().Fill(o.Fetch(ImapObj.Ids(N.Ref<MessageSetObj>(set)), N.Ref<MessageSetObj>(set).HasUids, "HEADER")));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchHeadersAsyncW")] static IntPtr FetchHeadersAsync(IntPtr p, IntPtr set) { var s = N.Ref<MessageSetObj>(set); return N.Async<ImapObj>(p, o => new EmailBundleObj().Fill(o.Fetch(ImapObj.Ids(s), s.HasUids, "HEADER"))); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSequenceW")] static IntPtr FetchSequence(IntPtr p, int start, int count) => N.Out<ImapObj>(p, o => new EmailBundleObj().Fill(o.Fetch($"{start}:{start + count - 1}", false, "BODY")));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSequenceAsyncW")] static IntPtr FetchSequenceAsync(IntPtr p, int start, int count) => N.Async<ImapObj>(p, o => new EmailBundleObj().Fill(o.Fetch($"{start}:{start + count - 1}", false, "BODY")));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSequenceAsMimeW")] static IntPtr FetchSequenceAsMime(IntPtr p, int start, int count) => N.Out<ImapObj>(p, o => o.Mimes($"{start}:{start + count - 1}", false));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSequenceAsMimeAsyncW")] static IntPtr FetchSequenceAsMimeAsync(IntPtr p, int start, int count) => N.Async<ImapObj>(p, o => o.Mimes($"{start}:{start + count - 1}", false));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSequenceHeadersW")] static IntPtr FetchSequenceHeaders(IntPtr p, int start, int count) => N.Out<ImapObj>(p, o => new EmailBundleObj().Fill(o.Fetch($"{start}:{start + count - 1}", false, "HEADER")));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSequenceHeadersAsyncW")] static IntPtr FetchSequenceHeadersAsync(IntPtr p, int start, int count) => N.Async<ImapObj>(p, o => new EmailBundleObj().Fill(o.Fetch($"{start}:{start + count - 1}", false, "HEADER")));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleW")] static IntPtr FetchSingle(IntPtr p, int id, int uid) => N.Out<ImapObj>(p, o => o.FetchOne(id, uid != 0, "BODY"));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleAsyncW")] static IntPtr FetchSingleAsync(IntPtr p, int id, int uid) => N.Async<ImapObj>(p, o => o.FetchOne(id, uid != 0, "BODY"));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_fetchSingleAsMimeW")] static IntPtr fetchSingleAsMime(IntPtr p, int id, int uid) => N.Str<ImapObj>(p, o => Encoding.UTF8.GetString(o.FetchMime(id, uid != 0, false)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleAsMimeAsyncW")] static IntPtr FetchSingleAsMimeAsync(IntPtr p, int id, int uid) => N.Async<ImapObj>(p, o => Encoding.UTF8.GetString(o.FetchMime(id, uid != 0, false)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleAsMimeSbW")] static int FetchSingleAsMimeSb(IntPtr p, int id, int uid, IntPtr sb) => N.B<ImapObj>(p, o => (N.Ref<StringBuilderObj>(sb).Text = Encoding.UTF8.GetString(o.FetchMime(id, uid != 0, false))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleAsMimeSbAsyncW")] static IntPtr FetchSingleAsMimeSbAsync(IntPtr p, int id, int uid, IntPtr sb) { var s = N.Ref<StringBuilderObj>(sb); return N.Async<ImapObj>(p, o => (s.Text = Encoding.UTF8.GetString(o.FetchMime(id, uid != 0, false))) != null); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleHeaderW")] static IntPtr FetchSingleHeader(IntPtr p, int id, int uid) => N.Out<ImapObj>(p, o => o.FetchOne(id, uid != 0, "HEADER"));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleHeaderAsyncW")] static IntPtr FetchSingleHeaderAsync(IntPtr p, int id, int uid) => N.Async<ImapObj>(p, o => o.FetchOne(id, uid != 0, "HEADER"));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_fetchSingleHeaderAsMimeW")] static IntPtr fetchSingleHeaderAsMime(IntPtr p, int id, int uid) => N.Str<ImapObj>(p, o => Encoding.UTF8.GetString(o.FetchMime(id, uid != 0, true)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_FetchSingleHeaderAsMimeAsyncW")] static IntPtr FetchSingleHeaderAsMimeAsync(IntPtr p, int id, int uid) => N.Async<ImapObj>(p, o => Encoding.UTF8.GetString(o.FetchMime(id, uid != 0, true)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetAllUidsW")] static IntPtr GetAllUids(IntPtr p) => N.Out<ImapObj>(p, o => o.Search("ALL", true));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetAllUidsAsyncW")] static IntPtr GetAllUidsAsync(IntPtr p) => N.Async<ImapObj>(p, o => o.Search("ALL", true));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getMailAttachFilenameW")] static IntPtr getMailAttachFilename(IntPtr p, IntPtr email, int i) => N.Str<ImapObj>(p, o => o.AttachInfo(N.Ref<EmailObj>(email), i).Name);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetMailAttachSizeW")] static int GetMailAttachSize(IntPtr p, IntPtr email, int i) => N.I<ImapObj>(p, o => o.AttachInfo(N.Ref<EmailObj>(email), i).Size, -1);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getMailboxStatusW")] static IntPtr getMailboxStatus(IntPtr p, IntPtr box) => N.Str<ImapObj>(p, o => o.Status(N.S(box)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetMailboxStatusAsyncW")] static IntPtr GetMailboxStatusAsync(IntPtr p, IntPtr box) { var b = N.S(box); return N.Async<ImapObj>(p, o => o.Status(b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetMailFlagW")] static int GetMailFlag(IntPtr p, IntPtr email, IntPtr flag) => N.I<ImapObj>(p, o => N.Ref<EmailObj>(email).ImapFlags.Any(f => f.Equals(N.S(flag), StringComparison.OrdinalIgnoreCase)) ? 1 : 0, -1);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetMailNumAttachW")] static int GetMailNumAttach(IntPtr p, IntPtr email) => N.I<ImapObj>(p, o => o.NumAttach(N.Ref<EmailObj>(email)), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetMailSizeW")] static int GetMailSize(IntPtr p, IntPtr email) => N.I<ImapObj>(p, o => { var e = N.Ref<EmailObj>(email); return e.ImapSize > 0 ? e.ImapSize : EmailObj.Write(e.Message).Length; }, -1);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getQuotaW")] static IntPtr getQuota(IntPtr p, IntPtr root) => N.Str<ImapObj>(p, o => o.Quota("GETQUOTA", N.S(root)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetQuotaAsyncW")] static IntPtr GetQuotaAsync(IntPtr p, IntPtr root) { var r = N.S(root); return N.Async<ImapObj>(p, o => o.Quota("GETQUOTA", r)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_getQuotaRootW")] static IntPtr getQuotaRoot(IntPtr p, IntPtr box) => N.Str<ImapObj>(p, o => o.Quota("GETQUOTAROOT", N.S(box)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetQuotaRootAsyncW")] static IntPtr GetQuotaRootAsync(IntPtr p, IntPtr box) { var b = N.S(box); return N.Async<ImapObj>(p, o => o.Quota("GETQUOTAROOT", b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_GetSslServerCertW")] static IntPtr GetSslServerCert(IntPtr p) => N.Out<ImapObj>(p, o => o.ServerCert == null ? null : new CertObj { Cert = o.ServerCert });
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_HasCapabilityW")] static int HasCapability(IntPtr p, IntPtr name, IntPtr response) => N.B<ImapObj>(p, o => ImapObj.HasCapability(N.S(name), N.S(response)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_idleCheckW")] static IntPtr idleCheck(IntPtr p, int timeoutMs) => N.Str<ImapObj>(p, o => o.IdleCheck(timeoutMs));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IdleCheckAsyncW")] static IntPtr IdleCheckAsync(IntPtr p, int timeoutMs) => N.Async<ImapObj>(p, o => o.IdleCheck(timeoutMs));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IdleDoneW")] static int IdleDone(IntPtr p) => N.B<ImapObj>(p, o => o.IdleDone());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IdleDoneAsyncW")] static IntPtr IdleDoneAsync(IntPtr p) => N.Async<ImapObj>(p, o => o.IdleDone());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IdleStartW")] static int IdleStart(IntPtr p) => N.B<ImapObj>(p, o => o.IdleStart());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IdleStartAsyncW")] static IntPtr IdleStartAsync(IntPtr p) => N.Async<ImapObj>(p, o => o.IdleStart());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IsConnectedW")] static int IsConnected(IntPtr p) => N.B<ImapObj>(p, o => o.IsConnected);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_IsLoggedInW")] static int IsLoggedIn(IntPtr p) => N.B<ImapObj>(p, o => o.IsConnected && o.LoggedInUser != "");
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ListMailboxesW")] static IntPtr ListMailboxes(IntPtr p, IntPtr reference, IntPtr wildcard) => N.Out<ImapObj>(p, o => o.List("LIST", N.S(reference), N.S(wildcard)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ListMailboxesAsyncW")] static IntPtr ListMailboxesAsync(IntPtr p, IntPtr reference, IntPtr wildcard) { var r = N.S(reference); var w = N.S(wildcard); return N.Async<ImapObj>(p, o => o.List("LIST", r, w)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ListSubscribedW")] static IntPtr ListSubscribed(IntPtr p, IntPtr reference, IntPtr wildcard) => N.Out<ImapObj>(p, o => o.List("LSUB", N.S(reference), N.S(wildcard)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_ListSubscribedAsyncW")] static IntPtr ListSubscribedAsync(IntPtr p, IntPtr reference, IntPtr wildcard) { var r = N.S(reference); var w = N.S(wildcard); return N.Async<ImapObj>(p, o => o.List("LSUB", r, w)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_LoginW")] static int Login(IntPtr p, IntPtr user, IntPtr password) => N.B<ImapObj>(p, o => o.Login(N.S(user), N.S(password)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_LoginAsyncW")] static IntPtr LoginAsync(IntPtr p, IntPtr user, IntPtr password) { var u = N.S(user); var w = N.S(password); return N.Async<ImapObj>(p, o => o.Login(u, w)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_LogoutW")] static int Logout(IntPtr p) => N.B<ImapObj>(p, o => o.Logout());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_LogoutAsyncW")] static IntPtr LogoutAsync(IntPtr p) => N.Async<ImapObj>(p, o => o.Logout());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_MoveMessagesW")] static int MoveMessages(IntPtr p, IntPtr set, IntPtr box) => N.B<ImapObj>(p, o => o.CopyOrMove("MOVE", ImapObj.Ids(N.Ref<MessageSetObj>(set)), N.Ref<MessageSetObj>(set).HasUids, N.S(box)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_MoveMessagesAsyncW")] static IntPtr MoveMessagesAsync(IntPtr p, IntPtr set, IntPtr box) { var b = N.S(box); var s = N.Ref<MessageSetObj>(set); return N.Async<ImapObj>(p, o => o.CopyOrMove("MOVE", ImapObj.Ids(s), s.HasUids, b)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_NoopW")] static int Noop(IntPtr p) => N.B<ImapObj>(p, o => o.Cmd("NOOP") != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_NoopAsyncW")] static IntPtr NoopAsync(IntPtr p) => N.Async<ImapObj>(p, o => o.Cmd("NOOP") != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_RefetchMailFlagsW")] static int RefetchMailFlags(IntPtr p, IntPtr email) => N.B<ImapObj>(p, o => o.RefetchMailFlags(N.Ref<EmailObj>(email)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_RefetchMailFlagsAsyncW")] static IntPtr RefetchMailFlagsAsync(IntPtr p, IntPtr email) { var e = N.Ref<EmailObj>(email); return N.Async<ImapObj>(p, o => o.RefetchMailFlags(e)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_RenameMailboxW")] static int RenameMailbox(IntPtr p, IntPtr from, IntPtr to) => N.B<ImapObj>(p, o => o.Cmd($"RENAME {ImapObj.Q(N.S(from))} {ImapObj.Q(N.S(to))}") != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_RenameMailboxAsyncW")] static IntPtr RenameMailboxAsync(IntPtr p, IntPtr from, IntPtr to) { var f = N.S(from); var t = N.S(to); return N.Async<ImapObj>(p, o => o.Cmd($"RENAME {ImapObj.Q(f)} {ImapObj.Q(t)}") != null); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SearchW")] static IntPtr Search(IntPtr p, IntPtr criteria, int uid) => N.Out<ImapObj>(p, o => o.Search(N.S(criteria), uid != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SearchAsyncW")] static IntPtr SearchAsync(IntPtr p, IntPtr criteria, int uid) { var c = N.S(criteria); return N.Async<ImapObj>(p, o => o.Search(c, uid != 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SelectMailboxW")] static int SelectMailbox(IntPtr p, IntPtr box) => N.B<ImapObj>(p, o => o.Select(N.S(box), false));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SelectMailboxAsyncW")] static IntPtr SelectMailboxAsync(IntPtr p, IntPtr box) { var b = N.S(box); return N.Async<ImapObj>(p, o => o.Select(b, false)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_sendRawCommandW")] static IntPtr sendRawCommand(IntPtr p, IntPtr cmd) => N.Str<ImapObj>(p, o => o.Raw(N.S(cmd)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SendRawCommandAsyncW")] static IntPtr SendRawCommandAsync(IntPtr p, IntPtr cmd) { var c = N.S(cmd); return N.Async<ImapObj>(p, o => o.Raw(c)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SendRawCommandBW")] static int SendRawCommandB(IntPtr p, IntPtr cmd, IntPtr outData) => N.Bytes<ImapObj>(p, outData, o => o.RawBytes(Encoding.UTF8.GetBytes(N.S(cmd) ?? "")));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SendRawCommandBAsyncW")] static IntPtr SendRawCommandBAsync(IntPtr p, IntPtr cmd) { var c = N.S(cmd) ?? ""; return N.Async<ImapObj>(p, o => o.RawBytes(Encoding.UTF8.GetBytes(c))); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SendRawCommandCW")] static int SendRawCommandC(IntPtr p, IntPtr cmd, IntPtr outData) => N.Bytes<ImapObj>(p, outData, o => o.RawBytes(N.Data(cmd)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SendRawCommandCAsyncW")] static IntPtr SendRawCommandCAsync(IntPtr p, IntPtr cmd) { var c = N.Data(cmd); return N.Async<ImapObj>(p, o => o.RawBytes(c)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetDecryptCertW")] static int SetDecryptCert(IntPtr p, IntPtr cert) => N.B<ImapObj>(p, o => { o.DecryptCerts.Add(EmailObj.Need(N.Ref<CertObj>(cert))); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetDecryptCert2W")] static int SetDecryptCert2(IntPtr p, IntPtr cert, IntPtr key) => N.B<ImapObj>(p, o => { o.DecryptCerts.Add(EmailObj.WithKey(EmailObj.Need(N.Ref<CertObj>(cert)), N.Ref<PrivateKeyObj>(key)?.Key)); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetFlagW")] static int SetFlag(IntPtr p, int id, int uid, IntPtr flag, int value) => N.B<ImapObj>(p, o => o.Store(id.ToString(), uid != 0, N.S(flag), value));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetFlagAsyncW")] static IntPtr SetFlagAsync(IntPtr p, int id, int uid, IntPtr flag, int value) { var f = N.S(flag); return N.Async<ImapObj>(p, o => o.Store(id.ToString(), uid != 0, f, value)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetFlagsW")] static int SetFlags(IntPtr p, IntPtr set, IntPtr flag, int value) => N.B<ImapObj>(p, o => o.Store(ImapObj.Ids(N.Ref<MessageSetObj>(set)), N.Ref<MessageSetObj>(set).HasUids, N.S(flag), value));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetFlagsAsyncW")] static IntPtr SetFlagsAsync(IntPtr p, IntPtr set, IntPtr flag, int value) { var s = N.Ref<MessageSetObj>(set); var f = N.S(flag); return N.Async<ImapObj>(p, o => o.Store(ImapObj.Ids(s), s.HasUids, f, value)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetMailFlagW")] static int SetMailFlag(IntPtr p, IntPtr email, IntPtr flag, int value) => N.B<ImapObj>(p, o => o.SetMailFlag(N.Ref<EmailObj>(email), N.S(flag), value));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetMailFlagAsyncW")] static IntPtr SetMailFlagAsync(IntPtr p, IntPtr email, IntPtr flag, int value) { var e = N.Ref<EmailObj>(email); var f = N.S(flag); return N.Async<ImapObj>(p, o => o.SetMailFlag(e, f, value)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetQuotaW")] static int SetQuota(IntPtr p, IntPtr root, IntPtr resource, int quota) => N.B<ImapObj>(p, o => o.Cmd($"SETQUOTA {ImapObj.Q(N.S(root))} ({N.S(resource)} {quota})") != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetQuotaAsyncW")] static IntPtr SetQuotaAsync(IntPtr p, IntPtr root, IntPtr resource, int quota) { var r = N.S(root); var s = N.S(resource); return N.Async<ImapObj>(p, o => o.Cmd($"SETQUOTA {ImapObj.Q(r)} ({s} {quota})") != null); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetSslClientCertW")] static int SetSslClientCert(IntPtr p, IntPtr cert) => N.B<ImapObj>(p, o => (o.ClientCert = EmailObj.Need(N.Ref<CertObj>(cert))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetSslClientCertPemW")] static int SetSslClientCertPem(IntPtr p, IntPtr pem, IntPtr password) => N.B<ImapObj>(p, o => { string s = N.S(pem); if (!s.Contains("-----BEGIN")) s = File.ReadAllText(s); o.ClientCert = string.IsNullOrEmpty(N.S(password)) ? X509Certificate2.CreateFromPem(s) : X509Certificate2.CreateFromEncryptedPem(s, s, N.S(password)); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SetSslClientCertPfxW")] static int SetSslClientCertPfx(IntPtr p, IntPtr path, IntPtr password) => N.B<ImapObj>(p, o => (o.ClientCert = X509CertificateLoader.LoadPkcs12FromFile(N.S(path), N.S(password))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshAuthenticatePkW")] static int SshAuthenticatePk(IntPtr p, IntPtr login, IntPtr key) => N.B<ImapObj>(p, o => o.SshAuthenticate(N.S(login), SshKeyAuth(N.S(login), key)));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshAuthenticatePkAsyncW")] static IntPtr SshAuthenticatePkAsync(IntPtr p, IntPtr login, IntPtr key) { var l = N.S(login); var k = SshKeyAuth(l, key); return N.Async<ImapObj>(p, o => o.SshAuthenticate(l, k)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshAuthenticatePwW")] static int SshAuthenticatePw(IntPtr p, IntPtr login, IntPtr password) => N.B<ImapObj>(p, o => o.SshAuthenticate(N.S(login), new Renci.SshNet.PasswordAuthenticationMethod(N.S(login), N.S(password))));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshAuthenticatePwAsyncW")] static IntPtr SshAuthenticatePwAsync(IntPtr p, IntPtr login, IntPtr password) { var l = N.S(login); var w = N.S(password); return N.Async<ImapObj>(p, o => o.SshAuthenticate(l, new Renci.SshNet.PasswordAuthenticationMethod(l, w))); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshCloseTunnelW")] static int SshCloseTunnel(IntPtr p) => N.B<ImapObj>(p, o => o.SshCloseTunnel());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshCloseTunnelAsyncW")] static IntPtr SshCloseTunnelAsync(IntPtr p) => N.Async<ImapObj>(p, o => o.SshCloseTunnel());
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshOpenTunnelW")] static int SshOpenTunnel(IntPtr p, IntPtr host, int port) => N.B<ImapObj>(p, o => o.SshOpenTunnel(N.S(host), port));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SshOpenTunnelAsyncW")] static IntPtr SshOpenTunnelAsync(IntPtr p, IntPtr host, int port) { var h = N.S(host); return N.Async<ImapObj>(p, o => o.SshOpenTunnel(h, port)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_StoreFlagsW")] static int StoreFlags(IntPtr p, int id, int uid, IntPtr flags, int value) => N.B<ImapObj>(p, o => o.Store(id.ToString(), uid != 0, N.S(flags), value));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_StoreFlagsAsyncW")] static IntPtr StoreFlagsAsync(IntPtr p, int id, int uid, IntPtr flags, int value) { var f = N.S(flags); return N.Async<ImapObj>(p, o => o.Store(id.ToString(), uid != 0, f, value)); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SubscribeW")] static int Subscribe(IntPtr p, IntPtr box) => N.B<ImapObj>(p, o => o.Cmd("SUBSCRIBE " + ImapObj.Q(N.S(box))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_SubscribeAsyncW")] static IntPtr SubscribeAsync(IntPtr p, IntPtr box) { var b = N.S(box); return N.Async<ImapObj>(p, o => o.Cmd("SUBSCRIBE " + ImapObj.Q(b)) != null); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_UnsubscribeW")] static int Unsubscribe(IntPtr p, IntPtr box) => N.B<ImapObj>(p, o => o.Cmd("UNSUBSCRIBE " + ImapObj.Q(N.S(box))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_UnsubscribeAsyncW")] static IntPtr UnsubscribeAsync(IntPtr p, IntPtr box) { var b = N.S(box); return N.Async<ImapObj>(p, o => o.Cmd("UNSUBSCRIBE " + ImapObj.Q(b)) != null); }
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_UseCertVaultW")] static int UseCertVault(IntPtr p, IntPtr vault) => N.B<ImapObj>(p, o => { o.DecryptCerts.AddRange(N.Ref<XmlCertVaultObj>(vault).Certs.Where(c => c.HasPrivateKey)); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_UseSshW")] static int UseSsh(IntPtr p, IntPtr ssh) => N.B<ImapObj>(p, o => throw new InvalidOperationException("the Ssh object is not connected (nothing connects it)"));
    [UnmanagedCallersOnly(EntryPoint = "CkImapU_UseSshTunnelW")] static int UseSshTunnel(IntPtr p, IntPtr socket) => N.B<ImapObj>(p, o => throw new InvalidOperationException("the Socket object is not connected (nothing connects it)"));
}
