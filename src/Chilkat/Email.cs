using System;
using System.Runtime.InteropServices;
using System.Text;

#pragma warning disable 1591

namespace Chilkat
{

	/// <summary>
	/// Encapsulates email messages and provides methods to create, compose, unpack, parse, load, and save email messages.
	/// </summary>
	public class Email : CkObject
	{
	    /// <summary>
	    /// True while this wrapper still owns a native object that has to be released. Both
	    /// constructors set it. The first disposal clears it, so the release runs at most once.
	    /// </summary>
	    bool m_needDisposal;
		/// <summary>
		/// Handle of the native email. Every CkEmailU_ call takes it as its first argument. It is
		/// IntPtr.Zero once disposeUnmanaged has run.
		/// </summary>
		IntPtr m_pObj;

#region DllImports
        /// <summary>
        /// All declarations must name the same native library, because handles created by one
        /// export are passed to the others. The W exports take and return UTF-16 text, which is why
        /// CharSet.Unicode and LPWStr appear throughout.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_CreateW();

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_DisposeW(IntPtr handle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_bodyW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_bounceAddressW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putBounceAddressW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_charsetW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putCharsetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_debugLogFilePathW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putDebugLogFilePathW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getDecryptedW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_emailDateStrW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putEmailDateStrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_encryptedByW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_fileDistListW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putFileDistListW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_fromW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putFromW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_fromAddressW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putFromAddressW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_fromNameW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putFromNameW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_headerW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_languageW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_lastErrorHtmlW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_lastErrorTextW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_lastErrorXmlW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getLastMethodSuccessW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putLastMethodSuccessW(IntPtr objHandle, int newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_localDateStrW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putLocalDateStrW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_mailerW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putMailerW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getNumAlternativesW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getNumAttachedMessagesW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getNumAttachmentsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getNumBccW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getNumCCW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getNumDaysOldW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getNumDigestsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getNumHeaderFieldsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getNumRelatedItemsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getNumReplacePatternsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getNumReportsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getNumToW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_oaepHashW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putOaepHashW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getOaepPaddingW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putOaepPaddingW(IntPtr objHandle, int newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getOverwriteExistingW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putOverwriteExistingW(IntPtr objHandle, int newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_pkcs7CryptAlgW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putPkcs7CryptAlgW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getPkcs7KeyLengthW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putPkcs7KeyLengthW(IntPtr objHandle, int newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_preferredCharsetW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putPreferredCharsetW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getPrependHeadersW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putPrependHeadersW(IntPtr objHandle, int newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getReceivedEncryptedW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getReceivedSignedW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_replyToW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putReplyToW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getReturnReceiptW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putReturnReceiptW(IntPtr objHandle, int newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getSendEncryptedW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putSendEncryptedW(IntPtr objHandle, int newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_senderW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putSenderW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getSendSignedW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putSendSignedW(IntPtr objHandle, int newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getSignaturesValidW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_signedByW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_signingAlgW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putSigningAlgW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_signingHashAlgW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putSigningHashAlgW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getSizeW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_subjectW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putSubjectW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_uidlW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getUnpackUseRelPathsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putUnpackUseRelPathsW(IntPtr objHandle, int newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_getVerboseLoggingW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_putVerboseLoggingW(IntPtr objHandle, int newVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_versionW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddAttachmentBdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String filename, IntPtr binData, [MarshalAs(UnmanagedType.LPWStr)] String contentType);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_AddAttachmentHeaderW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String fieldName, [MarshalAs(UnmanagedType.LPWStr)] String fieldValue);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddBccW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String friendlyName, [MarshalAs(UnmanagedType.LPWStr)] String emailAddress);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddCCW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String friendlyName, [MarshalAs(UnmanagedType.LPWStr)] String emailAddress);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddDataAttachmentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String fileName, IntPtr content);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddDataAttachment2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String fileName, IntPtr content, [MarshalAs(UnmanagedType.LPWStr)] String contentType);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddEncryptCertW(IntPtr objHandle, IntPtr cert);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_addFileAttachmentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddFileAttachment2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path, [MarshalAs(UnmanagedType.LPWStr)] String contentType);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_AddHeaderFieldW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String fieldName, [MarshalAs(UnmanagedType.LPWStr)] String fieldValue);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_AddHeaderField2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String fieldName, [MarshalAs(UnmanagedType.LPWStr)] String fieldValue);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddHtmlAlternativeBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String body);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddiCalendarAlternativeBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String icalContent, [MarshalAs(UnmanagedType.LPWStr)] String methodName);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddMultipleBccW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String commaSeparatedAddresses);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddMultipleCCW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String commaSeparatedAddresses);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddMultipleToW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String commaSeparatedAddresses);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddPfxSourceDataW(IntPtr objHandle, IntPtr pfxBytes, [MarshalAs(UnmanagedType.LPWStr)] String pfxPassword);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddPfxSourceFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String pfxFilePath, [MarshalAs(UnmanagedType.LPWStr)] String pfxPassword);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddPlainTextAlternativeBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String body);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_addRelatedBdW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String filename, IntPtr binData);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddRelatedBd2W(IntPtr objHandle, IntPtr binData, [MarshalAs(UnmanagedType.LPWStr)] String fileNameInHtml);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_addRelatedDataW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String fileName, IntPtr inData);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_AddRelatedData2W(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] String fileNameInHtml);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_addRelatedFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddRelatedFile2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String filenameOnDisk, [MarshalAs(UnmanagedType.LPWStr)] String filenameInHtml);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_AddRelatedHeaderW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String fieldName, [MarshalAs(UnmanagedType.LPWStr)] String fieldValue);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_addRelatedStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String nameInHtml, [MarshalAs(UnmanagedType.LPWStr)] String str, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_AddRelatedString2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String fileNameInHtml, [MarshalAs(UnmanagedType.LPWStr)] String content, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddStringAttachmentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path, [MarshalAs(UnmanagedType.LPWStr)] String content);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddStringAttachment2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path, [MarshalAs(UnmanagedType.LPWStr)] String content, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AddToW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String friendlyName, [MarshalAs(UnmanagedType.LPWStr)] String emailAddress);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AesDecryptW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String password);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AesEncryptW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String password);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_AppendToBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String str);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AspUnpackW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String prefix, [MarshalAs(UnmanagedType.LPWStr)] String saveDir, [MarshalAs(UnmanagedType.LPWStr)] String urlPath, int cleanFiles);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AspUnpack2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String prefix, [MarshalAs(UnmanagedType.LPWStr)] String saveDir, [MarshalAs(UnmanagedType.LPWStr)] String urlPath, int cleanFiles, IntPtr pRetVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_AttachMessageW(IntPtr objHandle, IntPtr mimeBytes);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_bEncodeBytesW(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_bEncodeStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String str, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_ClearBccW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_ClearCCW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_ClearEncryptCertsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_ClearToW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_CloneW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_computeGlobalKeyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String encoding, int bFold);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_computeGlobalKey2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String encoding, int bFold);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_CreateDsnW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String humanReadableMessage, [MarshalAs(UnmanagedType.LPWStr)] String xmlStatusFields, int bHeaderOnly);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_CreateForwardW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_CreateMdnW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String humanReadableMessage, [MarshalAs(UnmanagedType.LPWStr)] String xmlStatusFields, int bHeaderOnly);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_CreateReplyW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_createTempMhtW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String inFilename);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_DropAttachmentsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_DropRelatedItemW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_DropRelatedItemsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_DropSingleAttachmentW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_FindIssuerW(IntPtr objHandle, IntPtr cert);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_generateFilenameW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAlternativeBodyW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetAlternativeBodyBdW(IntPtr objHandle, int index, IntPtr binData);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAlternativeBodyByContentTypeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String contentType);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAlternativeContentTypeW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAltHeaderFieldW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String fieldName);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_GetAttachedMessageW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAttachedMessageAttrW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String fieldName, [MarshalAs(UnmanagedType.LPWStr)] String attrName);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAttachedMessageFilenameW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAttachmentAttrW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String fieldName, [MarshalAs(UnmanagedType.LPWStr)] String attrName);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetAttachmentBdW(IntPtr objHandle, int index, IntPtr binData);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAttachmentContentIDW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAttachmentContentTypeW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetAttachmentDataW(IntPtr objHandle, int index, IntPtr pRetVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAttachmentFilenameW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAttachmentHeaderW(IntPtr objHandle, int attachIndex, [MarshalAs(UnmanagedType.LPWStr)] String fieldName);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetAttachmentSizeW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAttachmentStringW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getAttachmentStringCrLfW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getBccW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getBccAddrW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getBccNameW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getCCW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getCcAddrW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getCcNameW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getDeliveryStatusInfoW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String fieldName);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_GetDigestW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_GetDsnFinalRecipientsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_GetDtW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_GetEncryptCertW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_GetEncryptedByCertW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetFileContentW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path, IntPtr pRetVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getHeaderFieldW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String fieldName);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getHeaderFieldNameW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getHeaderFieldValueW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getHtmlBodyW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetImapUidW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_GetLinkedDomainsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetMbHeaderFieldW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String fieldName, [MarshalAs(UnmanagedType.LPWStr)] String charset, IntPtr pRetVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetMbHtmlBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String charset, IntPtr pRetVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetMbPlainTextBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String charset, IntPtr pRetVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getMimeW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetMimeBdW(IntPtr objHandle, IntPtr bindat);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetMimeBinaryW(IntPtr objHandle, IntPtr pRetVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetMimeSbW(IntPtr objHandle, IntPtr sb);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetNthBinaryPartOfTypeW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String contentType, int inlineOnly, int excludeAttachments, IntPtr pRetVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getNthTextPartOfTypeW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String contentType, int inlineOnly, int excludeAttachments);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetNumPartsOfTypeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String contentType, int inlineOnly, int excludeAttachments);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getPlainTextBodyW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getRelatedAttrW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String fieldName, [MarshalAs(UnmanagedType.LPWStr)] String attrName);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getRelatedContentIDW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getRelatedContentLocationW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getRelatedContentTypeW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_GetRelatedDataW(IntPtr objHandle, int index, IntPtr pRetVal);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getRelatedFilenameW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getRelatedStringW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getRelatedStringCrLfW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getReplacePatternW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getReplaceStringW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getReplaceString2W(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String pattern);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getReportW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_GetSignedByCertW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_GetSignedByCertChainW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_GetSigningCertW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getToW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getToAddrW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getToNameW(IntPtr objHandle, int index);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_getXmlW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_HasHeaderMatchingW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String fieldName, [MarshalAs(UnmanagedType.LPWStr)] String valuePattern, int caseSensitive);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_HasHtmlBodyW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_HasPlainTextBodyW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_IsMultipartReportW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_LoadEmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String mimePath);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_LoadTaskResultW(IntPtr objHandle, IntPtr task);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_LoadXmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String xmlPath);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_LoadXmlStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String xmlStr);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_qEncodeBytesW(IntPtr objHandle, IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkEmailU_qEncodeStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String str, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_RemoveAttachedMessageW(IntPtr objHandle, int idx);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_RemoveAttachedMessagesW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_RemoveAttachmentPathsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_RemoveHeaderFieldW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String fieldName);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_RemoveHtmlAlternativeW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_RemovePlainTextAlternativeW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SaveAllAttachmentsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String dirPath);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SaveAttachedFileW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String dirPath);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SaveEmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String emlFilePath);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SaveLastErrorW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SaveRelatedItemW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String dirPath);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SaveXmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String path);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetAttachmentCharsetW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetAttachmentDispositionW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String disposition);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetAttachmentFilenameW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String filename);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetBinaryBodyW(IntPtr objHandle, IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)] String contentType, [MarshalAs(UnmanagedType.LPWStr)] String disposition, [MarshalAs(UnmanagedType.LPWStr)] String filename);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetDecryptCertW(IntPtr objHandle, IntPtr cert);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetDecryptCert2W(IntPtr objHandle, IntPtr cert, IntPtr key);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetDtW(IntPtr objHandle, IntPtr dt);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_SetEdifactBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String message, [MarshalAs(UnmanagedType.LPWStr)] String name, [MarshalAs(UnmanagedType.LPWStr)] String filename, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetEncryptCertW(IntPtr objHandle, IntPtr cert);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetFromMimeBdW(IntPtr objHandle, IntPtr bindat);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetFromMimeBytesW(IntPtr objHandle, IntPtr mimeBytes);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetFromMimeBytes2W(IntPtr objHandle, IntPtr mimeBytes, [MarshalAs(UnmanagedType.LPWStr)] String charset);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetFromMimeSbW(IntPtr objHandle, IntPtr sb);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetFromMimeTextW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String mimeText);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetFromXmlTextW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String xmlStr);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_SetHtmlBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String html);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetMbHtmlBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String charset, IntPtr inData);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetMbPlainTextBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String charset, IntPtr inData);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetRelatedFilenameW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)] String path);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetReplacePatternW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String pattern, [MarshalAs(UnmanagedType.LPWStr)] String replaceString);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetSigningCertW(IntPtr objHandle, IntPtr cert);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_SetSigningCert2W(IntPtr objHandle, IntPtr cert, IntPtr key);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_SetTextBodyW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String bodyText, [MarshalAs(UnmanagedType.LPWStr)] String contentType);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_UidlEqualsW(IntPtr objHandle, IntPtr e);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_UnpackHtmlW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String unpackDir, [MarshalAs(UnmanagedType.LPWStr)] String htmlFilename, [MarshalAs(UnmanagedType.LPWStr)] String partsSubdir);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkEmailU_UnSpamifyW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_UnzipAttachmentsW(IntPtr objHandle);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_UseCertVaultW(IntPtr objHandle, IntPtr vault);

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkEmailU_ZipAttachmentsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)] String zipFilename);
#endregion

		/// <summary>
		/// Constructor for Email
		/// </summary>
		public Email()
		{
			// The new handle is stored without a check. Whatever value comes back is what every
			// member passes on and what disposeUnmanaged later releases.
			m_pObj = CkEmailU_CreateW();
			// This wrapper created the native object, so it is responsible for releasing it.
			m_needDisposal = true;
			
		}

		/// <summary>
		/// Takes ownership of a handle returned by the native library, because m_needDisposal is
		/// set to true. This wrapper then releases pNative when disposed or finalized. Giving it a
		/// handle that another wrapper also owns means that handle is released twice.
		/// </summary>
		public Email(IntPtr pNative)
		{
			m_pObj = pNative;
			m_needDisposal = true;
			
		}

		/// <summary>
		/// Releases the native email at most once. The flag is cleared and the handle zeroed before
		/// CkEmailU_DisposeW runs. A second call, whether explicit or from the finalizer, therefore
		/// finds m_needDisposal false and does nothing, instead of releasing the same handle twice.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal)
			{
				m_needDisposal = false;
				// The handle is copied out and the field is zeroed before the release. From this
				// point no member of this object can hand the released pointer to the native
				// library; later calls pass IntPtr.Zero instead.
				IntPtr tempObj = m_pObj; 
				m_pObj = IntPtr.Zero;
				// Uses the local copy because m_pObj is already Zero here. Passing m_pObj instead
				// would release nothing and leak the native email.
				CkEmailU_DisposeW(tempObj);
			}
		}

		/// <summary>
		/// Protected object destructor.
		/// Called automatically by the garbage collector.
		/// Never call this explicitly from your code.
		/// </summary>
		~Email()
		{
			// Uses the same guarded path as explicit disposal, so an object its owner already
			// disposed is not released again here. This runs on the finalizer thread, so
			// disposeUnmanaged must keep touching only this object's own fields.
			disposeUnmanaged();
		}


		/// <summary>
		/// For internal use only.
		/// </summary>
        public IntPtr getImpl()
        {
            // Hands out the raw handle without transferring ownership. The caller must not release
            // it. The caller must also keep this Email reachable while the pointer is in use,
            // since disposal or finalization of this object releases the native email behind it.
            return m_pObj;
        }

		/// <summary>
		/// The body of the email in string form. If the email was decrypted or verified, then the string
		/// in the body property is also in string form (not PKCS7).
		/// </summary>
        public String Body {
            get {
                // The native getter returns a pointer to UTF-16 text. ckFromUni turns it into a
                // managed string, and the pointer is not freed here.
                return ckFromUni(CkEmailU_bodyW(this.m_pObj));
            }
            set {
                // A managed string is marshalled as a UTF-16 LPWStr for the duration of the call
                // only.
                CkEmailU_putBodyW(this.m_pObj, value);
            }
        }

        /// <summary>
        /// Plain pass-through to the native property, with text converted through ckFromUni.
        /// </summary>
        public String BounceAddress {
            get {
                return ckFromUni(CkEmailU_bounceAddressW(this.m_pObj));
            }
            set {
                CkEmailU_putBounceAddressW(this.m_pObj, value);
            }
        }

        /// <summary>
        /// Plain pass-through to the native property, with text converted through ckFromUni.
        /// </summary>
        public String Charset {
            get {
                return ckFromUni(CkEmailU_charsetW(this.m_pObj));
            }
            set {
                CkEmailU_putCharsetW(this.m_pObj, value);
            }
        }

		/// <summary>
		/// Setting the DebugLogFilePath property to a non-empty string instructs Chilkat to
		/// capture/log internal processing information. These internal log files are useful for debugging
		/// and diagnostics.
		/// </summary>
        public String DebugLogFilePath {
            // The string is passed to the native side unchanged. Whether logging happens depends
            // on the native library, not on this wrapper.
            get {
                return ckFromUni(CkEmailU_debugLogFilePathW(this.m_pObj));
            }
            set {
                CkEmailU_putDebugLogFilePathW(this.m_pObj, value);
            }
        }

        public bool Decrypted {
            get {
                // Native booleans are ints, so any nonzero value reads as true.
                return CkEmailU_getDecryptedW(this.m_pObj) != 0;
            }
        }

        /// <summary>
        /// Date text passes straight through in both directions. No parsing or validation happens
        /// in this wrapper.
        /// </summary>
        public String EmailDateStr {
            get {
                return ckFromUni(CkEmailU_emailDateStrW(this.m_pObj));
            }
            set {
                CkEmailU_putEmailDateStrW(this.m_pObj, value);
            }
        }

		/// <summary>
		/// Contains the subject and issuer of the cert corresponding to the certificate used to encrypt this email.
		/// </summary>
        public String EncryptedBy {
            // Read-only. There is no setter because the native side only exposes a getter.
            get {
                return ckFromUni(CkEmailU_encryptedByW(this.m_pObj));
            }
        }

        /// <summary>
        /// Plain pass-through to the native property, with text converted through ckFromUni.
        /// </summary>
        public String FileDistList {
            get {
                return ckFromUni(CkEmailU_fileDistListW(this.m_pObj));
            }
            set {
                CkEmailU_putFileDistListW(this.m_pObj, value);
            }
        }

        /// <summary>
        /// From, FromAddress and FromName each map to a separate native property. Any link between
        /// them is kept by the native library, not here.
        /// </summary>
        public String From {
            get {
                return ckFromUni(CkEmailU_fromW(this.m_pObj));
            }
            set {
                CkEmailU_putFromW(this.m_pObj, value);
            }
        }

        public String FromAddress {
            get {
                return ckFromUni(CkEmailU_fromAddressW(this.m_pObj));
            }
            set {
                CkEmailU_putFromAddressW(this.m_pObj, value);
            }
        }

        public String FromName {
            get {
                return ckFromUni(CkEmailU_fromNameW(this.m_pObj));
            }
            set {
                CkEmailU_putFromNameW(this.m_pObj, value);
            }
        }

        /// <summary>
        /// Read-only view of the header text, converted through ckFromUni.
        /// </summary>
        public String Header {
            get {
                return ckFromUni(CkEmailU_headerW(this.m_pObj));
            }
        }

		/// <summary>
		/// The primary language of the content of the email as contained in the Content-Language header.
		/// If this header is not present, then this property returns an empty string.
		/// </summary>
        public String Language {
            get {
                return ckFromUni(CkEmailU_languageW(this.m_pObj));
            }
        }

		/// <summary>
		/// Contains the last-error HTML formatted log information, if any.
		/// </summary>
        public String LastErrorHtml {
            get {
                return ckFromUni(CkEmailU_lastErrorHtmlW(this.m_pObj));
            }
        }

		/// <summary>
		/// Contains the last-error plain-text log information, if any.
		/// </summary>
        public String LastErrorText {
            get {
                return ckFromUni(CkEmailU_lastErrorTextW(this.m_pObj));
            }
        }

		/// <summary>
		/// Contains the last-error XML formatted log information, if any.
		/// </summary>
        public String LastErrorXml {
            get {
                return ckFromUni(CkEmailU_lastErrorXmlW(this.m_pObj));
            }
        }

		/// <summary>
		/// Success/failure indication of the last method called.
		/// </summary>
        public bool LastMethodSuccess {
            get {
                // Reads the native success flag. This is the only way to detect failure for the
                // methods here that discard the native int result, such as GetMimeBinary and
                // AspUnpack2.
                return CkEmailU_getLastMethodSuccessW(this.m_pObj) != 0;
            }
            set {
                // Writes 1 for true and 0 for false, matching the int convention of the native
                // flag.
                CkEmailU_putLastMethodSuccessW(this.m_pObj,value?1:0);
            }
        }

        /// <summary>
        /// Plain pass-through to the native property, with text converted through ckFromUni.
        /// </summary>
        public String LocalDateStr {
            get {
                return ckFromUni(CkEmailU_localDateStrW(this.m_pObj));
            }
            set {
                CkEmailU_putLocalDateStrW(this.m_pObj, value);
            }
        }

		/// <summary>
		/// This property will override the default mailer. This becomes the description of the sending program within the mail message.
		/// </summary>
        public String Mailer {
            get {
                return ckFromUni(CkEmailU_mailerW(this.m_pObj));
            }
            set {
                CkEmailU_putMailerW(this.m_pObj, value);
            }
        }

		/// <summary>
		/// The number of alternative bodies available.
		/// </summary>
        public int NumAlternatives {
            // The count comes straight from the native side. Index-based getters such as
            // GetAlternativeBody read the same native object, so a count taken before changing the
            // email may be stale afterwards.
            get {
                return CkEmailU_getNumAlternativesW(this.m_pObj);
            }
        }

		/// <summary>
		/// The number of attached email messages contained within this email.
		/// </summary>
        public int NumAttachedMessages {
            get {
                return CkEmailU_getNumAttachedMessagesW(this.m_pObj);
            }
        }

		/// <summary>
		/// The number of attachments. Each attachment is accessed by an index in most methods.
		/// </summary>
        public int NumAttachments {
            get {
                return CkEmailU_getNumAttachmentsW(this.m_pObj);
            }
        }

		/// <summary>
		/// The number of "Blind Carbon Copy" addresses.
		/// </summary>
        public int NumBcc {
            get {
                return CkEmailU_getNumBccW(this.m_pObj);
            }
        }

		/// <summary>
		/// The number of "Carbon Copy" recipients.
		/// </summary>
        public int NumCC {
            get {
                return CkEmailU_getNumCCW(this.m_pObj);
            }
        }

		/// <summary>
		/// The age of the email in days.
		/// </summary>
        public int NumDaysOld {
            get {
                return CkEmailU_getNumDaysOldW(this.m_pObj);
            }
        }

		/// <summary>
		/// The number of email messages within this email that were of the digest type (multipart/digest).
		/// </summary>
        public int NumDigests {
            get {
                return CkEmailU_getNumDigestsW(this.m_pObj);
            }
        }

        /// <summary>
        /// Used together with GetHeaderFieldName and GetHeaderFieldValue, whose stated legal
        /// indexes are 0 to NumHeaderFields-1.
        /// </summary>
        public int NumHeaderFields {
            get {
                return CkEmailU_getNumHeaderFieldsW(this.m_pObj);
            }
        }

		/// <summary>
		/// The number of related items.
		/// </summary>
        public int NumRelatedItems {
            get {
                return CkEmailU_getNumRelatedItemsW(this.m_pObj);
            }
        }

		/// <summary>
		/// Number of replace patterns held in memory.
		/// </summary>
        public int NumReplacePatterns {
            get {
                return CkEmailU_getNumReplacePatternsW(this.m_pObj);
            }
        }

		/// <summary>
		/// The number of email messages within this email that were of the 
		/// report type (multipart/report).
		/// </summary>
        public int NumReports {
            get {
                return CkEmailU_getNumReportsW(this.m_pObj);
            }
        }

		/// <summary>
		/// The number of recipients in the "To" list.
		/// </summary>
        public int NumTo {
            get {
                return CkEmailU_getNumToW(this.m_pObj);
            }
        }

        /// <summary>
        /// Plain pass-through to the native property, with text converted through ckFromUni.
        /// </summary>
        public String OaepHash {
            get {
                return ckFromUni(CkEmailU_oaepHashW(this.m_pObj));
            }
            set {
                CkEmailU_putOaepHashW(this.m_pObj, value);
            }
        }

        /// <summary>
        /// Booleans cross the boundary as ints: nonzero reads as true, and writes are 1 or 0.
        /// </summary>
        public bool OaepPadding {
            get {
                return CkEmailU_getOaepPaddingW(this.m_pObj) != 0;
            }
            set {
                CkEmailU_putOaepPaddingW(this.m_pObj,value?1:0);
            }
        }

        /// <summary>
        /// Booleans cross the boundary as ints: nonzero reads as true, and writes are 1 or 0.
        /// </summary>
        public bool OverwriteExisting {
            get {
                return CkEmailU_getOverwriteExistingW(this.m_pObj) != 0;
            }
            set {
                CkEmailU_putOverwriteExistingW(this.m_pObj,value?1:0);
            }
        }

        public String Pkcs7CryptAlg {
            get {
                return ckFromUni(CkEmailU_pkcs7CryptAlgW(this.m_pObj));
            }
            set {
                CkEmailU_putPkcs7CryptAlgW(this.m_pObj, value);
            }
        }

        /// <summary>
        /// The int passes through unchanged. No range check is made in this wrapper.
        /// </summary>
        public int Pkcs7KeyLength {
            get {
                return CkEmailU_getPkcs7KeyLengthW(this.m_pObj);
            }
            set {
                CkEmailU_putPkcs7KeyLengthW(this.m_pObj, value);
            }
        }

        public String PreferredCharset {
            get {
                return ckFromUni(CkEmailU_preferredCharsetW(this.m_pObj));
            }
            set {
                CkEmailU_putPreferredCharsetW(this.m_pObj, value);
            }
        }

        /// <summary>
        /// Booleans cross the boundary as ints: nonzero reads as true, and writes are 1 or 0.
        /// </summary>
        public bool PrependHeaders {
            get {
                return CkEmailU_getPrependHeadersW(this.m_pObj) != 0;
            }
            set {
                CkEmailU_putPrependHeadersW(this.m_pObj,value?1:0);
            }
        }

		/// <summary>
		/// Contains the value true if this email was received encrypted.
		/// </summary>
        public bool ReceivedEncrypted {
            get {
                return CkEmailU_getReceivedEncryptedW(this.m_pObj) != 0;
            }
        }

		/// <summary>
		/// Contains the value true if this email was received signed.
		/// </summary>
        public bool ReceivedSigned {
            get {
                return CkEmailU_getReceivedSignedW(this.m_pObj) != 0;
            }
        }

        public String ReplyTo {
            get {
                return ckFromUni(CkEmailU_replyToW(this.m_pObj));
            }
            set {
                CkEmailU_putReplyToW(this.m_pObj, value);
            }
        }

        /// <summary>
        /// Booleans cross the boundary as ints: nonzero reads as true, and writes are 1 or 0.
        /// </summary>
        public bool ReturnReceipt {
            get {
                return CkEmailU_getReturnReceiptW(this.m_pObj) != 0;
            }
            set {
                CkEmailU_putReturnReceiptW(this.m_pObj,value?1:0);
            }
        }

        /// <summary>
        /// Booleans cross the boundary as ints: nonzero reads as true, and writes are 1 or 0.
        /// </summary>
        public bool SendEncrypted {
            get {
                return CkEmailU_getSendEncryptedW(this.m_pObj) != 0;
            }
            set {
                CkEmailU_putSendEncryptedW(this.m_pObj,value?1:0);
            }
        }

		/// <summary>
		/// Represents the email address that this email message was sent from.
		/// </summary>
        public String Sender {
            get {
                return ckFromUni(CkEmailU_senderW(this.m_pObj));
            }
            set {
                CkEmailU_putSenderW(this.m_pObj, value);
            }
        }

        /// <summary>
        /// Booleans cross the boundary as ints: nonzero reads as true, and writes are 1 or 0.
        /// </summary>
        public bool SendSigned {
            get {
                return CkEmailU_getSendSignedW(this.m_pObj) != 0;
            }
            set {
                CkEmailU_putSendSignedW(this.m_pObj,value?1:0);
            }
        }

		/// <summary>
		/// Contains the Boolean value True if all signatures on this email are valid. If no signatures, then the value of this property is False.
		/// </summary>
        public bool SignaturesValid {
            get {
                return CkEmailU_getSignaturesValidW(this.m_pObj) != 0;
            }
        }

        /// <summary>
        /// Read-only text, converted through ckFromUni.
        /// </summary>
        public String SignedBy {
            get {
                return ckFromUni(CkEmailU_signedByW(this.m_pObj));
            }
        }

		/// <summary>
		/// Determines the signature algorithm used when generating signatures.
		/// </summary>
        public String SigningAlg {
            get {
                return ckFromUni(CkEmailU_signingAlgW(this.m_pObj));
            }
            set {
                CkEmailU_putSigningAlgW(this.m_pObj, value);
            }
        }

		/// <summary>
		/// Determines the hash algorithm to be used when generating signatures.
		/// </summary>
        public String SigningHashAlg {
            get {
                return ckFromUni(CkEmailU_signingHashAlgW(this.m_pObj));
            }
            set {
                CkEmailU_putSigningHashAlgW(this.m_pObj, value);
            }
        }

        /// <summary>
        /// Read-only int from the native side, returned unchanged.
        /// </summary>
        public int Size {
            get {
                return CkEmailU_getSizeW(this.m_pObj);
            }
        }

		/// <summary>
		/// The subject of the Email.
		/// </summary>
        public String Subject {
            get {
                return ckFromUni(CkEmailU_subjectW(this.m_pObj));
            }
            set {
                CkEmailU_putSubjectW(this.m_pObj, value);
            }
        }

		/// <summary>
		/// The UIDL (unique-id listing) for this email object.
		/// </summary>
        public String Uidl {
            get {
                return ckFromUni(CkEmailU_uidlW(this.m_pObj));
            }
        }

		/// <summary>
		/// If set to true, then attachments contained in relative sub-paths are generated during mail unpacking. Otherwise they are unpacked to the root unpack directory.
		/// </summary>
        public bool UnpackUseRelPaths {
            get {
                return CkEmailU_getUnpackUseRelPathsW(this.m_pObj) != 0;
            }
            set {
                CkEmailU_putUnpackUseRelPathsW(this.m_pObj,value?1:0);
            }
        }

        /// <summary>
        /// Booleans cross the boundary as ints: nonzero reads as true, and writes are 1 or 0.
        /// </summary>
        public bool VerboseLogging {
            get {
                return CkEmailU_getVerboseLoggingW(this.m_pObj) != 0;
            }
            set {
                CkEmailU_putVerboseLoggingW(this.m_pObj,value?1:0);
            }
        }

		/// <summary>
		/// Version of the component/library.
		/// </summary>
        public String Version {
            get {
                return ckFromUni(CkEmailU_versionW(this.m_pObj));
            }
        }

		/// <summary>
		/// Appends a file attachment by pulling the file content from a BinData object,
		/// and using the caller-supplied filename as the filename in the MIME.
		/// </summary>
        public bool AddAttachmentBd(String filename, Chilkat.BinData binData, String contentType)
        {
            // A null BinData becomes IntPtr.Zero. The native call decides how that fails, and the
            // outcome comes back through retVal. A non-null binData must stay reachable until the
            // call returns, since only its raw handle crosses over.
            int retVal = CkEmailU_AddAttachmentBdW(this.m_pObj, filename, (binData == null) ? System.IntPtr.Zero : binData.getImpl(), contentType);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds a new header field to the specified attachment. Attachment indexing is zero-based.
		/// </summary>
        public void AddAttachmentHeader(int index, String fieldName, String fieldValue)
        {
            // There is no return value, so a bad index cannot be seen from here; LastMethodSuccess
            // is the only signal.
            CkEmailU_AddAttachmentHeaderW(this.m_pObj, index, fieldName, fieldValue);
        }

		/// <summary>
		/// Adds a single Bcc recipient.
		/// </summary>
        public bool AddBcc(String friendlyName, String emailAddress)
        {
            // The friendly name and the address are passed as separate UTF-16 strings. The native
            // side combines them.
            int retVal = CkEmailU_AddBccW(this.m_pObj, friendlyName, emailAddress);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds a single CC (Carbon Copy) recipient.
		/// </summary>
        public bool AddCC(String friendlyName, String emailAddress)
        {
            int retVal = CkEmailU_AddCCW(this.m_pObj, friendlyName, emailAddress);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds an attachment to the email. The filename is needed so that the email recipient
		/// can properly identify/open the attachment.
		/// </summary>
        public bool AddDataAttachment(String fileName, byte[] content)
        {
            // The managed array is copied into a temporary native byte-data object, which is
            // passed in place of the array. The temporary is released before returning, on success
            // or failure.
            System.IntPtr m_content = newCkByteData();
            // ckFromBytes may also return an unmanaged buffer holding the bytes. That buffer must
            // outlive the native call, because the native side reads it during the call.
            System.IntPtr ptr_content = ckFromBytes(content, m_content);

            int retVal = CkEmailU_AddDataAttachmentW(this.m_pObj, fileName, m_content);

            // IntPtr.Zero means ckFromBytes left no separate buffer, so there is nothing to free.
            if (ptr_content != System.IntPtr.Zero)
            {
                // Marshal.FreeHGlobal only matches memory from Marshal.AllocHGlobal. The buffer
                // from ckFromBytes must be allocated that way for this release to be valid.
                Marshal.FreeHGlobal(ptr_content);
            }


            // The byte-data object is released after its buffer and after the call has returned,
            // whatever retVal says.
            disposeCkByteData(m_content);

            // Nonzero from the native side means success.
            return (retVal != 0);
        }

		/// <summary>
		/// Adds an attachment to the email. The filename is needed so that the email recipient
		/// can properly identify/open the attachment. The contentType is the MIME content-type string.
		/// </summary>
        public bool AddDataAttachment2(String fileName, byte[] content, String contentType)
        {
            // Same buffer lifetime as AddDataAttachment. The bytes live in a temporary native
            // object that is released after the call returns.
            System.IntPtr m_content = newCkByteData();
            System.IntPtr ptr_content = ckFromBytes(content, m_content);

            int retVal = CkEmailU_AddDataAttachment2W(this.m_pObj, fileName, m_content, contentType);

            // IntPtr.Zero means no separate unmanaged buffer was produced, so none is freed.
            if (ptr_content != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr_content);
            }


            // Released whatever retVal says, so a failed call leaks no native byte data.
            disposeCkByteData(m_content);

            return (retVal != 0);
        }

        /// <summary>
        /// A null cert becomes IntPtr.Zero. A non-null cert must stay reachable until the call
        /// returns, since only its handle is passed.
        /// </summary>
        public bool AddEncryptCert(Chilkat.Cert cert)
        {
            int retVal = CkEmailU_AddEncryptCertW(this.m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Adds a file attachment using the default content-type based on the file extension.
		/// </summary>
        public String AddFileAttachment(String path)
        {
            // Returns text instead of a bool, so failure cannot be told from the result alone;
            // check LastMethodSuccess.
            System.IntPtr retVal = CkEmailU_addFileAttachmentW(this.m_pObj, path);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Adds an attachment from a local file. Specify the content-type explicitly.
		/// </summary>
        public bool AddFileAttachment2(String path, String contentType)
        {
            int retVal = CkEmailU_AddFileAttachment2W(this.m_pObj, path, contentType);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds a custom header field to the email.
		/// </summary>
        public void AddHeaderField(String fieldName, String fieldValue)
        {
            CkEmailU_AddHeaderFieldW(this.m_pObj, fieldName, fieldValue);
        }

        /// <summary>
        /// Same signature as AddHeaderField but calls a separate native export. Any difference in
        /// behaviour lies on the native side.
        /// </summary>
        public void AddHeaderField2(String fieldName, String fieldValue)
        {
            CkEmailU_AddHeaderField2W(this.m_pObj, fieldName, fieldValue);
        }

        public bool AddHtmlAlternativeBody(String body)
        {
            int retVal = CkEmailU_AddHtmlAlternativeBodyW(this.m_pObj, body);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds an alternative iCalendar body in addition to the normal HTML or plain-text body.
		/// </summary>
        public bool AddiCalendarAlternativeBody(String icalContent, String methodName)
        {
            int retVal = CkEmailU_AddiCalendarAlternativeBodyW(this.m_pObj, icalContent, methodName);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds email recipients to the Bcc list.
		/// </summary>
        public bool AddMultipleBcc(String commaSeparatedAddresses)
        {
            int retVal = CkEmailU_AddMultipleBccW(this.m_pObj, commaSeparatedAddresses);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds email recipients to the CC list.
		/// </summary>
        public bool AddMultipleCC(String commaSeparatedAddresses)
        {
            int retVal = CkEmailU_AddMultipleCCW(this.m_pObj, commaSeparatedAddresses);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds email recipients to the To list.
		/// </summary>
        public bool AddMultipleTo(String commaSeparatedAddresses)
        {
            int retVal = CkEmailU_AddMultipleToW(this.m_pObj, commaSeparatedAddresses);
            return (retVal != 0);
        }

        /// <summary>
        /// The PFX bytes are copied into a temporary native object only for this call. The password
        /// goes as a UTF-16 string.
        /// </summary>
        public bool AddPfxSourceData(byte[] pfxBytes, String pfxPassword)
        {
            System.IntPtr m_pfxBytes = newCkByteData();
            System.IntPtr ptr_pfxBytes = ckFromBytes(pfxBytes, m_pfxBytes);

            int retVal = CkEmailU_AddPfxSourceDataW(this.m_pObj, m_pfxBytes, pfxPassword);

            // IntPtr.Zero means no separate unmanaged buffer was produced, so none is freed.
            if (ptr_pfxBytes != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr_pfxBytes);
            }


            // Released whatever retVal says.
            disposeCkByteData(m_pfxBytes);

            return (retVal != 0);
        }

        public bool AddPfxSourceFile(String pfxFilePath, String pfxPassword)
        {
            int retVal = CkEmailU_AddPfxSourceFileW(this.m_pObj, pfxFilePath, pfxPassword);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds an alternative plain-text body in addition to the (possible) HTML body.
		/// </summary>
        public bool AddPlainTextAlternativeBody(String body)
        {
            int retVal = CkEmailU_AddPlainTextAlternativeBodyW(this.m_pObj, body);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds a binary item to the email by providing the filename of the item and its binary
		/// content.
		/// </summary>
        public String AddRelatedBd(String filename, Chilkat.BinData binData)
        {
            // Returns text, so failure cannot be told from the result alone; check
            // LastMethodSuccess. A null binData is passed as IntPtr.Zero.
            System.IntPtr retVal = CkEmailU_addRelatedBdW(this.m_pObj, filename, (binData == null) ? System.IntPtr.Zero : binData.getImpl());
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Adds a related item to the email, referenced from the HTML body by fileNameInHtml.
		/// </summary>
        public bool AddRelatedBd2(Chilkat.BinData binData, String fileNameInHtml)
        {
            // A null binData is passed as IntPtr.Zero, and the native call reports the outcome
            // through retVal.
            int retVal = CkEmailU_AddRelatedBd2W(this.m_pObj, (binData == null) ? System.IntPtr.Zero : binData.getImpl(), fileNameInHtml);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds a binary data item to the email.
		/// </summary>
        public String AddRelatedData(String fileName, byte[] inData)
        {
            // The bytes are copied into a temporary native object only for this call.
            System.IntPtr m_inData = newCkByteData();
            System.IntPtr ptr_inData = ckFromBytes(inData, m_inData);

            System.IntPtr retVal = CkEmailU_addRelatedDataW(this.m_pObj, fileName, m_inData);

            // IntPtr.Zero means no separate unmanaged buffer was produced, so none is freed.
            if (ptr_inData != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr_inData);
            }


            disposeCkByteData(m_inData);

            // The string is converted only after both temporaries are released. This relies on the
            // returned text living in the native email and not inside the released byte data.
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Adds a related item to the email, referenced from the HTML body by fileNameInHtml.
		/// </summary>
        public void AddRelatedData2(byte[] inData, String fileNameInHtml)
        {
            // The native call returns nothing, so a failure shows only in LastMethodSuccess. The
            // temporary byte data is still released afterwards.
            System.IntPtr m_inData = newCkByteData();
            System.IntPtr ptr_inData = ckFromBytes(inData, m_inData);

            CkEmailU_AddRelatedData2W(this.m_pObj, m_inData, fileNameInHtml);

            // IntPtr.Zero means no separate unmanaged buffer was produced, so none is freed.
            if (ptr_inData != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr_inData);
            }


            // Released after the call even though there is no result to check.
            disposeCkByteData(m_inData);
        }

		/// <summary>
		/// Adds a related item.
		/// </summary>
        public String AddRelatedFile(String path)
        {
            // Returns text, so failure cannot be told from the result alone; check
            // LastMethodSuccess.
            System.IntPtr retVal = CkEmailU_addRelatedFileW(this.m_pObj, path);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Adds a related file by providing both the filenameOnDisk and filenameInHtml.
		/// </summary>
        public bool AddRelatedFile2(String filenameOnDisk, String filenameInHtml)
        {
            int retVal = CkEmailU_AddRelatedFile2W(this.m_pObj, filenameOnDisk, filenameInHtml);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds a header field within the context of a related item.
		/// </summary>
        public void AddRelatedHeader(int index, String fieldName, String fieldValue)
        {
            CkEmailU_AddRelatedHeaderW(this.m_pObj, index, fieldName, fieldValue);
        }

		/// <summary>
		/// Adds a string item to the email.
		/// </summary>
        public String AddRelatedString(String nameInHtml, String str, String charset)
        {
            // The text and the charset name are passed separately. Encoding the text is left to
            // the native side.
            System.IntPtr retVal = CkEmailU_addRelatedStringW(this.m_pObj, nameInHtml, str, charset);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Adds a string item to the email.
		/// </summary>
        public void AddRelatedString2(String fileNameInHtml, String content, String charset)
        {
            // There is no return value, so only LastMethodSuccess shows a failure.
            CkEmailU_AddRelatedString2W(this.m_pObj, fileNameInHtml, content, charset);
        }

		/// <summary>
		/// Adds an attachment to the email. The filename is needed so that the email recipient
		/// can properly identify/open the attachment.
		/// </summary>
        public bool AddStringAttachment(String path, String content)
        {
            int retVal = CkEmailU_AddStringAttachmentW(this.m_pObj, path, content);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds an attachment to the email. The filename is needed so that the email recipient
		/// can properly identify/open the attachment. Specify the content character encoding.
		/// </summary>
        public bool AddStringAttachment2(String path, String content, String charset)
        {
            int retVal = CkEmailU_AddStringAttachment2W(this.m_pObj, path, content, charset);
            return (retVal != 0);
        }

		/// <summary>
		/// Add a single recipient to the To list.
		/// </summary>
        public bool AddTo(String friendlyName, String emailAddress)
        {
            int retVal = CkEmailU_AddToW(this.m_pObj, friendlyName, emailAddress);
            return (retVal != 0);
        }

		/// <summary>
		/// Decrypts an AES-encrypted email using the given password.
		/// </summary>
        public bool AesDecrypt(String password)
        {
            int retVal = CkEmailU_AesDecryptW(this.m_pObj, password);
            return (retVal != 0);
        }

		/// <summary>
		/// Encrypts the email with AES using the given password.
		/// </summary>
        public bool AesEncrypt(String password)
        {
            int retVal = CkEmailU_AesEncryptW(this.m_pObj, password);
            return (retVal != 0);
        }

		/// <summary>
		/// Appends a string to the body of the email.
		/// </summary>
        public void AppendToBody(String str)
        {
            CkEmailU_AppendToBodyW(this.m_pObj, str);
        }

        public bool AspUnpack(String prefix, String saveDir, String urlPath, bool cleanFiles)
        {
            // The bool is mapped to 1 or 0 because the native parameter is an int.
            int retVal = CkEmailU_AspUnpackW(this.m_pObj, prefix, saveDir, urlPath, ((cleanFiles == true) ? 1 : 0));
            return (retVal != 0);
        }

        public byte[] AspUnpack2(String prefix, String saveDir, String urlPath, bool cleanFiles)
        {
            // The temporary byte-data object receives the native output and lives only for the
            // length of this method.
            System.IntPtr m_pRetVal = newCkByteData();

            // The native int result is discarded. A failed call and an empty result therefore both
            // come back as whatever bytes were written, and only LastMethodSuccess tells them
            // apart.
            CkEmailU_AspUnpack2W(this.m_pObj, prefix, saveDir, urlPath, ((cleanFiles == true) ? 1 : 0), m_pRetVal);

            // The bytes are copied into a managed array before the temporary is disposed. Swapping
            // these two lines would read from a released object.
            byte[] retBytes901 = ckToBytes(m_pRetVal);
            disposeCkByteData(m_pRetVal);
            return retBytes901;
        }

        public bool AttachMessage(byte[] mimeBytes)
        {
            // The MIME bytes are copied into a temporary native object only for this call.
            System.IntPtr m_mimeBytes = newCkByteData();
            System.IntPtr ptr_mimeBytes = ckFromBytes(mimeBytes, m_mimeBytes);

            int retVal = CkEmailU_AttachMessageW(this.m_pObj, m_mimeBytes);

            // IntPtr.Zero means no separate unmanaged buffer was produced, so none is freed.
            if (ptr_mimeBytes != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr_mimeBytes);
            }


            // Released whatever retVal says.
            disposeCkByteData(m_mimeBytes);

            return (retVal != 0);
        }

		/// <summary>
		/// B-encodes binary data.
		/// </summary>
        public String BEncodeBytes(byte[] inData, String charset)
        {
            // The bytes are copied into a temporary native object. The encoded text comes back as
            // a pointer that is converted after the temporaries are released.
            System.IntPtr m_inData = newCkByteData();
            System.IntPtr ptr_inData = ckFromBytes(inData, m_inData);

            System.IntPtr retVal = CkEmailU_bEncodeBytesW(this.m_pObj, m_inData, charset);

            // IntPtr.Zero means no separate unmanaged buffer was produced, so none is freed.
            if (ptr_inData != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr_inData);
            }


            disposeCkByteData(m_inData);

            // Converted last; the returned text must not live in the byte data that was just
            // released.
            return ckFromUni(retVal);
        }

		/// <summary>
		/// B-encodes a string.
		/// </summary>
        public String BEncodeString(String str, String charset)
        {
            System.IntPtr retVal = CkEmailU_bEncodeStringW(this.m_pObj, str, charset);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Removes all BCC recipient data.
		/// </summary>
        public void ClearBcc()
        {
            CkEmailU_ClearBccW(this.m_pObj);
        }

		/// <summary>
		/// Removes all CC recipient data
		/// </summary>
        public void ClearCC()
        {
            CkEmailU_ClearCCW(this.m_pObj);
        }

        /// <summary>
        /// Clears the certificates added through AddEncryptCert or SetEncryptCert on the native
        /// side. Nothing is returned.
        /// </summary>
        public void ClearEncryptCerts()
        {
            CkEmailU_ClearEncryptCertsW(this.m_pObj);
        }

		/// <summary>
		/// Clears all the "To" data.
		/// </summary>
        public void ClearTo()
        {
            CkEmailU_ClearToW(this.m_pObj);
        }

        public Chilkat.Email Clone()
        {
            System.IntPtr retVal = CkEmailU_CloneW(this.m_pObj);
            // IntPtr.Zero from the native side is reported as null rather than wrapped, so callers
            // test the result for null.
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            // The new wrapper owns the returned handle and releases it when it is disposed or
            // finalized, separately from this object.
            Chilkat.Email retObj = new Chilkat.Email(retVal);
            return retObj;
        }

		/// <summary>
		/// Computes the globally unique string for this email.
		/// </summary>
        public String ComputeGlobalKey(String encoding, bool bFold)
        {
            // bFold is passed as 1 or 0. The result is text, so failure needs LastMethodSuccess.
            System.IntPtr retVal = CkEmailU_computeGlobalKeyW(this.m_pObj, encoding, ((bFold == true) ? 1 : 0));
            return ckFromUni(retVal);
        }

        /// <summary>
        /// A separate native export with the same parameters as ComputeGlobalKey.
        /// </summary>
        public String ComputeGlobalKey2(String encoding, bool bFold)
        {
            System.IntPtr retVal = CkEmailU_computeGlobalKey2W(this.m_pObj, encoding, ((bFold == true) ? 1 : 0));
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Creates a DSN (Delivery Status Notification) from a regular email.
		/// </summary>
        public Chilkat.Email CreateDsn(String humanReadableMessage, String xmlStatusFields, bool bHeaderOnly)
        {
            // bHeaderOnly is passed as 1 or 0. IntPtr.Zero comes back as null, and any other
            // handle is owned by the new Email.
            System.IntPtr retVal = CkEmailU_CreateDsnW(this.m_pObj, humanReadableMessage, xmlStatusFields, ((bHeaderOnly == true) ? 1 : 0));
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.Email retObj = new Chilkat.Email(retVal);
            return retObj;
        }

		/// <summary>
		/// Creates a forwarded version of this email.
		/// </summary>
        public Chilkat.Email CreateForward()
        {
            // IntPtr.Zero becomes null. Any other handle is owned by the returned Email and
            // released by it.
            System.IntPtr retVal = CkEmailU_CreateForwardW(this.m_pObj);
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.Email retObj = new Chilkat.Email(retVal);
            return retObj;
        }

		/// <summary>
		/// Creates an MDN (Message Disposition Notification) from a regular email.
		/// </summary>
        public Chilkat.Email CreateMdn(String humanReadableMessage, String xmlStatusFields, bool bHeaderOnly)
        {
            // bHeaderOnly is passed as 1 or 0. IntPtr.Zero becomes null, and any other handle is
            // owned by the returned Email.
            System.IntPtr retVal = CkEmailU_CreateMdnW(this.m_pObj, humanReadableMessage, xmlStatusFields, ((bHeaderOnly == true) ? 1 : 0));
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.Email retObj = new Chilkat.Email(retVal);
            return retObj;
        }

		/// <summary>
		/// Creates an email that acts as a reply to this email.
		/// </summary>
        public Chilkat.Email CreateReply()
        {
            // IntPtr.Zero becomes null. Any other handle is owned by the returned Email and
            // released by it.
            System.IntPtr retVal = CkEmailU_CreateReplyW(this.m_pObj);
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.Email retObj = new Chilkat.Email(retVal);
            return retObj;
        }

        /// <summary>
        /// Returns text, so failure cannot be told from the result alone; check LastMethodSuccess.
        /// </summary>
        public String CreateTempMht(String inFilename)
        {
            System.IntPtr retVal = CkEmailU_createTempMhtW(this.m_pObj, inFilename);
            return ckFromUni(retVal);
        }

        /// <summary>
        /// There is no return value. Any attachment count read earlier, such as NumAttachments, no
        /// longer matches afterwards.
        /// </summary>
        public void DropAttachments()
        {
            CkEmailU_DropAttachmentsW(this.m_pObj);
        }

		/// <summary>
		/// Remove a related item.
		/// </summary>
        public void DropRelatedItem(int index)
        {
            // There is no return value, so an index out of range is visible only through
            // LastMethodSuccess.
            CkEmailU_DropRelatedItemW(this.m_pObj, index);
        }

		/// <summary>
		/// Removes all related items.
		/// </summary>
        public void DropRelatedItems()
        {
            CkEmailU_DropRelatedItemsW(this.m_pObj);
        }

		/// <summary>
		/// Removes a single attachment at the specified index (zero-based).
		/// </summary>
        public bool DropSingleAttachment(int index)
        {
            // Removing an item shifts what later indexes refer to on the native side, so indexes
            // read before the call may not match after it.
            int retVal = CkEmailU_DropSingleAttachmentW(this.m_pObj, index);
            return (retVal != 0);
        }

		/// <summary>
		/// Given an input issued certificate, finds the issuer certificate.
		/// Returns null if it could not be found.
		/// </summary>
        public Chilkat.Cert FindIssuer(Chilkat.Cert cert)
        {
            // A null cert is passed as IntPtr.Zero. The handle that comes back is wrapped in a new
            // Cert that owns it.
            System.IntPtr retVal = CkEmailU_FindIssuerW(this.m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.Cert retObj = new Chilkat.Cert(retVal);
            return retObj;
        }

		/// <summary>
		/// Generates a unique filename.
		/// </summary>
        public String GenerateFilename()
        {
            // Plain pass-through; the text is converted through ckFromUni.
            System.IntPtr retVal = CkEmailU_generateFilenameW(this.m_pObj);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the body of an alternative (where index is zero-based).
		/// </summary>
        public String GetAlternativeBody(int index)
        {
            System.IntPtr retVal = CkEmailU_getAlternativeBodyW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the bytes of an alternative (where index is zero-based).
		/// </summary>
        public bool GetAlternativeBodyBd(int index, Chilkat.BinData binData)
        {
            // Output is written into the caller's BinData rather than returned. A null binData is
            // passed as IntPtr.Zero.
            int retVal = CkEmailU_GetAlternativeBodyBdW(this.m_pObj, index, (binData == null) ? System.IntPtr.Zero : binData.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Returns the alternative body matching the desired content-type.
		/// </summary>
        public String GetAlternativeBodyByContentType(String contentType)
        {
            System.IntPtr retVal = CkEmailU_getAlternativeBodyByContentTypeW(this.m_pObj, contentType);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Gets the alternative content type where index is zero-based.
		/// </summary>
        public String GetAlternativeContentType(int index)
        {
            System.IntPtr retVal = CkEmailU_getAlternativeContentTypeW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Gets a header field value from the index'th alternative's headers.
		/// </summary>
        public String GetAltHeaderField(int index, String fieldName)
        {
            System.IntPtr retVal = CkEmailU_getAltHeaderFieldW(this.m_pObj, index, fieldName);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Retrieves an attached email (where the index is zero-based).
		/// </summary>
        public Chilkat.Email GetAttachedMessage(int index)
        {
            // IntPtr.Zero becomes null, so an index with no message gives null rather than an
            // exception. Any other handle is owned by the returned Email.
            System.IntPtr retVal = CkEmailU_GetAttachedMessageW(this.m_pObj, index);
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.Email retObj = new Chilkat.Email(retVal);
            return retObj;
        }

		/// <summary>
		/// Gets a MIME attribute of a MIME header field within the attached MIME message. (Index is zero-based).
		/// </summary>
        public String GetAttachedMessageAttr(int index, String fieldName, String attrName)
        {
            System.IntPtr retVal = CkEmailU_getAttachedMessageAttrW(this.m_pObj, index, fieldName, attrName);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Gets the filename of the attached email at the specified zero-based index.
		/// </summary>
        public String GetAttachedMessageFilename(int index)
        {
            System.IntPtr retVal = CkEmailU_getAttachedMessageFilenameW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Gets the value of a MIME attribute of the index'th attachment's header field. The
		/// index is zero-based.
		/// </summary>
        public String GetAttachmentAttr(int index, String fieldName, String attrName)
        {
            System.IntPtr retVal = CkEmailU_getAttachmentAttrW(this.m_pObj, index, fieldName, attrName);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the attachment's body contents.
		/// </summary>
        public bool GetAttachmentBd(int index, Chilkat.BinData binData)
        {
            // Output is written into the caller's BinData. A null binData is passed as IntPtr.Zero
            // and the native call reports the result.
            int retVal = CkEmailU_GetAttachmentBdW(this.m_pObj, index, (binData == null) ? System.IntPtr.Zero : binData.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Returns the Content-ID of the attachment (where index is zero-based).
		/// </summary>
        public String GetAttachmentContentID(int index)
        {
            System.IntPtr retVal = CkEmailU_getAttachmentContentIDW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the content-type of the attachment.
		/// </summary>
        public String GetAttachmentContentType(int index)
        {
            System.IntPtr retVal = CkEmailU_getAttachmentContentTypeW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// This is the equivalent of GetAttachmentBd, but the return value is a byte array.
		/// </summary>
        public byte[] GetAttachmentData(int index)
        {
            // The temporary receives the attachment bytes.
            System.IntPtr m_pRetVal = newCkByteData();

            // The native int result is discarded, so failure only shows in LastMethodSuccess.
            CkEmailU_GetAttachmentDataW(this.m_pObj, index, m_pRetVal);

            // The bytes are copied out before the temporary is disposed.
            byte[] retBytes902 = ckToBytes(m_pRetVal);
            disposeCkByteData(m_pRetVal);
            return retBytes902;
        }

		/// <summary>
		/// Returns the filename of the attachment, if any.
		/// </summary>
        public String GetAttachmentFilename(int index)
        {
            System.IntPtr retVal = CkEmailU_getAttachmentFilenameW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Gets the value of header name fieldName in the attachment.
		/// </summary>
        public String GetAttachmentHeader(int attachIndex, String fieldName)
        {
            System.IntPtr retVal = CkEmailU_getAttachmentHeaderW(this.m_pObj, attachIndex, fieldName);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the attachment size in bytes.
		/// </summary>
        public int GetAttachmentSize(int index)
        {
            // The int is returned unchanged, including any value the native side uses to mean
            // failure.
            int retVal = CkEmailU_GetAttachmentSizeW(this.m_pObj, index);
            return retVal;
        }

		/// <summary>
		/// Returns the attachment as a string.
		/// </summary>
        public String GetAttachmentString(int index, String charset)
        {
            System.IntPtr retVal = CkEmailU_getAttachmentStringW(this.m_pObj, index, charset);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the attachment as a string, ensuring that there is a CRLF at the end.
		/// </summary>
        public String GetAttachmentStringCrLf(int index, String charset)
        {
            System.IntPtr retVal = CkEmailU_getAttachmentStringCrLfW(this.m_pObj, index, charset);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the i'th Bcc recipient (where i is zero-based).
		/// </summary>
        public String GetBcc(int index)
        {
            System.IntPtr retVal = CkEmailU_getBccW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the email address (without any display name) for the Bcc recipient at the
		/// specified index.
		/// </summary>
        public String GetBccAddr(int index)
        {
            System.IntPtr retVal = CkEmailU_getBccAddrW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the display name for the Bcc recipient at the
		/// specified index.
		/// </summary>
        public String GetBccName(int index)
        {
            System.IntPtr retVal = CkEmailU_getBccNameW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the i'th CC recipient (where i is zero-based).
		/// </summary>
        public String GetCC(int index)
        {
            System.IntPtr retVal = CkEmailU_getCCW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the email address (without any display name) for the CC recipient at the
		/// specified index.
		/// </summary>
        public String GetCcAddr(int index)
        {
            System.IntPtr retVal = CkEmailU_getCcAddrW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the display name for the CC recipient at the
		/// specified index.
		/// </summary>
        public String GetCcName(int index)
        {
            System.IntPtr retVal = CkEmailU_getCcNameW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the value of a delivery status field matching fieldName.
		/// </summary>
        public String GetDeliveryStatusInfo(String fieldName)
        {
            System.IntPtr retVal = CkEmailU_getDeliveryStatusInfoW(this.m_pObj, fieldName);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns a digest email (where index is zero-based).
		/// </summary>
        public Chilkat.Email GetDigest(int index)
        {
            // IntPtr.Zero becomes null. Any other handle is owned by the returned Email and
            // released by it.
            System.IntPtr retVal = CkEmailU_GetDigestW(this.m_pObj, index);
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.Email retObj = new Chilkat.Email(retVal);
            return retObj;
        }

		/// <summary>
		/// Returns a StringArray object containing the DSN final recipients.
		/// </summary>
        public Chilkat.StringArray GetDsnFinalRecipients()
        {
            // IntPtr.Zero becomes null. Otherwise the new StringArray owns the returned handle.
            System.IntPtr retVal = CkEmailU_GetDsnFinalRecipientsW(this.m_pObj);
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.StringArray retObj = new Chilkat.StringArray(retVal);
            return retObj;
        }

		/// <summary>
		/// Gets the date/time of the email as a CkDateTime object.
		/// </summary>
        public Chilkat.CkDateTime GetDt()
        {
            // IntPtr.Zero becomes null. Otherwise the new CkDateTime owns the returned handle.
            System.IntPtr retVal = CkEmailU_GetDtW(this.m_pObj);
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.CkDateTime retObj = new Chilkat.CkDateTime(retVal);
            return retObj;
        }

        /// <summary>
        /// IntPtr.Zero becomes null. Otherwise the new Cert owns the returned handle.
        /// </summary>
        public Chilkat.Cert GetEncryptCert()
        {
            System.IntPtr retVal = CkEmailU_GetEncryptCertW(this.m_pObj);
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.Cert retObj = new Chilkat.Cert(retVal);
            return retObj;
        }

		/// <summary>
		/// Returns the certificate that was used to encrypt the email.
		/// </summary>
        public Chilkat.Cert GetEncryptedByCert()
        {
            // IntPtr.Zero becomes null, so an email that was not encrypted with a certificate can
            // give null. Otherwise the new Cert owns the handle.
            System.IntPtr retVal = CkEmailU_GetEncryptedByCertW(this.m_pObj);
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.Cert retObj = new Chilkat.Cert(retVal);
            return retObj;
        }

		/// <summary>
		/// Gets the file content.
		/// </summary>
        public byte[] GetFileContent(String path)
        {
            // The native int result is discarded, so failure only shows in LastMethodSuccess.
            System.IntPtr m_pRetVal = newCkByteData();

            CkEmailU_GetFileContentW(this.m_pObj, path, m_pRetVal);

            // The bytes are copied out before the temporary is disposed.
            byte[] retBytes903 = ckToBytes(m_pRetVal);
            disposeCkByteData(m_pRetVal);
            return retBytes903;
        }

		/// <summary>
		/// Gets the value of header name fieldName.
		/// </summary>
        public String GetHeaderField(String fieldName)
        {
            System.IntPtr retVal = CkEmailU_getHeaderFieldW(this.m_pObj, fieldName);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Gets the header field name at the specified (zero-based) index. Legal values of index are from 0 to NumHeaderFields-1.
		/// </summary>
        public String GetHeaderFieldName(int index)
        {
            System.IntPtr retVal = CkEmailU_getHeaderFieldNameW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Gets the header field value at the specified (zero-based) index. Legal values of index are from 0 to NumHeaderFields-1.  
		/// </summary>
        public String GetHeaderFieldValue(int index)
        {
            System.IntPtr retVal = CkEmailU_getHeaderFieldValueW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// The body of the email in HTML form.
		/// </summary>
        public String GetHtmlBody()
        {
            System.IntPtr retVal = CkEmailU_getHtmlBodyW(this.m_pObj);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Attempts to get the IMAP UID of the email.
		/// </summary>
        public int GetImapUid()
        {
            // The int is returned unchanged, including any value the native side uses when no UID
            // is known.
            int retVal = CkEmailU_GetImapUidW(this.m_pObj);
            return retVal;
        }

		/// <summary>
		/// Returns a StringArray containing the domains linked within the email.
		/// </summary>
        public Chilkat.StringArray GetLinkedDomains()
        {
            // IntPtr.Zero becomes null. Otherwise the new StringArray owns the returned handle.
            System.IntPtr retVal = CkEmailU_GetLinkedDomainsW(this.m_pObj);
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.StringArray retObj = new Chilkat.StringArray(retVal);
            return retObj;
        }

		/// <summary>
		/// Gets the value of a header field as bytes in the specified character set.
		/// </summary>
        public byte[] GetMbHeaderField(String fieldName, String charset)
        {
            // The charset is passed as a name. The bytes come back through a temporary that is
            // disposed after copying.
            System.IntPtr m_pRetVal = newCkByteData();

            // The native int result is discarded, so failure only shows in LastMethodSuccess.
            CkEmailU_GetMbHeaderFieldW(this.m_pObj, fieldName, charset, m_pRetVal);

            byte[] retBytes904 = ckToBytes(m_pRetVal);
            disposeCkByteData(m_pRetVal);
            return retBytes904;
        }

		/// <summary>
		/// Returns the HTML body in the specified character set.
		/// </summary>
        public byte[] GetMbHtmlBody(String charset)
        {
            System.IntPtr m_pRetVal = newCkByteData();

            // The native int result is discarded, so failure only shows in LastMethodSuccess.
            CkEmailU_GetMbHtmlBodyW(this.m_pObj, charset, m_pRetVal);

            // The bytes are copied out before the temporary is disposed.
            byte[] retBytes905 = ckToBytes(m_pRetVal);
            disposeCkByteData(m_pRetVal);
            return retBytes905;
        }

		/// <summary>
		/// Returns the plain-text body in the specified character set.
		/// </summary>
        public byte[] GetMbPlainTextBody(String charset)
        {
            System.IntPtr m_pRetVal = newCkByteData();

            // The native int result is discarded, so failure only shows in LastMethodSuccess.
            CkEmailU_GetMbPlainTextBodyW(this.m_pObj, charset, m_pRetVal);

            // The bytes are copied out before the temporary is disposed.
            byte[] retBytes906 = ckToBytes(m_pRetVal);
            disposeCkByteData(m_pRetVal);
            return retBytes906;
        }

		/// <summary>
		/// Returns the MIME text of this email.
		/// </summary>
        public String GetMime()
        {
            System.IntPtr retVal = CkEmailU_getMimeW(this.m_pObj);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the MIME content for this email in the form of a BinData.
		/// </summary>
        public bool GetMimeBd(Chilkat.BinData bindat)
        {
            // Output is written into the caller's BinData. A null bindat is passed as IntPtr.Zero.
            int retVal = CkEmailU_GetMimeBdW(this.m_pObj, (bindat == null) ? System.IntPtr.Zero : bindat.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// This is the binary equivalent of the GetMime method. It returns the MIME formatted email as a byte array.
		/// </summary>
        public byte[] GetMimeBinary()
        {
            System.IntPtr m_pRetVal = newCkByteData();

            // The native int result is discarded, so failure only shows in LastMethodSuccess.
            CkEmailU_GetMimeBinaryW(this.m_pObj, m_pRetVal);

            // The bytes are copied out before the temporary is disposed.
            byte[] retBytes907 = ckToBytes(m_pRetVal);
            disposeCkByteData(m_pRetVal);
            return retBytes907;
        }

		/// <summary>
		/// Gets the MIME text of this email message, and appends to the end of sb.
		/// </summary>
        public bool GetMimeSb(Chilkat.StringBuilder sb)
        {
            // A null sb is passed as IntPtr.Zero. A non-null sb must stay reachable until the call
            // returns.
            int retVal = CkEmailU_GetMimeSbW(this.m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Returns the decoded bytes of the index'th part of the given content type.
		/// </summary>
        public byte[] GetNthBinaryPartOfType(int index, String contentType, bool inlineOnly, bool excludeAttachments)
        {
            System.IntPtr m_pRetVal = newCkByteData();

            // Both bool filters are mapped to 1 or 0, and the native int result is discarded.
            CkEmailU_GetNthBinaryPartOfTypeW(this.m_pObj, index, contentType, ((inlineOnly == true) ? 1 : 0), ((excludeAttachments == true) ? 1 : 0), m_pRetVal);

            // The bytes are copied out before the temporary is disposed.
            byte[] retBytes908 = ckToBytes(m_pRetVal);
            disposeCkByteData(m_pRetVal);
            return retBytes908;
        }

		/// <summary>
		/// Returns the text of the index'th part of the given content type.
		/// </summary>
        public String GetNthTextPartOfType(int index, String contentType, bool inlineOnly, bool excludeAttachments)
        {
            // Both bool filters are mapped to 1 or 0. The text result needs LastMethodSuccess to
            // tell failure from empty.
            System.IntPtr retVal = CkEmailU_getNthTextPartOfTypeW(this.m_pObj, index, contentType, ((inlineOnly == true) ? 1 : 0), ((excludeAttachments == true) ? 1 : 0));
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the number of parts of the content type specified by contentType.
		/// </summary>
        public int GetNumPartsOfType(String contentType, bool inlineOnly, bool excludeAttachments)
        {
            // Both bool filters are mapped to 1 or 0, and the count is returned unchanged.
            int retVal = CkEmailU_GetNumPartsOfTypeW(this.m_pObj, contentType, ((inlineOnly == true) ? 1 : 0), ((excludeAttachments == true) ? 1 : 0));
            return retVal;
        }

		/// <summary>
		/// The body of the email in plain-text form.
		/// </summary>
        public String GetPlainTextBody()
        {
            System.IntPtr retVal = CkEmailU_getPlainTextBodyW(this.m_pObj);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Gets a related item's header field attribute (where index is zero-based).
		/// </summary>
        public String GetRelatedAttr(int index, String fieldName, String attrName)
        {
            System.IntPtr retVal = CkEmailU_getRelatedAttrW(this.m_pObj, index, fieldName, attrName);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the Content-ID of the related item (where index is zero-based).
		/// </summary>
        public String GetRelatedContentID(int index)
        {
            System.IntPtr retVal = CkEmailU_getRelatedContentIDW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Gets the content location of the related item (where index is zero-based).
		/// </summary>
        public String GetRelatedContentLocation(int index)
        {
            System.IntPtr retVal = CkEmailU_getRelatedContentLocationW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the content-type of the related item (where index is zero-based).
		/// </summary>
        public String GetRelatedContentType(int index)
        {
            System.IntPtr retVal = CkEmailU_getRelatedContentTypeW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Gets the related item as a byte array.
		/// </summary>
        public byte[] GetRelatedData(int index)
        {
            System.IntPtr m_pRetVal = newCkByteData();

            // The native int result is discarded, so failure only shows in LastMethodSuccess.
            CkEmailU_GetRelatedDataW(this.m_pObj, index, m_pRetVal);

            // The bytes are copied out before the temporary is disposed.
            byte[] retBytes909 = ckToBytes(m_pRetVal);
            disposeCkByteData(m_pRetVal);
            return retBytes909;
        }

		/// <summary>
		/// Gets the filename of the index'th related item. Valid values of index are from 0 to NumRelatedItems-1.
		/// </summary>
        public String GetRelatedFilename(int index)
        {
            System.IntPtr retVal = CkEmailU_getRelatedFilenameW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Gets the related item (where index is zero-based) as a string.
		/// </summary>
        public String GetRelatedString(int index, String charset)
        {
            System.IntPtr retVal = CkEmailU_getRelatedStringW(this.m_pObj, index, charset);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the value of GetRelatedString and ensures the string ends with a line ending.
		/// </summary>
        public String GetRelatedStringCrLf(int index, String charset)
        {
            System.IntPtr retVal = CkEmailU_getRelatedStringCrLfW(this.m_pObj, index, charset);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns a replace pattern where index is zero-based.
		/// </summary>
        public String GetReplacePattern(int index)
        {
            System.IntPtr retVal = CkEmailU_getReplacePatternW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns a replace string where index is zero-based.
		/// </summary>
        public String GetReplaceString(int index)
        {
            System.IntPtr retVal = CkEmailU_getReplaceStringW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Retrieves the replace string corresponding to a pattern.
		/// </summary>
        public String GetReplaceString2(String pattern)
        {
            System.IntPtr retVal = CkEmailU_getReplaceString2W(this.m_pObj, pattern);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the index'th report (where index is zero-based).
		/// </summary>
        public String GetReport(int index)
        {
            System.IntPtr retVal = CkEmailU_getReportW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns a copy of the certificate that signed the email.
		/// </summary>
        public Chilkat.Cert GetSignedByCert()
        {
            // IntPtr.Zero becomes null. Otherwise the new Cert owns the returned handle.
            System.IntPtr retVal = CkEmailU_GetSignedByCertW(this.m_pObj);
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.Cert retObj = new Chilkat.Cert(retVal);
            return retObj;
        }

		/// <summary>
		/// After signature verification, returns the certificate chain of the signer.
		/// </summary>
        public Chilkat.CertChain GetSignedByCertChain()
        {
            // IntPtr.Zero becomes null. Otherwise the new CertChain owns the returned handle.
            System.IntPtr retVal = CkEmailU_GetSignedByCertChainW(this.m_pObj);
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.CertChain retObj = new Chilkat.CertChain(retVal);
            return retObj;
        }

		/// <summary>
		/// Returns a Cert containing the current signing certificate.
		/// </summary>
        public Chilkat.Cert GetSigningCert()
        {
            // IntPtr.Zero becomes null when no signing certificate is set. Otherwise the new Cert
            // owns the handle.
            System.IntPtr retVal = CkEmailU_GetSigningCertW(this.m_pObj);
            if (retVal == System.IntPtr.Zero)
            {
                return null;
            }

            Chilkat.Cert retObj = new Chilkat.Cert(retVal);
            return retObj;
        }

		/// <summary>
		/// Gets the i'th recipient (where i is zero-based).
		/// </summary>
        public String GetTo(int index)
        {
            System.IntPtr retVal = CkEmailU_getToW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the email address (without any display name) for the "To" list
		/// recipient at the specified index.
		/// </summary>
        public String GetToAddr(int index)
        {
            System.IntPtr retVal = CkEmailU_getToAddrW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns the display name for the "To" list recipient
		/// at the specified index.
		/// </summary>
        public String GetToName(int index)
        {
            System.IntPtr retVal = CkEmailU_getToNameW(this.m_pObj, index);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Gets the XML representation of the email.
		/// </summary>
        public String GetXml()
        {
            System.IntPtr retVal = CkEmailU_getXmlW(this.m_pObj);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Returns true if a header field with the given name matches the value pattern.
		/// </summary>
        public bool HasHeaderMatching(String fieldName, String valuePattern, bool caseSensitive)
        {
            // caseSensitive is mapped to 1 or 0, and nonzero means a match.
            int retVal = CkEmailU_HasHeaderMatchingW(this.m_pObj, fieldName, valuePattern, ((caseSensitive == true) ? 1 : 0));
            return (retVal != 0);
        }

		/// <summary>
		/// Checks to see if an HTML body part exists.
		/// </summary>
        public bool HasHtmlBody()
        {
            int retVal = CkEmailU_HasHtmlBodyW(this.m_pObj);
            return (retVal != 0);
        }

		/// <summary>
		/// Checks to see if a plain-text body part exists.
		/// </summary>
        public bool HasPlainTextBody()
        {
            int retVal = CkEmailU_HasPlainTextBodyW(this.m_pObj);
            return (retVal != 0);
        }

		/// <summary>
		/// Returns true if this Email is a multipart/report.
		/// </summary>
        public bool IsMultipartReport()
        {
            int retVal = CkEmailU_IsMultipartReportW(this.m_pObj);
            return (retVal != 0);
        }

		/// <summary>
		/// Loads a MIME email file
		/// </summary>
        public bool LoadEml(String mimePath)
        {
            int retVal = CkEmailU_LoadEmlW(this.m_pObj, mimePath);
            return (retVal != 0);
        }

		/// <summary>
		/// Loads the result of an asynchronous method call.
		/// </summary>
        public bool LoadTaskResult(Chilkat.Task task)
        {
            // A null task is passed as IntPtr.Zero. The task object must stay reachable until the
            // call returns.
            int retVal = CkEmailU_LoadTaskResultW(this.m_pObj, (task == null) ? System.IntPtr.Zero : task.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Loads the email contained in the XML file generated by Email.SaveXml.
		/// </summary>
        public bool LoadXml(String xmlPath)
        {
            int retVal = CkEmailU_LoadXmlW(this.m_pObj, xmlPath);
            return (retVal != 0);
        }

		/// <summary>
		/// Loads the email contained in an XML string.
		/// </summary>
        public bool LoadXmlString(String xmlStr)
        {
            int retVal = CkEmailU_LoadXmlStringW(this.m_pObj, xmlStr);
            return (retVal != 0);
        }

		/// <summary>
		/// Q-encodes binary data.
		/// </summary>
        public String QEncodeBytes(byte[] inData, String charset)
        {
            // The bytes are copied into a temporary native object, and the encoded text is
            // converted after it is released.
            System.IntPtr m_inData = newCkByteData();
            System.IntPtr ptr_inData = ckFromBytes(inData, m_inData);

            System.IntPtr retVal = CkEmailU_qEncodeBytesW(this.m_pObj, m_inData, charset);

            // IntPtr.Zero means no separate unmanaged buffer was produced, so none is freed.
            if (ptr_inData != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr_inData);
            }


            disposeCkByteData(m_inData);

            // Converted last; the returned text must not live in the byte data that was just
            // released.
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Q-encodes a string.
		/// </summary>
        public String QEncodeString(String str, String charset)
        {
            System.IntPtr retVal = CkEmailU_qEncodeStringW(this.m_pObj, str, charset);
            return ckFromUni(retVal);
        }

		/// <summary>
		/// Removes the index'th (zero-based) attached email.
		/// </summary>
        public void RemoveAttachedMessage(int idx)
        {
            // There is no return value, so an index out of range is visible only through
            // LastMethodSuccess.
            CkEmailU_RemoveAttachedMessageW(this.m_pObj, idx);
        }

		/// <summary>
		/// Removes all attached emails.
		/// </summary>
        public void RemoveAttachedMessages()
        {
            CkEmailU_RemoveAttachedMessagesW(this.m_pObj);
        }

        /// <summary>
        /// Acts on the native email only; no files are touched by this wrapper.
        /// </summary>
        public void RemoveAttachmentPaths()
        {
            CkEmailU_RemoveAttachmentPathsW(this.m_pObj);
        }

		/// <summary>
		/// Removes a specific header field from the email.
		/// </summary>
        public void RemoveHeaderField(String fieldName)
        {
            CkEmailU_RemoveHeaderFieldW(this.m_pObj, fieldName);
        }

		/// <summary>
		/// Removes the HTML body part if it exists. The plain-text body remains unchanged.
		/// </summary>
        public void RemoveHtmlAlternative()
        {
            CkEmailU_RemoveHtmlAlternativeW(this.m_pObj);
        }

		/// <summary>
		/// Removes a plain-text body part if it exists.
		/// </summary>
        public void RemovePlainTextAlternative()
        {
            CkEmailU_RemovePlainTextAlternativeW(this.m_pObj);
        }

		/// <summary>
		/// Saves all attachments to the specified directory.
		/// </summary>
        public bool SaveAllAttachments(String dirPath)
        {
            int retVal = CkEmailU_SaveAllAttachmentsW(this.m_pObj, dirPath);
            return (retVal != 0);
        }

		/// <summary>
		/// Saves an attached file to the specified directory.
		/// </summary>
        public bool SaveAttachedFile(int index, String dirPath)
        {
            int retVal = CkEmailU_SaveAttachedFileW(this.m_pObj, index, dirPath);
            return (retVal != 0);
        }

		/// <summary>
		/// Saves the email object to an email/MIME (EML) file.
		/// </summary>
        public bool SaveEml(String emlFilePath)
        {
            int retVal = CkEmailU_SaveEmlW(this.m_pObj, emlFilePath);
            return (retVal != 0);
        }

		/// <summary>
		/// Saves details about the last error (if any) that occurred while using this Email
		/// object.
		/// </summary>
        public bool SaveLastError(String path)
        {
            int retVal = CkEmailU_SaveLastErrorW(this.m_pObj, path);
            return (retVal != 0);
        }

		/// <summary>
		/// Saves a related item to the specified directory.
		/// </summary>
        public bool SaveRelatedItem(int index, String dirPath)
        {
            int retVal = CkEmailU_SaveRelatedItemW(this.m_pObj, index, dirPath);
            return (retVal != 0);
        }

		/// <summary>
		/// Saves an XML document that represents the email to a local file.
		/// </summary>
        public bool SaveXml(String path)
        {
            int retVal = CkEmailU_SaveXmlW(this.m_pObj, path);
            return (retVal != 0);
        }

		/// <summary>
		/// Sets the attachment charset
		/// </summary>
        public bool SetAttachmentCharset(int index, String charset)
        {
            int retVal = CkEmailU_SetAttachmentCharsetW(this.m_pObj, index, charset);
            return (retVal != 0);
        }

		/// <summary>
		/// Sets the attachment disposition
		/// </summary>
        public bool SetAttachmentDisposition(int index, String disposition)
        {
            int retVal = CkEmailU_SetAttachmentDispositionW(this.m_pObj, index, disposition);
            return (retVal != 0);
        }

		/// <summary>
		/// Sets the attachment filename
		/// </summary>
        public bool SetAttachmentFilename(int index, String filename)
        {
            int retVal = CkEmailU_SetAttachmentFilenameW(this.m_pObj, index, filename);
            return (retVal != 0);
        }

		/// <summary>
		/// Sets a new binary body of the Email.
		/// </summary>
        public bool SetBinaryBody(byte[] byteData, String contentType, String disposition, String filename)
        {
            // The body bytes are copied into a temporary native object only for this call.
            System.IntPtr m_byteData = newCkByteData();
            System.IntPtr ptr_byteData = ckFromBytes(byteData, m_byteData);

            int retVal = CkEmailU_SetBinaryBodyW(this.m_pObj, m_byteData, contentType, disposition, filename);

            // IntPtr.Zero means no separate unmanaged buffer was produced, so none is freed.
            if (ptr_byteData != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr_byteData);
            }


            // Released whatever retVal says.
            disposeCkByteData(m_byteData);

            return (retVal != 0);
        }

        /// <summary>
        /// A null cert is passed as IntPtr.Zero, and the native call reports the result.
        /// </summary>
        public bool SetDecryptCert(Chilkat.Cert cert)
        {
            int retVal = CkEmailU_SetDecryptCertW(this.m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Sets the cert for decryption along with the corresponding private key.
		/// </summary>
        public bool SetDecryptCert2(Chilkat.Cert cert, Chilkat.PrivateKey key)
        {
            // Either argument may be null and is then passed as IntPtr.Zero. Both objects must
            // stay reachable until the call returns.
            int retVal = CkEmailU_SetDecryptCert2W(this.m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl(), (key == null) ? System.IntPtr.Zero : key.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Sets the date/time of the email from a CkDateTime object.
		/// </summary>
        public bool SetDt(Chilkat.CkDateTime dt)
        {
            // A null dt is passed as IntPtr.Zero, and the native call reports the result.
            int retVal = CkEmailU_SetDtW(this.m_pObj, (dt == null) ? System.IntPtr.Zero : dt.getImpl());
            return (retVal != 0);
        }

        /// <summary>
        /// There is no return value, so failure shows only in LastMethodSuccess.
        /// </summary>
        public void SetEdifactBody(String message, String name, String filename, String charset)
        {
            CkEmailU_SetEdifactBodyW(this.m_pObj, message, name, filename, charset);
        }

        /// <summary>
        /// A null cert is passed as IntPtr.Zero, and the native call reports the result.
        /// </summary>
        public bool SetEncryptCert(Chilkat.Cert cert)
        {
            int retVal = CkEmailU_SetEncryptCertW(this.m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Completely specifies the email from a MIME string in binary form.
		/// </summary>
        public bool SetFromMimeBd(Chilkat.BinData bindat)
        {
            // A null bindat is passed as IntPtr.Zero, and the native call reports the result.
            int retVal = CkEmailU_SetFromMimeBdW(this.m_pObj, (bindat == null) ? System.IntPtr.Zero : bindat.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Completely specifies an email from a MIME string.
		/// </summary>
        public bool SetFromMimeBytes(byte[] mimeBytes)
        {
            // The MIME bytes are copied into a temporary native object only for this call.
            System.IntPtr m_mimeBytes = newCkByteData();
            System.IntPtr ptr_mimeBytes = ckFromBytes(mimeBytes, m_mimeBytes);

            int retVal = CkEmailU_SetFromMimeBytesW(this.m_pObj, m_mimeBytes);

            // IntPtr.Zero means no separate unmanaged buffer was produced, so none is freed.
            if (ptr_mimeBytes != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr_mimeBytes);
            }


            // Released whatever retVal says.
            disposeCkByteData(m_mimeBytes);

            return (retVal != 0);
        }

		/// <summary>
		/// Completely specifies the email from a MIME string in byte array form. The
		/// charset argument may be provided for better conversion from
		/// byte data to strings.
		/// </summary>
        public bool SetFromMimeBytes2(byte[] mimeBytes, String charset)
        {
            // Same buffer lifetime as SetFromMimeBytes, with the charset passed as a name.
            System.IntPtr m_mimeBytes = newCkByteData();
            System.IntPtr ptr_mimeBytes = ckFromBytes(mimeBytes, m_mimeBytes);

            int retVal = CkEmailU_SetFromMimeBytes2W(this.m_pObj, m_mimeBytes, charset);

            // IntPtr.Zero means no separate unmanaged buffer was produced, so none is freed.
            if (ptr_mimeBytes != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr_mimeBytes);
            }


            // Released whatever retVal says.
            disposeCkByteData(m_mimeBytes);

            return (retVal != 0);
        }

		/// <summary>
		/// Completely specifies the email from a MIME string in a StringBuilder.
		/// </summary>
        public bool SetFromMimeSb(Chilkat.StringBuilder sb)
        {
            // A null sb is passed as IntPtr.Zero, and the native call reports the result.
            int retVal = CkEmailU_SetFromMimeSbW(this.m_pObj, (sb == null) ? System.IntPtr.Zero : sb.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Completely specifies the email from a MIME string.
		/// </summary>
        public bool SetFromMimeText(String mimeText)
        {
            int retVal = CkEmailU_SetFromMimeTextW(this.m_pObj, mimeText);
            return (retVal != 0);
        }

		/// <summary>
		/// Loads the email contained in an XML string generated by Email.GetXml.
		/// </summary>
        public bool SetFromXmlText(String xmlStr)
        {
            int retVal = CkEmailU_SetFromXmlTextW(this.m_pObj, xmlStr);
            return (retVal != 0);
        }

		/// <summary>
		/// Sets the html body of the email.
		/// </summary>
        public void SetHtmlBody(String html)
        {
            CkEmailU_SetHtmlBodyW(this.m_pObj, html);
        }

		/// <summary>
		/// Sets the HTML body from bytes in the specified character encoding.
		/// </summary>
        public bool SetMbHtmlBody(String charset, byte[] inData)
        {
            // The body bytes are copied into a temporary native object. The charset names their
            // encoding.
            System.IntPtr m_inData = newCkByteData();
            System.IntPtr ptr_inData = ckFromBytes(inData, m_inData);

            int retVal = CkEmailU_SetMbHtmlBodyW(this.m_pObj, charset, m_inData);

            // IntPtr.Zero means no separate unmanaged buffer was produced, so none is freed.
            if (ptr_inData != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr_inData);
            }


            // Released whatever retVal says.
            disposeCkByteData(m_inData);

            return (retVal != 0);
        }

		/// <summary>
		/// Sets the plain text body from bytes in the specified character encoding.
		/// </summary>
        public bool SetMbPlainTextBody(String charset, byte[] inData)
        {
            // The body bytes are copied into a temporary native object. The charset names their
            // encoding.
            System.IntPtr m_inData = newCkByteData();
            System.IntPtr ptr_inData = ckFromBytes(inData, m_inData);

            int retVal = CkEmailU_SetMbPlainTextBodyW(this.m_pObj, charset, m_inData);

            // IntPtr.Zero means no separate unmanaged buffer was produced, so none is freed.
            if (ptr_inData != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr_inData);
            }


            // Released whatever retVal says.
            disposeCkByteData(m_inData);

            return (retVal != 0);
        }

		/// <summary>
		/// Sets a related filename.
		/// </summary>
        public bool SetRelatedFilename(int index, String path)
        {
            int retVal = CkEmailU_SetRelatedFilenameW(this.m_pObj, index, path);
            return (retVal != 0);
        }

		/// <summary>
		/// Sets a replace pattern and its replacement string.
		/// </summary>
        public bool SetReplacePattern(String pattern, String replaceString)
        {
            int retVal = CkEmailU_SetReplacePatternW(this.m_pObj, pattern, replaceString);
            return (retVal != 0);
        }

        /// <summary>
        /// A null cert is passed as IntPtr.Zero, and the native call reports the result.
        /// </summary>
        public bool SetSigningCert(Chilkat.Cert cert)
        {
            int retVal = CkEmailU_SetSigningCertW(this.m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Sets the signing cert along with the corresponding private key.
		/// </summary>
        public bool SetSigningCert2(Chilkat.Cert cert, Chilkat.PrivateKey key)
        {
            // Either argument may be null and is then passed as IntPtr.Zero. Both objects must
            // stay reachable until the call returns.
            int retVal = CkEmailU_SetSigningCert2W(this.m_pObj, (cert == null) ? System.IntPtr.Zero : cert.getImpl(), (key == null) ? System.IntPtr.Zero : key.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Sets the text body from a string.
		/// </summary>
        public void SetTextBody(String bodyText, String contentType)
        {
            CkEmailU_SetTextBodyW(this.m_pObj, bodyText, contentType);
        }

		/// <summary>
		/// Returns true if the UIDL of the given email object equals UIDL of this email object.
		/// </summary>
        public bool UidlEquals(Chilkat.Email e)
        {
            // A null e is passed as IntPtr.Zero. A non-null e is read through its own handle,
            // which stays valid only while e is not disposed.
            int retVal = CkEmailU_UidlEqualsW(this.m_pObj, (e == null) ? System.IntPtr.Zero : e.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Unpacks an HTML email to disk.
		/// </summary>
        public bool UnpackHtml(String unpackDir, String htmlFilename, String partsSubdir)
        {
            int retVal = CkEmailU_UnpackHtmlW(this.m_pObj, unpackDir, htmlFilename, partsSubdir);
            return (retVal != 0);
        }

		/// <summary>
		/// Removes any spammification.
		/// </summary>
        public void UnSpamify()
        {
            CkEmailU_UnSpamifyW(this.m_pObj);
        }

        /// <summary>
        /// Nonzero from the native side means success.
        /// </summary>
        public bool UnzipAttachments()
        {
            int retVal = CkEmailU_UnzipAttachmentsW(this.m_pObj);
            return (retVal != 0);
        }

		/// <summary>
		/// Adds a certificate vault to be searched for certificates.
		/// </summary>
        public bool UseCertVault(Chilkat.XmlCertVault vault)
        {
            // A null vault is passed as IntPtr.Zero. A non-null vault must stay reachable until
            // the call returns.
            int retVal = CkEmailU_UseCertVaultW(this.m_pObj, (vault == null) ? System.IntPtr.Zero : vault.getImpl());
            return (retVal != 0);
        }

		/// <summary>
		/// Adds all attachments to the Zip.
		/// </summary>
        public bool ZipAttachments(String zipFilename)
        {
            int retVal = CkEmailU_ZipAttachmentsW(this.m_pObj, zipFilename);
            return (retVal != 0);
        }

	}
}
