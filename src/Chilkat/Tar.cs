using System;
using System.Runtime.InteropServices;
// This wrapper code was auto-generated.

#pragma warning disable 0169

namespace Chilkat {
    /// <summary>
    /// TAR Archive
    /// </summary>
    public class Tar  : Chilkat.CkObject
    {
        // Create and maintain a C++ object.
        private bool m_needDisposal;
        private System.IntPtr m_pObj = IntPtr.Zero;
        private AbortCheck m_abortCheckCb;
        private NextTarFile m_nextTarFileCb;
        private PercentDone m_percentDoneCb;
        private ProgressInfo m_progressInfoCb;
        private TaskIdCompleted m_taskIdCompletedCb;
        private TextData m_textDataCb;

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_Create2W", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_Create2W(int bCallbackOwned);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_DisposeW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_DisposeW(System.IntPtr pObj);

        /// <summary>
        /// A boolean value that controls whether the XML directory structure
        /// of the .tar is retrieved by the Untar method. This is a time-saver in case the
        /// XML directory structure is needed by the application (to avoid a second call to
        /// ListXml). The default value is true.
        /// 
        /// Note: Untar will fail if the XML cannot be retrieved for some reason, so if the XML
        /// is not needed, then it's best to set this property to false.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getCaptureXmlListingW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getCaptureXmlListingW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putCaptureXmlListingW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putCaptureXmlListingW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// The charset to be used when reading and writing tar files.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_charsetW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_charsetW(System.IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putCharsetW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putCharsetW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

        /// <summary>
        /// DebugLogFilePath provides a way for you to get debug information in the
        /// case of a failure or other unexpected behavior. This only needs to be
        /// set once, and does not need to be un-done. That is, you do not need to set it before
        /// each call to Untar and then set it to an empty string afterwards. Just
        /// set it once and forget about it.  No change of behavior results when the
        /// DebugLogFilePath is set. You can turn on the UntarDebugLog at any time.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_debugLogFilePathW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_debugLogFilePathW(System.IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putDebugLogFilePathW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

        /// <summary>
        /// Specifies the file permissions to use for directories (in decimal value)
        /// when writing TAR files. For example, 493 = 0755 in octal and 509 = 0775 in octal.
        /// (493 is the decimal equivalent of the octal value 0755 and 509 is the decimal equivalent of the octal value 0775.)
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getDirModeW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getDirModeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putDirModeW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putDirModeW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// This property is normally an empty string, and it rarely needs to be changed.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_dirPrefixW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_dirPrefixW(System.IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putDirPrefixW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putDirPrefixW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

        /// <summary>
        /// Specifies the file permissions to use for files (in decimal value)
        /// when writing TAR files. For example, 420 = 0644 in octal, 493 = 0755 in octal, and 509 = 0775 in octal.
        /// (420 is the decimal equivalent of the octal value 0644. and 493 is the decimal equivalent of the octal value 0755.)
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getFileModeW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getFileModeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putFileModeW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putFileModeW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// The group ID to be included with files written to a TAR.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getGroupIdW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getGroupIdW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putGroupIdW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putGroupIdW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// The group name to be included with files written to a TAR.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_groupNameW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_groupNameW(System.IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putGroupNameW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putGroupNameW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

        /// <summary>
        /// If HeartbeatMs is non-zero, then the AbortCheck event callback will fire within the
        /// specified number of milliseconds. (This serves as a heartbeat, which is useful
        /// for GUI applications that need to do something (such as update the GUI) from time-to-time.)
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getHeartbeatMsW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getHeartbeatMsW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putHeartbeatMsW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putHeartbeatMsW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// Provides information about the last error that occurred.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_lastErrorHtmlW(System.IntPtr pObj);

        /// <summary>
        /// Provides information about the last error that occurred.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_lastErrorTextW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_lastErrorTextW(System.IntPtr pObj);

        /// <summary>
        /// Provides information about the last error that occurred.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_lastErrorXmlW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_lastErrorXmlW(System.IntPtr pObj);

        /// <summary>
        /// This property is automatically set to true or false after each method call
        /// to indicate if the method call succeeded or not.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putLastMethodSuccessW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// If true, then all matching (such as UntarMatchPattern) will be case sensitive.
        /// It is false by default.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getMatchCaseSensitiveW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getMatchCaseSensitiveW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putMatchCaseSensitiveW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putMatchCaseSensitiveW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// File paths that must contain this work are extracted.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_mustMatchW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_mustMatchW(System.IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putMustMatchW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putMustMatchW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

        /// <summary>
        /// File paths that contain this string are not extracted.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_mustNotMatchW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_mustNotMatchW(System.IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putMustNotMatchW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putMustNotMatchW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

        /// <summary>
        /// If no_absolute_paths is set to true, then all absolute paths
        /// are converted to relative paths.
        /// If no_absolute_paths is set to false, file paths are written
        /// to the tar as they are given by the calling application.
        /// The default value of this property is false.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getNoAbsolutePathsW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getNoAbsolutePathsW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putNoAbsolutePathsW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putNoAbsolutePathsW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// The number of directory roots set by calling AddDirRoot.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getNumDirRootsW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getNumDirRootsW(IntPtr pObj);

        /// <summary>
        /// The PercentDoneScale can be used to limit the range of the PercentDone event callback.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getPercentDoneScaleW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getPercentDoneScaleW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putPercentDoneScaleW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putPercentDoneScaleW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// Specifies the file permissions to use when the executable bit is set.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getScriptFileModeW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getScriptFileModeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putScriptFileModeW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putScriptFileModeW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// If set to true, any output (normaly written to stdout when the "Verbose" property
        /// is set) is suppressed.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getSuppressOutputW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getSuppressOutputW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putSuppressOutputW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putSuppressOutputW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// If true, then patterns used to match untar path are case sensitive;
        /// otherwise they are not case sensitive.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getUntarCaseSensitiveW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getUntarCaseSensitiveW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putUntarCaseSensitiveW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putUntarCaseSensitiveW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// A boolean value that controls whether the Untar creates a log of its activity as it untars. This
        /// log is used for debugging, but it's usually not needed.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getUntarDebugLogW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getUntarDebugLogW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putUntarDebugLogW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putUntarDebugLogW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// If true, then directory paths are discarded and just the
        /// files extracted on Untar. The default
        /// value of this property is false.
        /// 
        /// This is a work-around solution for .tar files that don't include
        /// an entry for the directory, but only the file.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getUntarDiscardPathsW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getUntarDiscardPathsW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putUntarDiscardPathsW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putUntarDiscardPathsW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// If set, the Untar method extracts the .tar into the given
        /// directory.  Otherwise, if this property is not set, the
        /// .tar is extracted into the current working directory of the process.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_untarFromDirW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_untarFromDirW(System.IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putUntarFromDirW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putUntarFromDirW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

        /// <summary>
        /// A mask pattern used to filter the paths extracted from the .tar. By default this
        /// property is equal to "*", meaning that all paths within the .tar are extracted. To selectively extract certain paths, UntarMatchPattern
        /// can be set to a match pattern.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_untarMatchPatternW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_untarMatchPatternW(System.IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putUntarMatchPatternW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putUntarMatchPatternW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

        /// <summary>
        /// The maximum number of files to extract from the .tar.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getUntarMaxCountW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getUntarMaxCountW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putUntarMaxCountW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putUntarMaxCountW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// The user ID to be included with files written to a TAR.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getUserIdW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getUserIdW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putUserIdW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putUserIdW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// The user name to be included with files written to a TAR.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_userNameW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_userNameW(System.IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putUserNameW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putUserNameW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

        /// <summary>
        /// If true, then verbose logging will be available to aid in debugging.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putVerboseLoggingW(System.IntPtr pObj, [MarshalAs(UnmanagedType.I4)]int newVal);

        /// <summary>
        /// Version of the component/library.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_versionW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_versionW(System.IntPtr pObj);

        /// <summary>
        /// Specifies the expected format of tar files written.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_writeFormatW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_writeFormatW(System.IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putWriteFormatW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putWriteFormatW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

        /// <summary>
        /// XML created by a call to Untar (if the CaptureXmlListing property is set), or a call to ListXml.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_xmlListingW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_xmlListingW(System.IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_putXmlListingW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_putXmlListingW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

        /// <summary>
        /// Adds an entire directory tree to the list of files
        /// to be archived by a call to WriteTar.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_AddDirRootW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_AddDirRootW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string dirPath);

        /// <summary>
        /// This is the same as AddDirRoot, except that
        /// an extracted directory path prefix is specified.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_AddDirRoot2W", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_AddDirRoot2W(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string rootPrefix, [MarshalAs(UnmanagedType.LPWStr)]string rootPath);

        /// <summary>
        /// Adds a file to the list of files to be included in
        /// an archive created by a call to WriteTar.  Each
        /// use of this method adds one file to the set
        /// of files to be archived.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_AddFileW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_AddFileW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);

        /// <summary>
        /// This is the same as AddFile, except that
        /// a different path may be specified within
        /// the .tar.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_AddFile2W", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_AddFile2W(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string filePath, [MarshalAs(UnmanagedType.LPWStr)]string pathWithinTar);

        /// <summary>
        /// Creates a .deb package from the given control and data archives.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_CreateDebW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_CreateDebW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string controlPath, [MarshalAs(UnmanagedType.LPWStr)]string dataPath, [MarshalAs(UnmanagedType.LPWStr)]string debPath);

        /// <summary>
        /// A directory path that was set by calling AddDirRoot.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_getDirRootW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_getDirRootW(System.IntPtr pObj, int index);

        /// <summary>
        /// Scans a tar and returns its XML directory structure. The XML is returned if the
        /// method succeeded, otherwise an empty string is returned. After the call, the XmlListing
        /// property is set to the same value.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_listXmlW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_listXmlW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_ListXmlAsyncW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_ListXmlAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        /// <summary>
        /// Saves the last error (if any) to an XML file.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_SaveLastErrorW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_SaveLastErrorW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);

        /// <summary>
        /// Unlocks the component allowing for the full functionality to be used.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_UnlockComponentW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_UnlockComponentW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string unlockCode);

        /// <summary>
        /// Extracts the files and directories from a .tar.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_UntarW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_UntarW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_UntarAsyncW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_UntarAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        /// <summary>
        /// Extracts the files and directories from a .tar.bz2
        /// file.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_UntarBz2W", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_UntarBz2W(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_UntarBz2AsyncW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_UntarBz2AsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        /// <summary>
        /// Extracts the first file within a tar who's path matches the given matchPattern and
        /// returns its contents.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_UntarFirstMatchingToMemoryW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_UntarFirstMatchingToMemoryW(System.IntPtr pObj, System.IntPtr tarFileBytes, [MarshalAs(UnmanagedType.LPWStr)]string matchPattern, System.IntPtr pRetVal);

        /// <summary>
        /// Untars the contents of a tar held in memory.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_UntarFromMemoryW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_UntarFromMemoryW(System.IntPtr pObj, System.IntPtr tarFileBytes);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_UntarFromMemoryAsyncW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_UntarFromMemoryAsyncW(System.IntPtr pObj, System.IntPtr tarFileBytes);

        /// <summary>
        /// Extracts the files and directories from a .tar.gz
        /// file.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_UntarGzW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_UntarGzW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_UntarGzAsyncW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_UntarGzAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        /// <summary>
        /// Extracts the files and directories from a .tar.Z file.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_UntarZW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_UntarZW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_UntarZAsyncW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_UntarZAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        /// <summary>
        /// Validates the indicated .tar file.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_VerifyTarW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_VerifyTarW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_VerifyTarAsyncW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_VerifyTarAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        /// <summary>
        /// Creates a .tar using the file and directory paths that were previously set by calling AddFile, AddDirRoot, and AddDirRoot2. The
        /// .tar is saved in the given path.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_WriteTarW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_WriteTarW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_WriteTarAsyncW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_WriteTarAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string tarPath);

        /// <summary>
        /// Creates a .tar.bz2 using the file and directory paths that were previously set by calling AddFile, AddDirRoot, and AddDirRoot2. The
        /// .tar is then compressed bz2 and saved in the given path.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_WriteTarBz2W", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_WriteTarBz2W(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string bz2Path);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_WriteTarBz2AsyncW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_WriteTarBz2AsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string bz2Path);

        /// <summary>
        /// Creates a .tar.gz using the file and directory paths that were previously set by calling AddFile, AddDirRoot, and AddDirRoot2. The
        /// .tar is then compress gzipped and saved in the given path.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint = "CkTarU_WriteTarGzW", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        static extern int CkTarU_WriteTarGzW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string gzPath);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_WriteTarGzAsyncW", CharSet = CharSet.Unicode)]
        static extern System.IntPtr CkTarU_WriteTarGzAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string gzPath);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_setFnAbortCheckW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_setFnAbortCheckW(System.IntPtr pObj, AbortCheck delegateFn);
        public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_setFnNextTarFileW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_setFnNextTarFileW(System.IntPtr pObj, NextTarFile delegateFn);
        public delegate void NextTarFile([MarshalAs(UnmanagedType.LPWStr)] string path, [MarshalAs(UnmanagedType.I8)] long fileSize, [MarshalAs(UnmanagedType.Bool)] bool isDirectory, [MarshalAs(UnmanagedType.Bool)] out bool skip);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_setFnPercentDoneW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_setFnPercentDoneW(System.IntPtr pObj, PercentDone delegateFn);
        public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_setFnProgressInfoW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_setFnProgressInfoW(System.IntPtr pObj, ProgressInfo delegateFn);
        public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_setFnTaskIdCompletedW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_setFnTaskIdCompletedW(System.IntPtr pObj, TaskIdCompleted delegateFn);
        public delegate void TaskIdCompleted(int taskId);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkTarU_setFnTextDataW", CharSet = CharSet.Unicode)]
        static extern void CkTarU_setFnTextDataW(System.IntPtr pObj, TextData delegateFn);
        public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);


        /// <summary>
        /// Creates an instance of the Tar object
        /// </summary>
        public Tar()
        {
            m_pObj = CkTarU_Create2W(1);
            m_needDisposal = true;
        }

        public Tar(System.IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
            {
                m_needDisposal = false;
                System.IntPtr tmp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkTarU_DisposeW(tmp);
            }
        }

        ~Tar()
        {
            disposeUnmanaged();
        }

        public System.IntPtr getImpl()
        {
            return m_pObj;
        }


        public void setAbortCheckCb(AbortCheck callbackObj)
        {
            m_abortCheckCb = callbackObj;
            CkTarU_setFnAbortCheckW(m_pObj, callbackObj);
        }


        public void setNextTarFileCb(NextTarFile callbackObj)
        {
            m_nextTarFileCb = callbackObj;
            CkTarU_setFnNextTarFileW(m_pObj, callbackObj);
        }


        public void setPercentDoneCb(PercentDone callbackObj)
        {
            m_percentDoneCb = callbackObj;
            CkTarU_setFnPercentDoneW(m_pObj, callbackObj);
        }


        public void setProgressInfoCb(ProgressInfo callbackObj)
        {
            m_progressInfoCb = callbackObj;
            CkTarU_setFnProgressInfoW(m_pObj, callbackObj);
        }


        public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
        {
            m_taskIdCompletedCb = callbackObj;
            CkTarU_setFnTaskIdCompletedW(m_pObj, callbackObj);
        }


        public void setTextDataCb(TextData callbackObj)
        {
            m_textDataCb = callbackObj;
            CkTarU_setFnTextDataW(m_pObj, callbackObj);
        }

        /// <summary>
        /// A boolean value that controls whether the XML directory structure
        /// of the .tar is retrieved by the Untar method. This is a time-saver in case the
        /// XML directory structure is needed by the application (to avoid a second call to
        /// ListXml). The default value is true.
        /// 
        /// Note: Untar will fail if the XML cannot be retrieved for some reason, so if the XML
        /// is not needed, then it's best to set this property to false.
        /// </summary>
        public bool CaptureXmlListing {
            get { return CkTarU_getCaptureXmlListingW(m_pObj) != 0; }
            set { CkTarU_putCaptureXmlListingW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// The charset to be used when reading and writing tar files.
        /// </summary>
        public string Charset {
            get { return ckFromUni(CkTarU_charsetW(m_pObj)); }
            set { CkTarU_putCharsetW(m_pObj, value); }
        }

        /// <summary>
        /// DebugLogFilePath provides a way for you to get debug information in the
        /// case of a failure or other unexpected behavior. This only needs to be
        /// set once, and does not need to be un-done. That is, you do not need to set it before
        /// each call to Untar and then set it to an empty string afterwards. Just
        /// set it once and forget about it.  No change of behavior results when the
        /// DebugLogFilePath is set. You can turn on the UntarDebugLog at any time.
        /// </summary>
        public string DebugLogFilePath {
            get { return ckFromUni(CkTarU_debugLogFilePathW(m_pObj)); }
            set { CkTarU_putDebugLogFilePathW(m_pObj, value); }
        }

        /// <summary>
        /// Specifies the file permissions to use for directories (in decimal value)
        /// when writing TAR files. For example, 493 = 0755 in octal and 509 = 0775 in octal.
        /// (493 is the decimal equivalent of the octal value 0755 and 509 is the decimal equivalent of the octal value 0775.)
        /// </summary>
        public int DirMode {
            get { return CkTarU_getDirModeW(m_pObj); }
            set { CkTarU_putDirModeW(m_pObj, value); }
        }

        /// <summary>
        /// This property is normally an empty string, and it rarely needs to be changed.
        /// </summary>
        public string DirPrefix {
            get { return ckFromUni(CkTarU_dirPrefixW(m_pObj)); }
            set { CkTarU_putDirPrefixW(m_pObj, value); }
        }

        /// <summary>
        /// Specifies the file permissions to use for files (in decimal value)
        /// when writing TAR files. For example, 420 = 0644 in octal, 493 = 0755 in octal, and 509 = 0775 in octal.
        /// (420 is the decimal equivalent of the octal value 0644. and 493 is the decimal equivalent of the octal value 0755.)
        /// </summary>
        public int FileMode {
            get { return CkTarU_getFileModeW(m_pObj); }
            set { CkTarU_putFileModeW(m_pObj, value); }
        }

        /// <summary>
        /// The group ID to be included with files written to a TAR.
        /// </summary>
        public int GroupId {
            get { return CkTarU_getGroupIdW(m_pObj); }
            set { CkTarU_putGroupIdW(m_pObj, value); }
        }

        /// <summary>
        /// The group name to be included with files written to a TAR.
        /// </summary>
        public string GroupName {
            get { return ckFromUni(CkTarU_groupNameW(m_pObj)); }
            set { CkTarU_putGroupNameW(m_pObj, value); }
        }

        /// <summary>
        /// If HeartbeatMs is non-zero, then the AbortCheck event callback will fire within the
        /// specified number of milliseconds. (This serves as a heartbeat, which is useful
        /// for GUI applications that need to do something (such as update the GUI) from time-to-time.)
        /// </summary>
        public int HeartbeatMs {
            get { return CkTarU_getHeartbeatMsW(m_pObj); }
            set { CkTarU_putHeartbeatMsW(m_pObj, value); }
        }

        /// <summary>
        /// Provides information about the last error that occurred.
        /// </summary>
        public string LastErrorHtml {
            get { return ckFromUni(CkTarU_lastErrorHtmlW(m_pObj)); }
        }

        /// <summary>
        /// Provides information about the last error that occurred.
        /// </summary>
        public string LastErrorText {
            get { return ckFromUni(CkTarU_lastErrorTextW(m_pObj)); }
        }

        /// <summary>
        /// Provides information about the last error that occurred.
        /// </summary>
        public string LastErrorXml {
            get { return ckFromUni(CkTarU_lastErrorXmlW(m_pObj)); }
        }

        /// <summary>
        /// This property is automatically set to true or false after each method call
        /// to indicate if the method call succeeded or not.
        /// </summary>
        public bool LastMethodSuccess {
            get { return CkTarU_getLastMethodSuccessW(m_pObj) != 0; }
            set { CkTarU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// If true, then all matching (such as UntarMatchPattern) will be case sensitive.
        /// It is false by default.
        /// </summary>
        public bool MatchCaseSensitive {
            get { return CkTarU_getMatchCaseSensitiveW(m_pObj) != 0; }
            set { CkTarU_putMatchCaseSensitiveW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// File paths that must contain this work are extracted.
        /// </summary>
        public string MustMatch {
            get { return ckFromUni(CkTarU_mustMatchW(m_pObj)); }
            set { CkTarU_putMustMatchW(m_pObj, value); }
        }

        /// <summary>
        /// File paths that contain this string are not extracted.
        /// </summary>
        public string MustNotMatch {
            get { return ckFromUni(CkTarU_mustNotMatchW(m_pObj)); }
            set { CkTarU_putMustNotMatchW(m_pObj, value); }
        }

        /// <summary>
        /// If no_absolute_paths is set to true, then all absolute paths
        /// are converted to relative paths.
        /// If no_absolute_paths is set to false, file paths are written
        /// to the tar as they are given by the calling application.
        /// The default value of this property is false.
        /// </summary>
        public bool NoAbsolutePaths {
            get { return CkTarU_getNoAbsolutePathsW(m_pObj) != 0; }
            set { CkTarU_putNoAbsolutePathsW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// The number of directory roots set by calling AddDirRoot.
        /// </summary>
        public int NumDirRoots {
            get { return CkTarU_getNumDirRootsW(m_pObj); }
        }

        /// <summary>
        /// The PercentDoneScale can be used to limit the range of the PercentDone event callback.
        /// </summary>
        public int PercentDoneScale {
            get { return CkTarU_getPercentDoneScaleW(m_pObj); }
            set { CkTarU_putPercentDoneScaleW(m_pObj, value); }
        }

        /// <summary>
        /// Specifies the file permissions to use when the executable bit is set.
        /// </summary>
        public int ScriptFileMode {
            get { return CkTarU_getScriptFileModeW(m_pObj); }
            set { CkTarU_putScriptFileModeW(m_pObj, value); }
        }

        /// <summary>
        /// If set to true, any output (normaly written to stdout when the "Verbose" property
        /// is set) is suppressed.
        /// </summary>
        public bool SuppressOutput {
            get { return CkTarU_getSuppressOutputW(m_pObj) != 0; }
            set { CkTarU_putSuppressOutputW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// If true, then patterns used to match untar path are case sensitive;
        /// otherwise they are not case sensitive.
        /// </summary>
        public bool UntarCaseSensitive {
            get { return CkTarU_getUntarCaseSensitiveW(m_pObj) != 0; }
            set { CkTarU_putUntarCaseSensitiveW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// A boolean value that controls whether the Untar creates a log of its activity as it untars. This
        /// log is used for debugging, but it's usually not needed.
        /// </summary>
        public bool UntarDebugLog {
            get { return CkTarU_getUntarDebugLogW(m_pObj) != 0; }
            set { CkTarU_putUntarDebugLogW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// If true, then directory paths are discarded and just the
        /// files extracted on Untar. The default
        /// value of this property is false.
        /// 
        /// This is a work-around solution for .tar files that don't include
        /// an entry for the directory, but only the file.
        /// </summary>
        public bool UntarDiscardPaths {
            get { return CkTarU_getUntarDiscardPathsW(m_pObj) != 0; }
            set { CkTarU_putUntarDiscardPathsW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// If set, the Untar method extracts the .tar into the given
        /// directory.  Otherwise, if this property is not set, the
        /// .tar is extracted into the current working directory of the process.
        /// </summary>
        public string UntarFromDir {
            get { return ckFromUni(CkTarU_untarFromDirW(m_pObj)); }
            set { CkTarU_putUntarFromDirW(m_pObj, value); }
        }

        /// <summary>
        /// A mask pattern used to filter the paths extracted from the .tar. By default this
        /// property is equal to "*", meaning that all paths within the .tar are extracted. To selectively extract certain paths, UntarMatchPattern
        /// can be set to a match pattern.
        /// </summary>
        public string UntarMatchPattern {
            get { return ckFromUni(CkTarU_untarMatchPatternW(m_pObj)); }
            set { CkTarU_putUntarMatchPatternW(m_pObj, value); }
        }

        /// <summary>
        /// The maximum number of files to extract from the .tar.
        /// </summary>
        public int UntarMaxCount {
            get { return CkTarU_getUntarMaxCountW(m_pObj); }
            set { CkTarU_putUntarMaxCountW(m_pObj, value); }
        }

        /// <summary>
        /// The user ID to be included with files written to a TAR.
        /// </summary>
        public int UserId {
            get { return CkTarU_getUserIdW(m_pObj); }
            set { CkTarU_putUserIdW(m_pObj, value); }
        }

        /// <summary>
        /// The user name to be included with files written to a TAR.
        /// </summary>
        public string UserName {
            get { return ckFromUni(CkTarU_userNameW(m_pObj)); }
            set { CkTarU_putUserNameW(m_pObj, value); }
        }

        /// <summary>
        /// If true, then verbose logging will be available to aid in debugging.
        /// </summary>
        public bool VerboseLogging {
            get { return CkTarU_getVerboseLoggingW(m_pObj) != 0; }
            set { CkTarU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
        }

        /// <summary>
        /// Version of the component/library.
        /// </summary>
        public string Version {
            get { return ckFromUni(CkTarU_versionW(m_pObj)); }
        }

        /// <summary>
        /// Specifies the expected format of tar files written.
        /// </summary>
        public string WriteFormat {
            get { return ckFromUni(CkTarU_writeFormatW(m_pObj)); }
            set { CkTarU_putWriteFormatW(m_pObj, value); }
        }

        /// <summary>
        /// XML created by a call to Untar (if the CaptureXmlListing property is set), or a call to ListXml.
        /// </summary>
        public string XmlListing {
            get { return ckFromUni(CkTarU_xmlListingW(m_pObj)); }
            set { CkTarU_putXmlListingW(m_pObj, value); }
        }

        /// <summary>
        /// Adds an entire directory tree to the list of files
        /// to be archived by a call to WriteTar.
        /// </summary>
        public bool AddDirRoot(string dirPath)
        {
            int retval = CkTarU_AddDirRootW(m_pObj, dirPath);
            return (retval != 0);
        }

        /// <summary>
        /// This is the same as AddDirRoot, except that
        /// an extracted directory path prefix is specified.
        /// </summary>
        public bool AddDirRoot2(string rootPrefix, string rootPath)
        {
            int retval = CkTarU_AddDirRoot2W(m_pObj, rootPrefix, rootPath);
            return (retval != 0);
        }

        /// <summary>
        /// Adds a file to the list of files to be included in
        /// an archive created by a call to WriteTar.  Each
        /// use of this method adds one file to the set
        /// of files to be archived.
        /// </summary>
        public bool AddFile(string path)
        {
            int retval = CkTarU_AddFileW(m_pObj, path);
            return (retval != 0) ? true : false;
        }

        /// <summary>
        /// This is the same as AddFile, except that
        /// a different path may be specified within
        /// the .tar.
        /// </summary>
        public bool AddFile2(string filePath, string pathWithinTar)
        {
            int retval = CkTarU_AddFile2W(m_pObj, filePath, pathWithinTar);
            return (retval != 0);
        }


        /// <summary>
        /// Creates a .deb package from the given control and data archives.
        /// </summary>
        public bool CreateDeb(string controlPath, string dataPath, string debPath)
        {
            int retval = CkTarU_CreateDebW(m_pObj, controlPath, dataPath, debPath);
            return (retval != 0);
        }

        /// <summary>
        /// A directory path that was set by calling AddDirRoot.
        /// </summary>
        public string GetDirRoot(int index)
        {
        IntPtr ptr = CkTarU_getDirRootW(m_pObj, index);
        string str = ckFromUni(ptr);
        // Chilkat strings are maintained by the unmanaged side (C/C++ code), so
        // there is never a need to Destroy a returned string.
        return str;
        }

        /// <summary>
        /// Scans a tar and returns its XML directory structure. The XML is returned if the
        /// method succeeded, otherwise an empty string is returned. After the call, the XmlListing
        /// property is set to the same value.
        /// </summary>
        public string ListXml(string tarPath)
        {
        IntPtr ptr = CkTarU_listXmlW(m_pObj, tarPath);
        string str = ckFromUni(ptr);
        // Chilkat strings are maintained by the unmanaged side (C/C++ code), so
        // there is never a need to Destroy a returned string.
        return str;
        }

        public Task ListXmlAsync(string tarPath)
        {
            System.IntPtr retAsync = CkTarU_ListXmlAsyncW(m_pObj, tarPath);
            if (retAsync == System.IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(retAsync);
            }

        }


        /// <summary>
        /// Saves the last error (if any) to an XML file.
        /// </summary>
        public bool SaveLastError(string path)
        {
            int retval = CkTarU_SaveLastErrorW(m_pObj, path);
            return (retval != 0);
        }

        /// <summary>
        /// Unlocks the component allowing for the full functionality to be used.
        /// </summary>
        public bool UnlockComponent(string unlockCode)
        {
            int retval = CkTarU_UnlockComponentW(m_pObj, unlockCode);
            return (retval != 0) ? true : false;
        }

        /// <summary>
        /// Extracts the files and directories from a .tar.
        /// </summary>
        public int Untar(string tarPath)
        {
            int retval = CkTarU_UntarW(m_pObj, tarPath);
            return retval;
        }

        public Task UntarAsync(string tarPath)
        {
            System.IntPtr retAsync = CkTarU_UntarAsyncW(m_pObj, tarPath);
            if (retAsync == System.IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(retAsync);
            }

        }


        /// <summary>
        /// Extracts the files and directories from a .tar.bz2
        /// file.
        /// </summary>
        public bool UntarBz2(string tarPath)
        {
            int retval = CkTarU_UntarBz2W(m_pObj, tarPath);
            return (retval != 0);
        }

        public Task UntarBz2Async(string tarPath)
        {
            System.IntPtr retAsync = CkTarU_UntarBz2AsyncW(m_pObj, tarPath);
            if (retAsync == System.IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(retAsync);
            }

        }


        /// <summary>
        /// Extracts the first file within a tar who's path matches the given matchPattern and
        /// returns its contents.
        /// </summary>
        public byte[] UntarFirstMatchingToMemory(byte[] tarFileBytes, string matchPattern)
        {
            System.IntPtr objOutTarFileBytes = newCkByteData();
            System.IntPtr objTarFileBytes = newCkByteData();
            System.IntPtr tarFileBytesVoidPtr = ckFromBytes(tarFileBytes, objTarFileBytes);

            CkTarU_UntarFirstMatchingToMemoryW(m_pObj, objTarFileBytes, matchPattern, objOutTarFileBytes);
            if (tarFileBytesVoidPtr != System.IntPtr.Zero) {
                Marshal.FreeHGlobal(tarFileBytesVoidPtr);
            }
            disposeCkByteData(objTarFileBytes);
            byte[] retval = ckToBytes(objOutTarFileBytes);
            disposeCkByteData(objOutTarFileBytes);
            
            
            return retval;
        }

        /// <summary>
        /// Untars the contents of a tar held in memory. The return value indicates success/failure.
        /// </summary>
        public int UntarFromMemory(byte[] tarFileBytes)
        {
            System.IntPtr objTarFileBytes = newCkByteData();
            System.IntPtr tarFileBytesVoidPtr = ckFromBytes(tarFileBytes, objTarFileBytes);

            int retval = CkTarU_UntarFromMemoryW(m_pObj, objTarFileBytes);
            if (tarFileBytesVoidPtr != System.IntPtr.Zero) {
                Marshal.FreeHGlobal(tarFileBytesVoidPtr);
            }
            disposeCkByteData(objTarFileBytes);
            
            
            return retval;
        }

        public Task UntarFromMemoryAsync(byte[] tarFileBytes)
        {
            System.IntPtr objTarFileBytes = newCkByteData();
            System.IntPtr tarFileBytesVoidPtr = ckFromBytes(tarFileBytes, objTarFileBytes);

            System.IntPtr retAsync = CkTarU_UntarFromMemoryAsyncW(m_pObj, objTarFileBytes);
            if (tarFileBytesVoidPtr != System.IntPtr.Zero) {
                Marshal.FreeHGlobal(tarFileBytesVoidPtr);
            }
            disposeCkByteData(objTarFileBytes);
            
            if (retAsync == System.IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(retAsync);
            }

        }


        /// <summary>
        /// Extracts the files and directories from a .tar.gz
        /// file.
        /// </summary>
        public bool UntarGz(string tarPath)
        {
            int retval = CkTarU_UntarGzW(m_pObj, tarPath);
            return (retval != 0);
        }

        public Task UntarGzAsync(string tarPath)
        {
            System.IntPtr retAsync = CkTarU_UntarGzAsyncW(m_pObj, tarPath);
            if (retAsync == System.IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(retAsync);
            }

        }


        /// <summary>
        /// Extracts the files and directories from a .tar.Z file.
        /// </summary>
        public bool UntarZ(string tarPath)
        {
            int retval = CkTarU_UntarZW(m_pObj, tarPath);
            return (retval != 0);
        }

        public Task UntarZAsync(string tarPath)
        {
            System.IntPtr retAsync = CkTarU_UntarZAsyncW(m_pObj, tarPath);
            if (retAsync == System.IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(retAsync);
            }

        }


        /// <summary>
        /// Validates the indicated .tar file.
        /// </summary>
        public bool VerifyTar(string tarPath)
        {
            int retval = CkTarU_VerifyTarW(m_pObj, tarPath);
            return (retval != 0);
        }

        public Task VerifyTarAsync(string tarPath)
        {
            System.IntPtr retAsync = CkTarU_VerifyTarAsyncW(m_pObj, tarPath);
            if (retAsync == System.IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(retAsync);
            }

        }


        /// <summary>
        /// Creates a .tar using the file and directory paths that were previously set by calling AddFile, AddDirRoot, and AddDirRoot2. The
        /// .tar is saved in the given path.
        /// </summary>
        public bool WriteTar(string tarPath)
        {
            int retval = CkTarU_WriteTarW(m_pObj, tarPath);
            return (retval != 0);
        }

        public Task WriteTarAsync(string tarPath)
        {
            System.IntPtr retAsync = CkTarU_WriteTarAsyncW(m_pObj, tarPath);
            if (retAsync == System.IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(retAsync);
            }

        }


        /// <summary>
        /// Creates a .tar.bz2 using the file and directory paths that were previously set by calling AddFile, AddDirRoot, and AddDirRoot2. The
        /// .tar is then compressed bz2 and saved in the given path.
        /// </summary>
        public bool WriteTarBz2(string bz2Path)
        {
            int retval = CkTarU_WriteTarBz2W(m_pObj, bz2Path);
            return (retval != 0);
        }

        public Task WriteTarBz2Async(string bz2Path)
        {
            System.IntPtr retAsync = CkTarU_WriteTarBz2AsyncW(m_pObj, bz2Path);
            if (retAsync == System.IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(retAsync);
            }

        }


        /// <summary>
        /// Creates a .tar.gz using the file and directory paths that were previously set by calling AddFile, AddDirRoot, and AddDirRoot2. The
        /// .tar is then compress gzipped and saved in the given path.
        /// </summary>
        public bool WriteTarGz(string gzPath)
        {
            int retval = CkTarU_WriteTarGzW(m_pObj, gzPath);
            return (retval != 0);
        }

        public Task WriteTarGzAsync(string gzPath)
        {
            System.IntPtr retAsync = CkTarU_WriteTarGzAsyncW(m_pObj, gzPath);
            if (retAsync == System.IntPtr.Zero) {
                return null;
            }
            else {
                return new Task(retAsync);
            }

        }

    }
}
