/*
 * Wraps a native directory-tree object behind a managed class by holding one native handle and
 * forwarding every property and method call to an imported native function. Each call passes the
 * handle as its first argument. Integer results are turned into bools, and returned string
 * pointers are converted by the inherited ckFromUni. Strings going in are marshalled as UTF-16.
 * Disposal releases the handle once and then zeroes the field, so later calls pass IntPtr.Zero.
 */
namespace Chilkat {

using System;
using System.Runtime.InteropServices;

	public class DirTree : CkObject 
	{
	/// <summary>
	/// Both constructors set this to true. disposeUnmanaged clears it before releasing the handle,
	/// so a later call, such as the one from the finalizer, skips the native dispose and the handle
	/// is never freed twice.
	/// </summary>
	private bool m_needDisposal;
	/// <summary>
	/// This is the native handle that every imported call receives. It becomes IntPtr.Zero after
	/// disposal.
	/// </summary>
	private IntPtr m_pObj;

	/// <summary>
	/// Every import declares CharSet.Unicode, so string arguments are marshalled as UTF-16. String
	/// results come back as IntPtr rather than string and are converted in the property getters.
	/// </summary>
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDirTreeU_CreateW();
	
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkDirTreeU_DisposeW(IntPtr pObj);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDirTreeU_baseDirW(IntPtr pObj);

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkDirTreeU_putBaseDirW(IntPtr pObj, string newVal);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDirTreeU_debugLogFilePathW(IntPtr pObj);

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkDirTreeU_putDebugLogFilePathW(IntPtr pObj, string newVal);

	

	/// <summary>
	/// Yes/no values cross the boundary as int. The wrappers treat any nonzero value as true.
	/// </summary>
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkDirTreeU_getDoneIteratingW(IntPtr pObj);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkDirTreeU_getFileSize32W(IntPtr pObj);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern long CkDirTreeU_getFileSize64W(IntPtr pObj);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDirTreeU_fullPathW(IntPtr pObj);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDirTreeU_fullUncPathW(IntPtr pObj);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkDirTreeU_getIsDirectoryW(IntPtr pObj);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDirTreeU_lastErrorHtmlW(IntPtr pObj);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDirTreeU_lastErrorTextW(IntPtr pObj);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDirTreeU_lastErrorXmlW(IntPtr pObj);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkDirTreeU_getLastMethodSuccessW(IntPtr pObj);

	/// <summary>
	/// Bool values are sent to the native side as 1 or 0, because these setters take an int.
	/// </summary>
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkDirTreeU_putLastMethodSuccessW(IntPtr pObj, int newVal);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkDirTreeU_getRecurseW(IntPtr pObj);

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkDirTreeU_putRecurseW(IntPtr pObj, int newVal);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDirTreeU_relativePathW(IntPtr pObj);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkDirTreeU_getVerboseLoggingW(IntPtr pObj);

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkDirTreeU_putVerboseLoggingW(IntPtr pObj, int newVal);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkDirTreeU_versionW(IntPtr pObj);

	

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkDirTreeU_AdvancePositionW(IntPtr pObj);

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkDirTreeU_BeginIterateW(IntPtr pObj);

	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkDirTreeU_SaveLastErrorW(IntPtr pObj, string path);


		// Default constructor
		public DirTree()
			{
			m_pObj = CkDirTreeU_CreateW();
			m_needDisposal = true;
			}

		// Create from an incoming C++ ptr.
		public DirTree(IntPtr p)
			{
			m_pObj = p;
			m_needDisposal = true;
			}


		/// <summary>
		/// The flag is cleared and the field zeroed before the native dispose call. The wrapper
		/// therefore never keeps a handle that has already been released, even though the native
		/// call runs last.
		/// </summary>
		protected override void disposeUnmanaged()
			{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkDirTreeU_DisposeW(tmp);
				}
			}
		/// <summary>
		/// The finalizer reuses the guarded release, so it does nothing if disposeUnmanaged has
		/// already run.
		/// </summary>
		~DirTree()
			{
			disposeUnmanaged();
			}

		/// <summary>
		/// Returns the raw handle without passing ownership. After disposal this is IntPtr.Zero.
		/// </summary>
		public IntPtr getImpl()
			{
			return m_pObj;
			}

	
		public string BaseDir {
			get { return ckFromUni(CkDirTreeU_baseDirW(m_pObj)); }
			set { CkDirTreeU_putBaseDirW(m_pObj,value); }
			}


		public string DebugLogFilePath {
			get { return ckFromUni(CkDirTreeU_debugLogFilePathW(m_pObj)); }
			set { CkDirTreeU_putDebugLogFilePathW(m_pObj,value); }
			}


		public bool DoneIterating {
			// For example, a native 0 gives false, and 1 or 2 both give true.
			get { return CkDirTreeU_getDoneIteratingW(m_pObj) != 0; }
			}


		public int FileSize32 {
			get { return CkDirTreeU_getFileSize32W(m_pObj); }
			}


		public long FileSize64 {
			get { return CkDirTreeU_getFileSize64W(m_pObj); }
			}


		public string FullPath {
			get { return ckFromUni(CkDirTreeU_fullPathW(m_pObj)); }
			}


		public string FullUncPath {
			get { return ckFromUni(CkDirTreeU_fullUncPathW(m_pObj)); }
			}


		public bool IsDirectory {
			get { return CkDirTreeU_getIsDirectoryW(m_pObj) != 0; }
			}


		public string LastErrorHtml {
			get { return ckFromUni(CkDirTreeU_lastErrorHtmlW(m_pObj)); }
			}


		public string LastErrorText {
			get { return ckFromUni(CkDirTreeU_lastErrorTextW(m_pObj)); }
			}


		public string LastErrorXml {
			get { return ckFromUni(CkDirTreeU_lastErrorXmlW(m_pObj)); }
			}


		public bool LastMethodSuccess {
			get { return CkDirTreeU_getLastMethodSuccessW(m_pObj) != 0; }
			// For example, setting true sends 1 and setting false sends 0.
			set { CkDirTreeU_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
			}

			
	
		public bool Recurse {
			get { return CkDirTreeU_getRecurseW(m_pObj) != 0; }
			set { CkDirTreeU_putRecurseW(m_pObj,value ? 1 : 0); }
			}

			
	
		public string RelativePath {
			get { return ckFromUni(CkDirTreeU_relativePathW(m_pObj)); }
			}

			
	
		public bool VerboseLogging {
			get { return CkDirTreeU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkDirTreeU_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
			}


		public string Version {
			get { return ckFromUni(CkDirTreeU_versionW(m_pObj)); }
			}

	
		// method AdvancePosition
		public bool AdvancePosition()
			{
			
			// The native int is mapped to a bool: 0 gives false and every other value gives true.
			// BeginIterate and SaveLastError map their results the same way.
			int retVal = CkDirTreeU_AdvancePositionW(m_pObj);
			return (retVal == 0) ? false : true;
			}

		// method BeginIterate
		public bool BeginIterate()
			{
			
			int retVal = CkDirTreeU_BeginIterateW(m_pObj);
			return (retVal == 0) ? false : true;
			}

		// method SaveLastError
		public bool SaveLastError(string path)
			{
			
			// path is passed through unchanged and marshalled as UTF-16 by the Unicode import.
			int retVal = CkDirTreeU_SaveLastErrorW(m_pObj, path);
			return (retVal == 0) ? false : true;
			}
		}

}
