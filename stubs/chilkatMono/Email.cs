// Stand-in for the vendor's native library chilkatMono-9_5_0: class Email, its exports (the work is in EmailMime.cs,
// EmailParts.cs and EmailMore.cs); hands the work to MimeKit and .NET.
using System.Text;
using MimeKit;
using MimeKit.Utils;

namespace ChilkatMono;

public sealed partial class EmailObj : CkBase
{
    /// <summary>The message, shared with Imap (fetch, append) and Mht.</summary>
    public MimeKit.MimeMessage Message = new();
}

static unsafe class EmailApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_CreateW")] static IntPtr Create() => N.New(new EmailObj());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_LoadTaskResultW")] static int LoadTaskResult(IntPtr p, IntPtr task)
    { int r = N.LoadTaskResult<EmailObj>(p, task); return N.B<EmailObj>(p, o => r == 1 ? true : throw new InvalidOperationException("the task has no finished Email result")); }

    // Whole message
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_LoadEmlW")] static int LoadEml(IntPtr p, IntPtr path) => N.B<EmailObj>(p, o => o.Load(File.ReadAllBytes(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SaveEmlW")] static int SaveEml(IntPtr p, IntPtr path) => N.B<EmailObj>(p, o => { File.WriteAllBytes(N.S(path), o.Mime()); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetFromMimeTextW")] static int SetFromMimeText(IntPtr p, IntPtr s) => N.B<EmailObj>(p, o => o.Load(Encoding.UTF8.GetBytes(N.S(s) ?? "")));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetFromMimeBytesW")] static int SetFromMimeBytes(IntPtr p, IntPtr d) => N.B<EmailObj>(p, o => o.Load(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetFromMimeBytes2W")] static int SetFromMimeBytes2(IntPtr p, IntPtr d, IntPtr cs) => N.B<EmailObj>(p, o => o.Load(N.Data(d), N.S(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetFromMimeBdW")] static int SetFromMimeBd(IntPtr p, IntPtr bd) => N.B<EmailObj>(p, o => o.Load(N.Ref<BinDataObj>(bd).Data));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetFromMimeSbW")] static int SetFromMimeSb(IntPtr p, IntPtr sb) => N.B<EmailObj>(p, o => o.Load(Encoding.UTF8.GetBytes(N.Ref<StringBuilderObj>(sb).Text)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getMimeW")] static IntPtr getMime(IntPtr p) => N.Str<EmailObj>(p, o => Encoding.UTF8.GetString(o.Mime()));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetMimeBinaryW")] static int GetMimeBinary(IntPtr p, IntPtr d) => N.Bytes<EmailObj>(p, d, o => o.Mime());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetMimeBdW")] static int GetMimeBd(IntPtr p, IntPtr bd) => N.B<EmailObj>(p, o => (N.Ref<BinDataObj>(bd).Data = o.Mime()) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetMimeSbW")] static int GetMimeSb(IntPtr p, IntPtr sb) => N.B<EmailObj>(p, o => N.Ref<StringBuilderObj>(sb).Sb.Append(Encoding.UTF8.GetString(o.Mime())) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_CloneW")] static IntPtr Clone(IntPtr p) => N.Out<EmailObj>(p, o => o.Clone());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_headerW")] static IntPtr header(IntPtr p) => N.Str<EmailObj>(p, o => o.HeaderBlock(), "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getSizeW")] static int getSize(IntPtr p) => N.I<EmailObj>(p, o => o.Mime().Length);

    // XML form
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getXmlW")] static IntPtr getXml(IntPtr p) => N.Str<EmailObj>(p, o => o.Xml());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SaveXmlW")] static int SaveXml(IntPtr p, IntPtr path) => N.B<EmailObj>(p, o => { File.WriteAllText(N.S(path), o.Xml()); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_LoadXmlW")] static int LoadXml(IntPtr p, IntPtr path) => N.B<EmailObj>(p, o => o.LoadXml(File.ReadAllText(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_LoadXmlStringW")] static int LoadXmlString(IntPtr p, IntPtr s) => N.B<EmailObj>(p, o => o.LoadXml(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetFromXmlTextW")] static int SetFromXmlText(IntPtr p, IntPtr s) => N.B<EmailObj>(p, o => o.LoadXml(N.S(s)));

    // Addresses
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_fromW")] static IntPtr from(IntPtr p) => N.Str<EmailObj>(p, o => EmailObj.Show(o.FromBox), "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putFromW")] static void putFrom(IntPtr p, IntPtr v) => N.V<EmailObj>(p, o => { o.Message.From.Clear(); o.Message.From.AddRange(InternetAddressList.Parse(N.S(v) ?? "")); });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_fromAddressW")] static IntPtr fromAddress(IntPtr p) => N.Str<EmailObj>(p, o => o.FromBox?.Address ?? "", "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putFromAddressW")] static void putFromAddress(IntPtr p, IntPtr v) => N.V<EmailObj>(p, o => o.SetFrom(o.FromBox?.Name, N.S(v)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_fromNameW")] static IntPtr fromName(IntPtr p) => N.Str<EmailObj>(p, o => o.FromBox?.Name ?? "", "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putFromNameW")] static void putFromName(IntPtr p, IntPtr v) => N.V<EmailObj>(p, o => o.SetFrom(N.S(v), o.FromBox?.Address));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_replyToW")] static IntPtr replyTo(IntPtr p) => N.Str<EmailObj>(p, o => o.Message.ReplyTo.ToString(), "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putReplyToW")] static void putReplyTo(IntPtr p, IntPtr v) => N.V<EmailObj>(p, o => { o.Message.ReplyTo.Clear(); o.Message.ReplyTo.AddRange(InternetAddressList.Parse(N.S(v) ?? "")); });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_senderW")] static IntPtr sender(IntPtr p) => N.Str<EmailObj>(p, o => o.Message.Sender?.Address ?? "", "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putSenderW")] static void putSender(IntPtr p, IntPtr v) => N.V<EmailObj>(p, o => o.Message.Sender = string.IsNullOrEmpty(N.S(v)) ? null : MailboxAddress.Parse(N.S(v)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_bounceAddressW")] static IntPtr bounceAddress(IntPtr p) => N.Base(p).Ret(N.Obj<EmailObj>(p).O.BounceAddress);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putBounceAddressW")] static void putBounceAddress(IntPtr p, IntPtr v) => N.Obj<EmailObj>(p).O.BounceAddress = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddToW")] static int AddTo(IntPtr p, IntPtr n, IntPtr a) => N.B<EmailObj>(p, o => o.AddAddr('T', N.S(n), N.S(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddCCW")] static int AddCC(IntPtr p, IntPtr n, IntPtr a) => N.B<EmailObj>(p, o => o.AddAddr('C', N.S(n), N.S(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddBccW")] static int AddBcc(IntPtr p, IntPtr n, IntPtr a) => N.B<EmailObj>(p, o => o.AddAddr('B', N.S(n), N.S(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddMultipleToW")] static int AddMultipleTo(IntPtr p, IntPtr s) => N.B<EmailObj>(p, o => o.AddMany('T', N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddMultipleCCW")] static int AddMultipleCC(IntPtr p, IntPtr s) => N.B<EmailObj>(p, o => o.AddMany('C', N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddMultipleBccW")] static int AddMultipleBcc(IntPtr p, IntPtr s) => N.B<EmailObj>(p, o => o.AddMany('B', N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ClearToW")] static void ClearTo(IntPtr p) => N.V<EmailObj>(p, o => o.Message.To.Clear());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ClearCCW")] static void ClearCC(IntPtr p) => N.V<EmailObj>(p, o => o.Message.Cc.Clear());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ClearBccW")] static void ClearBcc(IntPtr p) => N.V<EmailObj>(p, o => o.Message.Bcc.Clear());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumToW")] static int getNumTo(IntPtr p) => N.I<EmailObj>(p, o => o.Message.To.Mailboxes.Count());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumCCW")] static int getNumCC(IntPtr p) => N.I<EmailObj>(p, o => o.Message.Cc.Mailboxes.Count());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumBccW")] static int getNumBcc(IntPtr p) => N.I<EmailObj>(p, o => o.Message.Bcc.Mailboxes.Count());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getToW")] static IntPtr getTo(IntPtr p, int i) => N.Str<EmailObj>(p, o => EmailObj.Show(o.Box('T', i)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getToAddrW")] static IntPtr getToAddr(IntPtr p, int i) => N.Str<EmailObj>(p, o => o.Box('T', i).Address);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getToNameW")] static IntPtr getToName(IntPtr p, int i) => N.Str<EmailObj>(p, o => o.Box('T', i).Name ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getCCW")] static IntPtr getCC(IntPtr p, int i) => N.Str<EmailObj>(p, o => EmailObj.Show(o.Box('C', i)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getCcAddrW")] static IntPtr getCcAddr(IntPtr p, int i) => N.Str<EmailObj>(p, o => o.Box('C', i).Address);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getCcNameW")] static IntPtr getCcName(IntPtr p, int i) => N.Str<EmailObj>(p, o => o.Box('C', i).Name ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getBccW")] static IntPtr getBcc(IntPtr p, int i) => N.Str<EmailObj>(p, o => EmailObj.Show(o.Box('B', i)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getBccAddrW")] static IntPtr getBccAddr(IntPtr p, int i) => N.Str<EmailObj>(p, o => o.Box('B', i).Address);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getBccNameW")] static IntPtr getBccName(IntPtr p, int i) => N.Str<EmailObj>(p, o => o.Box('B', i).Name ?? "");

    // Headers, dates, ids
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_subjectW")] static IntPtr subject(IntPtr p) => N.Str<EmailObj>(p, o => o.Message.Subject ?? "", "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putSubjectW")] static void putSubject(IntPtr p, IntPtr v) => N.V<EmailObj>(p, o => o.Message.Subject = N.S(v) ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_mailerW")] static IntPtr mailer(IntPtr p) => N.Str<EmailObj>(p, o => o.Field("X-Mailer") ?? "", "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putMailerW")] static void putMailer(IntPtr p, IntPtr v) => N.V<EmailObj>(p, o => o.SetField("X-Mailer", N.S(v), false));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_languageW")] static IntPtr language(IntPtr p) => N.Str<EmailObj>(p, o => o.Field("Content-Language") ?? "", "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_uidlW")] static IntPtr uidl(IntPtr p) => N.Str<EmailObj>(p, o => o.Field("X-UIDL") ?? "", "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_UidlEqualsW")] static int UidlEquals(IntPtr p, IntPtr e) => N.B<EmailObj>(p, o => (o.Field("X-UIDL") ?? "") == (N.Ref<EmailObj>(e).Field("X-UIDL") ?? ""));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetImapUidW")] static int GetImapUid(IntPtr p) => N.I<EmailObj>(p, o => o.ImapUid != 0 ? (int)o.ImapUid : int.Parse(o.Field("ckx-imap-uid") ?? throw new KeyNotFoundException("the email has no IMAP UID")), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_fileDistListW")] static IntPtr fileDistList(IntPtr p) => N.Base(p).Ret(N.Obj<EmailObj>(p).O.FileDistList);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putFileDistListW")] static void putFileDistList(IntPtr p, IntPtr v) => N.Obj<EmailObj>(p).O.FileDistList = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getPrependHeadersW")] static int getPrependHeaders(IntPtr p) => N.Obj<EmailObj>(p).O.PrependHeaders ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putPrependHeadersW")] static void putPrependHeaders(IntPtr p, int v) => N.Obj<EmailObj>(p).O.PrependHeaders = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReturnReceiptW")] static int getReturnReceipt(IntPtr p) => N.I<EmailObj>(p, o => o.Field("Disposition-Notification-To") != null ? 1 : 0);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putReturnReceiptW")] static void putReturnReceipt(IntPtr p, int v) => N.V<EmailObj>(p, o => o.SetField("Disposition-Notification-To", v == 0 ? null : o.Message.From.Count > 0 ? o.Message.From.ToString() : throw new InvalidOperationException("set From first: the receipt goes to it"), false));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_emailDateStrW")] static IntPtr emailDateStr(IntPtr p) => N.Str<EmailObj>(p, o => DateUtils.FormatDate(o.Date), "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putEmailDateStrW")] static void putEmailDateStr(IntPtr p, IntPtr v) => N.V<EmailObj>(p, o => o.SetDate(N.S(v)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_localDateStrW")] static IntPtr localDateStr(IntPtr p) => N.Str<EmailObj>(p, o => DateUtils.FormatDate(o.Date.ToLocalTime()), "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putLocalDateStrW")] static void putLocalDateStr(IntPtr p, IntPtr v) => N.V<EmailObj>(p, o => o.SetDate(N.S(v)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumDaysOldW")] static int getNumDaysOld(IntPtr p) => N.I<EmailObj>(p, o => (int)(DateTimeOffset.Now - o.Date).TotalDays);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetDtW")] static IntPtr GetDt(IntPtr p) => N.Out<EmailObj>(p, o => new CkDateTimeObj { Utc = o.Date.UtcDateTime });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetDtW")] static int SetDt(IntPtr p, IntPtr dt) => N.B<EmailObj>(p, o => { o.Message.Date = new DateTimeOffset(DateTime.SpecifyKind(N.Ref<CkDateTimeObj>(dt).Utc, DateTimeKind.Utc)).ToLocalTime(); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumHeaderFieldsW")] static int getNumHeaderFields(IntPtr p) => N.I<EmailObj>(p, o => o.AllHeaders.Count);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getHeaderFieldNameW")] static IntPtr getHeaderFieldName(IntPtr p, int i) => N.Str<EmailObj>(p, o => EmailObj.At(o.AllHeaders, i, "header field").Field);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getHeaderFieldValueW")] static IntPtr getHeaderFieldValue(IntPtr p, int i) => N.Str<EmailObj>(p, o => EmailObj.At(o.AllHeaders, i, "header field").Value);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getHeaderFieldW")] static IntPtr getHeaderField(IntPtr p, IntPtr n) => N.Str<EmailObj>(p, o => EmailObj.Need(o.Field(N.S(n)), "no header field " + N.S(n)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetMbHeaderFieldW")] static int GetMbHeaderField(IntPtr p, IntPtr n, IntPtr cs, IntPtr d) => N.Bytes<EmailObj>(p, d, o => EmailObj.Bytes(o.Field(N.S(n)) ?? throw new KeyNotFoundException("no header field " + N.S(n)), N.S(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddHeaderFieldW")] static void AddHeaderField(IntPtr p, IntPtr n, IntPtr v) => N.V<EmailObj>(p, o => o.SetField(N.S(n), N.S(v), false));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddHeaderField2W")] static void AddHeaderField2(IntPtr p, IntPtr n, IntPtr v) => N.V<EmailObj>(p, o => o.SetField(N.S(n), N.S(v), true));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_RemoveHeaderFieldW")] static void RemoveHeaderField(IntPtr p, IntPtr n) => N.V<EmailObj>(p, o => o.RemoveField(N.S(n)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_HasHeaderMatchingW")] static int HasHeaderMatching(IntPtr p, IntPtr n, IntPtr v, int cs) => N.B<EmailObj>(p, o => o.HasHeaderMatching(N.S(n), N.S(v), cs != 0));

    // Bodies
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_bodyW")] static IntPtr body(IntPtr p) => N.Str<EmailObj>(p, o => o.Body, "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putBodyW")] static void putBody(IntPtr p, IntPtr v) => N.V<EmailObj>(p, o => o.Body = N.S(v));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_charsetW")] static IntPtr charset(IntPtr p) => N.Str<EmailObj>(p, o => o.CharsetName, "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putCharsetW")] static void putCharset(IntPtr p, IntPtr v) => N.V<EmailObj>(p, o => o.SetCharset(N.S(v)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_preferredCharsetW")] static IntPtr preferredCharset(IntPtr p) => N.Base(p).Ret(N.Obj<EmailObj>(p).O.PreferredCharset);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putPreferredCharsetW")] static void putPreferredCharset(IntPtr p, IntPtr v) => N.Obj<EmailObj>(p).O.PreferredCharset = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getHtmlBodyW")] static IntPtr getHtmlBody(IntPtr p) => N.Str<EmailObj>(p, o => EmailObj.Need(o.GetBody("html"), "the email has no HTML body"));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getPlainTextBodyW")] static IntPtr getPlainTextBody(IntPtr p) => N.Str<EmailObj>(p, o => EmailObj.Need(o.GetBody("plain"), "the email has no plain-text body"));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetHtmlBodyW")] static void SetHtmlBody(IntPtr p, IntPtr s) => N.V<EmailObj>(p, o => o.SetBody("html", N.S(s), false));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetTextBodyW")] static void SetTextBody(IntPtr p, IntPtr s, IntPtr ct) => N.V<EmailObj>(p, o => o.SetBody(string.IsNullOrEmpty(N.S(ct)) ? "text/plain" : N.S(ct), N.S(s), false));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetMbHtmlBodyW")] static int GetMbHtmlBody(IntPtr p, IntPtr cs, IntPtr d) => N.Bytes<EmailObj>(p, d, o => EmailObj.Bytes(o.GetBody("html") ?? throw new InvalidOperationException("no HTML body"), N.S(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetMbPlainTextBodyW")] static int GetMbPlainTextBody(IntPtr p, IntPtr cs, IntPtr d) => N.Bytes<EmailObj>(p, d, o => EmailObj.Bytes(o.GetBody("plain") ?? throw new InvalidOperationException("no plain-text body"), N.S(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetMbHtmlBodyW")] static int SetMbHtmlBody(IntPtr p, IntPtr cs, IntPtr d) => N.B<EmailObj>(p, o => { var e = N.Charset(N.S(cs)); o.SetBody("html", e.GetString(N.Data(d)), false, e); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetMbPlainTextBodyW")] static int SetMbPlainTextBody(IntPtr p, IntPtr cs, IntPtr d) => N.B<EmailObj>(p, o => { var e = N.Charset(N.S(cs)); o.SetBody("plain", e.GetString(N.Data(d)), false, e); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AppendToBodyW")] static void AppendToBody(IntPtr p, IntPtr s) => N.V<EmailObj>(p, o => o.Body += N.S(s));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_HasHtmlBodyW")] static int HasHtmlBody(IntPtr p) => N.B<EmailObj>(p, o => o.Alt("html") != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_HasPlainTextBodyW")] static int HasPlainTextBody(IntPtr p) => N.B<EmailObj>(p, o => o.Alt("plain") != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddHtmlAlternativeBodyW")] static int AddHtmlAlternativeBody(IntPtr p, IntPtr s) => N.B<EmailObj>(p, o => { o.SetBody("html", N.S(s), true); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddPlainTextAlternativeBodyW")] static int AddPlainTextAlternativeBody(IntPtr p, IntPtr s) => N.B<EmailObj>(p, o => { o.SetBody("plain", N.S(s), true); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddiCalendarAlternativeBodyW")] static int AddiCalendarAlternativeBody(IntPtr p, IntPtr s, IntPtr m) => N.B<EmailObj>(p, o => { o.SetBody("text/calendar; method=" + (N.S(m) ?? "REQUEST"), N.S(s), true); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_RemoveHtmlAlternativeW")] static void RemoveHtmlAlternative(IntPtr p) => N.V<EmailObj>(p, o => o.RemoveAlt("html"));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_RemovePlainTextAlternativeW")] static void RemovePlainTextAlternative(IntPtr p) => N.V<EmailObj>(p, o => o.RemoveAlt("plain"));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumAlternativesW")] static int getNumAlternatives(IntPtr p) => N.I<EmailObj>(p, o => o.Alternatives.Count);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAlternativeBodyW")] static IntPtr getAlternativeBody(IntPtr p, int i) => N.Str<EmailObj>(p, o => EmailObj.Str(EmailObj.At(o.Alternatives, i, "alternative")));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetAlternativeBodyBdW")] static int GetAlternativeBodyBd(IntPtr p, int i, IntPtr bd) => N.B<EmailObj>(p, o => (N.Ref<BinDataObj>(bd).Data = EmailObj.Data(EmailObj.At(o.Alternatives, i, "alternative"))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAlternativeBodyByContentTypeW")] static IntPtr getAlternativeBodyByContentType(IntPtr p, IntPtr ct) => N.Str<EmailObj>(p, o => o.Parts().Alts.Where(a => a.ContentType.MimeType.Equals(N.S(ct), StringComparison.OrdinalIgnoreCase)).Select(a => EmailObj.Str(a)).FirstOrDefault() ?? throw new KeyNotFoundException("no alternative of type " + N.S(ct)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAlternativeContentTypeW")] static IntPtr getAlternativeContentType(IntPtr p, int i) => N.Str<EmailObj>(p, o => EmailObj.At(o.Alternatives, i, "alternative").ContentType.MimeType);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAltHeaderFieldW")] static IntPtr getAltHeaderField(IntPtr p, int i, IntPtr n) => N.Str<EmailObj>(p, o => EmailObj.At(o.Alternatives, i, "alternative").Headers[N.S(n)]);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetBinaryBodyW")] static int SetBinaryBody(IntPtr p, IntPtr d, IntPtr ct, IntPtr disp, IntPtr fn) => N.B<EmailObj>(p, o => o.SetSinglePart(N.S(ct), N.Data(d), N.S(disp), N.S(fn)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetEdifactBodyW")] static void SetEdifactBody(IntPtr p, IntPtr m, IntPtr n, IntPtr fn, IntPtr cs) => N.V<EmailObj>(p, o => o.SetSinglePart($"application/EDIFACT; name=\"{N.S(n)}\"", EmailObj.Bytes(N.S(m), N.S(cs)), "attachment", N.S(fn)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetNumPartsOfTypeW")] static int GetNumPartsOfType(IntPtr p, IntPtr ct, int il, int ea) => N.I<EmailObj>(p, o => o.OfType(N.S(ct), il != 0, ea != 0).Count);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNthTextPartOfTypeW")] static IntPtr getNthTextPartOfType(IntPtr p, int i, IntPtr ct, int il, int ea) => N.Str<EmailObj>(p, o => EmailObj.Str(EmailObj.At(o.OfType(N.S(ct), il != 0, ea != 0), i, "part of type " + N.S(ct))));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetNthBinaryPartOfTypeW")] static int GetNthBinaryPartOfType(IntPtr p, int i, IntPtr ct, int il, int ea, IntPtr d) => N.Bytes<EmailObj>(p, d, o => EmailObj.Data(EmailObj.At(o.OfType(N.S(ct), il != 0, ea != 0), i, "part of type " + N.S(ct))));

    // Attachments
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumAttachmentsW")] static int getNumAttachments(IntPtr p) => N.I<EmailObj>(p, o => o.Attachments.Count);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddAttachmentBdW")] static int AddAttachmentBd(IntPtr p, IntPtr fn, IntPtr bd, IntPtr ct) => N.B<EmailObj>(p, o => o.AddAttachment(N.S(fn), N.Ref<BinDataObj>(bd).Data, N.S(ct)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddDataAttachmentW")] static int AddDataAttachment(IntPtr p, IntPtr fn, IntPtr d) => N.B<EmailObj>(p, o => o.AddAttachment(N.S(fn), N.Data(d), null));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddDataAttachment2W")] static int AddDataAttachment2(IntPtr p, IntPtr fn, IntPtr d, IntPtr ct) => N.B<EmailObj>(p, o => o.AddAttachment(N.S(fn), N.Data(d), N.S(ct)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddStringAttachmentW")] static int AddStringAttachment(IntPtr p, IntPtr fn, IntPtr s) => N.B<EmailObj>(p, o => o.AddStringAttachment(N.S(fn), N.S(s), "utf-8"));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddStringAttachment2W")] static int AddStringAttachment2(IntPtr p, IntPtr fn, IntPtr s, IntPtr cs) => N.B<EmailObj>(p, o => o.AddStringAttachment(N.S(fn), N.S(s), N.S(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_addFileAttachmentW")] static IntPtr addFileAttachment(IntPtr p, IntPtr path) => N.Str<EmailObj>(p, o => o.AddFileAttachment(N.S(path)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddFileAttachment2W")] static int AddFileAttachment2(IntPtr p, IntPtr path, IntPtr ct) => N.B<EmailObj>(p, o => o.AddFileAttachment(N.S(path), N.S(ct)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddAttachmentHeaderW")] static void AddAttachmentHeader(IntPtr p, int i, IntPtr n, IntPtr v) => N.V<EmailObj>(p, o => o.Attachment(i).Headers[N.S(n)] = N.S(v) ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentAttrW")] static IntPtr getAttachmentAttr(IntPtr p, int i, IntPtr f, IntPtr a) => N.Str<EmailObj>(p, o => EmailObj.Attr(o.Attachment(i), N.S(f), N.S(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetAttachmentBdW")] static int GetAttachmentBd(IntPtr p, int i, IntPtr bd) => N.B<EmailObj>(p, o => (N.Ref<BinDataObj>(bd).Data = EmailObj.Data(o.Attachment(i))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetAttachmentDataW")] static int GetAttachmentData(IntPtr p, int i, IntPtr d) => N.Bytes<EmailObj>(p, d, o => EmailObj.Data(o.Attachment(i)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentContentIDW")] static IntPtr getAttachmentContentID(IntPtr p, int i) => N.Str<EmailObj>(p, o => o.Attachment(i).ContentId ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentContentTypeW")] static IntPtr getAttachmentContentType(IntPtr p, int i) => N.Str<EmailObj>(p, o => o.Attachment(i).ContentType.MimeType);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentFilenameW")] static IntPtr getAttachmentFilename(IntPtr p, int i) => N.Str<EmailObj>(p, o => o.Attachment(i).FileName ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentHeaderW")] static IntPtr getAttachmentHeader(IntPtr p, int i, IntPtr n) => N.Str<EmailObj>(p, o => o.Attachment(i).Headers[N.S(n)]);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetAttachmentSizeW")] static int GetAttachmentSize(IntPtr p, int i) => N.I<EmailObj>(p, o => EmailObj.Data(o.Attachment(i)).Length, -1);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentStringW")] static IntPtr getAttachmentString(IntPtr p, int i, IntPtr cs) => N.Str<EmailObj>(p, o => EmailObj.Str(o.Attachment(i), N.S(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachmentStringCrLfW")] static IntPtr getAttachmentStringCrLf(IntPtr p, int i, IntPtr cs) => N.Str<EmailObj>(p, o => EmailObj.Crlf(EmailObj.Str(o.Attachment(i), N.S(cs))));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetAttachmentCharsetW")] static int SetAttachmentCharset(IntPtr p, int i, IntPtr cs) => N.B<EmailObj>(p, o => (o.Attachment(i).ContentType.Charset = N.S(cs)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetAttachmentDispositionW")] static int SetAttachmentDisposition(IntPtr p, int i, IntPtr d) => N.B<EmailObj>(p, o => { var a = o.Attachment(i); a.ContentDisposition = new ContentDisposition(N.S(d)) { FileName = a.FileName }; return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetAttachmentFilenameW")] static int SetAttachmentFilename(IntPtr p, int i, IntPtr fn) => N.B<EmailObj>(p, o => (o.Attachment(i).FileName = N.S(fn)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_DropAttachmentsW")] static void DropAttachments(IntPtr p) => N.V<EmailObj>(p, o => o.Edit(t => t.Att.RemoveAll(e => e is MimePart)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_DropSingleAttachmentW")] static int DropSingleAttachment(IntPtr p, int i) => N.B<EmailObj>(p, o => o.DropAttachment(o.Attachment(i)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_RemoveAttachmentPathsW")] static void RemoveAttachmentPaths(IntPtr p) => N.V<EmailObj>(p, o => o.RemoveAttachmentPaths());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getOverwriteExistingW")] static int getOverwriteExisting(IntPtr p) => N.Obj<EmailObj>(p).O.OverwriteExisting ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putOverwriteExistingW")] static void putOverwriteExisting(IntPtr p, int v) => N.Obj<EmailObj>(p).O.OverwriteExisting = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SaveAllAttachmentsW")] static int SaveAllAttachments(IntPtr p, IntPtr dir) => N.B<EmailObj>(p, o => o.Attachments.All(a => o.SaveTo(a, N.S(dir)) != null));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SaveAttachedFileW")] static int SaveAttachedFile(IntPtr p, int i, IntPtr dir) => N.B<EmailObj>(p, o => o.SaveTo(o.Attachment(i), N.S(dir)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ZipAttachmentsW")] static int ZipAttachments(IntPtr p, IntPtr name) => N.B<EmailObj>(p, o => o.ZipAttachments(N.S(name)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_UnzipAttachmentsW")] static int UnzipAttachments(IntPtr p) => N.B<EmailObj>(p, o => o.UnzipAttachments());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetFileContentW")] static int GetFileContent(IntPtr p, IntPtr path, IntPtr d) => N.Bytes<EmailObj>(p, d, o => File.ReadAllBytes(N.S(path)));

    // Related items
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumRelatedItemsW")] static int getNumRelatedItems(IntPtr p) => N.I<EmailObj>(p, o => o.Related.Count);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_addRelatedBdW")] static IntPtr addRelatedBd(IntPtr p, IntPtr fn, IntPtr bd) => N.Str<EmailObj>(p, o => o.AddRelated(N.S(fn), N.Ref<BinDataObj>(bd).Data));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddRelatedBd2W")] static int AddRelatedBd2(IntPtr p, IntPtr bd, IntPtr fn) => N.B<EmailObj>(p, o => o.AddRelated(N.S(fn), N.Ref<BinDataObj>(bd).Data, null, true) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_addRelatedDataW")] static IntPtr addRelatedData(IntPtr p, IntPtr fn, IntPtr d) => N.Str<EmailObj>(p, o => o.AddRelated(N.S(fn), N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddRelatedData2W")] static void AddRelatedData2(IntPtr p, IntPtr d, IntPtr fn) => N.V<EmailObj>(p, o => o.AddRelated(N.S(fn), N.Data(d), null, true));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_addRelatedFileW")] static IntPtr addRelatedFile(IntPtr p, IntPtr path) => N.Str<EmailObj>(p, o => o.AddRelated(Path.GetFileName(N.S(path)), File.ReadAllBytes(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddRelatedFile2W")] static int AddRelatedFile2(IntPtr p, IntPtr path, IntPtr fn) => N.B<EmailObj>(p, o => o.AddRelated(N.S(fn), File.ReadAllBytes(N.S(path)), null, true) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_addRelatedStringW")] static IntPtr addRelatedString(IntPtr p, IntPtr fn, IntPtr s, IntPtr cs) => N.Str<EmailObj>(p, o => o.AddRelatedString(N.S(fn), N.S(s), N.S(cs), false));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddRelatedString2W")] static void AddRelatedString2(IntPtr p, IntPtr fn, IntPtr s, IntPtr cs) => N.V<EmailObj>(p, o => o.AddRelatedString(N.S(fn), N.S(s), N.S(cs), true));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddRelatedHeaderW")] static void AddRelatedHeader(IntPtr p, int i, IntPtr n, IntPtr v) => N.V<EmailObj>(p, o => o.RelatedItem(i).Headers[N.S(n)] = N.S(v) ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedAttrW")] static IntPtr getRelatedAttr(IntPtr p, int i, IntPtr f, IntPtr a) => N.Str<EmailObj>(p, o => EmailObj.Attr(o.RelatedItem(i), N.S(f), N.S(a)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedContentIDW")] static IntPtr getRelatedContentID(IntPtr p, int i) => N.Str<EmailObj>(p, o => o.RelatedItem(i).ContentId ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedContentLocationW")] static IntPtr getRelatedContentLocation(IntPtr p, int i) => N.Str<EmailObj>(p, o => o.RelatedItem(i).ContentLocation?.OriginalString ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedContentTypeW")] static IntPtr getRelatedContentType(IntPtr p, int i) => N.Str<EmailObj>(p, o => o.RelatedItem(i).ContentType.MimeType);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetRelatedDataW")] static int GetRelatedData(IntPtr p, int i, IntPtr d) => N.Bytes<EmailObj>(p, d, o => EmailObj.Data(o.RelatedItem(i)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedFilenameW")] static IntPtr getRelatedFilename(IntPtr p, int i) => N.Str<EmailObj>(p, o => (o.RelatedItem(i) as MimePart)?.FileName ?? "");
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedStringW")] static IntPtr getRelatedString(IntPtr p, int i, IntPtr cs) => N.Str<EmailObj>(p, o => EmailObj.Str(o.RelatedItem(i), N.S(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getRelatedStringCrLfW")] static IntPtr getRelatedStringCrLf(IntPtr p, int i, IntPtr cs) => N.Str<EmailObj>(p, o => EmailObj.Crlf(EmailObj.Str(o.RelatedItem(i), N.S(cs))));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetRelatedFilenameW")] static int SetRelatedFilename(IntPtr p, int i, IntPtr fn) => N.B<EmailObj>(p, o => o.RelatedItem(i) is MimePart m && (m.FileName = N.S(fn)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_DropRelatedItemW")] static void DropRelatedItem(IntPtr p, int i) => N.V<EmailObj>(p, o => o.DropRelated(i));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_DropRelatedItemsW")] static void DropRelatedItems(IntPtr p) => N.V<EmailObj>(p, o => o.DropRelated());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SaveRelatedItemW")] static int SaveRelatedItem(IntPtr p, int i, IntPtr dir) => N.B<EmailObj>(p, o => o.SaveTo(o.RelatedItem(i), N.S(dir)) != null);

    // Unpacking HTML
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getUnpackUseRelPathsW")] static int getUnpackUseRelPaths(IntPtr p) => N.Obj<EmailObj>(p).O.UnpackUseRelPaths ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putUnpackUseRelPathsW")] static void putUnpackUseRelPaths(IntPtr p, int v) => N.Obj<EmailObj>(p).O.UnpackUseRelPaths = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_UnpackHtmlW")] static int UnpackHtml(IntPtr p, IntPtr dir, IntPtr html, IntPtr sub) => N.B<EmailObj>(p, o => o.UnpackHtml(N.S(dir), N.S(html), N.S(sub)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AspUnpackW")] static int AspUnpack(IntPtr p, IntPtr pre, IntPtr dir, IntPtr url, int clean) => N.B<EmailObj>(p, o => { o.SetBody("html", o.AspUnpack(N.S(pre), N.S(dir), N.S(url), clean != 0), false); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AspUnpack2W")] static int AspUnpack2(IntPtr p, IntPtr pre, IntPtr dir, IntPtr url, int clean, IntPtr d) => N.Bytes<EmailObj>(p, d, o => Encoding.UTF8.GetBytes(o.AspUnpack(N.S(pre), N.S(dir), N.S(url), clean != 0)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_createTempMhtW")] static IntPtr createTempMht(IntPtr p, IntPtr fn) => N.Str<EmailObj>(p, o => o.CreateTempMht(N.S(fn)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_generateFilenameW")] static IntPtr generateFilename(IntPtr p) => N.Str<EmailObj>(p, o => o.GenerateFilename());

    // Attached messages, digests, reports
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumAttachedMessagesW")] static int getNumAttachedMessages(IntPtr p) => N.I<EmailObj>(p, o => o.Messages.Count);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AttachMessageW")] static int AttachMessage(IntPtr p, IntPtr d) => N.B<EmailObj>(p, o => o.AttachMessage(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetAttachedMessageW")] static IntPtr GetAttachedMessage(IntPtr p, int i) => N.Out<EmailObj>(p, o => o.Nested(o.AttachedMessage(i)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachedMessageAttrW")] static IntPtr getAttachedMessageAttr(IntPtr p, int i, IntPtr f, IntPtr a) => N.Str<EmailObj>(p, o => { var m = o.AttachedMessage(i).Message; return EmailObj.Attr(m.Body, N.S(f), N.S(a)) ?? EmailObj.Param(m.Headers[N.S(f)], N.S(a)); });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getAttachedMessageFilenameW")] static IntPtr getAttachedMessageFilename(IntPtr p, int i) => N.Str<EmailObj>(p, o => { var m = o.AttachedMessage(i); return m.ContentDisposition?.FileName ?? m.ContentType.Name ?? ""; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_RemoveAttachedMessageW")] static void RemoveAttachedMessage(IntPtr p, int i) => N.V<EmailObj>(p, o => o.RemoveMessages(i));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_RemoveAttachedMessagesW")] static void RemoveAttachedMessages(IntPtr p) => N.V<EmailObj>(p, o => o.RemoveMessages());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumDigestsW")] static int getNumDigests(IntPtr p) => N.I<EmailObj>(p, o => o.Digests.Count);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetDigestW")] static IntPtr GetDigest(IntPtr p, int i) => N.Out<EmailObj>(p, o => o.Nested(EmailObj.At(o.Digests, i, "digest message")));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumReportsW")] static int getNumReports(IntPtr p) => N.I<EmailObj>(p, o => o.Reports.Count);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReportW")] static IntPtr getReport(IntPtr p, int i) => N.Str<EmailObj>(p, o => Encoding.UTF8.GetString(EmailObj.Data(EmailObj.At(o.Reports, i, "report"))));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_IsMultipartReportW")] static int IsMultipartReport(IntPtr p) => N.B<EmailObj>(p, o => o.Message.Body is MultipartReport);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getDeliveryStatusInfoW")] static IntPtr getDeliveryStatusInfo(IntPtr p, IntPtr f) => N.Str<EmailObj>(p, o => o.DeliveryStatus(N.S(f)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetDsnFinalRecipientsW")] static IntPtr GetDsnFinalRecipients(IntPtr p) => N.Out<EmailObj>(p, o => o.FinalRecipients());

    // Derived messages
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_CreateReplyW")] static IntPtr CreateReply(IntPtr p) => N.Out<EmailObj>(p, o => o.Reply());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_CreateForwardW")] static IntPtr CreateForward(IntPtr p) => N.Out<EmailObj>(p, o => o.Forward());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_CreateDsnW")] static IntPtr CreateDsn(IntPtr p, IntPtr h, IntPtr x, int ho) => N.Out<EmailObj>(p, o => o.Report("delivery-status", N.S(h), N.S(x), ho != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_CreateMdnW")] static IntPtr CreateMdn(IntPtr p, IntPtr h, IntPtr x, int ho) => N.Out<EmailObj>(p, o => o.Report("disposition-notification", N.S(h), N.S(x), ho != 0));

    // Password encryption, encoded words, replace patterns, analysis
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AesEncryptW")] static int AesEncrypt(IntPtr p, IntPtr pw) => N.B<EmailObj>(p, o => o.AesEncrypt(N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AesDecryptW")] static int AesDecrypt(IntPtr p, IntPtr pw) => N.B<EmailObj>(p, o => o.AesDecrypt(N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_bEncodeBytesW")] static IntPtr bEncodeBytes(IntPtr p, IntPtr d, IntPtr cs) => N.Str<EmailObj>(p, o => EmailObj.BEncode(N.Data(d), N.S(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_bEncodeStringW")] static IntPtr bEncodeString(IntPtr p, IntPtr s, IntPtr cs) => N.Str<EmailObj>(p, o => EmailObj.BEncode(EmailObj.Bytes(N.S(s), N.S(cs)), N.S(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_qEncodeBytesW")] static IntPtr qEncodeBytes(IntPtr p, IntPtr d, IntPtr cs) => N.Str<EmailObj>(p, o => EmailObj.QEncode(N.Data(d), N.S(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_qEncodeStringW")] static IntPtr qEncodeString(IntPtr p, IntPtr s, IntPtr cs) => N.Str<EmailObj>(p, o => EmailObj.QEncode(EmailObj.Bytes(N.S(s), N.S(cs)), N.S(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetReplacePatternW")] static int SetReplacePattern(IntPtr p, IntPtr pat, IntPtr w) => N.B<EmailObj>(p, o => o.SetReplace(N.S(pat), N.S(w)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getNumReplacePatternsW")] static int getNumReplacePatterns(IntPtr p) => N.Obj<EmailObj>(p).O.Replace.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReplacePatternW")] static IntPtr getReplacePattern(IntPtr p, int i) => N.Str<EmailObj>(p, o => EmailObj.At(o.O.Replace, i, "replace pattern").Pattern);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReplaceStringW")] static IntPtr getReplaceString(IntPtr p, int i) => N.Str<EmailObj>(p, o => EmailObj.At(o.O.Replace, i, "replace pattern").With);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReplaceString2W")] static IntPtr getReplaceString2(IntPtr p, IntPtr pat) => N.Str<EmailObj>(p, o => o.O.Replace.Where(r => r.Pattern == N.S(pat)).Select(r => r.With).FirstOrDefault());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_computeGlobalKeyW")] static IntPtr computeGlobalKey(IntPtr p, IntPtr enc, int fold) => N.Str<EmailObj>(p, o => o.GlobalKey(N.S(enc), fold != 0, false));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_computeGlobalKey2W")] static IntPtr computeGlobalKey2(IntPtr p, IntPtr enc, int fold) => N.Str<EmailObj>(p, o => o.GlobalKey(N.S(enc), fold != 0, true));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetLinkedDomainsW")] static IntPtr GetLinkedDomains(IntPtr p) => N.Out<EmailObj>(p, o => o.LinkedDomains());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_UnSpamifyW")] static void UnSpamify(IntPtr p) => N.V<EmailObj>(p, o => o.UnSpamify());

    // S/MIME
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getSendSignedW")] static int getSendSigned(IntPtr p) => N.Obj<EmailObj>(p).O.SendSigned ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putSendSignedW")] static void putSendSigned(IntPtr p, int v) => N.Obj<EmailObj>(p).O.SendSigned = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getSendEncryptedW")] static int getSendEncrypted(IntPtr p) => N.Obj<EmailObj>(p).O.SendEncrypted ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putSendEncryptedW")] static void putSendEncrypted(IntPtr p, int v) => N.Obj<EmailObj>(p).O.SendEncrypted = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_signingAlgW")] static IntPtr signingAlg(IntPtr p) => N.Base(p).Ret(N.Obj<EmailObj>(p).O.SigningAlg);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putSigningAlgW")] static void putSigningAlg(IntPtr p, IntPtr v) => N.Obj<EmailObj>(p).O.SigningAlg = N.S(v) ?? "pkcs";
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_signingHashAlgW")] static IntPtr signingHashAlg(IntPtr p) => N.Base(p).Ret(N.Obj<EmailObj>(p).O.SigningHashAlg);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putSigningHashAlgW")] static void putSigningHashAlg(IntPtr p, IntPtr v) => N.Obj<EmailObj>(p).O.SigningHashAlg = N.S(v) ?? "sha256";
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_pkcs7CryptAlgW")] static IntPtr pkcs7CryptAlg(IntPtr p) => N.Base(p).Ret(N.Obj<EmailObj>(p).O.Pkcs7CryptAlg);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putPkcs7CryptAlgW")] static void putPkcs7CryptAlg(IntPtr p, IntPtr v) => N.Obj<EmailObj>(p).O.Pkcs7CryptAlg = N.S(v) ?? "aes";
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getPkcs7KeyLengthW")] static int getPkcs7KeyLength(IntPtr p) => N.Obj<EmailObj>(p).O.Pkcs7KeyLength;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putPkcs7KeyLengthW")] static void putPkcs7KeyLength(IntPtr p, int v) => N.Obj<EmailObj>(p).O.Pkcs7KeyLength = v;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_oaepHashW")] static IntPtr oaepHash(IntPtr p) => N.Base(p).Ret(N.Obj<EmailObj>(p).O.OaepHash);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putOaepHashW")] static void putOaepHash(IntPtr p, IntPtr v) => N.Obj<EmailObj>(p).O.OaepHash = N.S(v) ?? "sha256";
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getOaepPaddingW")] static int getOaepPadding(IntPtr p) => N.Obj<EmailObj>(p).O.OaepPadding ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_putOaepPaddingW")] static void putOaepPadding(IntPtr p, int v) => N.Obj<EmailObj>(p).O.OaepPadding = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReceivedSignedW")] static int getReceivedSigned(IntPtr p) => N.Obj<EmailObj>(p).O.ReceivedSigned ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getReceivedEncryptedW")] static int getReceivedEncrypted(IntPtr p) => N.Obj<EmailObj>(p).O.ReceivedEncrypted ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getDecryptedW")] static int getDecrypted(IntPtr p) => N.Obj<EmailObj>(p).O.Decrypted ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_getSignaturesValidW")] static int getSignaturesValid(IntPtr p) => N.Obj<EmailObj>(p).O.SignaturesValid ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_signedByW")] static IntPtr signedBy(IntPtr p) => N.Base(p).Ret(N.Obj<EmailObj>(p).O.SignedBy);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_encryptedByW")] static IntPtr encryptedBy(IntPtr p) => N.Base(p).Ret(N.Obj<EmailObj>(p).O.EncryptedBy);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetSigningCertW")] static int SetSigningCert(IntPtr p, IntPtr c) => N.B<EmailObj>(p, o => (o.Certs.Signing = EmailObj.Need(N.Ref<CertObj>(c))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetSigningCert2W")] static int SetSigningCert2(IntPtr p, IntPtr c, IntPtr k) => N.B<EmailObj>(p, o => (o.Certs.Signing = EmailObj.WithKey(EmailObj.Need(N.Ref<CertObj>(c)), N.Ref<PrivateKeyObj>(k)?.Key)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetSigningCertW")] static IntPtr GetSigningCert(IntPtr p) => N.Out<EmailObj>(p, o => o.Certs.Signing == null ? null : new CertObj { Cert = o.Certs.Signing });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetEncryptCertW")] static int SetEncryptCert(IntPtr p, IntPtr c) => N.B<EmailObj>(p, o => { var x = EmailObj.Need(N.Ref<CertObj>(c)); o.Certs.Encrypt.Clear(); o.Certs.Encrypt.Add(x); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddEncryptCertW")] static int AddEncryptCert(IntPtr p, IntPtr c) => N.B<EmailObj>(p, o => { o.Certs.Encrypt.Add(EmailObj.Need(N.Ref<CertObj>(c))); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_ClearEncryptCertsW")] static void ClearEncryptCerts(IntPtr p) => N.V<EmailObj>(p, o => o.Certs.Encrypt.Clear());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetEncryptCertW")] static IntPtr GetEncryptCert(IntPtr p) => N.Out<EmailObj>(p, o => o.Certs.Encrypt.Count == 0 ? null : new CertObj { Cert = o.Certs.Encrypt[0] });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetDecryptCertW")] static int SetDecryptCert(IntPtr p, IntPtr c) => N.B<EmailObj>(p, o => { o.Certs.Keys.Insert(0, EmailObj.Need(N.Ref<CertObj>(c))); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_SetDecryptCert2W")] static int SetDecryptCert2(IntPtr p, IntPtr c, IntPtr k) => N.B<EmailObj>(p, o => { o.Certs.Keys.Insert(0, EmailObj.WithKey(EmailObj.Need(N.Ref<CertObj>(c)), N.Ref<PrivateKeyObj>(k)?.Key)); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddPfxSourceDataW")] static int AddPfxSourceData(IntPtr p, IntPtr d, IntPtr pw) => N.B<EmailObj>(p, o => o.AddPfx(N.Data(d), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_AddPfxSourceFileW")] static int AddPfxSourceFile(IntPtr p, IntPtr path, IntPtr pw) => N.B<EmailObj>(p, o => o.AddPfx(File.ReadAllBytes(N.S(path)), N.S(pw)));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_UseCertVaultW")] static int UseCertVault(IntPtr p, IntPtr v) => N.B<EmailObj>(p, o => { o.Certs.Keys.AddRange(N.Ref<XmlCertVaultObj>(v).Certs); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_FindIssuerW")] static IntPtr FindIssuer(IntPtr p, IntPtr c) => N.Out<EmailObj>(p, o => o.FindIssuer(EmailObj.Need(N.Ref<CertObj>(c))));
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetSignedByCertW")] static IntPtr GetSignedByCert(IntPtr p) => N.Out<EmailObj>(p, o => o.Certs.SignedBy == null ? null : new CertObj { Cert = o.Certs.SignedBy });
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetSignedByCertChainW")] static IntPtr GetSignedByCertChain(IntPtr p) => N.Out<EmailObj>(p, o => o.SignerChain());
    [UnmanagedCallersOnly(EntryPoint = "CkEmailU_GetEncryptedByCertW")] static IntPtr GetEncryptedByCert(IntPtr p) => N.Out<EmailObj>(p, o => o.Certs.EncryptedBy == null ? null : new CertObj { Cert = o.Certs.EncryptedBy });
}
