/*
 * Exposes two native objects, a CSV table and the Dh object, to managed code by keeping one opaque
 * handle per instance and forwarding each property and public method to a P/Invoke function in the
 * chilkatMono-9_5_0 library. Each wrapper creates or adopts its handle in a constructor, passes it
 * as the first argument of each extern call that takes one, and releases it once from
 * disposeUnmanaged or the finalizer. Native int results become bool by testing for nonzero, and
 * managed bool arguments go out as 1 or 0. Strings go in as UTF-16, and text comes back as a
 * pointer that the inherited ckFromUni turns into a managed string. The two classes share no
 * fields or state.
 */
using System;
using System.Runtime.InteropServices;


namespace Chilkat {
    /// <summary>
    /// Owns one native CSV object through m_pObj. Each property and method except getImpl is a thin
    /// call to its matching extern, with only bool and string conversion added on the managed side.
    /// </summary>
    public class Csv : CkObject {
        /// <summary>
        /// True while this wrapper still owns a live handle. disposeUnmanaged clears it, so the
        /// native dispose runs at most once per wrapper.
        /// </summary>
        private bool m_needDisposal;
        /// <summary>
        /// Opaque native handle that becomes IntPtr.Zero after disposal. Any member used after that
        /// passes zero to the native function.
        /// </summary>
        private IntPtr m_pObj;

        /// <summary>
        /// CharSet.Unicode together with LPWStr on string parameters sends text as UTF-16.
        /// Functions that produce text are declared to return IntPtr rather than string, so the
        /// marshaller takes no ownership of the native buffer, and ckFromUni does the conversion.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_CreateW();
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_DisposeW(IntPtr pObj);
        /// <summary>
        /// Native booleans travel as ints in both directions: the get functions return nonzero for
        /// true, and the put functions are handed 1 or 0.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getAutoTrimW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putAutoTrimW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getCrlfW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putCrlfW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_debugLogFilePathW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_delimiterW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putDelimiterW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getEscapeBackslashW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putEscapeBackslashW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getHasColumnNamesW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putHasColumnNamesW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_lastErrorTextW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_lastErrorXmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getNumColumnsW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getNumRowsW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkCsvU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_versionW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_DeleteColumnW(IntPtr pObj, int index);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_DeleteColumnByNameW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string columnName);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_DeleteRowW(IntPtr pObj, int index);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_getCellW(IntPtr pObj, int row, int col);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_getCellByNameW(IntPtr pObj, int rowIndex, [MarshalAs(UnmanagedType.LPWStr)]string columnName);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_getColumnNameW(IntPtr pObj, int index);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_GetIndexW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string columnName);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_GetNumColsW(IntPtr pObj, int row);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_LoadFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_LoadFile2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string filename, [MarshalAs(UnmanagedType.LPWStr)]string charset);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_LoadFromStringW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string csvData);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_RowMatchesW(IntPtr pObj, int rowIndex, [MarshalAs(UnmanagedType.LPWStr)]string matchPattern, int caseSensitive);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SaveFileW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SaveFile2W(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string filename, [MarshalAs(UnmanagedType.LPWStr)]string charset);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkCsvU_saveToStringW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SetCellW(IntPtr pObj, int row, int col, [MarshalAs(UnmanagedType.LPWStr)]string content);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SetCellByNameW(IntPtr pObj, int rowIndex, [MarshalAs(UnmanagedType.LPWStr)]string columnName, [MarshalAs(UnmanagedType.LPWStr)]string contentStr);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SetColumnNameW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string columnName);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkCsvU_SortByColumnW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string columnName, int ascending, int caseSensitive);


		// Constructor
		public Csv()
			{
			// Creates a fresh native object that this wrapper owns and must release.
			m_pObj = CkCsvU_CreateW();
			m_needDisposal = true;
			}

		/// <summary>
		/// Adopts an existing handle and takes ownership of it. Because m_needDisposal is set,
		/// disposing or finalizing this wrapper releases p, so no other code should release the
		/// same pointer afterwards.
		/// </summary>
		public Csv(IntPtr p)
			{
			m_pObj = p;
			m_needDisposal = true;
			}

		protected override void disposeUnmanaged()
			{
			// Guards against a second release. For example, if the finalizer runs after an earlier
			// call, it sees false here and does nothing.
			if (m_needDisposal)
				{
				// The handle is copied out, and the field and flag are cleared before the native
				// release. The wrapper is therefore already marked as disposed when
				// CkCsvU_DisposeW runs.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				m_needDisposal = false;
				CkCsvU_DisposeW(tmp);
				}
			}

		/// <summary>
		/// Releases the native object if the wrapper was never disposed explicitly. It runs on the
		/// finalizer thread and does nothing beyond calling disposeUnmanaged.
		/// </summary>
		~Csv()
			{
			disposeUnmanaged();
			}

		/// <summary>
		/// Hands out the raw handle without transferring ownership. It reads IntPtr.Zero once the
		/// wrapper has been disposed.
		/// </summary>
		public IntPtr getImpl()
			{
			return m_pObj;
			}

		// AutoTrim
		public bool AutoTrim {
			get { return CkCsvU_getAutoTrimW(m_pObj) != 0; }
			set { CkCsvU_putAutoTrimW(m_pObj,value ? 1 : 0); }
			}

		// Crlf
		public bool Crlf {
			get { return CkCsvU_getCrlfW(m_pObj) != 0; }
			set { CkCsvU_putCrlfW(m_pObj,value ? 1 : 0); }
			}

		// DebugLogFilePath
		public string DebugLogFilePath {
			get { return ckFromUni(CkCsvU_debugLogFilePathW(m_pObj)); }
			set { CkCsvU_putDebugLogFilePathW(m_pObj, value); }
			}

		// Delimiter
		public string Delimiter {
			get { return ckFromUni(CkCsvU_delimiterW(m_pObj)); }
			set { CkCsvU_putDelimiterW(m_pObj, value); }
			}

		// EscapeBackslash
		public bool EscapeBackslash {
			get { return CkCsvU_getEscapeBackslashW(m_pObj) != 0; }
			set { CkCsvU_putEscapeBackslashW(m_pObj,value ? 1 : 0); }
			}

		// HasColumnNames
		public bool HasColumnNames {
			get { return CkCsvU_getHasColumnNamesW(m_pObj) != 0; }
			set { CkCsvU_putHasColumnNamesW(m_pObj,value ? 1 : 0); }
			}

		// LastErrorHtml
		public string LastErrorHtml {
			get { return ckFromUni(CkCsvU_lastErrorHtmlW(m_pObj)); }
			}

		// LastErrorText
		public string LastErrorText {
			get { return ckFromUni(CkCsvU_lastErrorTextW(m_pObj)); }
			}

		// LastErrorXml
		public string LastErrorXml {
			get { return ckFromUni(CkCsvU_lastErrorXmlW(m_pObj)); }
			}

		// LastMethodSuccess
		public bool LastMethodSuccess {
			// Unlike the other status properties, this one has a setter, which writes the native
			// flag directly as 1 or 0.
			get { return CkCsvU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkCsvU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
			}

		// NumColumns
		public int NumColumns {
			// Takes no row index, unlike GetNumCols, which asks about one given row.
			get { return CkCsvU_getNumColumnsW(m_pObj); }
			}

		// NumRows
		public int NumRows {
			get { return CkCsvU_getNumRowsW(m_pObj); }
			}

		// VerboseLogging
		public bool VerboseLogging {
			get { return CkCsvU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkCsvU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
			}

		// Version
		public string Version {
			get { return ckFromUni(CkCsvU_versionW(m_pObj)); }
			}



		// DeleteColumn
		public bool DeleteColumn(int index)
			{
			// No range check is made on the managed side. An out-of-range index surfaces only as a
			// zero native status, which maps to false.
			int retVal = CkCsvU_DeleteColumnW(m_pObj, index);
			return (retVal != 0);
			}

		// DeleteColumnByName
		public bool DeleteColumnByName(string columnName)
			{
			int retVal = CkCsvU_DeleteColumnByNameW(m_pObj, columnName);
			return (retVal != 0);
			}

		// DeleteRow
		public bool DeleteRow(int index)
			{
			int retVal = CkCsvU_DeleteRowW(m_pObj, index);
			return (retVal != 0);
			}

		// GetCell
		public string GetCell(int row, int col)
			{
			// Row and column go straight to native code without validation, and whatever pointer
			// comes back is passed to ckFromUni unchanged.
			IntPtr ptr = CkCsvU_getCellW(m_pObj, row, col);
			return ckFromUni(ptr);
			}

		// GetCellByName
		public string GetCellByName(int rowIndex, string columnName)
			{
			// The column is chosen by name rather than position. The name is sent as UTF-16
			// exactly as given, with no trimming or case folding here.
			IntPtr ptr = CkCsvU_getCellByNameW(m_pObj, rowIndex, columnName);
			return ckFromUni(ptr);
			}

		// GetColumnName
		public string GetColumnName(int index)
			{
			// Reads the name at a position. SetColumnName writes at the same kind of index, and
			// GetIndex maps a name back to a position.
			IntPtr ptr = CkCsvU_getColumnNameW(m_pObj, index);
			return ckFromUni(ptr);
			}

		// GetIndex
		public int GetIndex(string columnName)
			{
			// The native int is returned as is, with no mapping to bool. Any sentinel the native
			// side uses for an unknown name therefore reaches the caller unchanged.
			int retVal = CkCsvU_GetIndexW(m_pObj, columnName);
			return retVal;
			}

		// GetNumCols
		public int GetNumCols(int row)
			{
			// The row index is forwarded and the native count returned untouched. Nothing here
			// relates this value to NumColumns.
			int retVal = CkCsvU_GetNumColsW(m_pObj, row);
			return retVal;
			}

		// LoadFile
		public bool LoadFile(string path)
			{
			// Returns true on a nonzero native status. The loaded data then feeds NumRows,
			// NumColumns and the cell accessors, which all read the same native object.
			int retVal = CkCsvU_LoadFileW(m_pObj, path);
			return (retVal != 0);
			}

		// LoadFile2
		public bool LoadFile2(string filename, string charset)
			{
			// Differs from LoadFile only in passing a charset name string through to native code.
			// The name is not interpreted or checked here.
			int retVal = CkCsvU_LoadFile2W(m_pObj, filename, charset);
			return (retVal != 0);
			}

		// LoadFromString
		public bool LoadFromString(string csvData)
			{
			// Loads from an in-memory string rather than a path. SaveToString is the matching call
			// in the other direction.
			int retVal = CkCsvU_LoadFromStringW(m_pObj, csvData);
			return (retVal != 0);
			}

		// RowMatches
		public bool RowMatches(int rowIndex, string matchPattern, bool caseSensitive)
			{
			// caseSensitive is encoded as 1 or 0, and the pattern string is passed verbatim as
			// UTF-16.
			int retVal = CkCsvU_RowMatchesW(m_pObj, rowIndex, matchPattern, caseSensitive ? 1 : 0);
			return (retVal != 0);
			}

		// SaveFile
		public bool SaveFile(string path)
			{
			// Writes the native table to a path. The bool comes from a nonzero status test, like
			// the other save calls.
			int retVal = CkCsvU_SaveFileW(m_pObj, path);
			return (retVal != 0);
			}

		// SaveFile2
		public bool SaveFile2(string filename, string charset)
			{
			int retVal = CkCsvU_SaveFile2W(m_pObj, filename, charset);
			return (retVal != 0);
			}

		// SaveLastError
		public bool SaveLastError(string path)
			{
			// Sends only the path to native code. The content written is whatever the native
			// object holds as its last error.
			int retVal = CkCsvU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
			}

		// SaveToString
		public string SaveToString()
			{
			// Returns the native text through ckFromUni. Nothing on the managed side inspects or
			// caches the result.
			IntPtr ptr = CkCsvU_saveToStringW(m_pObj);
			return ckFromUni(ptr);
			}

		// SetCell
		public bool SetCell(int row, int col, string content)
			{
			// The row, column and content are forwarded unchanged. Whether out-of-range positions
			// grow the table is left entirely to native code.
			int retVal = CkCsvU_SetCellW(m_pObj, row, col, content);
			return (retVal != 0);
			}

		// SetCellByName
		public bool SetCellByName(int rowIndex, string columnName, string contentStr)
			{
			int retVal = CkCsvU_SetCellByNameW(m_pObj, rowIndex, columnName, contentStr);
			return (retVal != 0);
			}

		// SetColumnName
		public bool SetColumnName(int index, string columnName)
			{
			int retVal = CkCsvU_SetColumnNameW(m_pObj, index, columnName);
			return (retVal != 0);
			}

		// SortByColumn
		public bool SortByColumn(string columnName, bool ascending, bool caseSensitive)
			{
			// Both flags are converted separately, in the order ascending then caseSensitive, to
			// match the extern's parameter order. Swapping them would still compile, because both
			// are plain ints.
			int retVal = CkCsvU_SortByColumnW(m_pObj, columnName, ascending ? 1 : 0, caseSensitive ? 1 : 0);
			return (retVal != 0);
			}


		}
	}

namespace Chilkat {

    /// <summary>
    /// Same ownership pattern as Csv, with its own handle and dispose function. Disposing one
    /// wrapper has no effect on the other.
    /// </summary>
    public class Dh : CkObject {
        /// <summary>
        /// Ownership flag with the same meaning as in Csv. It is cleared before CkDhU_DisposeW
        /// runs, so the release happens once.
        /// </summary>
        private bool m_needDisposal;
        private IntPtr m_pObj;

        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_CreateW();
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkDhU_DisposeW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_debugLogFilePathW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkDhU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_getGW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_lastErrorHtmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_lastErrorTextW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_lastErrorXmlW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_getLastMethodSuccessW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkDhU_putLastMethodSuccessW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_pW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_getVerboseLoggingW(IntPtr pObj);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkDhU_putVerboseLoggingW(IntPtr pObj, int newVal);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_versionW(IntPtr pObj);
        /// <summary>
        /// Declared to return a text pointer that CreateE converts. numBits is passed as a plain
        /// int.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_createEW(IntPtr pObj, int numBits);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern IntPtr CkDhU_findKW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string E);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_GenPGW(IntPtr pObj, int numBits, int G);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_SetPGW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string p, int g);
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern int CkDhU_UnlockComponentW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string unlockCode);
        /// <summary>
        /// Declared void, so UseKnownPrime gets no status back from this call.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
        private static extern void CkDhU_UseKnownPrimeW(IntPtr pObj, int index);


		// Constructor
		public Dh()
			{
			m_pObj = CkDhU_CreateW();
			m_needDisposal = true;
			}

		/// <summary>
		/// Takes ownership of p, exactly as the Csv constructor that adopts a handle does.
		/// </summary>
		public Dh(IntPtr p)
			{
			m_pObj = p;
			m_needDisposal = true;
			}

		/// <summary>
		/// Clears the field and flag before releasing. A repeated call, including one from the
		/// finalizer, then finds m_needDisposal false and skips the release.
		/// </summary>
		protected override void disposeUnmanaged()
			{
			if (m_needDisposal)
				{
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				m_needDisposal = false;
				CkDhU_DisposeW(tmp);
				}
			}

		/// <summary>
		/// Releases the handle if the wrapper was never disposed explicitly.
		/// </summary>
		~Dh()
			{
			disposeUnmanaged();
			}

		/// <summary>
		/// Returns the raw handle without giving up ownership. It is IntPtr.Zero after disposal.
		/// </summary>
		public IntPtr getImpl()
			{
			return m_pObj;
			}

		// DebugLogFilePath
		public string DebugLogFilePath {
			get { return ckFromUni(CkDhU_debugLogFilePathW(m_pObj)); }
			set { CkDhU_putDebugLogFilePathW(m_pObj, value); }
			}

		// G
		public int G {
			// Read-only here, because no put function for it is declared. It comes back as a plain
			// int, unlike P.
			get { return CkDhU_getGW(m_pObj); }
			}

		// LastErrorHtml
		public string LastErrorHtml {
			get { return ckFromUni(CkDhU_lastErrorHtmlW(m_pObj)); }
			}

		// LastErrorText
		public string LastErrorText {
			get { return ckFromUni(CkDhU_lastErrorTextW(m_pObj)); }
			}

		// LastErrorXml
		public string LastErrorXml {
			get { return ckFromUni(CkDhU_lastErrorXmlW(m_pObj)); }
			}

		// LastMethodSuccess
		public bool LastMethodSuccess {
			get { return CkDhU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkDhU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
			}

		// P
		public string P {
			// Comes back as text rather than a number. This matches the string p parameter of
			// SetPG, while G and the g parameter are ints.
			get { return ckFromUni(CkDhU_pW(m_pObj)); }
			}

		// VerboseLogging
		public bool VerboseLogging {
			get { return CkDhU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkDhU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
			}

		// Version
		public string Version {
			get { return ckFromUni(CkDhU_versionW(m_pObj)); }
			}



		// CreateE
		public string CreateE(int numBits)
			{
			// numBits is forwarded unchanged, and the native result is returned as text through
			// ckFromUni.
			IntPtr ptr = CkDhU_createEW(m_pObj, numBits);
			return ckFromUni(ptr);
			}

		// FindK
		public string FindK(string E)
			{
			// Sends E as UTF-16 and returns the native result as text. No validation of E happens
			// on the managed side.
			IntPtr ptr = CkDhU_findKW(m_pObj, E);
			return ckFromUni(ptr);
			}

		// GenPG
		public bool GenPG(int numBits, int G)
			{
			// The parameter G shadows the G property inside this method, so the argument is sent,
			// not the current property value.
			int retVal = CkDhU_GenPGW(m_pObj, numBits, G);
			return (retVal != 0);
			}

		// SaveLastError
		public bool SaveLastError(string path)
			{
			int retVal = CkDhU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
			}

		// SetPG
		public bool SetPG(string p, int g)
			{
			// p goes out as a UTF-16 string and g as an int. The bool result is the usual nonzero
			// test.
			int retVal = CkDhU_SetPGW(m_pObj, p, g);
			return (retVal != 0);
			}

		// UnlockComponent
		public bool UnlockComponent(string unlockCode)
			{
			// Forwards the code unchanged and reports true on a nonzero native status.
			int retVal = CkDhU_UnlockComponentW(m_pObj, unlockCode);
			return (retVal != 0);
			}

		// UseKnownPrime
		public void UseKnownPrime(int index)
			{
			// Returns nothing, so an unusable index produces no result value from this method.
			CkDhU_UseKnownPrimeW(m_pObj, index);
			}


		}
	}
