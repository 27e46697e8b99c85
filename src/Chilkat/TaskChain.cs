using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// A TaskChain is a sequence tasks that are run one after the other.
	/// </summary>
	public class TaskChain : CkObject
	{
		/// <summary>
		/// True only while this wrapper owns m_pObj and has not released it. It goes from true to
		/// false once and never back.
		/// </summary>
		private bool m_needDisposal;
		private IntPtr m_pObj;

		/// <summary>
		/// Every entry point here resolves against this one native library name, so the name must
		/// match the binary shipped with the application. CharSet.Unicode marshals string arguments
		/// as UTF-16 to the W functions.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_CreateW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_CreateW();
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_DisposeW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskChainU_DisposeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_debugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_debugLogFilePathW(IntPtr pObj);
		/// <summary>
		/// The managed string is marshalled as UTF-16 for the duration of the call only.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskChainU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_getFinishedW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_getFinishedW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_getHeartbeatMsW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_getHeartbeatMsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_putHeartbeatMsW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskChainU_putHeartbeatMsW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_getInertW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_getInertW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_lastErrorTextW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_lastErrorXmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_lastErrorXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskChainU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_getLiveW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_getLiveW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_getNumTasksW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_getNumTasksW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_statusW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_statusW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_getStatusIntW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_getStatusIntW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_getStopOnFailedTaskW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_getStopOnFailedTaskW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_putStopOnFailedTaskW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskChainU_putStopOnFailedTaskW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskChainU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_versionW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_versionW(IntPtr pObj);
		/// <summary>
		/// The task is passed by its raw native handle, as obtained from getImpl.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_AppendW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_AppendW(IntPtr pObj, IntPtr task);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_CancelW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_CancelW(IntPtr pObj);
		/// <summary>
		/// This returns a native pointer that the caller wraps. Zero signals failure.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_GetTaskW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTaskChainU_GetTaskW(IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_RunW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_RunW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_RunSynchronouslyW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_RunSynchronouslyW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_SaveLastErrorW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_SleepMsW", CharSet = CharSet.Unicode)]
		private static extern void CkTaskChainU_SleepMsW(IntPtr pObj, int numMs);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTaskChainU_WaitW", CharSet = CharSet.Unicode)]
		private static extern int CkTaskChainU_WaitW(IntPtr pObj, int maxWaitMs);

		public TaskChain()
		{
			// The wrapper owns the native object created here and releases it in disposeUnmanaged.
			m_pObj = CkTaskChainU_CreateW();
			m_needDisposal = true;
			
		}
		
		// The finalizer will be called by the .NET runtime's garbage collection
		// periodically when it determines this C# object is no longer in use by the application.
		~TaskChain()
		{
			// The finalizer runs on the garbage collector's thread at an unpredictable time. The
			// guard in disposeUnmanaged makes it a no-op if the object was already released.
			disposeUnmanaged();

		}

		// Constructor used when a native method returns a pointer
		// to a native class instance.
		public TaskChain(IntPtr p)
		{
			// The wrapper takes ownership of the pointer it is given. A pointer wrapped twice, or
			// released elsewhere, would be disposed more than once.
			m_pObj = p;
			// This matches the parameterless constructor: the finalizer will release a handle that
			// came from a native method.
			m_needDisposal = true;
		}



		// Called in finalizers to dispose of unmanaged C++ resources created by the constructors.
		protected override void disposeUnmanaged()
		{
			// The flag is cleared and the field zeroed before the native dispose call, so a second
			// call (an explicit dispose followed by the finalizer, or the reverse) frees the
			// native object once only. After this runs, every member here passes a zero handle to
			// the native library.
			if (m_needDisposal) {
				m_needDisposal = false;
				// The handle is copied out first so the field already reads zero while the native
				// object is released.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkTaskChainU_DisposeW(tmp);
			}

		}

		/// <summary>
		/// This returns the raw native handle without transferring ownership. It is only valid
		/// while this wrapper is alive and not disposed, and it is zero afterwards.
		/// </summary>
		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// Absolute path to the file for logging.
		/// </summary>
		public string DebugLogFilePath {
			get {
				// The native getter returns a pointer to a wide string rather than a marshalled
				// string. The base-class helper ckFromUni turns it into a managed string.
				return ckFromUni(CkTaskChainU_debugLogFilePathW(m_pObj));
			}
			set {
				CkTaskChainU_putDebugLogFilePathW(m_pObj,value);

			}
		}

		/// <summary>
		/// Will be true if the TaskChain is finished running or has been canceled.
		/// </summary>
		public bool Finished {
			get {
				// The native side reports booleans as int. Any nonzero value counts as true, not
				// just 1.
				return (CkTaskChainU_getFinishedW(m_pObj) == 0) ? false : true;

			}
		}

		/// <summary>
		/// The heartbeat in milliseconds. This is the frequency at which progress is reported to the application.
		/// </summary>
		public Int32 HeartbeatMs {
			get {
				return CkTaskChainU_getHeartbeatMsW(m_pObj);
			}
			set {
				// The value is passed through unchecked, so any range rules are left to the native
				// side.
				CkTaskChainU_putHeartbeatMsW(m_pObj,value);

			}
		}

		/// <summary>
		/// Indicates whether the TaskChain is inert.
		/// </summary>
		public bool Inert {
			get {
				return (CkTaskChainU_getInertW(m_pObj) == 0) ? false : true;

			}
		}

		/// <summary>
		/// Provides additional information about the failure. This property is automatically reset to the empty string
		/// at the start of most method calls.
		/// Provides more detailed information about the last method call if it failed.
		/// This property is automatically reset to the empty string at the start of most methods.
		/// 
		/// Wenn eine Methode vorher fehlschlägt, liefert die LastErrorHtml den aktuellen Flehler im HTML-Format.Diese Property wird bei jedem neuen Aufruf auf "" gesetzt.
		/// 
		/// Se il metodo precedente è fallito, LastErrorHtml ritorna un messaggio di errore in formato HTML.
		///  Il valore di queste proprietà viene automaticamente re-impostato a stringa vuota all'inizio di ogni metodo.
		/// 
		/// このプロパティは、前回のメソッド呼び出しが失敗した場合、その失敗に関する追加情報を提供します。
		/// このプロパティの値は、ほとんどのメソッドの呼び出し開始時に自動的に空文字列にリセットされます。
		/// 
		/// 如果先前的方法失敗，LastErrorHtml 提供HTML格式的錯誤信息。
		/// 這個屬性的值在任何方法被調用的一開始便會被自動置空
		/// 
		/// 如果先前的方法失败，LastErrorHtml 提供HTML格式的错误信息。
		/// 这个属性的值在任何方法被调用的一开始便会被自动置空
		/// 
		/// Se o método anterior falhou, LastErrorHtml contém a informação detalahda sobre a falha, em formato HTML.
		/// </summary>
		public string LastErrorHtml {
			get {
				return ckFromUni(CkTaskChainU_lastErrorHtmlW(m_pObj));
			}
		}

		/// <summary>
		/// Provides additional information about the failure. This property is automatically reset to the empty string
		/// at the start of most method calls.
		/// Provides more detailed information about the last method call if it failed.
		/// This property is automatically reset to the empty string at the start of most methods.
		/// 
		/// Wenn eine Methode vorher fehlschlägt, liefert die LastErrorText den aktuellen Flehler im naturalsprachigen Format.Diese Property wird bei jedem neuen Aufruf auf "" gesetzt.
		/// 
		/// Se il metodo precedente è fallito, LastErrorText ritorna un messaggio di errore in linguaggio naturale. 
		/// Il valore di queste proprietà viene automaticamente re-impostato a stringa vuota all'inizio di ogni metodo.
		/// 
		/// このプロパティは、前回のメソッド呼び出しが失敗した場合、その失敗に関する追加情報を提供します。
		/// このプロパティの値は、ほとんどのメソッドの呼び出し開始時に自動的に空文字列にリセットされます。
		/// 
		/// 如果先前的方法失敗，LastErrorText 提供自然語言格式的錯誤信息。
		/// 這個屬性的值在任何方法被調用的一開始便會被自動置空
		/// 
		/// 如果先前的方法失败，LastErrorText 提供自然语言格式的错误信息。
		/// 这个属性的值在任何方法被调用的一开始便会被自动置空
		/// </summary>
		public string LastErrorText {
			get {
				return ckFromUni(CkTaskChainU_lastErrorTextW(m_pObj));
			}
		}

		/// <summary>
		/// Provides additional information about the failure. This property is automatically reset to the empty string
		/// at the start of most method calls.
		/// Provides more detailed information about the last method call if it failed.
		/// This property is automatically reset to the empty string at the start of most methods.
		/// 
		/// Wenn eine Methode vorher fehlschlägt, liefert die LastErrorXml den aktuellen Flehler im XML-Format.Diese Property wird bei jedem neuen Aufruf auf "" gesetzt.
		/// 
		/// Se il metodo precedente è fallito, LastErrorXml ritorna un messaggio di errore in formato XML.
		/// Il valore di queste proprietà viene automaticamente re-impostato a stringa vuota all'inizio di ogni metodo.
		/// 
		/// このプロパティは、前回のメソッド呼び出しが失敗した場合、その失敗に関する追加情報を提供します。
		/// このプロパティの値は、ほとんどのメソッドの呼び出し開始時に自動的に空文字列にリセットされます。
		/// 
		/// 如果先前的方法失敗，LastErrorXml 提供XML格式的錯誤信息。
		/// 這個屬性的值在任何方法被調用的一開始便會被自動置空
		/// 
		/// 如果先前的方法失败，LastErrorXml 提供XML格式的错误信息。
		/// 这个属性的值在任何方法被调用的一开始便会被自动置空
		/// 
		/// Se o método anterior falhou, LastErrorXml contém a informação detalahda sobre a falha, em formato XML.
		/// </summary>
		public string LastErrorXml {
			get {
				return ckFromUni(CkTaskChainU_lastErrorXmlW(m_pObj));
			}
		}

		/// <summary>
		/// This property is automatically set to false when an object is instantiated.
		/// Each time a method is called, LastMethodSuccess is set to true if the method succeeded, or false if the
		/// method failed. Note: Some methods are void and do not change the value of this property. Methods that return
		/// a boolean indicate success/failure via the return value. Methods that return an integer, string, or object reference indicate
		/// failure by their return value. For these methods, LastMethodSuccess will be changed so that the caller can check for success without
		/// inspecting the return value.
		/// Applications should check the return value or the LastMethodSuccess property after each method call to determine if the called method
		/// succeeded or failed. If the method failed, further information is available via the LastError* properties.
		/// 
		/// Le propriété LastMethodSuccess est automatiquement mis à faux lorsqu’un objet est instancié.
		///  Chaque fois qu’une méthode est appelée, LastMethodSuccess est mise à jour pour indiquer si la méthode a été un succès ou un échec.
		///  Note: Certaines méthodes sont vides et ne changent pas la valeur de cette propriété. Les méthodes qui retournent un booléen indiquent si elles se sont terminées avec succès ou en erreur via leur valeur de retour.
		///  Les méthodes qui retournent un entier, une chaîne de caractères ou une référence à un objet indiquent l’echec via leur valeur de retour.
		///  Pour ces méthodes, LastMethodSuccess sera modifiée de façon à ce que l’appelant puisse vérifier la valeur de la valeur de retour sans avoir à l’interroger.
		/// 
		/// A propriedade LastMethodSuccess é automaticamente setada como false assim que um objeto é instanciado.
		/// 
		/// </summary>
		public bool LastMethodSuccess {
			get {
				return (CkTaskChainU_getLastMethodSuccessW(m_pObj) == 0) ? false : true;
			}
			set {
				// Booleans go to the native side as exactly 1 or 0.
				CkTaskChainU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);

			}
		}

		/// <summary>
		/// Indicates whether the TaskChain is currently live.
		/// 
		/// </summary>
		public bool Live {
			get {
				return (CkTaskChainU_getLiveW(m_pObj) == 0) ? false : true;

			}
		}

		/// <summary>
		/// The number of Task objects in the TaskChain.
		/// 
		/// </summary>
		public Int32 NumTasks {
			get {
				return CkTaskChainU_getNumTasksW(m_pObj);
			}
		}

		/// <summary>
		/// A human-readable status of the TaskChain.
		/// 
		/// </summary>
		public string Status {
			get {
				return ckFromUni(CkTaskChainU_statusW(m_pObj));
			}
		}

		/// <summary>
		/// The status of the TaskChain as an integer value.
		/// </summary>
		public Int32 StatusInt {
			get {
				return CkTaskChainU_getStatusIntW(m_pObj);
			}
		}

		/// <summary>
		/// If true, the running of the TaskChain ends when the first task fails.  If false, then the TaskChain will run all tasks
		/// regardless of whether any individual task fails.
		/// 
		/// </summary>
		public bool StopOnFailedTask {
			get {
				return (CkTaskChainU_getStopOnFailedTaskW(m_pObj) == 0) ? false : true;
			}
			set {
				// This setting affects how the chain runs, so it should be set before Run or
				// RunSynchronously.
				CkTaskChainU_putStopOnFailedTaskW(m_pObj,value ? 1 : 0);

			}
		}

		/// <summary>
		/// This property is not typically needed, but is available for debugging in case the application encounters
		/// unexpected behavior. When true, extra information is written to the DebugLogFilePath log file.
		/// 
		/// </summary>
		public bool VerboseLogging {
			get {
				return (CkTaskChainU_getVerboseLoggingW(m_pObj) == 0) ? false : true;
			}
			set {
				CkTaskChainU_putVerboseLoggingW(m_pObj,value ? 1 : 0);

			}
		}

		/// <summary>
		/// Version of the component/library, such as "5.0.0".
		/// 
		/// </summary>
		public string Version {
			get {
				return ckFromUni(CkTaskChainU_versionW(m_pObj));
			}
		}

		/// <summary>
		/// Appends a task to the end of the chain.
		/// 
		/// </summary>
		/// <param name="task">The task to append.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool Append(Chilkat.Task task)
		{
			// A null task is passed as a zero handle instead of throwing here, so the native side
			// decides the result. Otherwise the task's own native handle is handed over.
			int retVal = CkTaskChainU_AppendW(m_pObj, task == null ? IntPtr.Zero : task.getImpl());
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Cancels a TaskChain that hasn't started running yet, or is running but has not yet finished.
		/// 
		/// </summary>
		/// <returns>true for success, false for failure.</returns>
		public bool Cancel()
		{
			int retVal = CkTaskChainU_CancelW(m_pObj);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Returns the Task at the specified index.
		/// </summary>
		/// <param name="index">The index</param>
		/// <returns>The Task at the specified index (or Null if failure)</returns>
		public Chilkat.Task GetTask(int index)
		{
			// A zero pointer means failure, for example an index outside 0 to NumTasks - 1.
			IntPtr objAddr = CkTaskChainU_GetTaskW(m_pObj, index);

			if (objAddr == IntPtr.Zero) {
				// On failure the caller gets null rather than a wrapper around a zero handle.
				return null;
			}
			else {
				// Each successful call builds a new Task wrapper around the pointer the native
				// side returned.
				Task obj = new Task(objAddr);
				return obj;
			}
		}

		/// <summary>
		/// Asynchronously runs the TaskChain. Returns immediately with a success/failure result.
		/// 
		/// </summary>
		/// <returns>true for success, false for failure.</returns>
		public bool Run()
		{
			// This returns as soon as the chain is started. Progress and completion are read later
			// through Finished, Status or Wait.
			int retVal = CkTaskChainU_RunW(m_pObj);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Synchronously runs a TaskChain and waits for completion before returning.
		/// 
		/// </summary>
		/// <returns>true for success, false for failure.</returns>
		public bool RunSynchronously()
		{
			// This blocks the calling thread until the whole chain has run.
			int retVal = CkTaskChainU_RunSynchronouslyW(m_pObj);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Save the LastError* information to an XML file (UTF-8 encoded). This is intended to be used in error handling
		/// situations for later analysis by technical support.
		/// 
		/// </summary>
		/// <param name="path">The path of the file to save.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool SaveLastError(string path)
		{
			// The path is marshalled as UTF-16. Whether the file can be written is reported only
			// through the return value.
			int retVal = CkTaskChainU_SaveLastErrorW(m_pObj, path);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Sleep for a few milliseconds (provide the number of milliseconds to sleep as the argument)
		/// 
		/// </summary>
		/// <param name="numMs">The number of milliseconds</param>
		public void SleepMs(int numMs)
		{
			// This blocks the calling thread for numMs milliseconds inside the native library.
			CkTaskChainU_SleepMsW(m_pObj, numMs);
		}

		/// <summary>
		/// Waits for the TaskChain to finish.
		/// 
		/// </summary>
		/// <param name="maxWaitMs">The maximum number of milliseconds to wait.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool Wait(int maxWaitMs)
		{
			// This blocks for at most maxWaitMs milliseconds. The result says only whether the
			// native call reported success.
			int retVal = CkTaskChainU_WaitW(m_pObj, maxWaitMs);
			return (retVal == 0) ? false : true;
		}
	}
}
